/*
 * Exposes the twelve t_piecepaydetail columns as read-write strings, including a PIECEPAYCARDID
 * and a PRODUCTPROCEDUREID.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_piecepaydetail表的字段
	/// </summary>
	public interface DefaultPiecepayDetailBI : BusinessInterface
	{
		string PIECEPAYDETAILID {get; set;}
		string PIECEPAYCARDID {get; set;}
		string PIECEPAYDETAILDATE {get; set;}
		string PRODUCTPROCEDUREID {get; set;}
		/// <summary>
		/// Prices, quantities and TOTAL are strings, so any sum needs parsing first.
		/// </summary>
		string UNITPRICE {get; set;}
		string BADPRICE {get; set;}
		string QUANTITY {get; set;}
		string BADQUANTITY {get; set;}
		string ADJUSTCAUSE {get; set;}
		string ADJUSTPRICE {get; set;}
		string TOTAL {get; set;}
		string DESCRIPTION {get; set;}
	}
}
