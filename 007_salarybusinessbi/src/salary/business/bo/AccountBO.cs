/*
 * Adds account lookups filtered by a department condition, and a copy operation, to the generic
 * t_account object. The department queries put the caller's condition into a subquery on
 * t_account_dept and sort by account name through the inherited QueryView. CopyAccount loads the
 * source, reserves every new key, then writes the copy in one transaction.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_account表的业务对象
	/// </summary>
	public class AccountBO : DefaultAccountBO, AccountBI
	{
		/// <summary>
		/// 部门条件（如 (deptid='1' OR deptid='2')）所含部门使用的帐套
		/// </summary>
		public DataView QueryByDeptCondition(string strDeptCondition)
		{
			// The condition is inserted as it stands, so it must be a complete boolean expression
			// over t_account_dept columns; (deptid='1' OR deptid='2') matches accounts linked to
			// either department.
			string strWhere = "accountid IN (SELECT accountid FROM t_account_dept WHERE " + strDeptCondition + ")";
			return QueryView("SELECT accountid,accountname,accountstatus,description FROM t_account", strWhere, "accountname");
		}

		/// <summary>
		/// 部门条件所含部门使用的现用帐套（状态为1）
		/// </summary>
		public DataView GetCurrentAccountByDeptCondition(string strDeptCondition)
		{
			string strWhere = "accountstatus='1'";
			// A null or empty condition leaves only the status filter, so every account with
			// status '1' is returned.
			if (strDeptCondition != null && strDeptCondition.Length > 0)
				strWhere += " AND accountid IN (SELECT accountid FROM t_account_dept WHERE " + strDeptCondition + ")";
			return QueryView("SELECT accountid,accountname,accountstatus,description FROM t_account", strWhere, "accountname");
		}

		/// <summary>
		/// 复制帐套：新帐套为未审核状态，带原帐套的工资项目和适用部门；成功后本对象为新帐套
		/// </summary>
		public bool CopyAccount(string accountid, string accountname)
		{
			bool bCopy = false;
			try
			{
				ACCOUNTID = accountid;
				// Retrieve fills DESCRIPTION, which the new row reuses; an unknown id returns
				// false before anything is written.
				if (!Retrieve())
					return false;
				string newid = NewID;
				string[] itemids = null;
				// Keys are reserved before the transaction; with 3 items GetNewIds yields 3 ids
				// and item i is copied under itemids[i].
				DataView items = DBAccessFactory.GetDBAccess().QueryDataView("SELECT salaryitemid FROM t_salaryitem WHERE accountid=@accountid", new IDataParameter[] { Param("accountid", accountid) }, "t_salaryitem");
				if (items.Count > 0)
					itemids = DBAccessFactory.GetDBAccess().GetNewIds("t_salaryitem", items.Count);
				DataView depts = DBAccessFactory.GetDBAccess().QueryDataView("SELECT account_deptid FROM t_account_dept WHERE accountid=@accountid", new IDataParameter[] { Param("accountid", accountid) }, "t_account_dept");
				string[] deptids = null;
				if (depts.Count > 0)
					deptids = DBAccessFactory.GetDBAccess().GetNewIds("t_account_dept", depts.Count);
				// Every insert shares this transaction, so a failing item or link also discards
				// the new account.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_account(accountid,accountname,accountstatus,description) VALUES (@newid,@accountname,'2',@description)", new IDataParameter[] { Param("newid", newid), Param("accountname", accountname), Param("description", DESCRIPTION) });
				for (int i = 0; i < items.Count; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_salaryitem(salaryitemid,accountid,itemname,itemtype,displayformular,dbformular,description,oid) SELECT @itemid,@newid,itemname,itemtype,displayformular,dbformular,description,oid FROM t_salaryitem WHERE salaryitemid=@oldid", new IDataParameter[] { Param("itemid", itemids[i]), Param("newid", newid), Param("oldid", items[i][0].ToString()) });
				for (int i = 0; i < depts.Count; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_account_dept(account_deptid,accountid,deptid) SELECT @id,@newid,deptid FROM t_account_dept WHERE account_deptid=@oldid", new IDataParameter[] { Param("id", deptids[i]), Param("newid", newid), Param("oldid", depts[i][0].ToString()) });
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// After commit the object describes the copy, keeping the source's DESCRIPTION.
				ACCOUNTID = newid;
				ACCOUNTNAME = accountname;
				ACCOUNTSTATUS = "2";
				bCopy = true;
			}
			catch (Exception e)
			{
				// Rolls back, logs and returns false.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("复制帐套失败", e.Message);
			}
			return bCopy;
		}
	}
}
