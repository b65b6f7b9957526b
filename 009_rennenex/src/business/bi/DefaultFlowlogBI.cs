/*
 * Declares one flow log entry, as strings: the flow, flow object, activity and status it concerns,
 * the user involved, a date and a description.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFlowlogBI.
	/// </summary>
	public interface DefaultFlowlogBI:BusinessInterface, BaseBI
	{
		string ACTIVITYDATE {get;set;}
		string ACTIVITYID {get;set;}
		string DESCRIPTION {get;set;}
		string FLOWID {get;set;}
		string FLOWLOGID {get;set;}
		string FLOWOBJECTID {get;set;}
		string STATUSID {get;set;}
		string USERID {get;set;}

	}
}
