using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤参数
	/// </summary>
	public interface AttParamBI : DefaultAttParamBI, BusinessInterface, BaseBI
	{
	}
}
