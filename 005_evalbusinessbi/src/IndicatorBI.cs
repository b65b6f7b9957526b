/*
 * Adds indicator lookups: two return a name string, while ClearPropertyGroup and
 * UpdateIndicatorPath report their outcome as a bool.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface IndicatorBI :DefaultIndicatorBI
	{
      string QueryIndicatorname(string strWhere);
      bool ClearPropertyGroup(string indicatorid);
      string GetNameByID(string indicatorid);
      bool UpdateIndicatorPath(string oldpath, string newpath);
	}
}
