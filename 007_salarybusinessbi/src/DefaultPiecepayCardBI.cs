/*
 * String properties for t_piecepaycard: id, EMPLOYEEID, card number, PIECEPAYDATE, HOLIDAYRATE and
 * PIECEPAYTOTAL, with every value held as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_piecepaycard表的字段
	/// </summary>
	public interface DefaultPiecepayCardBI : BusinessInterface
	{
		string PIECEPAYCARDID {get; set;}
		string EMPLOYEEID {get; set;}
		string PIECEPAYCARDNO {get; set;}
		string PIECEPAYDATE {get; set;}
		string HOLIDAYRATE {get; set;}
		string PIECEPAYTOTAL {get; set;}
	}
}
