/*
 * Lowercase identifiers for the six evaluation fields; "evaluationaccountid" repeats the key text
 * of EvaluationAccountEnColumn, and Columns shares its order with EvaluationCnColumn.Columns, so
 * one index pairs identifier and label.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键EvaluationID
	/// </summary>
	public struct EvaluationEnColumn 
	{
		public const string EVALUATIONID = "evaluationid";
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		public const string CYCLE = "cycle";
		public const string STARTDATE = "startdate";
		public const string ENDDATE = "enddate";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			EVALUATIONID, EVALUATIONACCOUNTID, CYCLE, STARTDATE, ENDDATE, DESCRIPTION };
	}
}
