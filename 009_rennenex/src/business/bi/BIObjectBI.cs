using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;  

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for BIObjectBI.
	/// </summary>
	public interface BIObjectBI:DefaultBIObjectBI,BusinessInterface, BaseBI
	{
		/// <summary>
		/// Read-only, so callers cannot replace the view through this contract.
		/// </summary>
		DataView BIObjectDataView{get;}
	}
}
