/*
 * Drives the statistics, history-analysis, report-configuration and employee-report screens. Every
 * test starts with a fresh department holding one employee, made by the constructor. A test sets
 * controls found by field name, checks the department in the form's tree and raises handlers by
 * name. It then reads the DataView behind the Janus grids and compares counts or values. Rows that
 * the screens can't create themselves, such as transfers, statistic items and report modules, go
 * in through Exec. Prints checks a print handler by waiting for a new PDF from the default
 * printer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using humanresource.business.bi;
using rennenex.windows.ui;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Employee statistics, history analysis and report, report configuration and the employee report.</summary>
	public class ReportTests
	{
		/// <summary>
		/// A department made for this test alone.
		/// </summary>
		private readonly string deptid;
		/// <summary>
		/// The first employee of `deptid`. Some tests change its position, its start date or both.
		/// </summary>
		private readonly EmployeeBI employee;

		public ReportTests()
		{
			Screens.Reset();
			deptid = Screens.Dept();
			employee = Screens.Employee(deptid, Screens.Unique("报"));
		}

		/// <summary>
		/// Walks the whole tree recursively and checks every DBTreeNode whose IDValue matches, not
		/// only the first. Other nodes are searched but never checked.
		/// </summary>
		private static void Check(TreeNodeCollection nodes, string id)
		{
			foreach (TreeNode n in nodes)
			{
				if (n is DBTreeNode && ((DBTreeNode)n).IDValue == id) n.Checked = true;
				Check(n.Nodes, id);
			}
		}

		/// <summary>Runs a print handler and answers its print dialog with OK: a new PDF must come out of the default (CUPS-PDF) printer.</summary>
		private static void Prints(Form form, string handler)
		{
			// The print dialog is accepted through its AcceptButton.
			Screens.OnDialog = f => f.AcceptButton.PerformClick();
			string dir = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// A missing folder counts as 0 files. The loop then waits up to 100 × 200 ms, which is
			// 20 seconds, for the count to grow.
			int before = System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir).Length : 0;
			Screens.Handler(form, handler);
			for (int i = 0; i < 100 && (!System.IO.Directory.Exists(dir) || System.IO.Directory.GetFiles(dir).Length == before); i++)
				System.Threading.Thread.Sleep(200);
			Assert.True(System.IO.Directory.GetFiles(dir).Length > before, "no PDF printed");
		}

		private static void Exec(string sql)
		{
			// Runs SQL on the program's own connection and returns nothing.
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
		}

		/// <summary>统计 by department and sex, counting, for the checked department; 打印.</summary>
		[Fact]
		public void EmployeeStatisticsCountByDepartmentAndSex()
		{
			// A second employee in the same department makes the expected count 2: the
			// constructor's employee plus this one, both counted under 男.
			Screens.Employee(deptid, Screens.Unique("报"));
			EmployeeAnalyseForm form = new EmployeeAnalyseForm();
			form.Show();
			Check(Screens.Field<TreeView>(form, "treeDept").Nodes, deptid);
			// The combo boxes take field names as their values, such as deptname and sex.
			Screens.Field<ComboBox>(form, "cmbItem1").SelectedValue = "deptname";
			Screens.Field<CheckBox>(form, "chbItem2").Checked = true;
			Screens.Field<ComboBox>(form, "cmbItem2").SelectedValue = "sex";
			Screens.Handler(form, "btnQuery_Click");
			DataView result = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			Prints(form, "btnPrint_Click");
			form.Close();
			// One result row stands for the one checked department.
			Assert.Equal(1, result.Count);
			Assert.Equal(2, Convert.ToInt32(result[0]["男"]));
		}

		/// <summary>统计 by department, position and sex: the column sets' subtotals count every employee, one without a position too.</summary>
		[Fact]
		public void EmployeeStatisticsByThreeGroupsCountEveryone()
		{
			// The second employee gets a position and another sex, while the constructor's
			// employee keeps no position.
			EmployeeBI other = Screens.Employee(deptid, Screens.Unique("报"));
			other.POSITIONNAME = "主管";
			other.SEX = "女";
			Assert.True(other.Update());
			EmployeeAnalyseForm form = new EmployeeAnalyseForm();
			form.Show();
			Check(Screens.Field<TreeView>(form, "treeDept").Nodes, deptid);
			Screens.Field<ComboBox>(form, "cmbItem1").SelectedValue = "deptname";
			Screens.Field<CheckBox>(form, "chbItem2").Checked = true;
			Screens.Field<ComboBox>(form, "cmbItem2").SelectedValue = "positionname";
			Screens.Field<CheckBox>(form, "chbItem3").Checked = true;
			Screens.Field<ComboBox>(form, "cmbItem3").SelectedValue = "sex";
			Screens.Handler(form, "btnQuery_Click");
			DataView result = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			form.Close();
			int count = 0;
			// Summing every column whose name ends in 小计 gives 2, one for each employee. The
			// employee without a position is included, so no one is dropped.
			foreach (DataColumn c in result.Table.Columns)
				if (c.ColumnName.EndsWith("小计")) count += Convert.ToInt32(result[0][c.ColumnName]);
			Assert.Equal(2, count);
		}

		/// <summary>记录数 of a statistic that has no numeric item needs no measure.</summary>
		[Fact]
		public void EmployeeStatisticsCountWithoutNumericItems()
		{
			string name = Screens.Unique("统计");
			// A statistic item whose only item is a non-numeric group field (isnumber 否, isgroup
			// 是). The finally block deletes it by its name.
			Exec("insert into s_statitem (statitemid, statname, statitemname, tablename, fieldname, isnumber, isgroup) values ('" + name + "', '" + name + "', '部门', 'v_employee', 'deptname', '否', '是')");
			try
			{
				EmployeeAnalyseForm form = new EmployeeAnalyseForm();
				form.StaticsticsName = name;
				form.Show();
				Check(Screens.Field<TreeView>(form, "treeDept").Nodes, deptid);
				Screens.Field<ComboBox>(form, "cbFunction").SelectedIndex = 0;
				Screens.Handler(form, "btnQuery_Click");
				DataView result = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
				form.Close();
				// The 记录数 column counts the constructor's single employee in the checked
				// department.
				Assert.Equal(1, Convert.ToInt32(result[0]["记录数"]));
			}
			finally
			{
				Exec("delete from s_statitem where statname='" + name + "'");
			}
		}

		/// <summary>分析 rolls a transfer after the period back: the employee shows the position he had then.</summary>
		[Fact]
		public void HistoryAnalysisUndoesLaterTransfers()
		{
			employee.POSITIONNAME = "主管";
			Assert.True(employee.Update());
			// The transfer from 文员 to 主管 is dated after the history start, so the analysis must
			// show the employee as 文员.
			Exec("insert into t_transfer (transferid, employeeid, transferdate, transfertype, olddeptid, newdeptid, oldposition, newposition) values ('"
				+ Screens.Unique("t") + "','" + employee.EMPLOYEEID + "','2025-06-01','调职','" + deptid + "','" + deptid + "','文员','主管')");
			HumanResource.employee.HistoryAnalyseForm form = new HumanResource.employee.HistoryAnalyseForm();
			form.Show();
			Screens.Field<DateTimePicker>(form, "dtpHistoryStart").Value = new DateTime(2025, 1, 1);
			Screens.Field<DateTimePicker>(form, "dtpEnddate").Value = new DateTime(2025, 12, 31);
			// No handler is raised; both grids are read right after the department is checked.
			Check(Screens.Field<TreeView>(form, "tvDept").Nodes, deptid);
			DataView all = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployee").DataSource;
			DataView changes = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployeeTransfered").DataSource;
			form.Close();
			Assert.Equal(1, changes.Count);
			// The full list is filtered to this employee's row.
			all.RowFilter = "employeeid='" + employee.EMPLOYEEID + "'";
			Assert.Equal("文员", all[0]["positionname"]);
		}

		/// <summary>报表 counts the department's staff at the start and end of the month, its joiners and leavers, and lists them for the picked department; 打印.</summary>
		[Fact]
		public void HistoryReportCountsJoinersAndLeavers()
		{
			EmployeeBI left = Screens.Employee(deptid, Screens.Unique("离"));
			string other = Screens.Dept();
			Screens.Employee(other, Screens.Unique("报"));
			// Worked example for March 2025: the employee joins on the 10th and `left` leaves on
			// the 20th. The start count is 1 (`left`), the end count 1 (the employee), joiners 1,
			// leavers 1, and 离职率 comes out as 1.
			Exec("update t_employee set startdate='2025-03-10' where employeeid='" + employee.EMPLOYEEID + "'");
			Exec("update t_employee set status='离职', outdate='2025-03-20' where employeeid='" + left.EMPLOYEEID + "'");
			HumanResource.employee.HistoryReportForm form = new HumanResource.employee.HistoryReportForm();
			form.Show();
			Screens.Field<DateTimePicker>(form, "dtpHistory").Value = new DateTime(2025, 3, 1);
			Check(Screens.Field<TreeView>(form, "tvDept").Nodes, other);
			// Both departments are checked, which gives two report rows. Their order is not
			// assumed: `i` is found by deptid.
			Check(Screens.Field<TreeView>(form, "tvDept").Nodes, deptid);
			DataView report = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployee").DataSource;
			Assert.Equal(2, report.Count);
			int i = report[0]["deptid"].Equals(deptid) ? 0 : 1;
			// Selecting the other row first makes the current row really change to `i`. The joiner
			// and leaver grids then show `deptid`'s department.
			Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployee").Row = 1 - i;
			Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployee").Row = i;
			DataView joined = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployeeAdded").DataSource;
			DataView leaving = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgEmployeeLeave").DataSource;
			Prints(form, "btnPrint_Click");
			form.Close();
			Assert.Equal(employee.EMPLOYEEID, joined[0]["employeeid"]);
			Assert.Equal(left.EMPLOYEEID, leaving[0]["employeeid"]);
			Assert.Equal(1, Convert.ToInt32(report[i]["期初人数"]));
			Assert.Equal(1, Convert.ToInt32(report[i]["期末人数"]));
			Assert.Equal(1, Convert.ToInt32(report[i]["入职人数"]));
			Assert.Equal(1, Convert.ToInt32(report[i]["离职人数"]));
			Assert.Equal(1m, Convert.ToDecimal(report[i]["离职率"]));
		}

		/// <summary>A report module gets a parameter and a template, the template its file (关联文件).</summary>
		[Fact]
		public void ReportConfigurationSavesParamsTemplatesAndFile()
		{
			// A random six-digit ID under the report area 人事报表, used as the key for every check
			// below.
			string moduleid = new Random().Next(100000, 999999).ToString();
			Exec("insert into s_reportmodule (reportmoduleid, reportmodulename, modulename) values ('" + moduleid + "','" + Screens.Unique("模块") + "','人事报表')");
			HumanResource.report.ReportConfigForm form = new HumanResource.report.ReportConfigForm();
			form.Show();
			TreeView tree = Screens.Field<TreeView>(form, "tvModule");
			// The module is found among second-level nodes by a Tag equal to its ID, and that node
			// is selected.
			foreach (TreeNode area in tree.Nodes)
				foreach (TreeNode n in area.Nodes)
					if (moduleid.Equals(n.Tag)) tree.SelectedNode = n;
			DataView p = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgmoduleparam").DataSource;
			DataRowView row = p.AddNew();
			row["paramname"] = "deptid";
			row["displayname"] = "部门";
			row.EndEdit();
			Screens.Handler(form, "btnsavemodule_Click");
			// Each save is checked through the last message shown.
			Assert.Equal("报表模块保存成功！", Screens.Messages[Screens.Messages.Count - 1]);

			DataView t = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgtemp").DataSource;
			row = t.AddNew();
			row["reporttemplatename"] = "员工花名册";
			row.EndEdit();
			Screens.Handler(form, "btnsavetemp_Click");
			Assert.Equal("报表保存成功！", Screens.Messages[Screens.Messages.Count - 1]);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Screens.Unique("花名册") + ".rpt");
			System.IO.File.WriteAllText(file, "<report />");
			// The template row is made current before linking, so the file attaches to that
			// template.
			Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgtemp").Row = 0;
			ImportTests.Browse(form, file, "btnlinkfile_Click");
			form.Close();
			Assert.Equal(System.IO.Path.GetFileName(file), Screens.Scalar("select filename from s_reporttemplate where reportmoduleid='" + moduleid + "'"));
			// The stored file content decodes as UTF-8 to the same text that was written.
			Assert.Equal("<report />", System.Text.Encoding.UTF8.GetString((byte[])Screens.Scalar("select f.content from s_file f join s_reporttemplate t on t.fileid=f.fileid where t.reportmoduleid='" + moduleid + "'")));
			Assert.Equal("部门", Screens.Scalar("select displayname from s_rmoduleparams where reportmoduleid='" + moduleid + "'"));
			Assert.Equal("员工花名册", Screens.Scalar("select reporttemplatename from s_reporttemplate where reportmoduleid='" + moduleid + "'"));
		}

		/// <summary>The employee report (RptForm) shows the employee with the company name and the work history subreport.</summary>
		[Fact]
		public void EmployeeReportShowsEmployeeAndWorkHistory()
		{
			// The company-name parameter supplies the text of the report's txtCoName.
			rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI().UpdateValue("企业名称", "东江公司");
			RptForm form = new RptForm();
			form.DV = Screens.F.EmployeeBI.QueryByCondition("employeeid='" + employee.EMPLOYEEID + "'");
			// The table name workexper and its company column feed the workexper.rpt subreport.
			DataTable work = new DataTable("workexper");
			work.Columns.Add("company");
			work.Rows.Add("前公司");
			form.GetWorkDataView = work.DefaultView;
			// RptForm reads EmployeeInfo.rpt beside the program (Application.StartupPath): here the test host.
			string rpt = System.IO.Path.Combine(Application.StartupPath, "EmployeeInfo.rpt");
			// Any existing file is overwritten. It is deleted once Show has run, and the
			// assertions use the ReportDocument that Show loaded.
			System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EmployeeInfo.rpt"), rpt, true);
			try
			{
				form.Show();
			}
			finally
			{
				System.IO.File.Delete(rpt);
			}
			CrystalDecisions.CrystalReports.Engine.ReportDocument report = Screens.Field<CrystalDecisions.CrystalReports.Engine.ReportDocument>(form, "rDocument");
			Assert.Equal("东江公司", ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtCoName"]).Text);
			Assert.Equal(employee.EMPLOYEENAME, report.DataSource.Rows[0]["employeename"]);
			Assert.Equal("前公司", report.OpenSubreport("workexper.rpt").DataSource.Rows[0]["company"]);
			// The viewer shows the same report object that the form holds.
			Assert.Same(report, Screens.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(form, "crystalReportViewer1").ReportSource);
			form.Close();
		}
	}
}
