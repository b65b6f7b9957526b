
namespace hr.business.bi
{
	/// <summary>
	/// ActivityInfo 业务处理逻辑接口
	/// </summary>
	public interface ActivityInfoBI : DefaultActivityInfoBI
	{
		/// <summary>
		/// 带动作编号检索单条记录.
		/// </summary>
		/// <param name="activityid">动作编号</param>
		/// <returns>操作是否成功</returns>
		bool RetrieveByActivityID(string activityid);
	}
}
