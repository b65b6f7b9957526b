/*
 * Drives the organisation screens the way a user would. Each test makes departments and employees
 * through the Screens helpers, opens a form and fills its private controls. It raises click
 * handlers by name, then checks the result with Screens.Scalar or with data read from a dialog.
 * The constructor calls Screens.Reset before every test. Dialogs that a handler opens are handled
 * by the callback assigned to Screens.OnDialog. Printing is checked by waiting for a new file to
 * appear in ~/PDF.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using humanresource.business.bi;
using MindFusion.FlowChartX;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>The organisation screens: org chart, type/kind config, work-number rules, ID-card region codes.</summary>
	public class OrgConfigTests
	{
		public OrgConfigTests()
		{
			Screens.Reset();
		}

		private static string ChildDept(string parent, string name)
		{
			// DEPTID is cleared before Insert, and the new ID is read back from the same property
			// afterwards.
			rennenex.business.bi.DepartmentBI dept = Screens.F.DepartmentBI;
			dept.DEPTID = null;
			dept.DEPTNAME = name;
			dept.PARENTDEPTID = parent;
			dept.ORDERNUMBER = "1";
			Assert.True(dept.Insert());
			return dept.DEPTID;
		}

		[Fact]
		public void OrgChartLaysOutTheTreeWithCounts()
		{
			string root = Screens.Dept();
			string a = ChildDept(root, "甲部");
			ChildDept(root, "乙部");
			EmployeeBI head = Screens.Employee(a, Screens.Unique("组织"));
			// The manager is set by SQL, so the chart can show the employee's name once
			// chbShowCharger is on.
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("update u_department set manager='" + head.EMPLOYEEID + "' where deptid='" + a + "'");
			OrgChartForm form = new OrgChartForm();
			form.DeptID = root;
			form.Show();
			Screens.Field<CheckBox>(form, "chbShowCharger").Checked = true;
			Screens.Field<CheckBox>(form, "chbShowCount").Checked = true;
			FlowChart chart = Screens.Field<FlowChart>(form, "fcMain");
			// Boxes is not public, so it is read through reflection. The boxes come in the order
			// root first, then the two children.
			ArrayList boxes = (ArrayList)typeof(FlowChart).GetProperty("Boxes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(chart, null);
			Assert.Equal(3, boxes.Count);
			Box rootBox = (Box)boxes[0], first = (Box)boxes[1], second = (Box)boxes[2];
			// Worked example: the head works in the first child and the root has no employee of
			// its own, yet the root shows "1人". The counts therefore include subdepartments.
			Assert.EndsWith("：1人", rootBox.Text);
			Assert.Equal("甲部：" + head.EMPLOYEENAME + "：1人", first.Text);
			// laid out to the right of the root, one below the other
			Assert.True(first.BoundingRect.Left > rootBox.BoundingRect.Right);
			Assert.False(first.BoundingRect.IntersectsWith(second.BoundingRect));
			// 应用 with a width that is no number saves nothing, so the chart still draws
			Screens.Field<TextBox>(form, "txtWidth").Text = "abc";
			Screens.Handler(form, "btnApply_Click");

			// 打印: the preview's print button prints to the default printer (CUPS-PDF writes ~/PDF)
			string pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// Files are counted before printing. The loop then waits up to 50 × 200 ms, which is
			// 10 seconds, for one more file.
			int before = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
			// The callback clicks every button directly on the dialog, which includes the
			// preview's print button.
			Screens.OnDialog = f =>
			{
				foreach (Control c in f.Controls)
					if (c is Button) ((Button)c).PerformClick();
			};
			Screens.Handler(form, "miPrint_Click");
			form.Close();
			for (int i = 0; i < 50 && (!Directory.Exists(pdf) || Directory.GetFiles(pdf).Length == before); i++)
				System.Threading.Thread.Sleep(200);
			Assert.True(Directory.GetFiles(pdf).Length > before);
		}

		[Fact]
		public void TypeConfigAddsAType()
		{
			TypeConfigForm form = TypeConfigForm.TypeConfig;
			form.KindName = "员工类型";
			form.Show();
			string name = Screens.Unique("合同工");
			Screens.Handler(form, "butnewadd_Click");
			Screens.Field<TextBox>(form, "txtTypeName").Text = name;
			Screens.Handler(form, "butSave_Click");
			Assert.Equal("员工类型", Screens.Scalar("select k.kindname from s_type t join s_kind k on k.kindid=t.kindid where t.typename='" + name + "'"));
			form.Close();
		}

		[Fact]
		public void WorkNoRuleRenumbersTheDepartment()
		{
			string dept = Screens.Dept();
			EmployeeBI emp = Screens.Employee(dept, Screens.Unique("工号"));
			// A random prefix, "Q" plus three digits, keeps this rule apart from other
			// departments' rules.
			string prefix = "Q" + new Random().Next(100, 999);
			WorkNoConfigForm form = new WorkNoConfigForm();
			form.DeptID = dept;
			form.DeptCondition = "deptid='" + dept + "'";
			form.Show();
			Screens.Field<TextBox>(form, "txtWorkFist").Text = prefix;
			Screens.Field<TextBox>(form, "txtLength").Text = "3";
			// Prefix, length 3 and start 1 renumber the department's only employee to the prefix
			// plus "001". The prefix is also saved in t_deptprefix.
			Screens.Field<TextBox>(form, "txtNo").Text = "1";
			Screens.Handler(form, "btnRearrageNo_Click");
			Assert.Equal(prefix + "001", Screens.Scalar("select employeeno from t_employee where employeeid='" + emp.EMPLOYEEID + "'"));
			Assert.Equal(prefix, Screens.Scalar("select prefix from t_deptprefix where deptid='" + dept + "'"));
		}

		[Fact]
		public void RegionCodeAddedThroughItsDialog()
		{
			// The code is "99" plus two digits, four characters in all. Any row left over with
			// that code is deleted first.
			string code = "99" + new Random().Next(10, 99);
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("delete from s_city where cityid='" + code + "'");
			LocalConfigForm form = new LocalConfigForm();
			form.Show();
			Screens.OnDialog = f =>
			{
				Screens.Field<TextBox>(f, "txtCode").Text = code;
				Screens.Field<TextBox>(f, "txtCity").Text = "测试市";
				Screens.Handler(f, "btnSave_Click");
			};
			// The add handler opens the dialog, and the callback fills in code and city and saves
			// before the database is checked.
			Screens.Handler(form, "butnewadd_Click");
			Assert.Equal("测试市", Screens.Scalar("select cityname from s_city where cityid='" + code + "'"));
			form.Close();
		}

		/// <summary>修改 with a code that is not 2, 4 or 6 long opens the dialog empty.</summary>
		[Fact]
		public void RegionCodeOfThreeDigitsOpensEmpty()
		{
			LocalConfigForm form = new LocalConfigForm();
			form.Show();
			Screens.Field<TextBox>(form, "txtCode").Text = "110";
			string province = null;
			// The province box is read inside the callback, while the dialog is open.
			Screens.OnDialog = f => province = Screens.Field<TextBox>(f, "txtProvince").Text;
			Screens.Handler(form, "butmodify_Click");
			form.Close();
			Assert.Equal("", province);
		}

		[Fact]
		public void WorkNoAnalysisListsTheGaps()
		{
			string prefix = "Z" + new Random().Next(100, 999);
			string dept = Screens.Dept();
			foreach (string no in new string[] { "001", "003" })
			{
				EmployeeBI emp = Screens.Employee(dept, Screens.Unique("空号"));
				// The numbers are rewritten by SQL to prefix+"001" and prefix+"003", so with
				// length 3 the number prefix+"002" is a gap.
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("update t_employee set employeeno='" + prefix + no + "' where employeeid='" + emp.EMPLOYEEID + "'");
			}
			WorkNoConfigForm form = new WorkNoConfigForm();
			form.DeptID = dept;
			form.Show();
			Screens.Field<TextBox>(form, "txtWorkFist").Text = prefix;
			Screens.Field<TextBox>(form, "txtLength").Text = "3";
			DataView unused = null;
			// The gap list is read from dgWorkNo inside the callback. Empty Messages means the
			// analysis showed no message box.
			Screens.OnDialog = f => unused = (DataView)Screens.Field<DataGridView>(f, "dgWorkNo").DataSource;
			Screens.Handler(form, "btnAnalyze_Click");
			form.Close();
			Assert.Empty(Screens.Messages);
			Assert.NotNull(unused);
			Assert.Contains(prefix + "002", unused.Cast<DataRowView>().Select(r => r[0].ToString()));
		}
	}
}
