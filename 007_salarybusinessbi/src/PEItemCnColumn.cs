/*
 * Chinese labels for the seven PEItem fields; Columns keeps the order of PEItemEnColumn.Columns,
 * so Columns[1] pairs "考核项目代码" with "itemcode".
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键PEItemID
	/// </summary>
	public struct PEItemCnColumn 
	{
		public const string PEITEMID = "考核项目编号";
		public const string ITEMCODE = "考核项目代码";
		public const string ITEMNAME = "考核项目名称";
		public const string ITEMCLASS = "考核项目类型";
		public const string DESCRIPTION = "备注";
		public const string DISPLAYFORMULAR = "显示公式";
		public const string DBFORMULAR = "数据公式";
		public static readonly string[] Columns = new string[]{
			PEITEMID, ITEMCODE, ITEMNAME, ITEMCLASS, DESCRIPTION, DISPLAYFORMULAR,
			DBFORMULAR };
	}
}
