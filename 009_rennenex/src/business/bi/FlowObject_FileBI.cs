/*
 * Adds a query that lists a flow object's file links as a DataView, by flow object id.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	public interface FlowObject_FileBI:DefaultFlowObject_FileBI, BusinessInterface,BaseBI
	{
		DataView QueryByFlowObjectID(string flowobjectid);
	}
}
