/*
 * Declares a string-only property contract that maps a WORKMONTH to a STARTDATE to ENDDATE span,
 * all held as text.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;


namespace att.business.bi
{
	public interface DefaultMonthConfigBI : BusinessInterface ,BaseBI 
	{
		string MONTHCONFIGID{set;get;} 
		string WORKMONTH{set;get;} 
		string STARTDATE{set;get;} 
		string ENDDATE{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
