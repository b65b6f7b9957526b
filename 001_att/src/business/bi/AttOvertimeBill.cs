/*
 * Declares the column names of the overtime registration table in two structs, one with Chinese
 * labels and one with lower-case ASCII identifiers. Each struct offers an ordered array and one
 * constant per column. The eleven constant names match between the structs, so a column's two
 * names are found by reading the same-named constant in each.
 */
namespace att.business.bi
{
	using selbezo.AI.DataAccess;
	using selbezo.BI;
	
	/// <summary>
	/// Each of the eleven constants equals the array entry at its position, from ATTOVERTIMEBILLID
	/// at 0 to TIMERATIO at 10.
	/// </summary>
	public struct AttOvertimeBillCnColumn
	{
		public  readonly static string[] Columns = new string[]{
			"加班登记编号",
			"员工编号",
			"加班类型",
			"开始时间",
			"结束时间",
			"加班分数",
			"状态",
			"审核人",
			"备注",
			"加班单号",
			"工时比率"};
		
		public const string ATTOVERTIMEBILLID = "加班登记编号";

		public const string EMPLOYEEID = "员工编号";

		public const string OVERTIMETYPE = "加班类型";

		public const string STARTTIME = "开始时间";

		public const string ENDTIME = "结束时间";

		public const string COUNTMINUTE = "加班分数";

		public const string STATUS = "状态";

		public const string AUDITOR = "审核人";

		public const string DESCRIPTION = "备注";

		public const string OVERTIMEBILLNO = "加班单号";

		public const string TIMERATIO = "工时比率";
	}

	public struct AttOvertimeBillEnColumn
	{
		public  readonly static string[] Columns = new string[]{
			"attovertimebillid",
			"",
			"",
			"starttime",
			"endtime",
			"countminute",
			"status",
			"auditor",
			"description",
			"",
			""};
		
		public const string ATTOVERTIMEBILLID = "attovertimebillid";

		public const string EMPLOYEEID = "employeeid";

		public const string OVERTIMETYPE = "overtimetype";

		public const string STARTTIME = "starttime";

		public const string ENDTIME = "endtime";

		public const string COUNTMINUTE = "countminute";

		public const string STATUS = "status";

		public const string AUDITOR = "auditor";

		public const string DESCRIPTION = "description";

		public const string OVERTIMEBILLNO = "overtimebillno";

		public const string TIMERATIO = "timeratio";
	}
}
