using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 加班单
	/// </summary>
	public interface AttOvertimeBillBI : DefaultAttOvertimeBillBI, BusinessInterface, BaseBI
	{
	}
}
