using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 充值记录
	/// </summary>
	public interface ChargeRecordBI : DefaultChargeRecordBI, BusinessInterface, BaseBI
	{
	}
}
