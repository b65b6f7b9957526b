/*
 * Declares the BI element record as string properties: its identity and the BI object it belongs
 * to, naming and type, and audit data. The build and change dates are strings as well.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultBIElementBI.
	/// </summary>
	public interface DefaultBIElementBI:BusinessInterface, BaseBI
	{
		string BIELEMENTID {get;set;}
		string BIOBJECTID {get;set;}
		string BIELEMENTNAME {get;set;}
		string CHINESENAME {get;set;}
		string BIELEMENTTYPE {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}
	}
}
