/*
 * Declares a property contract extending BusinessInterface and BaseBI in which every field, the
 * STARTDATE and ENDDATE included, is read and written as a string.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultChangeBeforeDetailBI : BusinessInterface ,BaseBI 
	{
		string CHANGEBEFOREDETAILID{set;get;} 
		string ATTCHANGEBILLID{set;get;} 
		string STARTDATE{set;get;} 
		string ENDDATE{set;get;} 
		string ATTCLASSID{set;get;} 
		string COUNTOVERTIME{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
