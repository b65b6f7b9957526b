/*
 * Declares a login session record with the user's id and name, a version number, and login and
 * update times, all held as strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultLoginInfoBI.
	/// </summary>
	public interface DefaultLoginInfoBI:BusinessInterface, BaseBI
	{
		string LOGININFOID {get;set;}
		string USERID {get;set;}
		string USERNAME {get;set;}
		string VERSIONNO {get;set;}
		string LOGINTIME {get;set;}
		string UPDATETIME {get;set;}
		string DESCRIPTION {get;set;}

	}
}
