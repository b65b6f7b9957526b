/*
 * Manages which evaluation items belong to a rule, and copies a whole rule. Copying reads the
 * source rule's items and employees and reserves new ids. It then inserts the rule, the item links
 * and the employee links in one transaction and leaves PERULEID on the new rule. Adding items
 * checks each pair first, so an existing link is not inserted again.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_perule_peitem表的业务对象
	/// </summary>
	public class PERule_PEItemBO : DefaultPERule_PEItemBO, PERule_PEItemBI
	{
		/// <summary>
		/// 复制考核规则（未审核），带规则的考核项目和员工；成功后PERULEID为新规则
		/// </summary>
		public bool CopyRule(string peruleid, string rulename)
		{
			bool bCopy = false;
			try
			{
				string newid = DBAccessFactory.GetDBAccess().GetNewId("t_perule");
				// Both lists and every new id are gathered before BeginTransaction, so the id
				// arrays hold exactly items.Count and employees.Count entries, matched by index in
				// the loops below.
				DataView items = DBAccessFactory.GetDBAccess().QueryDataView("SELECT peitemid FROM t_perule_peitem WHERE peruleid=@peruleid", new IDataParameter[] { Param("peruleid", peruleid) }, "t_perule_peitem");
				DataView employees = DBAccessFactory.GetDBAccess().QueryDataView("SELECT employeeid FROM t_perule_employee WHERE peruleid=@peruleid", new IDataParameter[] { Param("peruleid", peruleid) }, "t_perule_employee");
				string[] itemids = DBAccessFactory.GetDBAccess().GetNewIds("t_perule_peitem", items.Count);
				string[] employeeids = DBAccessFactory.GetDBAccess().GetNewIds("t_perule_employee", employees.Count);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// The new rule row is built by INSERT … SELECT. Only description comes from the
				// source row; the name is the given one and the status is the literal '2'.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_perule(peruleid,rulename,rulestatus,description) SELECT @newid,@rulename,'2',description FROM t_perule WHERE peruleid=@peruleid", new IDataParameter[] { Param("newid", newid), Param("rulename", rulename), Param("peruleid", peruleid) });
				for (int i = 0; i < items.Count; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_perule_peitem(perule_peitemid,peruleid,peitemid) VALUES (@id,@newid,@peitemid)", new IDataParameter[] { Param("id", itemids[i]), Param("newid", newid), Param("peitemid", items[i][0].ToString()) });
				for (int i = 0; i < employees.Count; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_perule_employee(perule_employeeid,peruleid,employeeid) VALUES (@id,@newid,@employeeid)", new IDataParameter[] { Param("id", employeeids[i]), Param("newid", newid), Param("employeeid", employees[i][0].ToString()) });
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// PERULEID changes only after EndTransaction(true), so on failure it keeps its
				// earlier value.
				PERULEID = newid;
				bCopy = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("复制规则失败", e.Message);
			}
			return bCopy;
		}

		/// <summary>
		/// 规则的考核项目，带项目名称和类别
		/// </summary>
		public DataView GetItemsByRuleID(string peruleid)
		{
			// The inner join leaves out links whose item is gone from t_peitem.
			return QueryView("SELECT r.perule_peitemid,r.peruleid,r.peitemid,i.itemcode,i.itemname,i.itemclass FROM t_perule_peitem r JOIN t_peitem i ON i.peitemid=r.peitemid WHERE r.peruleid=@peruleid", null, "itemcode,peitemid", Param("peruleid", peruleid));
		}

		/// <summary>
		/// 给规则加上考核项目，已有的不重复加
		/// </summary>
		public bool SetRuleItem(string[] peitemids, string peruleid)
		{
			bool bSet = false;
			try
			{
				for (int i = 0; i < peitemids.Length; i++)
				{
					// A count other than "0" means the pair already exists, and the item is
					// skipped. The check compares strings, and each insert takes its id from
					// NewID.
					if (QueryValue("SELECT COUNT(*) FROM t_perule_peitem WHERE peruleid=@peruleid AND peitemid=@peitemid", Param("peruleid", peruleid), Param("peitemid", peitemids[i])) != "0")
						continue;
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_perule_peitem(perule_peitemid,peruleid,peitemid) VALUES (@id,@peruleid,@peitemid)", new IDataParameter[] { Param("id", NewID), Param("peruleid", peruleid), Param("peitemid", peitemids[i]) });
				}
				bSet = true;
			}
			catch (Exception e)
			{
				ProcessException("设置规则项目失败", e.Message);
			}
			return bSet;
		}
	}
}
