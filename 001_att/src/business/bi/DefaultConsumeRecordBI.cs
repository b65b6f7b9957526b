/*
 * Declares a string-only property contract for a consume record. It keeps CONSUMEDATE and
 * CONSUMETIME as separate text fields and holds CONSUMEAMOUNT and BALANCE as text.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultConsumeRecordBI : BusinessInterface ,BaseBI 
	{
		string CONSUMERECORDID{set;get;} 
		string EMPLOYEEID{set;get;} 
		string CARDNO{set;get;} 
		string CONSUMEDATE{set;get;} 
		string CONSUMETIME{set;get;} 
		string CONSUMEAMOUNT{set;get;} 
		string BALANCE{set;get;} 
		string MACHINEID{set;get;} 
		string DESCRIPTION{set;get;} 
		string AUDITOR{set;get;} 
	}
}
