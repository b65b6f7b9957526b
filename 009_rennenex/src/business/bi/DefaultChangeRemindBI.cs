/*
 * Declares a change-reminder record kept per user, as string properties: a class type, column and
 * period names, and a stored query name together with its SQL text.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultChangeRemindBI.
	/// </summary>
	public interface DefaultChangeRemindBI:BusinessInterface,BaseBI
	{
		string CHANGEREMINDID {get;set;}
		string CLASSTYPE {get;set;}
		string COLUMNNAME {get;set;}
		string DESCRIPTION {get;set;}
		string PERIODNAME {get;set;}
		string QUERYNAME {get;set;}
		string QUERYSQL {get;set;}
		string USERID {get;set;}

	}
}
