/*
 * Declares the evaluation account contract as seven string properties on BusinessInterface.
 * Evaluations, indicators, record properties and link records also carry its EVALUATIONACCOUNTID.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationaccountBI : BusinessInterface
	{
		string EVALUATIONACCOUNTID {get; set;}
		string ACCOUNTNAME {get; set;}
		string CYCLETYPE {get; set;}
		string OBJECTTYPE {get; set;}
		string TYPECLASS {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
