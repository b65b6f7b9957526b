using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_performancedetail表的业务接口
	/// </summary>
	public interface PerformanceDetailBI : DefaultPerformanceDetailBI
	{
	}
}
