/*
 * Declares a module record tied to a system by SYSTEMID, with names, a description, a manager, and
 * build and change dates, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultSystemModuleBI.
	/// </summary>
	public interface DefaultSystemModuleBI:BusinessInterface, BaseBI
	{
		string MODULEID {get;set;}
		string SYSTEMID {get;set;}
		string MODULENAME {get;set;}
		string CHINESENAME {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}
	}
}
