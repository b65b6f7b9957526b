/*
 * Declares a string-only property contract for an issue machine. Apart from its own key, it has
 * the same fields as DefaultConsumeMachineBI without SERIALNO and REGISTERNO.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;


namespace att.business.bi
{
	public interface DefaultIssueMachineBI : BusinessInterface ,BaseBI 
	{
		string ISSUEMACHINEID{set;get;} 
		string MACHINENO{set;get;} 
		string MACHINENAME{set;get;} 
		string SPEC{set;get;} 
		string CONNECTTYPE{set;get;} 
		string IPADDRESS{set;get;} 
		string SDKTYPE{set;get;} 
		string COMMPWD{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
