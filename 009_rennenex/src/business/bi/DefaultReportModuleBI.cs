/*
 * Declares a report module record carrying its own report module name, a separate module name and
 * a description.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultReportModuleBI.
	/// </summary>
	public interface DefaultReportModuleBI:BusinessInterface, BaseBI
	{
		string DESCRIPTION {get;set;}
		string MODULENAME {get;set;}
		string REPORTMODULEID {get;set;}
		string REPORTMODULENAME {get;set;}

	}
}
