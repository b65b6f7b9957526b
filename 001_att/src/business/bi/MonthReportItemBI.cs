/*
 * Extends DefaultMonthReportItemBI with a bool check of a dbformular string, a query by item type,
 * and a save of ordering taken from a DataView.
 */
using System.Data;
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface MonthReportItemBI : DefaultMonthReportItemBI, BusinessInterface, BaseBI
	{
		bool TestFormular(string dbformular);
		DataView QueryByItemType(string itemtype);
		bool SaveOrderByDataView(DataView dv);
	}
}
