/*
 * Declares the evaluation record contract as five string properties that pair an EVALUATIONID with
 * an OBJECTID, plus status and description text.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationrecordBI : BusinessInterface
	{
		string EVALUATIONRECORDID {get; set;}
		string EVALUATIONID {get; set;}
		string OBJECTID {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
