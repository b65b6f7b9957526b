using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultSoftBI.
	/// </summary>
	public interface DefaultSoftBI:BusinessInterface, BaseBI
	{
		/// <summary>
		/// Versions refer to a soft record through SOFTID.
		/// </summary>
		string SOFTID {get;set;}
		string SOFTNAME {get;set;}
		string DESCRIPTION {get;set;}


	}
}
