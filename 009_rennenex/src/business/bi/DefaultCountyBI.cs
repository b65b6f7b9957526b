using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultCountyBI.
	/// </summary>
	public interface DefaultCountyBI:BusinessInterface, BaseBI
	{
		/// <summary>
		/// This interface has only an id and a name.
		/// </summary>
		string COUNTYID {get;set;}
		string COUNTYNAME {get;set;}

	}
}
