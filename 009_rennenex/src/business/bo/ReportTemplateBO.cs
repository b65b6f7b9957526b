/*
 * Adds no members of its own; everything comes from DefaultReportTemplateBO.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class ReportTemplateBO : DefaultReportTemplateBO, ReportTemplateBI
	{
	}
}
