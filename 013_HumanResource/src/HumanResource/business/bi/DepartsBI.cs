
namespace humanresource.business.bi
{
	/// <summary>
	/// Departs 业务处理逻辑接口
	/// </summary>
	public interface DepartsBI : DefaultDepartsBI
	{
		string GetERDeptIDByID(string deptid);

		/// <summary>
		/// 根据rennenexid更新名字
		/// </summary>
		/// <param name="rennenexid">主键</param>
		/// <param name="name">名字</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		bool UpdateName(string rennenexid,string name);

		/// <summary>
		/// 将以旧编号开头的部门编号中的旧编号替换为新编号
		/// </summary>
		/// <param name="oldid">旧编号</param>
		/// <param name="newid">新编号</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		bool UpdateIDs(string oldid,string newid);
		string GetMaxSonDeptIDByID(string deptid);
	}
}
