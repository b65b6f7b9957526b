/*
 * Extends DefaultEmployeeShiftBI with queries that return a DataView. Their date parameters are
 * DateTime, unlike the inherited string properties.
 */
using System;
using System.Data;
using rennenex.business.common;
using rennenex.dataaccess;
using rennenex.business;

namespace att.business.bi
{
    public interface EmployeeShiftBI : DefaultEmployeeShiftBI, BusinessInterface, BaseBI
	{
		DataView QueryEmployeeShift (DateTime startdate , DateTime enddate , string condition) ;
		DataView QueryEmployeeShiftDetail (DateTime startdate , DateTime enddate , string employeeid);
		/// <summary>
		/// This overload takes an explicit array of date strings in place of a DateTime range.
		/// </summary>
		DataView QueryEmployeeShiftDetail (string[] selecteddates , string employeeid);
	}
}
