namespace att.business.bi
{
	///<summary>
	/// 表[AttLeaveBill]的英文类型值对象的字段名集。
	///</summary>
	public struct AttLeaveBillEnColumn
	{
		public const string ATTLEAVEBILLID = "attleavebillid" ;
		public const string EMPLOYEEID = "employeeid" ;
		public const string LEAVETYPE = "leavetype" ;
		public const string STARTTIME = "starttime" ;
		public const string ENDTIME = "endtime" ;
		public const string COUNTDAYS = "countdays" ;
		public const string REASON = "reason" ;
		public const string STATUS = "status" ;
		public const string AUDITOR = "auditor" ;
		public const string DESCRIPTION = "description" ;
		public const string LEAVEBILLNO = "leavebillno" ;
		public const string TIMERADIO = "timeradio" ;
		public const string COUNTMINUTES = "countminutes" ;

		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attleavebillid] 请假登记编号 */
			AttLeaveBillEnColumn.ATTLEAVEBILLID,
			/* 1 [employeeid] 员工编号 */
			AttLeaveBillEnColumn.EMPLOYEEID,
			/* 2 [leavetype] 请假类型 */
			AttLeaveBillEnColumn.LEAVETYPE,
			/* 3 [starttime] 开始时间 */
			AttLeaveBillEnColumn.STARTTIME,
			/* 4 [endtime] 结束时间 */
			AttLeaveBillEnColumn.ENDTIME,
			/* 5 [countdays] 请假天数 */
			AttLeaveBillEnColumn.COUNTDAYS,
			/* 6 [reason] 请假原因 */
			AttLeaveBillEnColumn.REASON,
			/* 7 [status] 状态 */
			AttLeaveBillEnColumn.STATUS,
			/* 8 [auditor] 审核人 */
			AttLeaveBillEnColumn.AUDITOR,
			/* 9 [description] 备注 */
			AttLeaveBillEnColumn.DESCRIPTION,
			/* 10 [leavebillno] 请假单号 */
			AttLeaveBillEnColumn.LEAVEBILLNO,
			/* 11 [timeradio] 工时比率 */
			AttLeaveBillEnColumn.TIMERADIO,
			/* 12 [countminutes] 请假分数 */
			AttLeaveBillEnColumn.COUNTMINUTES
		};
	}
}
