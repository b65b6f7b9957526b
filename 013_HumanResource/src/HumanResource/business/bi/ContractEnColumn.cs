/*
 * Names the columns of a contract record twice: as database field names and as Chinese display
 * labels, each as single constants and as an ordered Columns array. Both Columns arrays run in the
 * same order, so index i in one matches index i in the other, and code can map a field name to its
 * label by position.
 */
namespace humanresource.business.bi
{
	//合同
	public struct ContractEnColumn
	{
		//合同编号
		public const string CONTRACTID="contractid";
		//合同类型
		public const string CONTRACTTYPE="contracttype";
		//员工编号
		public const string EMPLOYEEID="employeeid";
		//签订日期
		public const string SIGNDATE="signdate";
		//合同名称
		public const string CONTRACTNAME="contractname";
		//开始日期
		public const string STARTDATE="startdate";
		//结束日期
		public const string ENDDATE="enddate";
		//描述
		public const string DESCRIPTION="description";
		//状态
		public const string STATUS="status";
		//文档编号
		public const string DOCUMENTID="documentid";
		//是否无限期
		public const string HASENDDATE="hasenddate";
		//试用结束日期
		public const string DIFFNUMBER="diffnumber";
		//档案号
		public const string FILENO="fileno";
		/// <summary>
		/// Repeats the constants above in declaration order; a new column has to be added here, to
		/// the constants, and to ContractCnColumn.Columns at the same index.
		/// </summary>
		public static readonly string[] Columns = 
			new string[] 
			{
			"contractid",
			"contracttype",
			"employeeid",
			"signdate",
			"contractname",
			"startdate",
			"enddate",
			"description",
			"status",
			"documentid",
			"hasenddate",
			"diffnumber",
			"fileno"
			};
	}

	public struct ContractCnColumn
	{
		//合同编号
		public const string CONTRACTID="合同编号";
		//合同类型
		public const string CONTRACTTYPE="合同类型";
		//员工编号
		public const string EMPLOYEEID="员工编号";
		//签订日期
		public const string SIGNDATE="签订日期";
		//合同名称
		public const string CONTRACTNAME="合同名称";
		//开始日期
		public const string STARTDATE="开始日期";
		//结束日期
		public const string ENDDATE="结束日期";
		//描述
		public const string DESCRIPTION="描述";
		//状态
		public const string STATUS="状态";
		//文档编号
		public const string DOCUMENTID="文档编号";
		//是否无限期
		public const string HASENDDATE="是否无限期";
		//试用结束日期
		public const string DIFFNUMBER="试用结束日期";
		//档案号
		public const string FILENO="档案号";
		public static readonly string[] Columns = 
			new string[] 
			{
			"合同编号",
			"合同类型",
			"员工编号",
			"签订日期",
			"合同名称",
			"开始日期",
			"结束日期",
			"描述",
			"状态",
			"文档编号",
			"是否无限期",
			"试用结束日期",
			"档案号"
			};
	}
}
