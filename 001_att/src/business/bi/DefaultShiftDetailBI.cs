/*
 * Declares a string-only property contract for a shift detail row, tied to a shift by SHIFTID and
 * spanning STARTDAY to ENDDAY.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultShiftDetailBI : BusinessInterface ,BaseBI 
	{
		string SHIFTDETAILID{set;get;} 
		string SHIFTID{set;get;} 
		string STARTDAY{set;get;} 
		string ENDDAY{set;get;} 
		string ATTCLASSID{set;get;} 
		string COUNTOVERTIME{set;get;} 
	}
}
