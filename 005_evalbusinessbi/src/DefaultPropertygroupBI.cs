/*
 * Declares a property group record as three string properties on BusinessInterface:
 * PROPERTYGROUPID, GROUPNAME and DESCRIPTION.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultPropertygroupBI : BusinessInterface
	{
		string PROPERTYGROUPID {get; set;}
		string GROUPNAME {get; set;}
		string DESCRIPTION {get; set;}
	}
}
