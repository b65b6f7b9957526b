/*
 * Extends the evaluation record contract with department and employee DataView queries. It also
 * adds ActivateRecordByCondition and CloseRecordByCondition, which report their outcome as a bool.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationrecordBI :DefaultEvaluationrecordBI
	{
      System.Data.DataView DeptQueryByCondition(string strWhere);
      System.Data.DataView EmployeesQueryByCondition(string strWhere);
      bool ActivateRecordByCondition(string strcondition);
      bool CloseRecordByCondition(string strcondition);
	}
}
