/*
 * Adds a DataView query by accountid and SaveOrderByDataView, which takes a DataView and returns a
 * bool.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_salaryitem表的业务接口
	/// </summary>
	public interface SalaryItemBI : DefaultSalaryItemBI
	{
		DataView QueryByAccountID(string accountid);
		bool SaveOrderByDataView(DataView dv);
	}
}
