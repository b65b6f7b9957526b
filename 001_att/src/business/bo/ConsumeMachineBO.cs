/*
 * Concrete ConsumeMachineBI type; every member comes from DefaultConsumeMachineBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 消费机
	/// </summary>
	public class ConsumeMachineBO : DefaultConsumeMachineBO, ConsumeMachineBI
	{
		public ConsumeMachineBO()
		{
		}
	}
}
