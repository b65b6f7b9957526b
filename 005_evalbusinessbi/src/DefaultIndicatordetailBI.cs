/*
 * Declares an indicator detail record as five string properties that give a named DETAILVALUE
 * under an INDICATORID.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultIndicatordetailBI : BusinessInterface
	{
		string INDICATORDETAILID {get; set;}
		string INDICATORID {get; set;}
		string DETAILNAME {get; set;}
		string DETAILVALUE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
