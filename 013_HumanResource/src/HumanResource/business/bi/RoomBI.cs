using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Room 业务处理逻辑接口
	/// </summary>
	public interface RoomBI : DefaultRoomBI
	{
		/// <summary>
		/// 根据部门条件得到宿舍房间DataView
		/// </summary>
		/// <param name="deptcondition">部门条件</param>
		/// <param name="dormitoryid">宿舍编号</param>
		/// <returns>宿舍房间</returns>
		DataView GetDormitoryRoom(string deptcondition, string dormitoryid);

		/// <summary>
		/// 查询总床位数
		/// </summary>
		/// <returns>总床位数</returns>
		int GetBedCount();

		/// <summary>
		/// 查询安排人员数
		/// </summary>
		/// <returns>已安排人数</returns>
		int GetEmployeeCount();

		/// <summary>
		/// 检索
		/// </summary>
		int GetRoomCount(string strWhere);
	}
}
