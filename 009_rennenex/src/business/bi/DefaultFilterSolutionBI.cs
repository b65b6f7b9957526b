/*
 * Declares a named filter saved per user and per table. It keeps two forms of the filter text, one
 * for the database and one for display.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFilterSolutionBI.
	/// </summary>
	public interface DefaultFilterSolutionBI:BusinessInterface, BaseBI
	{
		string DBFILTER {get;set;}
		string DESCRIPTION {get;set;}
		string DISPLAYFILTER {get;set;}
		string FILTERNAME {get;set;}
		string FILTERSOLUTIONID {get;set;}
		string TABLENAME {get;set;}
		string USERID {get;set;}

	}
}
