/*
 * Drives the goods requisition screen against the database: it makes a fresh employee and a
 * returnable material, adds a requisition through nested modal dialogs answered by
 * Screens.OnDialog, audits and unaudits it, then prints. After each step it checks t_borrow and
 * t_borrowdetail by SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using humanresource.business.bi;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Goods requisition from the 物品领用 screen's toolbar: new (employee picker, material line), audit, unaudit.</summary>
	public class RequisitionTests
	{
		[Fact]
		public void NewRequisitionThenAuditAndUnaudit()
		{
			Screens.Reset();
			EmployeeBI employee = Screens.Employee(Screens.Dept(), Screens.Unique("领用"));
			ResBI res = Screens.F.CreateResBI();
			// RESID is cleared before Update and read again at the dialog step, so the selection
			// there relies on Update having filled in the new id.
			res.RESID = null;
			res.RESNAME = Screens.Unique("工作服");
			res.UNITS = "套";
			res.PRICE = "80";
			res.ISRETURN = "是";
			Assert.True(res.Update());

			RecBorrowMainUI screen = new RecBorrowMainUI();
			screen.Show();
			// Each branch answers one dialog on a later tick; the picker and detail dialogs that
			// ResBorrowForm's handlers open are modal too, and the other branches answer them.
			Screens.OnDialog = f =>
			{
				if (f is ResBorrowForm)
				{
					Screens.Handler(f, "btnSelectEmployee_Click");
					Screens.Handler(f, "butAdd_Click");
					Screens.Handler(f, "butOk_Click");
				}
				else if (f is SelectEmployeeForm)
					Screens.PickEmployee(f, employee.EMPLOYEEID);
				else if (f is ResBorrowDetailsForm)
				{
					Screens.Field<ComboBox>(f, "cboRes").SelectedValue = res.RESID;
					// 2 units at the price of 80 give the detail total of 160 asserted below.
					Screens.Field<NumericUpDown>(f, "nudAmount").Value = 2;
					Screens.Handler(f, "btnOK_Click");
				}
			};
			screen.SelectMenu("新增");
			string borrowid = Screens.Scalar("select borrowid from t_borrow where employeeid='" + employee.EMPLOYEEID + "'").ToString();
			Assert.Equal(160m, Convert.ToDecimal(Screens.Scalar("select total from t_borrowdetail where borrowid='" + borrowid + "'")));
			Assert.Equal(res.RESNAME, Screens.Scalar("select resourcename from t_borrowdetail where borrowid='" + borrowid + "'"));

			GridEX grid = Screens.Field<GridEX>(screen, "dgMain");
			DataView rows = (DataView)grid.DataSource;
			// Makes the new requisition the grid's current row before 审核; when several rows match,
			// the last matching index wins.
			for (int i = 0; i < rows.Count; i++)
				if (rows[i]["borrowid"].ToString() == borrowid) grid.Row = i;
			screen.SelectMenu("审核");
			Assert.Equal("已审核", Screens.Scalar("select status from t_borrow where borrowid='" + borrowid + "'"));
			rows = (DataView)grid.DataSource;
			for (int i = 0; i < rows.Count; i++)
				if (rows[i]["borrowid"].ToString() == borrowid) grid.Row = i;
			screen.SelectMenu("反审核");
			// ifnull turns a NULL status into an empty string, so any status other than 已审核
			// passes, including none.
			Assert.NotEqual("已审核", Screens.Scalar("select ifnull(status,'') from t_borrow where borrowid='" + borrowid + "'"));

			// 打印 asks for the printer; OK prints the list to the default printer (CUPS-PDF writes ~/PDF)
			string pdf = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			int before = System.IO.Directory.Exists(pdf) ? System.IO.Directory.GetFiles(pdf).Length : 0;
			Screens.OnDialog = f => f.AcceptButton.PerformClick();
			screen.SelectMenu("打印");
			screen.Close();
			// Waits at most 50 × 200 ms, about 10 seconds, for the folder to exist and hold more
			// files than were counted before printing.
			for (int i = 0; i < 50 && (!System.IO.Directory.Exists(pdf) || System.IO.Directory.GetFiles(pdf).Length == before); i++)
				System.Threading.Thread.Sleep(200);
			Assert.True(System.IO.Directory.GetFiles(pdf).Length > before);
		}
	}
}
