/*
 * Declares a level detail record as five string properties that name a level within a
 * LEVELGROUPID, with its value in LEVEVALUE.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultLeveldetailBI : BusinessInterface
	{
		string LEVELDETAILID {get; set;}
		string LEVELGROUPID {get; set;}
		string LEVELDETAILNAME {get; set;}
		string DESCRIPTION {get; set;}
		string LEVEVALUE {get; set;}
	}
}
