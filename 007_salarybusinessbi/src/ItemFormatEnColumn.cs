/*
 * Lowercase identifiers for the six item format fields; Columns follows
 * ItemFormatCnColumn.Columns, so index 4 gives "payeditemname" here and "应发项" there, and index 5
 * holds the tax item.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键ItemFormatID
	/// </summary>
	public struct ItemFormatEnColumn 
	{
		public const string ITEMFORMATID = "itemformatid";
		public const string ITEMFORMATNAME = "itemformatname";
		public const string ACCOUNTID = "accountid";
		public const string DISPLAYITEMS = "displayitems";
		public const string PAYEDITEMNAME = "payeditemname";
		public const string PAYEDTAXITEMNAME = "payedtaxitemname";
		public static readonly string[] Columns = new string[]{
			ITEMFORMATID, ITEMFORMATNAME, ACCOUNTID, DISPLAYITEMS, PAYEDITEMNAME,
			PAYEDTAXITEMNAME };
	}
}
