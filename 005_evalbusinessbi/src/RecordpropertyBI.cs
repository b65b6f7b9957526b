/*
 * Adds one DataView query, QueryByCondition, driven by a strWhere string, to the record property
 * contract.
 */
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface RecordpropertyBI :DefaultRecordpropertyBI
	{
      System.Data.DataView QueryByCondition(string strWhere);
	}
}
