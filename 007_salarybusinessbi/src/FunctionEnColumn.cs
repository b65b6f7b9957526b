/*
 * Lowercase identifiers for the five function fields; Columns keeps the order of
 * FunctionCnColumn.Columns, so index 3 gives "functionformula" here and "函数公式" there.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键FunctionID
	/// </summary>
	public struct FunctionEnColumn 
	{
		public const string FUNCTIONID = "functionid";
		public const string FUNCTIONNAME = "functionname";
		public const string FUNCTIONTYPE = "functiontype";
		public const string FUNCTIONFORMULA = "functionformula";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			FUNCTIONID, FUNCTIONNAME, FUNCTIONTYPE, FUNCTIONFORMULA, DESCRIPTION };
	}
}
