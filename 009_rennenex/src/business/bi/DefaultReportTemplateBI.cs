/*
 * Declares a report template under a report module. It points at a stored file by FILEID while
 * also keeping a file name and a template type.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultReportTemplateBI.
	/// </summary>
	public interface DefaultReportTemplateBI:BusinessInterface, BaseBI
	{
		string FILEID {get;set;}
		string FILENAME {get;set;}
		string REPORTMODULEID {get;set;}
		string REPORTTEMPLATEID {get;set;}
		string REPORTTEMPLATENAME {get;set;}
		string TEMPLATETYPE {get;set;}

	}
}
