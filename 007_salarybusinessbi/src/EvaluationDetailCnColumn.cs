/*
 * Chinese labels for the seven evaluation detail fields; Columns keeps the same order as
 * EvaluationDetailEnColumn.Columns, so index 5 holds "考核值" here and "pelevelvalue" there.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键EvaluationDetailID
	/// </summary>
	public struct EvaluationDetailCnColumn 
	{
		public const string EVALUATIONDETAILID = "考核明细编号";
		public const string EVALUATIONID = "考核编号";
		public const string EVALUATIONDATE = "考核日期";
		public const string OBJECTID = "对象编号";
		public const string ITEMNAME = "项目名称";
		public const string PELEVELVALUE = "考核值";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			EVALUATIONDETAILID, EVALUATIONID, EVALUATIONDATE, OBJECTID, ITEMNAME,
			PELEVELVALUE, DESCRIPTION };
	}
}
