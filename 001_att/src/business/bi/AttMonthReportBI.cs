using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤月报
	/// </summary>
	public interface AttMonthReportBI : DefaultAttMonthReportBI, BusinessInterface, BaseBI
	{
	}
}
