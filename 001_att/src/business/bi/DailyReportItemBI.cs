/*
 * Adds TestFormular, QueryByItemType and SaveOrderByDataView to the DailyReportItem fields;
 * Program.cs checks formulas through TestFormular.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DailyReportItemBI : DefaultDailyReportItemBI, BusinessInterface, BaseBI
	{
		bool TestFormular(string dbformular);
		DataView QueryByItemType(string itemtype);
		bool SaveOrderByDataView(DataView dv);
	}
}
