/*
 * Adds QueryGroupname, which returns one string for a strWhere condition, to the level group
 * contract.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface LevelgroupBI :DefaultLevelgroupBI
	{
      string QueryGroupname(string strWhere);
	}
}
