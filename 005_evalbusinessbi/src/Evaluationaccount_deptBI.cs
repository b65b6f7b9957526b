/*
 * Adds one DataView query, driven by a strWhere string, to the account-department link contract.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface Evaluationaccount_deptBI :DefaultEvaluationaccount_deptBI
	{
      System.Data.DataView ShortQueryByCondition(string strWhere);
	}
}
