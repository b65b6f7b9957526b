using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤机管理
	/// </summary>
	public interface AttMachineBI : DefaultAttMachineBI, BusinessInterface, BaseBI
	{
		/// <summary>
		/// 验证考勤机的注册码
		/// </summary>
		/// <param name="serial">考勤机序列号</param>
		/// <param name="registercode">注册码</param>
		/// <returns>true:验证通过,false:验证不通过</returns>
		bool Vefify(string serial, string registercode);
	}
}
