/*
 * Declares the DeptPrefix columns as string get/set properties over BusinessInterface. DIGIT and
 * FIRSTNUMBER are strings too.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// DeptPrefix 表的列属性和基本操作
	/// </summary>
	public interface DefaultDeptPrefixBI : BusinessInterface
	{
		string DEPTID {get; set;}
		string PREFIX {get; set;}
		string DIGIT {get; set;}
		string FIRSTNUMBER {get; set;}
		string REMARKS {get; set;}
	}
}
