/*
 * Chinese labels for the five function fields, ordered in Columns as in FunctionEnColumn.Columns,
 * so one index pairs a label with its identifier.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键FunctionID
	/// </summary>
	public struct FunctionCnColumn 
	{
		public const string FUNCTIONID = "函数编号";
		public const string FUNCTIONNAME = "函数名称";
		public const string FUNCTIONTYPE = "函数类型";
		public const string FUNCTIONFORMULA = "函数公式";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			FUNCTIONID, FUNCTIONNAME, FUNCTIONTYPE, FUNCTIONFORMULA, DESCRIPTION };
	}
}
