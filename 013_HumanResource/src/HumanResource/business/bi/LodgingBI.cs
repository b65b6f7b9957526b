/*
 * Adds to the lodging contract a read-only DataView and bool-returning operations keyed by bed,
 * employee and date strings, plus a statistics query filtered by condition text.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Lodging 业务处理逻辑接口
	/// </summary>
	public interface LodgingBI : DefaultLodgingBI
	{
		System.Data.DataView LodgingDataView {get;}
		bool ApplyMoveIn(string bedid, string employeeid, string strdate);
		bool AuditMoveIn(string bedid, string strdate);
		bool UnAuditMoveIn(string bedid);
		bool MoveIn( bool bRemove);
		bool MoveOut(string strDate, string strDesc);
		/// <summary>
		/// This MoveOut overload also takes deductwaterfee, deductelecprice and compensate, all
		/// passed as strings.
		/// </summary>
		bool MoveOut(string strDate, string strDesc, string deductwaterfee, string deductelecprice,string compensate);
		bool UpdateWhere(string sqlstr, string strWhere);
		DataView GetLodgingStatByCondition(string strWhere);
	}
}
