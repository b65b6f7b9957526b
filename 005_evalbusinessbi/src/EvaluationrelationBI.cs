/*
 * Extends the evaluation relation contract with four DataView queries. Three are driven by a
 * strWhere string and one by objectid, assessee and evaluationaccountid.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationrelationBI :DefaultEvaluationrelationBI
	{
      System.Data.DataView DeptQueryByCondition(string strWhere);
      System.Data.DataView EmployeesQueryByCondition(string strWhere);
      System.Data.DataView QueryEvaluationRelation(string objectid, string assessee, string evaluationaccountid);
      System.Data.DataView ShortQueryByCondition(string strWhere);
	}
}
