/*
 * Declares a three-string link record that pairs an EVALUATIONACCOUNTID with a DEPTID, alongside
 * its own EVALUATIONACCOUNT_DEPTID.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationaccount_deptBI : BusinessInterface
	{
		string EVALUATIONACCOUNT_DEPTID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string DEPTID {get; set;}
	}
}
