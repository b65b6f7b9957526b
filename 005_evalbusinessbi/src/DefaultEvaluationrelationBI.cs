/*
 * Declares an evaluation relation record as five strings that tie an indicator, an indicator
 * property and an object to an ASSESSOR.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationrelationBI : BusinessInterface
	{
		string EVALUATIONRELATIONID {get; set;}
		string INDICATORPROPERTYID {get; set;}
		string INDICATORID {get; set;}
		string OBJECTID {get; set;}
		string ASSESSOR {get; set;}
	}
}
