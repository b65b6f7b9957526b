/*
 * Lists an account's salary items and rewrites their order and database formulas. Reordering first
 * renumbers oid from the row order, then rebuilds every formula from the new positions, all inside
 * one transaction.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_salaryitem表的业务对象
	/// </summary>
	public class SalaryItemBO : DefaultSalaryItemBO, SalaryItemBI
	{
		/// <summary>
		/// 帐套的工资项目，按顺序号排列
		/// </summary>
		public DataView QueryByAccountID(string accountid)
		{
			// oid is sorted as a number, so item 10 follows item 9.
			return QueryView("SELECT salaryitemid,accountid,itemname,itemtype,displayformular,dbformular,description,oid FROM t_salaryitem WHERE accountid=@accountid", null, "CAST(oid AS SIGNED),salaryitemid", Param("accountid", accountid));
		}

		/// <summary>
		/// 按DataView中行的先后重写项目的顺序号（0起），项目的工资列为 col + 顺序号
		/// </summary>
		public bool SaveOrderByDataView(DataView dv)
		{
			bool bSave = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_salaryitem SET oid=@oid WHERE salaryitemid=@salaryitemid", new IDataParameter[] { Param("oid", i.ToString()), Param("salaryitemid", dv[i]["salaryitemid"].ToString()) });
					dv[i]["oid"] = i;
				}
				// 项目的工资列随顺序号改变，数据库公式跟着重算
				for (int i = 0; i < dv.Count; i++)
				{
					string formular = dv[i]["displayformular"].ToString();
					// Position j equals the new oid, so with rows A, B, C the display formula
					// "[A]+[B]" becomes "col00+col01". For that reason this pass must follow the
					// renumbering.
					for (int j = 0; j < dv.Count; j++)
						formular = formular.Replace("[" + dv[j]["itemname"] + "]", "col" + j.ToString("00"));
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_salaryitem SET dbformular=@dbformular WHERE salaryitemid=@salaryitemid", new IDataParameter[] { Param("dbformular", formular), Param("salaryitemid", dv[i]["salaryitemid"].ToString()) });
					dv[i]["dbformular"] = formular;
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after EndTransaction(true), and it marks the edited oid
				// and dbformular values as unchanged in the DataTable.
				dv.Table.AcceptChanges();
				bSave = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("保存项目顺序失败", e.Message);
			}
			return bSave;
		}
	}
}
