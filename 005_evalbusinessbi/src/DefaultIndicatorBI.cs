/*
 * Declares the indicator record contract as nine string properties on BusinessInterface.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultIndicatorBI : BusinessInterface
	{
		string INDICATORID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string PROPERTYGROUPID {get; set;}
		string INDICATORNAME {get; set;}
		/// <summary>
		/// PARENTINDICATORID and INDICATORPATH are plain strings, and
		/// IndicatorBI.UpdateIndicatorPath works on old and new path strings.
		/// </summary>
		string PARENTINDICATORID {get; set;}
		string DESCRIPTION {get; set;}
		string ORDERID {get; set;}
		string INDICATORIDTYPE {get; set;}
		string INDICATORPATH {get; set;}
	}
}
