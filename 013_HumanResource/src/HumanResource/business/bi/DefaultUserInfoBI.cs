/*
 * Links a USERID to an EMPLOYEEID and a DEPTPOSITIONID under USERINFOID, all as strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// UserInfo 表的列属性和基本操作
	/// </summary>
	public interface DefaultUserInfoBI : BusinessInterface
	{
		string USERINFOID {get; set;}
		string USERID {get; set;}
		string EMPLOYEEID {get; set;}
		string DEPTPOSITIONID {get; set;}
	}
}
