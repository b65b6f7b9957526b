/*
 * Links a USERID to a DEPTPOSITIONID and a DEPTID under PRIVILEGEID; every value is a plain
 * string.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Privilege 表的列属性和基本操作
	/// </summary>
	public interface DefaultPrivilegeBI : BusinessInterface
	{
		string PRIVILEGEID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string DEPTID {get; set;}
		string USERID {get; set;}
	}
}
