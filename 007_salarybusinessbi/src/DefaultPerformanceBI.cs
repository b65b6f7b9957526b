/*
 * String properties for t_performance: id, PERULEID, EMPLOYEEID, PERFORMANCEDATE, TOTAL and
 * DESCRIPTION; TOTAL is text, not a number.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_performance表的字段
	/// </summary>
	public interface DefaultPerformanceBI : BusinessInterface
	{
		string PERFORMANCEID {get; set;}
		string PERULEID {get; set;}
		string EMPLOYEEID {get; set;}
		string PERFORMANCEDATE {get; set;}
		string TOTAL {get; set;}
		string DESCRIPTION {get; set;}
	}
}
