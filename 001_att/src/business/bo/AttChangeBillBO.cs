/*
 * Concrete AttChangeBillBI type; every member comes from DefaultAttChangeBillBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 调班单
	/// </summary>
	public class AttChangeBillBO : DefaultAttChangeBillBO, AttChangeBillBI
	{
		public AttChangeBillBO()
		{
		}
	}
}
