/*
 * String properties for t_performancedetail, each row carrying PERFORMANCEID, PEITEMID and
 * PESUBITEMID plus an ITEMVALUE held as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_performancedetail表的字段
	/// </summary>
	public interface DefaultPerformanceDetailBI : BusinessInterface
	{
		string PERFORMANCEDETAILID {get; set;}
		string PERFORMANCEID {get; set;}
		string PEITEMID {get; set;}
		string PESUBITEMID {get; set;}
		string ITEMVALUE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
