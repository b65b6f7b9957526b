/*
 * Declares a single method that makes a report document from a ReportDocument.
 */
using System.Drawing.Printing;

namespace rennenex.report
{
	public interface IReportMaker
	{
		void MakeDocument(ReportDocument reportDocument);
	}
}
