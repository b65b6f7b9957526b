/*
 * Declares the BI object record as string properties, placed under a system and a module, with
 * naming, type and audit fields. The dates are strings too, so their format is left to
 * implementers and callers.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultBIObjectBI.
	/// </summary>
	public interface DefaultBIObjectBI:BusinessInterface, BaseBI
	{
		string BIOBJECTID {get;set;}
		string SYSTEMID {get;set;}
		string MODULEID {get;set;}
		string BIOBJECTNAME {get;set;}
		string CHINESENAME {get;set;}
		string BIOBJECTTYPE {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}

	}
}
