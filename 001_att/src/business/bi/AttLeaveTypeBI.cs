using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 请假类型
	/// </summary>
	public interface AttLeaveTypeBI : DefaultAttLeaveTypeBI, BusinessInterface, BaseBI
	{
	}
}
