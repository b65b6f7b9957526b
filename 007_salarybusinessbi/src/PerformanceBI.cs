using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_performance表的业务接口
	/// </summary>
	public interface PerformanceBI : DefaultPerformanceBI
	{
	}
}
