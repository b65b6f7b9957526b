/*
 * Joins DefaultReportModuleBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface ReportModuleBI : DefaultReportModuleBI, BusinessInterface, BaseBI
	{
	}
}
