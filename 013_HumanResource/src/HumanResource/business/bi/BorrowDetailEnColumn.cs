/*
 * Holds the t_borrowdetail column names as string constants, so callers refer to columns without
 * repeating literal names.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// t_borrowdetail 表的英文列名
	/// </summary>
	public struct BorrowDetailEnColumn
	{
		public const string BORROWDETAILSID = "borrowdetailsid";
		public const string BORROWID = "borrowid";
		public const string RESID = "resid";
		public const string RESOURCENAME = "resourcename";
		public const string UNITS = "units";
		public const string PRICE = "price";
		public const string AMOUNT = "amount";
		public const string TOTAL = "total";
		public const string NEEDRETURN = "needreturn";
		public const string HASRETURN = "hasreturn";
		public const string RETURNDATE = "returndate";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Lists all twelve constants in declaration order, starting with BORROWDETAILSID. A new
		/// column needs both a constant and an entry here, or Columns will miss it.
		/// </summary>
		public static readonly string[] Columns = new string[]{BORROWDETAILSID, BORROWID, RESID, RESOURCENAME, UNITS, PRICE, AMOUNT, TOTAL, NEEDRETURN, HASRETURN, RETURNDATE, DESCRIPTION};
	}
}
