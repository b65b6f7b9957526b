/*
 * Shows salaries that have already been settled, as a read-only view built on the main salary
 * form. The base form's Form_Load calls the virtual AddButtons and query methods, so the overrides
 * here take its place: only query and close buttons are added, and accounts come from the account
 * department query rather than the current-account one. The month list holds only months that have
 * history, and rows are read from the history view instead of the live one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using rennenex.db;

namespace salaryui.standard
{
	/// <summary>
	/// 薪酬历史查询：已结算的工资，按帐套和月份查看
	/// </summary>
	public class SalaryHistoryForm : SalaryMainForm
	{
		public SalaryHistoryForm()
		{
			this.Text = "薪酬历史查询";
			this.dgMain.ReadOnly = true;
		}

		protected override void AddButtons()
		{
			AddButton("查询", new EventHandler(this.btnQuery_Click));
			AddButton("关闭", new EventHandler(this.btnClose_Click));
		}

		protected override DataView QueryAccounts()
		{
			return _accountbi.QueryByDeptCondition(DeptCondition);
		}

		protected override DataView QueryMonths()
		{
			return _salarybi.GetHistoryMonthByAccountID(AccountID);
		}

		protected override DataView QuerySalary()
		{
			try
			{
				// The parameters match those of the base query. On a database error the message is
				// shown and null is returned, and InitDataGrid then leaves the grid empty.
				return DBAccessFactory.GetDBAccess().QueryDataView("SELECT * FROM v_salaryhistory WHERE " + Condition + " and " + DeptCondition + " ORDER BY employeeno", ConditionParams, "v_salaryhistory");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "查询失败");
			}
			return null;
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			InitDataGrid();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
