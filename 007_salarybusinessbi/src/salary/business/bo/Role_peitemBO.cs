/*
 * Finds the roles allowed to use a given evaluation item.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_role_peitem表的业务对象
	/// </summary>
	public class Role_peitemBO : DefaultRole_peitemBO, Role_peitemBI
	{
		/// <summary>
		/// 有权访问考核项目的角色（第0列为角色编号）
		/// </summary>
		public DataView GetRolesByPEItemId(string peitemid)
		{
			// The IN subquery lists each role once even when it has several link rows, sorted by
			// role name.
			return QueryView("SELECT r.roleid,r.rolename,r.description FROM u_role r WHERE r.roleid IN (SELECT roleid FROM t_role_peitem WHERE peitemid=@peitemid)", null, "rolename", Param("peitemid", peitemid));
		}
	}
}
