/*
 * Adds status lookups scoped to a flow: one status by flow id and name, or all of a flow's
 * statuses.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for StatusBI.
	/// </summary>
	public interface StatusBI:DefaultStatusBI, BusinessInterface,BaseBI
	{
		bool RetrieveByName(string flowid,string statusname);
		DataView QueryByFlowID(string flowid);
	}
}
