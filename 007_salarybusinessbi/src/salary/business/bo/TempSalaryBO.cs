using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_tempsalary表的业务对象
	/// </summary>
	public class TempSalaryBO : DefaultTempSalaryBO, TempSalaryBI
	{
	}
}
