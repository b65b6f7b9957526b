/*
 * Declares a string-only property contract for a shift, which ShiftBI extends. CYCLE and CYCLEUNIT
 * are kept as two separate text fields.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultShiftBI : BusinessInterface ,BaseBI 
	{
		string SHIFTID{set;get;} 
		string SHIFTNAME{set;get;} 
		string STARTDATE{set;get;} 
		string ENDDATE{set;get;} 
		string CYCLEUNIT{set;get;} 
		string CYCLE{set;get;} 
		string DESCRIPTION{set;get;} 
		string SHIFTTYPE{set;get;} 
	}
}
