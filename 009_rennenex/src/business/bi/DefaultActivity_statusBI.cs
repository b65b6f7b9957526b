/*
 * Declares a record linking one activity to one status, with its own id and both linked ids, all
 * strings.
 */
using rennenex.business.bidao;
using rennenex.business.common;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultActivity_statusBI.
	/// </summary>
	public interface DefaultActivity_statusBI:BusinessInterface,BaseBI
	{
		string ACTIVITY_STATUSID {get;set;}
		string ACTIVITYID {get;set;}
		string STATUSID {get;set;}

	}
}
