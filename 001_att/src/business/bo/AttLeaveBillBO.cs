/*
 * Concrete AttLeaveBillBI type; every member comes from DefaultAttLeaveBillBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 请假单
	/// </summary>
	public class AttLeaveBillBO : DefaultAttLeaveBillBO, AttLeaveBillBI
	{
		public AttLeaveBillBO()
		{
		}
	}
}
