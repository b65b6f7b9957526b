/*
 * Declares the BorrowDetail columns as string get/set properties over BusinessInterface, in the
 * same order as BorrowDetailEnColumn.Columns. PRICE, AMOUNT and TOTAL are strings too, so any
 * arithmetic needs parsing first.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// BorrowDetail 表的列属性和基本操作
	/// </summary>
	public interface DefaultBorrowDetailBI : BusinessInterface
	{
		string BORROWDETAILSID {get; set;}
		string BORROWID {get; set;}
		string RESID {get; set;}
		string RESOURCENAME {get; set;}
		string UNITS {get; set;}
		string PRICE {get; set;}
		string AMOUNT {get; set;}
		string TOTAL {get; set;}
		string NEEDRETURN {get; set;}
		string HASRETURN {get; set;}
		string RETURNDATE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
