/*
 * Declares the activity record as string properties on top of BusinessInterface: its id, its
 * owning flow, a name, a description and an action flag.
 */
using rennenex.business.bidao;
using rennenex.business.common;
using rennenex.flow;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultActivityBI.
	/// </summary>
	public interface DefaultActivityBI:BusinessInterface,BaseBI
	{
		string ACTIVITYID {get;set;}
		string FLOWID {get;set;}
		string ACTIVITYNAME {get;set;}
		string DESCRIPTION {get;set;}
		string ISACTION {get;set;}

	}
}
