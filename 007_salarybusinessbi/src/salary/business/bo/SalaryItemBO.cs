using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_salaryitem表的业务对象
	/// </summary>
	public class SalaryItemBO : DefaultSalaryItemBO, SalaryItemBI
	{
	}
}
