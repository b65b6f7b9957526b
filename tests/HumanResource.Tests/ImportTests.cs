/*
 * Drives the import screens end to end, for employees, transfers, contracts and the import
 * configuration form. Each test writes a one-sheet .xls with NPOI through Xls, points a form at it
 * and runs the form's import handler. Browse points the form at the file by answering its
 * open-file dialog; one test instead sets the path and the sheet list by hand. The result is then
 * read back from the database with SQL. Screens.Messages is checked for the form's closing
 * message, which is usually the last one raised.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Employee, transfer and contract import from an .xls a user made, and the import configuration.</summary>
	public class ImportTests
	{
		/// <summary>
		/// xUnit creates a new instance of the test class for every test, so this reset runs before
		/// each one.
		/// </summary>
		public ImportTests()
		{
			Screens.Reset();
		}

		/// <summary>An .xls with one sheet: a header row and the rows below it.</summary>
		private static string Xls(string sheet, params string[][] rows)
		{
			// Every cell is written with the string overload, so numbers and dates reach the
			// import as text. Row 0 is the header row the forms match column names against.
			HSSFWorkbook wb = new HSSFWorkbook();
			ISheet s = wb.CreateSheet(sheet);
			for (int r = 0; r < rows.Length; r++)
			{
				IRow row = s.CreateRow(r);
				for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
			}
			string path = Path.Combine(Path.GetTempPath(), Screens.Unique("imp") + ".xls");
			// Disposing the stream flushes and closes the file before any form tries to open it.
			using (FileStream fs = File.Create(path)) wb.Write(fs);
			return path;
		}

		/// <summary>Answers the open-file dialog that the handler (浏览) opens with the file, as a user types it.</summary>
		internal static void Browse(Form form, string file, string handler = "btnBrowse_Click")
		{
			// The editable combo box in the dialog is the file-name field. The Open button is
			// matched with '&' removed, because a mnemonic ampersand may be part of its text.
			Screens.OnDialog = f =>
			{
				Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				Find<Button>(f, b => b.Text.Replace("&", "") == "Open").PerformClick();
			};
			Screens.Handler(form, handler);
			// Cleared right after the handler returns, so later dialogs in the same test are not
			// answered with this file.
			Screens.OnDialog = null;
		}

		/// <summary>
		/// Depth-first search that returns the first match in control order, or null when none
		/// matches. Browse dereferences the result directly, so a missing control ends in a
		/// NullReferenceException.
		/// </summary>
		private static T Find<T>(Control parent, Predicate<T> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T t = c as T;
				if (t != null && match(t)) return t;
				t = Find<T>(c, match);
				if (t != null) return t;
			}
			return null;
		}

		/// <summary>浏览 lists the sheets of the .xls; 导入 adds its two employees to the selected department, and refuses a sheet without 员工姓名.</summary>
		[Fact]
		public void EmployeesImportFromBrowsedSheet()
		{
			// All employee numbers in this test share one prefix with 1, 2 or 3 appended, so each
			// query below targets exactly one sheet row.
			string no = Screens.Unique("I");
			string file = Xls("员工", new[] { "员工工号", "员工姓名", "性别" }, new[] { no + "1", "导入甲", "女" }, new[] { no + "2", "导入乙", "男" });
			EmployeeImportForm form = new EmployeeImportForm();
			form.Show();
			Browse(form, file);
			// Sheet names are listed with a trailing '$', so the one sheet shows as 员工$.
			Assert.Equal("员工$", Screens.Field<ComboBox>(form, "cmbTableName").Text);
			Screens.Handler(form, "btnImport_Click");
			Assert.Equal("导入成功,是否关闭?", Screens.Messages[Screens.Messages.Count - 1]);
			Assert.Equal("导入甲", Screens.Scalar("select employeename from t_employee where employeeno='" + no + "1'"));
			Assert.Equal("男", Screens.Scalar("select sex from t_employee where employeeno='" + no + "2'"));
			form = new EmployeeImportForm();
			form.Show();
			// The second sheet has no 员工姓名 column. The import must refuse it with the message
			// checked below, and leave no row for number 3.
			Browse(form, Xls("员工", new[] { "员工工号", "性别" }, new[] { no + "3", "女" }));
			Screens.Handler(form, "btnImport_Click");
			form.Close();
			Assert.Equal("请填入员工姓名属性!", Screens.Messages[Screens.Messages.Count - 1]);
			Assert.Null(Screens.Scalar("select employeeid from t_employee where employeeno='" + no + "3'"));
		}

		/// <summary>自动匹配部门: a department the sheet names and the company lacks is added under the selected one.</summary>
		[Fact]
		public void EmployeesImportAddsMissingDepartments()
		{
			string no = Screens.Unique("I"), dept = Screens.Unique("新部门");
			string file = Xls("员工", new[] { "员工工号", "员工姓名", "部门名称" }, new[] { no, "导入丁", dept });
			EmployeeImportForm form = new EmployeeImportForm();
			form.Show();
			// The file dialog is skipped here: the path is typed and the sheet list is filled by
			// hand before importing with 自动匹配部门 checked.
			Screens.Field<CheckBox>(form, "chbAutoDept").Checked = true;
			Screens.Field<TextBox>(form, "txtReportPath").Text = file;
			ComboBox sheets = Screens.Field<ComboBox>(form, "cmbTableName");
			sheets.Items.Add("员工$");
			sheets.SelectedIndex = 0;
			Screens.Handler(form, "btnImport_Click");
			// The test picks no department, and the new department's parent is expected to be
			// deptid '1'.
			Assert.Equal("1", Screens.Scalar("select parentdeptid from u_department where deptname='" + dept + "'"));
			Assert.Equal(dept, Screens.Scalar("select d.deptname from t_employee e join u_department d on d.deptid=e.deptid where e.employeeno='" + no + "'"));
		}

		[Fact]
		public void TransfersImportForEmployeesByNumber()
		{
			// The sheet matches this fresh employee by the 工号 column.
			humanresource.business.bi.EmployeeBI emp = Screens.Employee(Screens.Dept(), Screens.Unique("调"));
			string file = Xls("异动", new[] { "工号", "异动项目", "异动后值", "描述" }, new[] { emp.EMPLOYEENO, "职务", "主管", "升职" });
			TransferImportForm form = new TransferImportForm();
			form.Show();
			Browse(form, file);
			// After browsing, the staff-number column picker already shows the 工号 header.
			Assert.Equal("工号", Screens.Field<ComboBox>(form, "cmbWorkno").Text);
			Screens.Handler(form, "btnOK_Click");
			Assert.Equal("导入成功,是否关闭?", Screens.Messages[Screens.Messages.Count - 1]);
			// The transfer item 职务 is stored under the column name positionname, with the new
			// value in newdisplay.
			Assert.Equal("positionname", Screens.Scalar("select itemenname from t_transfer1detail where employeeid='" + emp.EMPLOYEEID + "'"));
			Assert.Equal("主管", Screens.Scalar("select newdisplay from t_transfer1detail where employeeid='" + emp.EMPLOYEEID + "'"));
			Assert.Equal("升职", Screens.Scalar("select t.description from t_transfer1 t join t_transfer1detail d on d.transferid=t.transferid where d.employeeid='" + emp.EMPLOYEEID + "'"));
		}

		[Fact]
		public void ContractsImportForEmployeesByNumber()
		{
			humanresource.business.bi.EmployeeBI emp = Screens.Employee(Screens.Dept(), Screens.Unique("合"));
			string file = Xls("合同", new[] { "工号", "合同名称", "开始日期" }, new[] { emp.EMPLOYEENO, "劳动合同", "2024-01-01" });
			ContractImportForm form = new ContractImportForm();
			form.Show();
			Browse(form, file);
			Screens.Handler(form, "btnOK_Click");
			Assert.Equal("导入成功,是否关闭?", Screens.Messages[Screens.Messages.Count - 1]);
			Assert.Equal("劳动合同", Screens.Scalar("select contractname from t_contract where employeeid='" + emp.EMPLOYEEID + "'"));
			Assert.Equal("2024-01-01", Screens.Scalar("select startdate from t_contract where employeeid='" + emp.EMPLOYEEID + "'"));
		}

		/// <summary>导入更新 updates rows by the key field; 导入插入 adds them under the selected department.</summary>
		[Fact]
		public void ImportConfigUpdatesThenInserts()
		{
			humanresource.business.bi.EmployeeBI emp = Screens.Employee(Screens.Dept(), Screens.Unique("配"));
			string no = Screens.Unique("N");
			// First pass (false) updates an existing employee keyed by employeeno. Second pass
			// (true) inserts a new one keyed by employeeid.
			foreach (bool insert in new bool[] { false, true })
			{
				string file = Xls("表", new[] { "员工工号", "员工姓名" }, insert ? new[] { no, "新人丙" } : new[] { emp.EMPLOYEENO, "改名乙" });
				ImportConfigForm form = new ImportConfigForm();
				// All settings go in before Show; right after Show the sheet picker already shows
				// 表$.
				form.FileName = file;
				form.DBTableName = "t_employee";
				form.KeyField = insert ? "employeeid" : "employeeno";
				form.IsInsert = insert;
				form.DBCnColumnNames = new string[] { "员工工号", "员工姓名", "部门编号" };
				form.DBEnColumnNames = new string[] { "employeeno", "employeename", "deptid" };
				form.Show();
				Assert.Equal("表$", Screens.Field<ComboBox>(form, "cboName").Text);
				// Each mode has its own button, and the test asserts it is visible before clicking
				// it.
				Button button = Screens.Field<Button>(form, insert ? "btnImportInsert" : "btnImport");
				Assert.True(button.Visible);
				button.PerformClick();
				Assert.True(form.IsImported);
			}
			Assert.Equal("改名乙", Screens.Scalar("select employeename from t_employee where employeeid='" + emp.EMPLOYEEID + "'"));
			Assert.Equal("新人丙", Screens.Scalar("select employeename from t_employee where employeeno='" + no + "'"));
		}
	}
}
