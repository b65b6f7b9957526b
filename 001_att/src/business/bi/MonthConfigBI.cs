using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 多月循环设置
	/// </summary>
	public interface MonthConfigBI : DefaultMonthConfigBI, BusinessInterface, BaseBI
	{
	}
}
