/*
 * Adds a DataView property to the database-object record, and a load by object name that reports
 * success as bool.
 */
using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// DBObjectBI 的摘要说明。
	/// </summary>
	public interface DBObjectBI: DefaultDBObjectBI,BusinessInterface,BaseBI
	{
		DataView DBObjectDataView {get;}
		bool RetrieveByDbobjectname(string dbobjectname);
	}
}
