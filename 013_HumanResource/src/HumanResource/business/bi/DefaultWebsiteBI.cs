/*
 * Describes one site as a set of page strings for login, resume lists and counts, job publishing,
 * registration checks and user status, plus PROXYNAME, WELCOMEFORM, INTERVALSECONDPAGE and
 * PICTUREFOLDER, with every value held as a plain string.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Website 表的列属性和基本操作
	/// </summary>
	public interface DefaultWebsiteBI : BusinessInterface
	{
		string WEBSITEID {get; set;}
		string WEBSITENAME {get; set;}
		string LOGINPAGE {get; set;}
		string RESUMEPAGE {get; set;}
		string PROXYNAME {get; set;}
		string GETUSERSTATUSPAGE {get; set;}
		string PUBLISHJOBPAGE {get; set;}
		string PUBLISHJOBSUCCESSPAGE {get; set;}
		string CHECKREGISTERPAGE {get; set;}
		string REGISTERPAGE {get; set;}
		string GETNEWRESUMECOUNTPAGE {get; set;}
		string GETNEWRESUMELISTPAGE {get; set;}
		string GETALLRESUMELISTPAGE {get; set;}
		string WELCOMEFORM {get; set;}
		string INTERVALSECONDPAGE {get; set;}
		string PICTUREFOLDER {get; set;}
		string DESCRIPTION {get; set;}
	}
}
