/*
 * Attaches a named SALARY figure to a DEPTPOSITIONID, one SALARYLEVELID per row; SALARY is a
 * string.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// SalaryLevel 表的列属性和基本操作
	/// </summary>
	public interface DefaultSalaryLevelBI : BusinessInterface
	{
		string SALARYLEVELID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string SALARYLEVELNAME {get; set;}
		string SALARY {get; set;}
		string DESCRIPTION {get; set;}
	}
}
