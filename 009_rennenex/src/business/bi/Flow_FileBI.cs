using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for Flow_FileBI.
	/// </summary>
	public interface Flow_FileBI:DefaultFlow_FileBI, BusinessInterface,BaseBI
	{
		/// <summary>
		/// Lists the file links for one flow.
		/// </summary>
		DataView QueryByFlowID(string flowid);
	}
}
