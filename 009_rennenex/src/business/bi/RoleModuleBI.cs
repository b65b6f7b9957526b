/*
 * Adds role and module access checks. It lists a role's modules as a DataView and asks whether a
 * role may reach a URL, a module id, or a module named together with its parent module.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for RoleModuleBI.
	/// </summary>
	public interface RoleModuleBI:DefaultRoleModuleBI, BusinessInterface,BaseBI
	{
		DataView QueryByRoleID(string roleid);
		bool CanRoleAccessUrl(string roleid,string url);
		bool CanRoleAccessModule(string roleid,string moduleid);
		bool CanRoleAccessModule(string roleid,string parentmodulename,string modulename);
	}

}
