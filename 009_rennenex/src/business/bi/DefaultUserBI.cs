/*
 * Declares a user record with a single role id, a status, desk settings and a description. It also
 * has two password-related fields, PASSWORD and ENCODEPWD, both strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultUserBI.
	/// </summary>
	public interface DefaultUserBI:BusinessInterface, BaseBI
	{
		string USERID {get;set;}
		string ROLEID {get;set;}
		string USERNAME {get;set;}
		string PASSWORD {get;set;}
		string USERSTATUS {get;set;}
		string DESCRIPTION {get;set;}
		string ENCODEPWD {get;set;}
		string USERDESK {get;set;}
		string DESKPOSITION {get;set;}

	}
}
