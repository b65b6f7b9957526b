/*
 * Declares a per-user name and value parameter keyed by USERID, with its own id and a description,
 * all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultUserParamBI.
	/// </summary>
	public interface DefaultUserParamBI:BusinessInterface, BaseBI
	{
		string DESCRIPTION {get;set;}
		string PARAMNAME {get;set;}
		string PARAMVALUE {get;set;}
		string USERID {get;set;}
		string USERPARAMID {get;set;}

	}
}
