/*
 * Exposes a department row using underscore-style names such as DEPART_ID and INSIDE_ID, unlike
 * the other interfaces here; MANAGER1 and MANAGER2 come with JOB_ID1 and JOB_ID2.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// SyrarelDeparts 表的列属性和基本操作
	/// </summary>
	public interface DefaultSyrarelDepartsBI : BusinessInterface
	{
		string DEPART_ID {get; set;}
		string INSIDE_ID {get; set;}
		string DEPART_NAME {get; set;}
		string MANAGER1 {get; set;}
		string JOB_ID1 {get; set;}
		string MANAGER2 {get; set;}
		string JOB_ID2 {get; set;}
		string EMP_PREFIX {get; set;}
		string PLAN_NUM {get; set;}
		string LINKTEL {get; set;}
		string REMARK {get; set;}
	}
}
