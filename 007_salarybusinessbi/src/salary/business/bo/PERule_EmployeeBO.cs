using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_perule_employee表的业务对象
	/// </summary>
	public class PERule_EmployeeBO : DefaultPERule_EmployeeBO, PERule_EmployeeBI
	{
	}
}
