using rennenex.business.bo;

namespace rennenex.privilege
{
	/// <summary>
	/// 角色权限的检查（见 RoleModuleBO、RoleProcessBO）。
	/// </summary>
	public class PrivilegeHelper
	{
		/// <summary>
		/// 角色能否执行模块 modulename 中的功能 processname。
		/// </summary>
		public static bool CanRoleAccessProcess(string roleid, string modulename, string processname)
		{
			return new RoleProcessBO().CanRoleAccessProcess(roleid, modulename, processname);
		}

		/// <summary>
		/// 角色能否访问上级模块 parentmodulename 下的模块 modulename。
		/// </summary>
		public static bool CanRoleAccessModule(string roleid, string parentmodulename, string modulename)
		{
			return new RoleModuleBO().CanRoleAccessModule(roleid, parentmodulename, modulename);
		}
	}
}
