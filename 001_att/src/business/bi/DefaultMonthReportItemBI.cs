/*
 * Declares a string-only property contract for a month report item, which MonthReportItemBI
 * extends. DBFORMULAR and DISPLAYFORMULAR are separate fields, and DIGIT and ORDERID are text as
 * well.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultMonthReportItemBI : BusinessInterface ,BaseBI 
	{
		string MONTHREPORTITEMID{set;get;} 
		string ITEMNAME{set;get;} 
		string DISPLAYFORMULAR{set;get;} 
		string DBFORMULAR{set;get;} 
		string DESCRIPTION{set;get;} 
		string ORDERID{set;get;} 
		string DIGIT{set;get;} 
		string ITEMTYPE{set;get;} 
		string HASCOLOR{set;get;} 
		string COMPARATION{set;get;} 
		string COMPAREVALUE{set;get;} 
	}
}
