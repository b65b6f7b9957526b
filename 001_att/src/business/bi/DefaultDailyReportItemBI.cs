/*
 * Declares a string-only property contract for a daily report item. Apart from its key,
 * DAYREPORTITEMID, its members match DefaultMonthReportItemBI in name and type.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultDailyReportItemBI : BusinessInterface ,BaseBI 
	{
		string DAYREPORTITEMID{set;get;} 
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
