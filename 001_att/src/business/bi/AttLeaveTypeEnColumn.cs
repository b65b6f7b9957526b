namespace att.business.bi
{
	///<summary>
	/// 表[AttLeaveType]的英文类型值对象的字段名集。
	///</summary>
	public struct AttLeaveTypeEnColumn
	{
		public const string ATTLEAVETYPEID = "attleavetypeid" ;
		public const string ATTLEAVETYPE = "attleavetype" ;
		public const string TIMERATIO = "timeratio" ;
		public const string DESCRIPTION = "description" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attleavetypeid] 请假类型编号 */
			AttLeaveTypeEnColumn.ATTLEAVETYPEID,
			/* 1 [attleavetype] 请假类型 */
			AttLeaveTypeEnColumn.ATTLEAVETYPE,
			/* 2 [timeratio] 工时比率 */
			AttLeaveTypeEnColumn.TIMERATIO,
			/* 3 [description] 备注 */
			AttLeaveTypeEnColumn.DESCRIPTION
		};
	}
}
