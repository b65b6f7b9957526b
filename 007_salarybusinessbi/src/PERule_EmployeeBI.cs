/*
 * Adds two bool-returning batch calls: one takes employee ids and a peruleid, the other takes
 * perule_employee ids.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule_employee表的业务接口
	/// </summary>
	public interface PERule_EmployeeBI : DefaultPERule_EmployeeBI
	{
		bool SetEmployeeRule(string[] employeeids, string peruleid);
		bool CancelEmployeeRule(string[] perule_employeeids);
	}
}
