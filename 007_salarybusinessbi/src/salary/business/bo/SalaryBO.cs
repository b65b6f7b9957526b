/*
 * Reads open and settled salary months for an account and loads all open salary rows. It also tags
 * input-item columns with their account for bulk editing.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_salary表的业务对象
	/// </summary>
	public class SalaryBO : DefaultSalaryBO, SalaryBI
	{
		/// <summary>
		/// 使用帐套的新开（未结算）工资月份，没有时返回null
		/// </summary>
		public DataView GetMonthByAccountID(string accountid)
		{
			DataView dv = QueryView("SELECT DISTINCT salarydate FROM t_salary WHERE accountid=@accountid", null, "salarydate", Param("accountid", accountid));
			// An empty result comes back as null, not as an empty view, so callers must test for
			// null.
			return (dv != null && dv.Count > 0) ? dv : null;
		}

		/// <summary>
		/// 使用帐套的已结算工资月份，没有时返回null
		/// </summary>
		public DataView GetHistoryMonthByAccountID(string accountid)
		{
			DataView dv = QueryView("SELECT DISTINCT salarydate FROM t_salaryhistory WHERE accountid=@accountid", null, "salarydate", Param("accountid", accountid));
			return (dv != null && dv.Count > 0) ? dv : null;
		}

		/// <summary>
		/// 部门条件所含部门的全部新开工资，带员工工号和姓名；输入项的列在 ExtendedProperties 中记下其帐套，批量修改时只能改这些列
		/// </summary>
		public DataView GetAllSalary(string strDeptCondition)
		{
			DataView dv = QueryView("SELECT * FROM v_salary", strDeptCondition, "salarydate,employeeno");
			DataView items = QueryView("SELECT accountid, oid FROM t_salaryitem WHERE itemtype=@itemtype", null, null, Param("itemtype", "输入项"));
			for (int i = 0; dv != null && items != null && i < items.Count; i++)
			{
				// The column name is col plus the item's oid padded to two digits, so oid 5 gives
				// col05 and oid 12 gives col12. The accountid serves as both key and value.
				string name = "col" + int.Parse(items[i]["oid"].ToString()).ToString("00");
				if (dv.Table.Columns.Contains(name))
					dv.Table.Columns[name].ExtendedProperties[items[i]["accountid"].ToString()] = items[i]["accountid"];
			}
			return dv;
		}

		/// <summary>
		/// 保存批量修改的工资
		/// </summary>
		public bool UpdateAllSalary(DataView dv)
		{
			// Saving is handed entirely to the inherited UpdateRows.
			return UpdateRows(dv);
		}
	}
}
