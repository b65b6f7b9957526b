/*
 * Chinese labels for the six evaluation fields, ordered in Columns exactly as in
 * EvaluationEnColumn.Columns, so each index links a label to its lowercase identifier.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键EvaluationID
	/// </summary>
	public struct EvaluationCnColumn 
	{
		public const string EVALUATIONID = "考核编号";
		public const string EVALUATIONACCOUNTID = "考核帐套编号";
		public const string CYCLE = "周期名称";
		public const string STARTDATE = "开始日期";
		public const string ENDDATE = "结束日期";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			EVALUATIONID, EVALUATIONACCOUNTID, CYCLE, STARTDATE, ENDDATE, DESCRIPTION };
	}
}
