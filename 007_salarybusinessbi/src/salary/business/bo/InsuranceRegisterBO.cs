/*
 * Queries insurance registrations with employee number, name, department and whatever custom
 * columns t_customercolumn_insurance holds when the query runs.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insuranceregister表的业务对象
	/// </summary>
	public class InsuranceRegisterBO : DefaultInsuranceRegisterBO, InsuranceRegisterBI
	{
		/// <summary>
		/// 保险登记，带员工工号、姓名、部门和自定义列，条件可用这些列
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			// A custom row is matched by sharing the registration's id, and results are ordered by
			// employeeno and then insuranceregisterid.
			return QueryView("SELECT r.*,e.employeeno,e.employeename,e.deptid,d.deptname" + CustomColumns("t_customercolumn_insurance", "customercolumn_insuranceid") + " FROM t_insuranceregister r LEFT JOIN t_employee e ON e.employeeid=r.employeeid LEFT JOIN u_department d ON d.deptid=e.deptid LEFT JOIN t_customercolumn_insurance c ON c.customercolumn_insuranceid=r.insuranceregisterid", strWhere, "employeeno,insuranceregisterid");
		}

		/// <summary>
		/// 自定义列表的列（键列除外），如 ,c.`列1`,c.`列2`
		/// </summary>
		private static string CustomColumns(string table, string key)
		{
			string columns = "";
			DataView dv = DBAccessFactory.GetDBAccess().QueryFieldDataView(table);
			// A null field list skips the loop and adds no columns, leaving the select list
			// unchanged. Every other non-key field is wrapped in square brackets.
			for (int i = 0; dv != null && i < dv.Count; i++)
			{
				string name = dv[i]["ColumnName"].ToString();
				if (name.ToLower() != key)
					columns += ",c.[" + name + "]";
			}
			return columns;
		}
	}
}
