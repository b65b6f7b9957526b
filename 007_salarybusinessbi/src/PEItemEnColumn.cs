/*
 * Lowercase identifiers for the seven PEItem fields; Columns runs in declaration order and lines
 * up index by index with PEItemCnColumn.Columns, ending with the two formula entries at indices 5
 * and 6.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键PEItemID
	/// </summary>
	public struct PEItemEnColumn 
	{
		public const string PEITEMID = "peitemid";
		public const string ITEMCODE = "itemcode";
		public const string ITEMNAME = "itemname";
		public const string ITEMCLASS = "itemclass";
		public const string DESCRIPTION = "description";
		public const string DISPLAYFORMULAR = "displayformular";
		public const string DBFORMULAR = "dbformular";
		public static readonly string[] Columns = new string[]{
			PEITEMID, ITEMCODE, ITEMNAME, ITEMCLASS, DESCRIPTION, DISPLAYFORMULAR,
			DBFORMULAR };
	}
}
