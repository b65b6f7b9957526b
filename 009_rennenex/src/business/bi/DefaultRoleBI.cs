using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRoleBI.
	/// </summary>
	public interface DefaultRoleBI:BusinessInterface, BaseBI
	{
		/// <summary>
		/// This interface has only an id, a name and a description.
		/// </summary>
		string ROLEID {get;set;}
		string ROLENAME {get;set;}
		string DESCRIPTION {get;set;}


	}
}
