/*
 * Links employees to evaluation rules in t_perule_employee, one rule per employee. Reading joins
 * employee and department data. Setting replaces each employee's link, and cancelling deletes
 * links by their own ids.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_perule_employee表的业务对象
	/// </summary>
	public class PERule_EmployeeBO : DefaultPERule_EmployeeBO, PERule_EmployeeBI
	{
		/// <summary>
		/// 规则的员工，带工号、姓名和部门，条件可用员工的列
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			// The inner JOIN drops link rows whose employee is absent from t_employee, while a
			// missing department only leaves deptname null.
			return QueryView("SELECT r.perule_employeeid,r.peruleid,r.employeeid,e.employeeno,e.employeename,e.deptid,d.deptname FROM t_perule_employee r JOIN t_employee e ON e.employeeid=r.employeeid LEFT JOIN u_department d ON d.deptid=e.deptid", strWhere, "employeeno");
		}

		/// <summary>
		/// 员工改用此规则：每个员工只有一个考核规则
		/// </summary>
		public bool SetEmployeeRule(string[] employeeids, string peruleid)
		{
			bool bSet = false;
			try
			{
				// One new id per employee is taken before the transaction. Deleting by employeeid
				// first is what keeps a single rule per employee, and a repeated employee id ends
				// with only its last inserted row.
				string[] ids = DBAccessFactory.GetDBAccess().GetNewIds("t_perule_employee", employeeids.Length);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < employeeids.Length; i++)
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_perule_employee WHERE employeeid=@employeeid", new IDataParameter[] { Param("employeeid", employeeids[i]) });
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_perule_employee(perule_employeeid,peruleid,employeeid) VALUES (@id,@peruleid,@employeeid)", new IDataParameter[] { Param("id", ids[i]), Param("peruleid", peruleid), Param("employeeid", employeeids[i]) });
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bSet = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("设置员工规则失败", e.Message);
			}
			return bSet;
		}

		/// <summary>
		/// 取消员工的考核规则
		/// </summary>
		public bool CancelEmployeeRule(string[] perule_employeeids)
		{
			bool bCancel = false;
			try
			{
				// No transaction is opened here. An exception stops the loop, so later ids are not
				// deleted, and the method returns false.
				for (int i = 0; i < perule_employeeids.Length; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_perule_employee WHERE perule_employeeid=@id", new IDataParameter[] { Param("id", perule_employeeids[i]) });
				bCancel = true;
			}
			catch (Exception e)
			{
				ProcessException("取消员工规则失败", e.Message);
			}
			return bCancel;
		}
	}
}
