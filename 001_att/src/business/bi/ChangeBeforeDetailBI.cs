using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班前排班
	/// </summary>
	public interface ChangeBeforeDetailBI : DefaultChangeBeforeDetailBI, BusinessInterface, BaseBI
	{
	}
}
