/*
 * Declares a string-only property contract for a consume machine. CONNECTTYPE and IPADDRESS have
 * same-named counterparts on IConsumeControl, where ConnectType and IPAddress are also strings.
 */
using rennenex.dataaccess;
using rennenex.business.common;
using rennenex.business;


namespace att.business.bi
{
	public interface DefaultConsumeMachineBI : BusinessInterface ,BaseBI 
	{
		string CONSUMEMACHINEID{set;get;} 
		string MACHINENO{set;get;} 
		string MACHINENAME{set;get;} 
		string SPEC{set;get;} 
		string CONNECTTYPE{set;get;} 
		string IPADDRESS{set;get;} 
		string SERIALNO{set;get;} 
		string REGISTERNO{set;get;} 
		string SDKTYPE{set;get;} 
		string COMMPWD{set;get;} 
		string DESCRIPTION{set;get;} 
	}
}
