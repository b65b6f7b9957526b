using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 请假单
	/// </summary>
	public interface AttLeaveBillBI : DefaultAttLeaveBillBI, BusinessInterface, BaseBI
	{
	}
}
