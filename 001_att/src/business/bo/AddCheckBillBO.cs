/*
 * Concrete AddCheckBillBI type; every member comes from DefaultAddCheckBillBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 补签卡单
	/// </summary>
	public class AddCheckBillBO : DefaultAddCheckBillBO, AddCheckBillBI
	{
		public AddCheckBillBO()
		{
		}
	}
}
