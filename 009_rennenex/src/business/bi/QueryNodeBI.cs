using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for QueryNodeBI.
	/// </summary>
	public interface QueryNodeBI:DefaultQueryNodeBI, BusinessInterface,BaseBI
	{
		DataView QueryNodeDataView {get;}
	}
}
