/*
 * Adds log operations scoped by both flow id and flow object id: deleting the matching entries and
 * querying them as a DataView.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for FlowlogBI.
	/// </summary>
	public interface FlowlogBI:DefaultFlowlogBI, BusinessInterface, BaseBI
	{
		bool DeleteBy(string flowid,string flowobjectid);
		DataView QueryFlowLog(string flowid,string flowobjectid);
	}
}
