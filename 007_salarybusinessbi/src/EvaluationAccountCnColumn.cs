/*
 * Chinese display labels for the five evaluation account fields, listed in Columns in the same
 * order as EvaluationAccountEnColumn, so one index pairs a label with its identifier.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键EvaluationAccountId
	/// </summary>
	public struct EvaluationAccountCnColumn 
	{
		public const string EVALUATIONACCOUNTID = "考核帐套编号";
		public const string ACCOUNTNAME = "帐套名称";
		public const string CYCLETYPE = "周期";
		public const string OBJECTTYPE = "考核对象类型";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			EVALUATIONACCOUNTID, ACCOUNTNAME, CYCLETYPE, OBJECTTYPE, DESCRIPTION };
	}
}
