using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_tempsalary表的业务接口
	/// </summary>
	public interface TempSalaryBI : DefaultTempSalaryBI
	{
	}
}
