/*
 * Declares a link record between a status and an activity, holding the same pair of ids as the
 * activity–status record.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultStatus_activityBI.
	/// </summary>
	public interface DefaultStatus_activityBI:BusinessInterface, BaseBI
	{
		string STATUS_ACTIVITYID {get;set;}
		string STATUSID {get;set;}
		string ACTIVITYID {get;set;}

    }
}
