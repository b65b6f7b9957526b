/*
 * Declares a link record between a role and an activity, keyed by its own id and carrying both
 * linked ids.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRole_activityBI.
	/// </summary>
	public interface DefaultRole_activityBI:BusinessInterface, BaseBI
	{
		string ROLE_ACTIVITYID {get;set;}
		string ROLEID {get;set;}
		string ACTIVITYID {get;set;}

	}
}
