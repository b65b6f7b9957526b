/*
 * Extends DefaultTempShiftBI with a delete over a DateTime range filtered by a condition string,
 * which reports its outcome as bool.
 */
using System;
using rennenex.business.common;
using rennenex.dataaccess;
using rennenex.business;

namespace att.business.bi
{
    public interface TempShiftBI : DefaultTempShiftBI, BusinessInterface, BaseBI
	{
		bool DeleteTempShift (DateTime startdate , DateTime enddate , string condition) ;
	}
}
