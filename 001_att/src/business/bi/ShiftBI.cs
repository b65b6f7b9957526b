/*
 * Extends DefaultShiftBI with one query that returns a DataView for a given shift id.
 */
using System.Data;
using rennenex.business.common;
using rennenex.dataaccess;
using rennenex.business;

namespace att.business.bi
{
    public interface ShiftBI : DefaultShiftBI, BusinessInterface, BaseBI
	{
		DataView QueryShiftDetail(string shiftid);
	}
}
