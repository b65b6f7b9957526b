using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤日报
	/// </summary>
	public interface AttDailyReportBI : DefaultAttDailyReportBI, BusinessInterface, BaseBI
	{
	}
}
