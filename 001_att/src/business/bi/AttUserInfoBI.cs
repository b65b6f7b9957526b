using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤人员
	/// </summary>
	public interface AttUserInfoBI : DefaultAttUserInfoBI, BusinessInterface, BaseBI
	{
	}
}
