/*
 * Declares a level group record as three string properties: LEVELGROUPID, LEVELGROUPNAME and
 * DESCRIPTION.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultLevelgroupBI : BusinessInterface
	{
		string LEVELGROUPID {get; set;}
		string LEVELGROUPNAME {get; set;}
		string DESCRIPTION {get; set;}
	}
}
