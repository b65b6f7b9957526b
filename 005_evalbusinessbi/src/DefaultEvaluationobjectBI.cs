/*
 * Declares a three-string record that links an EVALUATIONACCOUNTID to an OBJECTID, with its own
 * EVALUATIONOBJECTID.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationobjectBI : BusinessInterface
	{
		string EVALUATIONOBJECTID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string OBJECTID {get; set;}
	}
}
