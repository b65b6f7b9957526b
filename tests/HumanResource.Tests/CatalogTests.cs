/*
 * Drives Windows Forms screens directly. Each test shows a form, fills controls reached through
 * Screens.Field and calls its event handlers by name through Screens.Handler. It then checks the
 * database or the form's public results. The constructor calls Screens.Reset before every test,
 * and the two add tests also require Screens.Messages to stay empty. The requisition query is fed
 * rows inserted with raw SQL, then its grid's DataView is filtered down to them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Products, work procedures, the department picker and the requisition record query.</summary>
	public class CatalogTests
	{
		public CatalogTests()
		{
			Screens.Reset();
		}

		[Fact]
		public void ProductAdded()
		{
			ProductModifyForm form = new ProductModifyForm();
			form.Show();
			string code = Screens.Unique("P");
			// A new record is started through the new-record handler before its fields are typed
			// in and butSave_Click stores it.
			Screens.Handler(form, "butnewadd_Click");
			Screens.Field<TextBox>(form, "txtProductNO").Text = code;
			string name = Screens.Unique("齿轮");
			Screens.Field<TextBox>(form, "txtProductName").Text = name;
			Screens.Field<TextBox>(form, "txtUnit1").Text = "个";
			Screens.Handler(form, "butSave_Click");
			form.Close();
			Assert.Empty(Screens.Messages);
			Assert.Equal(name, Screens.Scalar("select productname from t_product where productcode='" + code + "'"));
		}

		[Fact]
		public void WorkProcedureAdded()
		{
			WorkProcedureForm form = new WorkProcedureForm();
			form.Show();
			string no = Screens.Unique("W");
			Screens.Handler(form, "butnewadd_Click");
			Screens.Field<TextBox>(form, "txtWrokingID").Text = no;
			string name = Screens.Unique("车削");
			Screens.Field<TextBox>(form, "txtWorkingName").Text = name;
			Screens.Handler(form, "butSave_Click");
			form.Close();
			Assert.Empty(Screens.Messages);
			Assert.Equal(name, Screens.Scalar("select workprocedurename from t_workprocedure where workprocedureno='" + no + "'"));
		}

		/// <summary>
		/// Searches the tree depth-first for the first node whose text matches exactly, and returns
		/// null when none does.
		/// </summary>
		private static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Text == text) return n;
				TreeNode found = Find(n.Nodes, text);
				if (found != null) return found;
			}
			return null;
		}

		[Fact]
		public void DepartmentPickerReturnsTheChosenDepartment()
		{
			string dept = Screens.Dept();
			// The department is found in the tree by its unique name, read back from u_department.
			string name = Screens.Scalar("select deptname from u_department where deptid='" + dept + "'").ToString();
			SelectAllDepartmentForm form = new SelectAllDepartmentForm();
			form.Show();
			TreeView tree = Screens.Field<TreeView>(form, "tvDept");
			tree.SelectedNode = Find(tree.Nodes, name);
			Screens.Handler(form, "button1_Click");
			Assert.True(form.IsSelected);
			Assert.Equal(dept, form.DeptID);
			Assert.Equal(name, form.DeptName);
		}

		[Fact]
		public void RecordQueryListsRequisitionLines()
		{
			string borrow = Screens.Unique("");
			string employee = Screens.Employee(Screens.Dept(), Screens.Unique("查询")).EMPLOYEEID;
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("insert into t_borrow (borrowid, employeeid, borrowdate) values ('" + borrow + "', '" + employee + "', '2030-01-01')");
			// The same unique value serves as both the requisition ID and its detail line's ID.
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("insert into t_borrowdetail (borrowdetailsid, borrowid, resourcename, amount) values ('" + borrow + "', '" + borrow + "', '安全帽', 1)");
			RecQueryMainUI form = RecQueryMainUI.RecQueryForm;
			form.Show();
			Screens.Handler(form, "btnQuery_Click");
			DataView rows = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			// The grid may list other requisitions, so the view is filtered to this one before
			// counting.
			rows.RowFilter = "borrowid='" + borrow + "'";
			Assert.Equal(1, rows.Count);
			Assert.Equal("安全帽", rows[0]["resourcename"]);
			form.Close();
		}
	}
}
