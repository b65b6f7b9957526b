/*
 * Declares a flattened ancestry row for one department. It has six fixed parent name slots, so at
 * most six parent levels fit in one record.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultParentDeptsBI.
	/// </summary>
	public interface DefaultParentDeptsBI:BusinessInterface, BaseBI
	{
		string DEPTID {get;set;}
		string PARENT1NAME {get;set;}
		string PARENT2NAME {get;set;}
		string PARENT3NAME {get;set;}
		string PARENT4NAME {get;set;}
		string PARENT5NAME {get;set;}
		string PARENT6NAME {get;set;}

	}
}
