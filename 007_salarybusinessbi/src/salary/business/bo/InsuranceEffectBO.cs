/*
 * Queries insurance effect records joined to their registration, employee, department and
 * custom-column rows. The custom columns are found at query time by CustomColumns.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insuranceeffect表的业务对象
	/// </summary>
	public class InsuranceEffectBO : DefaultInsuranceEffectBO, InsuranceEffectBI
	{
		/// <summary>
		/// 保险生效记录，带登记的险种、员工工号、姓名、部门和自定义列，条件可用这些列
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			// All joins are LEFT, so an effect row without a registration still appears with
			// nulls. A custom row is matched by sharing the effect's id.
			return QueryView("SELECT f.*,r.employeeid,r.insurancename,r.insuranceno,e.employeeno,e.employeename,e.deptid,d.deptname" + CustomColumns("t_customercolumn_insuranceeffect", "customercolumn_insuranceeffectid") + " FROM t_insuranceeffect f LEFT JOIN t_insuranceregister r ON r.insuranceregisterid=f.insuranceregisterid LEFT JOIN t_employee e ON e.employeeid=r.employeeid LEFT JOIN u_department d ON d.deptid=e.deptid LEFT JOIN t_customercolumn_insuranceeffect c ON c.customercolumn_insuranceeffectid=f.insuranceeffectid", strWhere, "effectdate,employeeno");
		}

		/// <summary>
		/// 自定义列表的列（键列除外），如 ,c.`列1`,c.`列2`
		/// </summary>
		private static string CustomColumns(string table, string key)
		{
			string columns = "";
			DataView dv = DBAccessFactory.GetDBAccess().QueryFieldDataView(table);
			for (int i = 0; dv != null && i < dv.Count; i++)
			{
				string name = dv[i]["ColumnName"].ToString();
				// The key is compared with the lowered field name, so it must be passed in lower
				// case. Fields customercolumn_insuranceeffectid and Remark give ",c.[Remark]".
				if (name.ToLower() != key)
					columns += ",c.[" + name + "]";
			}
			return columns;
		}
	}
}
