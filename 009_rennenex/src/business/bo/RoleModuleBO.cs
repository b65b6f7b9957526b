/*
 * Lists a role's modules and decides whether a role may use a module, matched by id, by URL, or by
 * parent and module name. Each check builds a filter on alias m and passes it to CanAccess.
 * CanAccess counts, in one query, the matching modules and how many of them the role holds.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 角色的模块权限。模块（u_module）未登记时不受权限控制；已登记的模块，角色须在 u_rolemodule 中有该模块。
	/// </summary>
	public class RoleModuleBO : DefaultRoleModuleBO, RoleModuleBI
	{
		/// <summary>
		/// An inner join with u_module leaves out u_rolemodule rows whose module is not in
		/// u_module. If ProcessException returns, the result is null.
		/// </summary>
		public DataView QueryByRoleID(string roleid)
		{
			DataView rDv = null;
			try
			{
				rDv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT a.rolemoduleid,a.roleid,a.moduleid,b.modulename,b.enmodulename,b.parentmoduleid,b.url FROM u_rolemodule a JOIN u_module b ON a.moduleid=b.moduleid WHERE a.roleid=@roleid", new IDataParameter[]{CreateParameter("@roleid", roleid)}, STRTABLE);
			}
			catch (Exception ex)
			{
				ProcessException("检索角色的模块失败", ex.Message);
			}
			return rDv;
		}

		/// <summary>
		/// 满足条件的模块（条件中模块表的别名为 m）：未登记返回 true，登记了则看角色有没有其中之一。
		/// </summary>
		private bool CanAccess(string roleid, string strModuleWhere, IDataParameter[] parameters)
		{
			try
			{
				// The role parameter goes into a new array, so the caller's array is not changed.
				// strModuleWhere must not use the name @roleid itself.
				IDataParameter[] ps = new IDataParameter[parameters.Length + 1];
				parameters.CopyTo(ps, 0);
				ps[parameters.Length] = CreateParameter("@roleid", roleid);
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT COUNT(*),SUM(CASE WHEN EXISTS(SELECT 1 FROM u_rolemodule r WHERE r.moduleid=m.moduleid AND r.roleid=@roleid) THEN 1 ELSE 0 END) FROM u_module m WHERE " + strModuleWhere, ps);
				// Example: a URL matches two modules and the role holds one of them, so COUNT is
				// 2, SUM is 1 and access is granted. One held module is enough.
				if (Convert.ToInt32(rObj[0]) == 0)
				{
					return true;
				}
				return rObj[1] != DBNull.Value && Convert.ToInt32(rObj[1]) > 0;
			}
			catch (Exception ex)
			{
				ProcessException("检查模块权限失败", ex.Message);
			}
			return false;
		}

		public bool CanRoleAccessUrl(string roleid, string url)
		{
			return CanAccess(roleid, "m.url=@url", new IDataParameter[]{CreateParameter("@url", url)});
		}

		public bool CanRoleAccessModule(string roleid, string moduleid)
		{
			return CanAccess(roleid, "m.moduleid=@moduleid", new IDataParameter[]{CreateParameter("@moduleid", moduleid)});
		}

		public bool CanRoleAccessModule(string roleid, string parentmodulename, string modulename)
		{
			return CanAccess(roleid, "m.modulename=@modulename AND m.parentmoduleid IN (SELECT p.moduleid FROM u_module p WHERE p.modulename=@parentmodulename)", new IDataParameter[]{CreateParameter("@modulename", modulename), CreateParameter("@parentmodulename", parentmodulename)});
		}
	}
}
