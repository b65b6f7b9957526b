/*
 * Declares the evaluation record contract as nine string properties on BusinessInterface, and
 * EvaluationBI adds queries on top of it.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEvaluationBI : BusinessInterface
	{
		string EVALUATIONID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string EVALUATIONNAME {get; set;}
		/// <summary>
		/// Both date pairs are strings, so comparing or ordering them depends on the text format
		/// that implementers store.
		/// </summary>
		string EFFECTIVEDATE {get; set;}
		string EXPIRATIONDATE {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
