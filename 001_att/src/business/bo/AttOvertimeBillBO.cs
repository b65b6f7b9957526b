/*
 * Concrete AttOvertimeBillBI type; every member comes from DefaultAttOvertimeBillBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 加班单
	/// </summary>
	public class AttOvertimeBillBO : DefaultAttOvertimeBillBO, AttOvertimeBillBI
	{
		public AttOvertimeBillBO()
		{
		}
	}
}
