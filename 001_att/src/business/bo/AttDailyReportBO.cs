/*
 * Concrete AttDailyReportBI type; every member comes from DefaultAttDailyReportBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤日报
	/// </summary>
	public class AttDailyReportBO : DefaultAttDailyReportBO, AttDailyReportBI
	{
		public AttDailyReportBO()
		{
		}
	}
}
