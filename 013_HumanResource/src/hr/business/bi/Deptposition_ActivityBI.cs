
/*
 * Adds one bool query taking an activity ID and a department-position ID.
 */
namespace hr.business.bi
{
	/// <summary>
	/// Deptposition_Activity 业务处理逻辑接口
	/// </summary>
	public interface Deptposition_ActivityBI : DefaultDeptposition_ActivityBI
	{
		bool CanActivityAccessByPosition(string activityid,string deptpostionid);
	}
}
