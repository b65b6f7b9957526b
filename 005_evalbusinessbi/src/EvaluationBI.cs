/*
 * Extends the evaluation record contract with five queries, each returning either one string or a
 * DataView of rows.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationBI :DefaultEvaluationBI
	{
      string QueryAccountid(string strWhere);
      System.Data.DataView QueryEvaluationResultBy(string evaluationid, string propertygroupid, string strCondition);
      string GetAccountID(string evaluationid);
      /// <summary>
      /// QueryActiveAssessEvaluation and QueryActiveSelfEvaluation share the same single employeeid
      /// parameter and the same DataView result type.
      /// </summary>
      System.Data.DataView QueryActiveAssessEvaluation(string employeeid);
      System.Data.DataView QueryActiveSelfEvaluation(string employeeid);
	}
}
