/*
 * Adds two strWhere lookups to the evaluation detail value contract, each returning one string
 * rather than rows.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface EvaluationdetailvalueBI :DefaultEvaluationdetailvalueBI
	{
      string QueryTextIndicatorpropertyvalue(string strWhere);
      string QueryvalueIndicatorpropertyvalue(string strWhere);
	}
}
