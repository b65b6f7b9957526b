/*
 * Declares the evaluation detail value contract as ten string properties on BusinessInterface. It
 * ties an evaluation, an object, an indicator and an assessor to a named detail and its value.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationdetailvalueBI : BusinessInterface
	{
		string EVALUATIONDETAILVALUEID {get; set;}
		string EVALUATIONID {get; set;}
		string EVALUATIONDATE {get; set;}
		string OBJECTID {get; set;}
		string INDICATORID {get; set;}
		string DETAILNAME {get; set;}
		string ETAILVALUE {get; set;}
		string ASSESSOR {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
