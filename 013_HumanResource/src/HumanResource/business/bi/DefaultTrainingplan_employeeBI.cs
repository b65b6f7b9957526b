/*
 * Joins a TRAININGPLANID to an EMPLOYEEID, one row per pairing, under its own string key.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Trainingplan_employee 表的列属性和基本操作
	/// </summary>
	public interface DefaultTrainingplan_employeeBI : BusinessInterface
	{
		string TRAININGPLAN_EMPLOYEEID {get; set;}
		string TRAININGPLANID {get; set;}
		string EMPLOYEEID {get; set;}
	}
}
