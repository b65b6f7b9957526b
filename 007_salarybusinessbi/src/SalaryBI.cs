/*
 * Adds per-account month queries, a salary DataView by department condition, and UpdateAllSalary,
 * which takes a DataView and returns a bool.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_salary表的业务接口
	/// </summary>
	public interface SalaryBI : DefaultSalaryBI
	{
		DataView GetMonthByAccountID(string accountid);
		DataView GetHistoryMonthByAccountID(string accountid);
		DataView GetAllSalary(string strDeptCondition);
		bool UpdateAllSalary(DataView dv);
	}
}
