/*
 * Pairs a SALARYLEVEL value with a SALARY, both strings, and unlike the SalaryLevel interface
 * carries no DEPTPOSITIONID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// SalaryLevelRef 表的列属性和基本操作
	/// </summary>
	public interface DefaultSalaryLevelRefBI : BusinessInterface
	{
		string SALARYLEVELREFID {get; set;}
		string SALARYLEVEL {get; set;}
		string SALARY {get; set;}
		string DESCRIPTION {get; set;}
	}
}
