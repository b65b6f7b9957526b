/*
 * Declares a database-object record placed under a system and a module, with naming, type,
 * description and audit fields. All of them are strings, the build and change dates included.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultDBObjectBI.
	/// </summary>
	public interface DefaultDBObjectBI:BusinessInterface, BaseBI
	{
		string DBOBJECTID {get;set;}
		string SYSTEMID {get;set;}
		string MODULEID {get;set;}
		string DBOBJECTNAME {get;set;}
		string CHINESENAME {get;set;}
		string DBOBJECTTYPE {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}

	}
}
