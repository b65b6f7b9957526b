/*
 * Lowercase identifiers for the five evaluation account fields; Columns follows the order of
 * EvaluationAccountCnColumn.Columns, so index 1 gives "accountname" here and "帐套名称" there.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键EvaluationAccountId
	/// </summary>
	public struct EvaluationAccountEnColumn 
	{
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		public const string ACCOUNTNAME = "accountname";
		public const string CYCLETYPE = "cycletype";
		public const string OBJECTTYPE = "objecttype";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			EVALUATIONACCOUNTID, ACCOUNTNAME, CYCLETYPE, OBJECTTYPE, DESCRIPTION };
	}
}
