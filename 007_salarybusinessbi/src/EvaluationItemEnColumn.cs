/*
 * Lowercase identifiers for the ten evaluation item fields; Columns runs in declaration order,
 * matching EvaluationItemCnColumn.Columns index by index.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键EvaluationItemID
	/// </summary>
	public struct EvaluationItemEnColumn 
	{
		public const string EVALUATIONITEMID = "evaluationitemid";
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		public const string ITEMNAME = "itemname";
		public const string PARENTITEMNAME = "parentitemname";
		public const string ITEMTYPE = "itemtype";
		public const string DISPLAYFORMULAR = "displayformular";
		public const string DBFORMULAR = "dbformular";
		public const string WEIGHT = "weight";
		public const string DESCRIPTION = "description";
		public const string ORDERID = "orderid";
		/// <summary>
		/// ORDERID comes last, so Columns[9] is "orderid" and Columns.Length is 10; an added
		/// constant is left out of Columns unless it is also listed here.
		/// </summary>
		public static readonly string[] Columns = new string[]{
			EVALUATIONITEMID, EVALUATIONACCOUNTID, ITEMNAME, PARENTITEMNAME, ITEMTYPE,
			DISPLAYFORMULAR, DBFORMULAR, WEIGHT, DESCRIPTION, ORDERID };
	}
}
