/*
 * Reads employees with their pay account from v_employeeaccount and writes the t_employeeaccount
 * link rows that give each employee one account. Every write binds its values through Param.
 * Assigning and cancelling run their statements between BeginTransaction and EndTransaction, and
 * end with false when any statement throws. Replacing is a single UPDATE.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_employeeaccount表的业务对象
	/// </summary>
	public class EmployeeAccountBO : DefaultEmployeeAccountBO, EmployeeAccountBI
	{
		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			// Null and empty both become DBNull, so Param("accountid", "") binds @accountid to
			// NULL rather than to an empty string.
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			param.Value = (strValue == null || strValue.Length == 0) ? (object)DBNull.Value : strValue;
			return param;
		}

		/// <summary>
		/// 员工及其帐套（没有帐套的员工accountid为空），条件可用员工和帐套的列
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			try
			{
				string sql = "SELECT * FROM v_employeeaccount";
				// A null or empty condition drops the WHERE clause, so every row of the view comes
				// back, still ordered by employeeno.
				if (strWhere != null && strWhere.Length > 0)
					sql += " WHERE " + strWhere;
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(sql + " ORDER BY employeeno", "v_employeeaccount");
				if (IsShowChineseColumnName)
				{
					string[] columns = { "employeeid", "employeeno", "employeename", "deptid", "deptname", "positionname", "employeeaccountid", "accountid", "accountname" };
					string[] captions = { "员工编号", "员工工号", "员工姓名", "部门编号", "部门", "职务", "编号", "帐套编号", "帐套名称" };
					// Captions pair with column names by index, so both arrays must keep the same
					// length and order. A name the view lacks gives a null column, and setting its
					// Caption throws into the catch below.
					for (int i = 0; i < columns.Length; i++)
						dv.Table.Columns[columns[i]].Caption = captions[i];
				}
				return dv;
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Reached only when ProcessException returns instead of throwing.
			return null;
		}

		/// <summary>
		/// 给员工分配帐套：每个员工只有一个帐套，原有的被替换
		/// </summary>
		public bool SetEmployeeAccount(string[] employeeids, string accountid)
		{
			bool bSet = false;
			try
			{
				// One id per employee is reserved before the transaction and used at the same
				// index. Deleting first keeps one row per employee. If an employee id appears
				// twice, the later pass deletes the earlier insert, so only the last row stays.
				string[] ids = DBAccessFactory.GetDBAccess().GetNewIds("t_employeeaccount", employeeids.Length);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < employeeids.Length; i++)
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_employeeaccount WHERE employeeid=@employeeid", new IDataParameter[] { Param("employeeid", employeeids[i]) });
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_employeeaccount(employeeaccountid,employeeid,accountid) VALUES (@id,@employeeid,@accountid)", new IDataParameter[] { Param("id", ids[i]), Param("employeeid", employeeids[i]), Param("accountid", accountid) });
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bSet = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("分配帐套失败", e.Message);
			}
			return bSet;
		}

		/// <summary>
		/// 取消员工的帐套
		/// </summary>
		public bool CancelEmployeeAccount(string[] employeeaccountids)
		{
			bool bCancel = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < employeeaccountids.Length; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_employeeaccount WHERE employeeaccountid=@id", new IDataParameter[] { Param("id", employeeaccountids[i]) });
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bCancel = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("取消帐套失败", e.Message);
			}
			return bCancel;
		}

		/// <summary>
		/// 把使用旧帐套的员工改用新帐套
		/// </summary>
		public bool ReplaceEmployeeAccount(string oldaccountid, string newaccountid)
		{
			try
			{
				// All links on the old account move in one statement, and true is returned even
				// when no row matched.
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_employeeaccount SET accountid=@newid WHERE accountid=@oldid", new IDataParameter[] { Param("newid", newaccountid), Param("oldid", oldaccountid) });
				return true;
			}
			catch (Exception e)
			{
				ProcessException("替换帐套失败", e.Message);
			}
			return false;
		}
	}
}
