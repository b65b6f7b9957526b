using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_employeeaccount表的业务对象
	/// </summary>
	public class EmployeeAccountBO : DefaultEmployeeAccountBO, EmployeeAccountBI
	{
	}
}
