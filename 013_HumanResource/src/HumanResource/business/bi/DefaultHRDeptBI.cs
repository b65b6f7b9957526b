/*
 * Declares the HRDept columns as string get/set properties, with PARENTDEPTID naming another
 * department's id.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// HRDept 表的列属性和基本操作
	/// </summary>
	public interface DefaultHRDeptBI : BusinessInterface
	{
		string DEPTID {get; set;}
		string DEPTNO {get; set;}
		string DEPTNAME {get; set;}
		string PARENTDEPTID {get; set;}
		string REMARK {get; set;}
	}
}
