using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 补签卡单
	/// </summary>
	public interface AddCheckBillBI : DefaultAddCheckBillBI, BusinessInterface, BaseBI
	{
	}
}
