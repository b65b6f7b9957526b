/*
 * Declares a UI object record placed under a system and a module. It mirrors the naming, type,
 * description and audit fields of the DB and BI object records, all as strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultUIObjectBI.
	/// </summary>
	public interface DefaultUIObjectBI:BusinessInterface, BaseBI
	{
		string UIOBJECTID {get;set;}
		string SYSTEMID {get;set;}
		string MODULEID {get;set;}
		string UIOBJECTNAME {get;set;}
		string CHINESENAME {get;set;}
		string UIOBJECTTYPE {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}

	}
}
