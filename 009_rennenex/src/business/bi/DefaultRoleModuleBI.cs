/*
 * Declares a link record between one role and one module, holding both ids plus its own.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRoleModuleBI.
	/// </summary>
	public interface DefaultRoleModuleBI:BusinessInterface, BaseBI
	{
		string ROLEMODULEID {get;set;}
		string ROLEID {get;set;}
		string MODULEID {get;set;}

	}
}
