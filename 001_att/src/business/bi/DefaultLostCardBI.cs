/*
 * Declares a string-only property contract that pairs LOSTCARDNO with NEWCARDNO and LOSTDATE with
 * REPLACEDATE. MACHINEIDS is a single string field.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultLostCardBI : BusinessInterface ,BaseBI 
	{
		string LOSTCARDID{set;get;} 
		string LOSTDATE{set;get;} 
		string EMPLOYEEID{set;get;} 
		string LOSTCARDNO{set;get;} 
		string REPLACEDATE{set;get;} 
		string MACHINEIDS{set;get;} 
		string NEWCARDNO{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
