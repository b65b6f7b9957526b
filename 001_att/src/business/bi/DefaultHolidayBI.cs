/*
 * Declares a string-only property contract for a holiday, bounded by STARTTIME and ENDTIME rather
 * than by dates.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultHolidayBI : BusinessInterface ,BaseBI 
	{
		string HOLIDAYID{set;get;} 
		string HOLIDAYNAME{set;get;} 
		string STARTTIME{set;get;} 
		string ENDTIME{set;get;} 
		string HOLIDAYTYPE{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
