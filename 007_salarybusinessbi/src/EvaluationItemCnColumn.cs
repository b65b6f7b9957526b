/*
 * Chinese labels for the ten evaluation item fields, listed in Columns in the same order as
 * EvaluationItemEnColumn.Columns.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键EvaluationItemID
	/// </summary>
	public struct EvaluationItemCnColumn 
	{
		public const string EVALUATIONITEMID = "考核项目编号";
		public const string EVALUATIONACCOUNTID = "考核帐套编号";
		/// <summary>
		/// Same label text as PEItemCnColumn.ITEMNAME, and EVALUATIONITEMID matches
		/// PEItemCnColumn.PEITEMID, so a label alone does not tell these two structs apart.
		/// </summary>
		public const string ITEMNAME = "考核项目名称";
		public const string PARENTITEMNAME = "父项目名称";
		public const string ITEMTYPE = "考核项目类型";
		public const string DISPLAYFORMULAR = "显示公式";
		public const string DBFORMULAR = "数据库公式";
		public const string WEIGHT = "权重";
		public const string DESCRIPTION = "备注";
		public const string ORDERID = "序号";
		public static readonly string[] Columns = new string[]{
			EVALUATIONITEMID, EVALUATIONACCOUNTID, ITEMNAME, PARENTITEMNAME, ITEMTYPE,
			DISPLAYFORMULAR, DBFORMULAR, WEIGHT, DESCRIPTION, ORDERID };
	}
}
