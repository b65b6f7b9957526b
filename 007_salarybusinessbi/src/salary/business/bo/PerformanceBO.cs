using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_performance表的业务对象
	/// </summary>
	public class PerformanceBO : DefaultPerformanceBO, PerformanceBI
	{
	}
}
