/*
 * Declares a status that belongs to one flow by FLOWID, with a name and a description, all
 * strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultStatusBI.
	/// </summary>
	public interface DefaultStatusBI:BusinessInterface, BaseBI
	{
		string STATUSID {get;set;}
		string FLOWID {get;set;}
		string STATUSNAME {get;set;}
		string DESCRIPTION {get;set;}

	}
}
