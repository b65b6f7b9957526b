using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;  

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for BIElementBI.
	/// </summary>
	public interface BIElementBI:DefaultBIElementBI,BusinessInterface,BaseBI
	{
		/// <summary>
		/// Lists the elements whose BIOBJECTID equals the given id.
		/// </summary>
		DataView QueryByBIObjectID(string biobjectid);
	}
}
