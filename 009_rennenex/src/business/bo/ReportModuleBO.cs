/*
 * Adds no members of its own; everything comes from DefaultReportModuleBO.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class ReportModuleBO : DefaultReportModuleBO, ReportModuleBI
	{
	}
}
