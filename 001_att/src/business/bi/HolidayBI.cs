using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 法定假日
	/// </summary>
	public interface HolidayBI : DefaultHolidayBI, BusinessInterface, BaseBI
	{
	}
}
