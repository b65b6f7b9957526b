/*
 * Adds two single-string lookups to the property group contract: one by strWhere and one by group
 * id.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface PropertygroupBI :DefaultPropertygroupBI
	{
      string QueryGroupname(string strWhere);
      string GetNameByID(string groupid);
	}
}
