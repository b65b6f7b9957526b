/*
 * Adds separate department and employee DataView queries, each driven by a strWhere string, to the
 * evaluation object contract.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationobjectBI :DefaultEvaluationobjectBI
	{
      System.Data.DataView DeptQueryByCondition(string strWhere);
      System.Data.DataView EmployeesQueryByCondition(string strWhere);
	}
}
