using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 部门的各级上级部门名称（u_parentdepts，由 DepartmentBO 维护）。
	/// </summary>
	public class ParentDeptsBO : DefaultParentDeptsBO, ParentDeptsBI
	{
		/// <summary>
		/// 已删除的部门（u_parentdepts 中有、u_department 中已没有的部门）。
		/// </summary>
		public DataView QueryDeletedDepts()
		{
			return QueryByCondition("deptid NOT IN (SELECT deptid FROM u_department)");
		}
	}
}
