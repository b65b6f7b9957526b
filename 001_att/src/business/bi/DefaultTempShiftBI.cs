/*
 * Declares a string-only property contract for a temporary shift, which TempShiftBI extends. It
 * holds an EMPLOYEEID and an ATTCLASSID directly and has no SHIFTID.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultTempShiftBI : BusinessInterface ,BaseBI 
	{
		string TEMPSHIFTID{set;get;} 
		string EMPLOYEEID{set;get;} 
		string STARTDATE{set;get;} 
		string ENDDATE{set;get;} 
		string ATTCLASSID{set;get;} 
		string COUNTOVERTIME{set;get;} 
		string DESCRIPTION{set;get;}
	}
}
