/*
 * Declares the DeptPosition columns as string get/set properties over BusinessInterface. They pair
 * a POSITIONNAME with DEPTID and DOCUMENTID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// DeptPosition 表的列属性和基本操作
	/// </summary>
	public interface DefaultDeptPositionBI : BusinessInterface
	{
		string DEPTPOSITIONID {get; set;}
		string DEPTID {get; set;}
		string POSITIONNAME {get; set;}
		string DESCRIPTION {get; set;}
		string DOCUMENTID {get; set;}
		string ESTABLISHMENT {get; set;}
	}
}
