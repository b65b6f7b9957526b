/*
 * Joins DefaultReportTemplateBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface ReportTemplateBI : DefaultReportTemplateBI, BusinessInterface, BaseBI
	{
	}
}
