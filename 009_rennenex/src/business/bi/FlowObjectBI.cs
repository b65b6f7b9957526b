/*
 * Adds the IFlow contract to the flow object record, along with a load by flow id and key,
 * DataViews of its log and files, and removal of its log.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;
using rennenex.flow;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for FlowObjectBI.
	/// </summary>
	public interface FlowObjectBI:DefaultFlowObjectBI, BusinessInterface,BaseBI, IFlow
	{
		bool RetrieveByFlowObjectKey(string flowid,string flowobjectkey);
		DataView GetFlowLog();
		DataView GetFlowObject_Files();
		bool DeleteFlowLog();
	}
}
