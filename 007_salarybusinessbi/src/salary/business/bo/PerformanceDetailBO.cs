using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_performancedetail表的业务对象
	/// </summary>
	public class PerformanceDetailBO : DefaultPerformanceDetailBO, PerformanceDetailBI
	{
	}
}
