/*
 * Adds QueryDetailByCondition, which returns a DataView for a caller-built strWhere string.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_piecepaydetail表的业务接口
	/// </summary>
	public interface PiecepayDetailBI : DefaultPiecepayDetailBI
	{
		DataView QueryDetailByCondition(string strWhere);
	}
}
