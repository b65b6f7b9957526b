using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_salary表的业务对象
	/// </summary>
	public class SalaryBO : DefaultSalaryBO, SalaryBI
	{
	}
}
