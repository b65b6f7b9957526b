/*
 * Extends the evaluation account contract with two DataView queries on a strWhere string and three
 * single-string lookups.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationaccountBI :DefaultEvaluationaccountBI
	{
      System.Data.DataView QueryByCondition(string strWhere);
      /// <summary>
      /// QueryAccountMax takes no argument and returns its result as a string.
      /// </summary>
      string QueryAccountMax();
      System.Data.DataView ShortQueryByCondition(string strWhere);
      string QueryAccountobjecttype(string strWhere);
      string GetObjectType(string accountid);
	}
}
