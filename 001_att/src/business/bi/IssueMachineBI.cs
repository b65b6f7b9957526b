using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 发卡器
	/// </summary>
	public interface IssueMachineBI : DefaultIssueMachineBI, BusinessInterface, BaseBI
	{
	}
}
