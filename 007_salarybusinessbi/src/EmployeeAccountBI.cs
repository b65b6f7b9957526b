/*
 * Extends the t_employeeaccount fields with three bool-returning batch calls that take id arrays
 * or an old and a new account id.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_employeeaccount表的业务接口
	/// </summary>
	public interface EmployeeAccountBI : DefaultEmployeeAccountBI
	{
		bool SetEmployeeAccount(string[] employeeids, string accountid);
		bool CancelEmployeeAccount(string[] employeeaccountids);
		bool ReplaceEmployeeAccount(string oldaccountid, string newaccountid);
	}
}
