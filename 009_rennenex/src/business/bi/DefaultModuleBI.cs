/*
 * Declares a module record that forms a tree through PARENTMODULEID, with two name fields, a URL
 * and an ordering value held as a string.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultModuleBI.
	/// </summary>
	public interface DefaultModuleBI:BusinessInterface, BaseBI
	{
		string MODULEID {get;set;}
		string PARENTMODULEID {get;set;}
		string ENMODULENAME {get;set;}
		string MODULENAME {get;set;}
		string URL {get;set;}
		string ORDERCOLUMN {get;set;}
		string DESCRIPTION {get;set;}

	}
}
