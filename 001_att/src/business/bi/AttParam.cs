/*
 * Declares the attendance parameter table's five column names twice, once with Chinese labels and
 * once with lower-case ASCII identifiers; same-named constants in the two structs name the same
 * column, from ATTPARAMID to DESCRIPTION.
 */
namespace att.business.bi
{
	using selbezo.AI.DataAccess;
	using selbezo.BI;
	
	public struct AttParamCnColumn
	{
		public  readonly static string[] Columns = new string[]{
			"考勤参数编号",
			"参数类型",
			"参数名称",
			"参数值",
			"备注"};
		
		public const string ATTPARAMID = "考勤参数编号";

		public const string PARAMTYPE = "参数类型";

		public const string PARAMNAME = "参数名称";

		public const string PARAMVALUE = "参数值";

		public const string DESCRIPTION = "备注";
	}

	public struct AttParamEnColumn
	{
		public  readonly static string[] Columns = new string[]{
			"attparamid",
			"",
			"",
			"paramvalue",
			"description"};
		
		public const string ATTPARAMID = "attparamid";

		public const string PARAMTYPE = "paramtype";

		public const string PARAMNAME = "paramname";

		public const string PARAMVALUE = "paramvalue";

		public const string DESCRIPTION = "description";
	}

}
