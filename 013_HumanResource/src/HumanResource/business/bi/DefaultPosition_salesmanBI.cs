/*
 * Pairs a DEPTPOSITIONID with an EMPLOYEEID under its own key, one row per link, all as strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Position_salesman 表的列属性和基本操作
	/// </summary>
	public interface DefaultPosition_salesmanBI : BusinessInterface
	{
		string POSITION_SALESMANID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string EMPLOYEEID {get; set;}
	}
}
