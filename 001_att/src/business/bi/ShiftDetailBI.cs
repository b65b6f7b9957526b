using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 班次明细
	/// </summary>
	public interface ShiftDetailBI : DefaultShiftDetailBI, BusinessInterface, BaseBI
	{
	}
}
