/*
 * Lowercase identifiers for the seven evaluation detail fields, listed in Columns in declaration
 * order and aligned index by index with EvaluationDetailCnColumn.Columns.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// EvaluationDetail 英文属性
	/// 主键EvaluationDetailId
	/// </summary>
	public struct EvaluationDetailEnColumn 
	{
		public const string EVALUATIONDETAILID = "evaluationdetailid";
		public const string EVALUATIONID = "evaluationid";
		public const string EVALUATIONDATE = "evaluationdate";
		public const string OBJECTID = "objectid";
		public const string ITEMNAME = "itemname";
		public const string PELEVELVALUE = "pelevelvalue";
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Seven entries: Columns[0] is the key "evaluationdetailid" and Columns[6] is
		/// "description"; additions must go into the Chinese list at the same position to keep the
		/// indices matched.
		/// </summary>
		public static readonly string[] Columns = new string[]{
			EVALUATIONDETAILID, EVALUATIONID, EVALUATIONDATE, OBJECTID, ITEMNAME,
			PELEVELVALUE, DESCRIPTION };
	}
}
