namespace att.business.bi
{
	///<summary>
	/// 表[AttLeaveType]的中文类型值对象的字段名集。
	///</summary>
	public struct AttLeaveTypeCnColumn
	{
		public const string ATTLEAVETYPEID = "请假类型编号" ;
		public const string ATTLEAVETYPE = "请假类型" ;
		public const string TIMERATIO = "工时比率" ;
		public const string DESCRIPTION = "备注" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attleavetypeid] 请假类型编号 */
			AttLeaveTypeCnColumn.ATTLEAVETYPEID,
			/* 1 [attleavetype] 请假类型 */
			AttLeaveTypeCnColumn.ATTLEAVETYPE,
			/* 2 [timeratio] 工时比率 */
			AttLeaveTypeCnColumn.TIMERATIO,
			/* 3 [description] 备注 */
			AttLeaveTypeCnColumn.DESCRIPTION
		};
	}
}
