using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班单
	/// </summary>
	public interface AttChangeBillBI : DefaultAttChangeBillBI, BusinessInterface, BaseBI
	{
	}
}
