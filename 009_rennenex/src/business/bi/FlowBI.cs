/*
 * Adds flow lookups: a load by name, DataViews of this flow's activities, statuses and file links,
 * and lists of system flows and custom flows.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for FlowBI.
	/// </summary>
	public interface FlowBI:DefaultFlowBI, BusinessInterface,BaseBI
	{
		bool RetrieveByName(string flowname);
		DataView GetActivities();
		DataView GetStatuses();
		DataView GetFlow_Files();
		DataView QuerySystemFlows();
		DataView QueryCustomFlows();
	}
}
