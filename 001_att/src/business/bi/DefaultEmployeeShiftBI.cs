/*
 * Declares a string-only property contract holding an EMPLOYEEID, a SHIFTID, a STARTDATE to
 * ENDDATE span and a SHIFTTYPE.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultEmployeeShiftBI : BusinessInterface ,BaseBI 
	{
		string EMPLOYEESHIFTID{set;get;} 
		string EMPLOYEEID{set;get;} 
		string SHIFTID{set;get;} 
		string STARTDATE{set;get;} 
		string ENDDATE{set;get;} 
		string SHIFTTYPE{set;get;}
	}
}
