/*
 * Declares a property contract for a charge entry in which every field is a string. Because
 * OLDBALANCE, CHARGEAMOUNT and NEWBALANCE are text, callers must parse them before doing any
 * arithmetic.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	public interface DefaultChargeRecordBI : BusinessInterface ,BaseBI 
	{
		string CHARGERECORDID{set;get;} 
		string CHARGEDATE{set;get;} 
		string EMPLOYEEID{set;get;} 
		string CARDNO{set;get;} 
		string CHARGETYPE{set;get;} 
		string OLDBALANCE{set;get;} 
		string CHARGEAMOUNT{set;get;} 
		string NEWBALANCE{set;get;} 
		string MACHINEID{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
