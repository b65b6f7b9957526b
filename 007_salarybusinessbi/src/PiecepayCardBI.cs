/*
 * Adds a DataView query by date and employee id, and UpdateTotals over an array of card ids.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_piecepaycard表的业务接口
	/// </summary>
	public interface PiecepayCardBI : DefaultPiecepayCardBI
	{
		DataView QueryByDateEmployeeID(string piecepaydate, string employeeid);
		bool UpdateTotals(string[] piecepaycardids);
	}
}
