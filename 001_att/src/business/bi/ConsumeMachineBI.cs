using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 消费机
	/// </summary>
	public interface ConsumeMachineBI : DefaultConsumeMachineBI, BusinessInterface, BaseBI
	{
	}
}
