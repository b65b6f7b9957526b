namespace att.business.bi
{
	///<summary>
	/// 表[AttLeaveBill]的中文类型值对象的字段名集。
	///</summary>
	public struct AttLeaveBillCnColumn
	{
		public const string ATTLEAVEBILLID = "请假登记编号" ;
		public const string EMPLOYEEID = "员工编号" ;
		public const string LEAVETYPE = "请假类型" ;
		public const string STARTTIME = "开始时间" ;
		public const string ENDTIME = "结束时间" ;
		public const string COUNTDAYS = "请假天数" ;
		public const string REASON = "请假原因" ;
		public const string STATUS = "状态" ;
		public const string AUDITOR = "审核人" ;
		public const string DESCRIPTION = "备注" ;
		public const string LEAVEBILLNO = "请假单号" ;
		public const string TIMERADIO = "工时比率" ;
		public const string COUNTMINUTES = "请假分数";
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attleavebillid] 请假登记编号 */
			AttLeaveBillCnColumn.ATTLEAVEBILLID,
			/* 1 [employeeid] 员工编号 */
			AttLeaveBillCnColumn.EMPLOYEEID,
			/* 2 [leavetype] 请假类型 */
			AttLeaveBillCnColumn.LEAVETYPE,
			/* 3 [starttime] 开始时间 */
			AttLeaveBillCnColumn.STARTTIME,
			/* 4 [endtime] 结束时间 */
			AttLeaveBillCnColumn.ENDTIME,
			/* 5 [countdays] 请假天数 */
			AttLeaveBillCnColumn.COUNTDAYS,
			/* 6 [reason] 请假原因 */
			AttLeaveBillCnColumn.REASON,
			/* 7 [status] 状态 */
			AttLeaveBillCnColumn.STATUS,
			/* 8 [auditor] 审核人 */
			AttLeaveBillCnColumn.AUDITOR,
			/* 9 [description] 备注 */
			AttLeaveBillCnColumn.DESCRIPTION,
			/* 10 [leavebillno] 请假单号 */
			AttLeaveBillCnColumn.LEAVEBILLNO,
			/* 11 [timeradio] 工时比率 */
			AttLeaveBillCnColumn.TIMERADIO,
			/* 12 [countminutes] 请假分数 */
			AttLeaveBillCnColumn.COUNTMINUTES
		};
	}
}
