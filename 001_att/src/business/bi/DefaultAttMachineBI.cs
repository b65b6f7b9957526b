/*
 * Declares eleven string properties of an AttMachine record, including connection type, address,
 * port, SDKTYPE and COMMPWD; Program.cs assigns SDKType.ZK10 to SDKTYPE.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤机的字段接口
	/// </summary>
	public interface DefaultAttMachineBI : BusinessInterface ,BaseBI
	{
		string ATTMACHINEID{set;get;}
		string ATTMACHINENO{set;get;}
		string MACHINENAME{set;get;}
		string SPEC{set;get;}
		string CONNECTTYPE{set;get;}
		string IPADDRESS{set;get;}
		string SERIALPORT{set;get;}
		string DESCRIPTION{set;get;}
		string SDKTYPE{set;get;}
		string COMMPWD{set;get;}
		string ADSCRIPTION{set;get;}
	}
}
