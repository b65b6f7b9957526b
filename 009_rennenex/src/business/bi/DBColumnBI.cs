/*
 * Adds two ways to list database-column records as a DataView: by the owning object's id or by its
 * name.
 */
using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// DBColumnBI 的摘要说明。
	/// </summary>
	public interface DBColumnBI: DefaultDBColumnBI,BusinessInterface,BaseBI
	{
		DataView QueryByDBObjectid(string dbobjectid);
		DataView QueryByDBObjectname(string dbobjectname);
	}
}
