/*
 * Decides whether a role may run a process, matched by id or by process and module name, and
 * whether the role has any process rights at all. Each check passes a filter on alias p to
 * CanAccess. CanAccess counts, in one query, the matching processes and those granted to the role.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 角色的功能权限。功能（u_process）未登记时不受权限控制；已登记的功能，角色须在 u_roleprocess 中有该功能。
	/// </summary>
	public class RoleProcessBO : DefaultRoleProcessBO, RoleProcessBI
	{
		private bool CanAccess(string roleid, string strProcessWhere, IDataParameter[] parameters)
		{
			try
			{
				IDataParameter[] ps = new IDataParameter[parameters.Length + 1];
				parameters.CopyTo(ps, 0);
				ps[parameters.Length] = CreateParameter("@roleid", roleid);
				// Example: three matching processes with one granted give SUM 1 and access. A
				// failure ends in false if ProcessException returns.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT COUNT(*),SUM(CASE WHEN EXISTS(SELECT 1 FROM u_roleprocess r WHERE r.processid=p.processid AND r.roleid=@roleid) THEN 1 ELSE 0 END) FROM u_process p WHERE " + strProcessWhere, ps);
				if (Convert.ToInt32(rObj[0]) == 0)
				{
					return true;
				}
				return rObj[1] != DBNull.Value && Convert.ToInt32(rObj[1]) > 0;
			}
			catch (Exception ex)
			{
				ProcessException("检查功能权限失败", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 权限按功能控制，不区分具体记录（idvalue）。
		/// </summary>
		public bool CanRoleAccessProcess(string roleid, string modulename, string processname, string idvalue)
		{
			return CanRoleAccessProcess(roleid, modulename, processname);
		}

		public bool CanRoleAccessProcess(string roleid, string modulename, string processname)
		{
			// The module is found by name, so a process with this name in any module of that name
			// matches.
			return CanAccess(roleid, "p.processname=@processname AND p.moduleid IN (SELECT m.moduleid FROM u_module m WHERE m.modulename=@modulename)", new IDataParameter[]{CreateParameter("@processname", processname), CreateParameter("@modulename", modulename)});
		}

		public bool CanRoleAccessProcess(string roleid, string processid)
		{
			return CanAccess(roleid, "p.processid=@processid", new IDataParameter[]{CreateParameter("@processid", processid)});
		}

		/// <summary>
		/// 角色是否设置过功能权限。
		/// </summary>
		public bool IsSetPrivilege(string roleid)
		{
			try
			{
				// Counts the role's u_roleprocess rows, whatever processes they name.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT COUNT(*) FROM u_roleprocess WHERE roleid=@roleid", new IDataParameter[]{CreateParameter("@roleid", roleid)});
				return Convert.ToInt32(rObj[0]) > 0;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			return false;
		}
	}
}
