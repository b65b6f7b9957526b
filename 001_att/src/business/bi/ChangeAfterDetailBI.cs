using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班后排班
	/// </summary>
	public interface ChangeAfterDetailBI : DefaultChangeAfterDetailBI, BusinessInterface, BaseBI
	{
	}
}
