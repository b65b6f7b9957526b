/*
 * Concrete AttMonthReportBI type; every member comes from DefaultAttMonthReportBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤月报
	/// </summary>
	public class AttMonthReportBO : DefaultAttMonthReportBO, AttMonthReportBI
	{
		public AttMonthReportBO()
		{
		}
	}
}
