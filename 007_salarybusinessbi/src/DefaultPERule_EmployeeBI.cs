/*
 * String properties for t_perule_employee: its own id, a PERULEID and an EMPLOYEEID.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule_employee表的字段
	/// </summary>
	public interface DefaultPERule_EmployeeBI : BusinessInterface
	{
		string PERULE_EMPLOYEEID {get; set;}
		string PERULEID {get; set;}
		string EMPLOYEEID {get; set;}
	}
}
