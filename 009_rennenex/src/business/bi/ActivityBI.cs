/*
 * Adds lookups by flow to the activity record: one activity by flow id and name, all of a flow's
 * activities as a DataView, and a per-activity flag check.
 */
using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;
using rennenex.business.design;
using rennenex.flow;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for ActivityBI.
	/// </summary>
	public interface ActivityBI : DefaultActivityBI,BusinessInterface,BaseBI
	{
		bool RetrieveByName(string flowid,string activityname);
		DataView QueryByFlowID(string flowid);
		bool IsAction(string activityid);
	}
}
