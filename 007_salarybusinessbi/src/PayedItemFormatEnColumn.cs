/*
 * Lowercase identifiers for the five PayedItemFormat fields; "itemformatid" equals
 * ItemFormatEnColumn.ITEMFORMATID, and Columns follows the order of
 * PayedItemFormatCnColumn.Columns index by index.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键PayedItemFormatID
	/// </summary>
	public struct PayedItemFormatEnColumn 
	{
		public const string PAYEDITEMFORMATID = "payeditemformatid";
		public const string SALARYDATE = "salarydate";
		public const string ITEMFORMATID = "itemformatid";
		public const string PAYEDDATE = "payeddate";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			PAYEDITEMFORMATID, SALARYDATE, ITEMFORMATID, PAYEDDATE, DESCRIPTION };
	}
}
