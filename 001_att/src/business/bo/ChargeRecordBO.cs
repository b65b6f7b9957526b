/*
 * Concrete ChargeRecordBI type; every member comes from DefaultChargeRecordBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 充值记录
	/// </summary>
	public class ChargeRecordBO : DefaultChargeRecordBO, ChargeRecordBI
	{
		public ChargeRecordBO()
		{
		}
	}
}
