/*
 * Declares a record that ties a key value to a flow, with its own id, a status and a description,
 * all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFlowObjectBI.
	/// </summary>
	public interface DefaultFlowObjectBI:BusinessInterface, BaseBI
	{
		string FLOWOBJECTID {get;set;}
		string FLOWID {get;set;}
		string FLOWOBJECTKEY {get;set;}
		string STATUS {get;set;}
		string DESCRIPTION {get;set;}


	}
}
