/*
 * Extends the generic department class so that each write also refreshes u_parentdepts. For each
 * department, that table holds the names on its path from the root down, the department itself
 * included, in parent1name to parent6name. GetParentDepts walks parentdeptid links upward and
 * feeds both the path string and SaveParentDepts. Single-record writes refresh the written
 * department and then, breadth-first, all its descendants, while batch writes refresh every
 * department. The refresh runs only after the base write returns true, in its own transaction.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 部门。新增、修改部门后，u_parentdepts 中该部门及其下级部门的各级上级部门名称随之更新；
	/// 删除的部门在 u_parentdepts 中保留（已删除部门的查询用）。
	/// </summary>
	public class DepartmentBO : DefaultDepartmentBO, DepartmentBI
	{
		/// <summary>
		/// This is the number of parentNname columns. Deeper paths keep only the six levels nearest
		/// the root.
		/// </summary>
		public const int MAXLEVEL = 6;

		public virtual string GetDeptNameByID(string deptid)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT deptname FROM u_department WHERE deptid=@deptid", new IDataParameter[]{CreateParameter("@deptid", deptid)});
				if (rObj != null)
				{
					return rObj[0].ToString();
				}
			}
			catch (Exception ex)
			{
				ProcessException("取得部门名称失败", ex.Message);
			}
			// Returns an empty string when the department is not found or the query fails.
			return "";
		}

		/// <summary>
		/// 从根部门到该部门（含该部门）的各级部门，每项是 string[]{部门编号, 部门名称}。
		/// </summary>
		public virtual ArrayList GetParentDepts(string deptid)
		{
			ArrayList list = new ArrayList();
			try
			{
				string id = deptid;
				// The walk stops at a null, empty or "-1" parent, at a missing row, or after 100
				// entries, which bounds it if parent links form a loop.
				while (id != null && id.Length != 0 && id != "-1" && list.Count < 100)
				{
					object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT deptid,deptname,parentdeptid FROM u_department WHERE deptid=@deptid", new IDataParameter[]{CreateParameter("@deptid", id)});
					if (rObj == null)
					{
						break;
					}
					// Inserting at the front puts the root first. For root A over B over C,
					// GetParentDepts(C) gives [A, B, C] and GetParentDeptString gives "A-B-C".
					list.Insert(0, new string[]{rObj[0].ToString(), rObj[1].ToString()});
					id = rObj[2].ToString();
				}
			}
			catch (Exception ex)
			{
				ProcessException("取得上级部门失败", ex.Message);
			}
			return list;
		}

		/// <summary>
		/// 从根部门到该部门的部门名称，以"-"连接（同打印视图中的部门路径）。
		/// </summary>
		public virtual string GetParentDeptString(string deptid)
		{
			string str = "";
			foreach (string[] dept in GetParentDepts(deptid))
			{
				str += (str.Length == 0 ? "" : "-") + dept[1];
			}
			return str;
		}

		public virtual bool UpdateAllParentDepts()
		{
			bool bReturn = false;
			try
			{
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT deptid FROM u_department", "u_department");
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					SaveParentDepts(dv[i]["deptid"].ToString());
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新各级上级部门失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 更新该部门及其所有下级部门的各级上级部门名称。
		/// </summary>
		public virtual bool UpdateParentDepts(string deptid)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				ArrayList todo = new ArrayList();
				todo.Add(deptid);
				for (int n = 0; n < todo.Count && n < 10000; n++)
				{
					string id = (string)todo[n];
					SaveParentDepts(id);
					DataView dv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT deptid FROM u_department WHERE parentdeptid=@deptid", new IDataParameter[]{CreateParameter("@deptid", id)}, "u_department");
					for (int i = 0; i < dv.Count; i++)
					{
						todo.Add(dv[i]["deptid"].ToString());
					}
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新各级上级部门失败", ex.Message);
			}
			return bReturn;
		}

		private void SaveParentDepts(string deptid)
		{
			ArrayList depts = GetParentDepts(deptid);
			if (depts.Count == 0)
			{
				return;
			}
			IDataParameter[] parameters = new IDataParameter[MAXLEVEL + 1];
			parameters[0] = CreateParameter("@deptid", deptid);
			string strSets = "";
			for (int i = 0; i < MAXLEVEL; i++)
			{
				// Levels past the path length get null and are stored as NULL. For example, [A, B,
				// C] gives parent1name A, parent2name B, parent3name C, and parent4name to
				// parent6name NULL.
				parameters[i + 1] = CreateParameter("@p" + (i + 1), i < depts.Count ? ((string[])depts[i])[1] : null);
				strSets += (i == 0 ? "" : ",") + "parent" + (i + 1) + "name=@p" + (i + 1);
			}
			// Deleting first and then inserting replaces the department's row whether or not one
			// already existed.
			DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_parentdepts WHERE deptid=@deptid", new IDataParameter[]{CreateParameter("@deptid", deptid)});
			DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_parentdepts SET deptid=@deptid," + strSets, parameters);
		}

		public override bool Insert()
		{
			return base.Insert() && UpdateParentDepts(DEPTID);
		}

		public override bool Update()
		{
			if (DEPTID == null || DEPTID.Trim().Length == 0)
			{
				return Insert();
			}
			return base.Update() && UpdateParentDepts(DEPTID);
		}

		public override bool UpdateRows(DataView dv)
		{
			// A batch may change any parent link, so every department is refreshed, not just the
			// saved rows.
			return base.UpdateRows(dv) && UpdateAllParentDepts();
		}

		public override bool InsertRows(DataView dv)
		{
			return base.InsertRows(dv) && UpdateAllParentDepts();
		}
	}
}
