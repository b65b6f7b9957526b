/*
 * Declares printing a report from a template ID and a hashtable of parameters.
 */
using System.Collections;

namespace rennenex.report
{
	public interface IPrintReport
	{
		void Print(string reporttempid, Hashtable htParams);
	}
}
