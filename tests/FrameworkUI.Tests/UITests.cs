/*
 * Exercises the framework's WinForms controls on real rows in the database. The constructor
 * inserts a root department and two children through the business factory, and Dispose deletes
 * them again. xUnit builds a new instance for each test, so each test gets its own three
 * departments, and `condition` limits every query to them. A test builds a form or control, drives
 * it by setting private fields, raising protected handlers through reflection, or clicking. It
 * then checks the control itself, or appends the control's QueryString to `condition` and counts
 * the rows a business query returns. Types and query nodes that a test adds are deleted in its
 * finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using rennenex.business;
using rennenex.business.bi;
using rennenex.windows.ui;
using rennenex.windows.ui.janus;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrameworkUI.Tests
{
	/// <summary>
	/// The UI jobs of 009 (rennenex.windows.ui) under Xvfb, on departments written through the
	/// framework's factory into the private MariaDB (HR_CONNECTION).
	/// </summary>
	public class UITests : IDisposable
	{
		/// <summary>
		/// The generated department IDs. `root` was inserted with an empty parent, and `deptA` and
		/// `deptB` have `root` as their parent.
		/// </summary>
		private readonly string root, deptA, deptB;
		/// <summary>
		/// An IN filter on exactly the three IDs, such as deptid in ('r','a','b'). Tests combine it
		/// with " and " plus a control's QueryString, and Dispose deletes by it.
		/// </summary>
		private readonly string condition;

		/// <summary>
		/// The root must be inserted first, because its generated ID becomes the parent of both
		/// children.
		/// </summary>
		public UITests()
		{
			root = AddDept("界面测试公司", "");
			deptA = AddDept("界面测试一部", root);
			deptB = AddDept("界面测试二部", root);
			condition = "deptid in ('" + root + "','" + deptA + "','" + deptB + "')";
		}

		/// <summary>
		/// The same deptid filter is applied to ParentDeptsBI as well as to DepartmentBI, so rows
		/// kept there for these three departments go too.
		/// </summary>
		public void Dispose()
		{
			ABusinessFactory.BusinessFactory.CreateDepartmentBI().DeleteByCondition(condition);
			ABusinessFactory.BusinessFactory.CreateParentDeptsBI().DeleteByCondition(condition);
		}

		/// <summary>
		/// Inserts with order number "1" and returns DEPTID as read back after Insert. If the
		/// insert fails, the test stops in its constructor.
		/// </summary>
		private static string AddDept(string name, string parent)
		{
			DepartmentBI bi = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			bi.DEPTNAME = name;
			bi.PARENTDEPTID = parent;
			bi.ORDERNUMBER = "1";
			Assert.True(bi.Insert());
			return bi.DEPTID;
		}

		/// <summary>
		/// Reads a private instance field by name. If the name is wrong, GetField returns null and
		/// the call throws. If the field holds another type, the cast throws.
		/// </summary>
		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Clicks a control as the mouse would (raises its Click).</summary>
		private class Mouse : Control
		{
			/// <summary>
			/// InvokeOnClick is protected on Control, so only a Control subclass can raise another
			/// control's Click.
			/// </summary>
			public void Click(Control target) { InvokeOnClick(target, EventArgs.Empty); }
		}

		[Fact]
		public void SelectDialogPicksTheChosenRecord()
		{
			// The kind ID is "uitest" plus 8 hex characters of a new GUID. It keeps these two
			// types apart from every other row, and it is also the key the cleanup deletes by.
			string kind = "uitest" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string first = AddType("合同工", kind);
			string second = AddType("临时工", kind);
			TypeBI bi = ABusinessFactory.BusinessFactory.CreateTypeBI();
			rennenexSelectDialog dlg = new rennenexSelectDialog();
			dlg.BusinessInterface = bi;
			dlg.Condition = "kindid='" + kind + "'";
			try
			{
				dlg.Show();
				rennenexDataGrid grid = Field<rennenexDataGrid>(dlg, "dataGrid");
				Assert.Equal(2, grid.Count);
				// The grid's row order is not assumed. If the first row's first cell holds the
				// second type's ID, that is row 0; otherwise it is row 1.
				int row = grid[0, 0].ToString() == second ? 0 : 1;
				ClickCell(grid, row, 1);

				// Select must return OK, list only the clicked ID and load that record into `bi`,
				// so its TYPENAME becomes the second type's name.
				Field<Button>(dlg, "btnSelect").PerformClick();

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal(new string[] { second }, dlg.SelectIDs);
				Assert.Equal("临时工", bi.TYPENAME);

				// 选择 with no record listed leaves the dialog open
				dlg.Dispose();
				dlg = new rennenexSelectDialog();
				dlg.BusinessInterface = bi;
				// Adding "x" to the kind gives a condition that matches no type.
				dlg.Condition = "kindid='" + kind + "x'";
				dlg.Show();
				Field<Button>(dlg, "btnSelect").PerformClick();
				Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
			}
			finally
			{
				// Disposes whichever dialog `dlg` holds at this point, then deletes both types by
				// their kind.
				dlg.Dispose();
				ABusinessFactory.BusinessFactory.CreateTypeBI().DeleteByCondition("kindid='" + kind + "'");
			}
		}

		/// <summary>Presses and releases the left button on a cell of a DataGrid.</summary>
		private static void ClickCell(DataGrid grid, int row, int column)
		{
			// The press lands 2 pixels inside the cell's top-left corner. OnMouseDown and
			// OnMouseUp are protected, so they are invoked through reflection, down first and then
			// up, with the same arguments.
			System.Drawing.Rectangle rc = grid.GetCellBounds(row, column);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, rc.X + 2, rc.Y + 2, 0);
			foreach (string name in new string[] { "OnMouseDown", "OnMouseUp" })
				typeof(DataGrid).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
		}

		private static string AddType(string name, string kind)
		{
			TypeBI bi = ABusinessFactory.BusinessFactory.CreateTypeBI();
			bi.TYPENAME = name;
			bi.KINDID = kind;
			Assert.True(bi.Insert());
			return bi.TYPEID;
		}

		[Fact]
		public void QueryResultFormOpensOnAnEmptyResult()
		{
			rennenexQueryResultForm frm = new rennenexQueryResultForm();
			// The condition "1=0" yields a view with the table's columns but no rows.
			frm.DataSource = ABusinessFactory.BusinessFactory.CreateDepartmentBI().QueryByCondition("1=0");
			frm.Show();
			Assert.True(frm.Visible);
			frm.Dispose();
		}

		[Fact]
		public void SetTextFormReturnsTheTypedText()
		{
			rennenexSetTextForm frm = new rennenexSetTextForm();
			frm.TextValue = "旧标题";
			frm.Show();
			Field<TextBox>(frm, "txtValue").Text = "人员动态周报表";
			Button ok = Field<Button>(frm, "btnOk");
			ok.PerformClick();
			// DialogResult is read from the button itself: clicking it must close the form with OK
			// and write the typed text back to TextValue.
			Assert.Equal(DialogResult.OK, ok.DialogResult);
			Assert.Equal("人员动态周报表", frm.TextValue);
			frm.Dispose();
		}

		[Fact]
		public void SplitterArrowHidesAndShowsItsControl()
		{
			Form frm = new Form();
			Panel panel = new Panel();
			panel.Dock = DockStyle.Left;
			rennenexSplitter splitter = new rennenexSplitter();
			splitter.Dock = DockStyle.Left;
			// WinForms docks the controls at the end of the collection first. Adding the splitter
			// before the panel therefore puts the panel at the far left, with the splitter to its
			// right.
			frm.Controls.Add(splitter);
			frm.Controls.Add(panel);
			splitter.BindingControl = panel;
			frm.Show();
			PictureBox arrow = Field<PictureBox>(splitter, "arrowBox");

			// Clicking the arrow toggles the bound control: the first click hides the panel and
			// the second shows it again.
			new Mouse().Click(arrow);
			Assert.False(panel.Visible);
			new Mouse().Click(arrow);
			Assert.True(panel.Visible);
			frm.Dispose();
		}

		[Fact]
		public void DeptTreeNarrowsAScreensRows()
		{
			DepartmentBI bi = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			Form frm = new Form();
			rennenexDeptTreeView tree = new rennenexDeptTreeView();
			tree.Dock = DockStyle.Fill;
			frm.Controls.Add(tree);
			frm.Show();
			// RootID is set before DataSource, the same order the next test uses.
			tree.RootID = root;
			tree.DataSource = bi.QueryByCondition(condition);
			Assert.Single(tree.Nodes);
			Assert.Equal(2, tree.Nodes[0].Nodes.Count);
			// With nothing checked, the QueryString still lets all three departments through.
			Assert.Equal(3, bi.QueryByCondition(condition + " and " + tree.QueryString).Count);

			tree.SelectedID = deptA;
			// Checking only deptA's node narrows the QueryString to that single department.
			tree.SelectedNode.Checked = true;
			DataView rows = bi.QueryByCondition(condition + " and " + tree.QueryString);

			Assert.Single(rows);
			Assert.Equal(deptA, rows[0]["deptid"].ToString());
			frm.Dispose();
		}

		[Fact]
		public void CheckAllRaisesOneFireCheckAllWhileAfterCheckSeesIsChecking()
		{
			Form frm = new Form();
			rennenexDeptTreeView tree = new rennenexDeptTreeView();
			frm.Controls.Add(tree);
			frm.Show();
			tree.RootID = root;
			tree.DataSource = ABusinessFactory.BusinessFactory.CreateDepartmentBI().QueryByCondition(condition);
			int requeries = 0;
			// AfterCheck counts only when IsChecking is false, while FireCheckAll always counts. A
			// total of 1 therefore means that CheckAll raised FireCheckAll once and that every
			// AfterCheck it caused saw IsChecking true.
			tree.AfterCheck += delegate { if (!tree.IsChecking) requeries++; };
			tree.FireCheckAll += delegate(object sender, bool bChecked) { requeries++; };

			tree.CheckAll();

			Assert.Equal(1, requeries);
			Assert.True(tree.Nodes[0].Nodes[1].Checked);
			Assert.Equal(3, ABusinessFactory.BusinessFactory.CreateDepartmentBI().QueryByCondition(condition + " and " + tree.QueryString).Count);
			frm.Dispose();
		}

		[Fact]
		public void QueryTreeOrsValuesOfAFieldAndAndsTheFields()
		{
			// Adds two query nodes under a unique query name: one on parentdeptid and one on
			// deptname.
			string query = "界面测试查询" + Guid.NewGuid().ToString("N").Substring(0, 8);
			AddQueryNode(query, "上级部门", "parentdeptid");
			AddQueryNode(query, "部门名称", "deptname");
			DepartmentBI bi = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			Form frm = new Form();
			rennenexQueryTreeView tree = new rennenexQueryTreeView();
			frm.Controls.Add(tree);
			try
			{
				frm.Show();
				tree.QueryName = query;
				tree.BindData();
				// Before ReferenceColumns is set, the QueryString is empty.
				Assert.Equal("", tree.QueryString);
				tree.ReferenceColumns = bi.QueryByCondition(condition);
				// The order of the two field nodes is not assumed; each is found by its text.
				TreeNode parents = tree.Nodes[0].Text == "上级部门" ? tree.Nodes[0] : tree.Nodes[1];
				TreeNode names = tree.Nodes[0] == parents ? tree.Nodes[1] : tree.Nodes[0];
				// Worked example: the parentdeptid values allow only root, which gives deptA and
				// deptB. The deptname values allow every name but the second department's, which
				// gives root and deptA. ORing within a field and ANDing across fields leaves deptA
				// alone.
				foreach (TreeNode node in parents.Nodes)
					node.Checked = node.Text == root;
				foreach (TreeNode node in names.Nodes)
					node.Checked = node.Text != "界面测试二部";

				DataView rows = bi.QueryByCondition(condition + " and " + tree.QueryString);

				Assert.Single(rows);
				Assert.Equal(deptA, rows[0]["deptid"].ToString());
			}
			finally
			{
				frm.Dispose();
				ABusinessFactory.BusinessFactory.CreateQueryNodeBI().DeleteByCondition("queryname='" + query + "'");
			}
		}

		private static void AddQueryNode(string query, string name, string field)
		{
			QueryNodeBI bi = ABusinessFactory.BusinessFactory.CreateQueryNodeBI();
			bi.QUERYNAME = query;
			bi.QUERYNODENAME = name;
			bi.FIELDNAME = field;
			// ISVISIBLE is set to "是" on each node the tree is meant to list.
			bi.ISVISIBLE = "是";
			Assert.True(bi.Insert());
		}

		[Fact]
		public void JanusDataGridShowsRowsAndExportsThemToExcel()
		{
			Form frm = new Form();
			JanusDataGrid grid = new JanusDataGrid();
			grid.Dock = DockStyle.Fill;
			frm.Controls.Add(grid);
			frm.Show();
			grid.ReportHeader = "部门列表";
			grid.DataSource = ABusinessFactory.BusinessFactory.CreateDepartmentBI().QueryByCondition(condition);
			// RetrieveStructure builds the grid's columns from the data source it has just been
			// given, one row for each department.
			grid.RetrieveStructure();
			Assert.Equal(3, grid.RowCount);

			// A GUID in the file name keeps separate runs from sharing a file.
			string path = Path.Combine(Path.GetTempPath(), "janus-export-" + Guid.NewGuid().ToString("N") + ".xls");
			grid.ExportToExcel(path);

			ISheet sheet;
			using (FileStream fs = File.OpenRead(path))
			{
				sheet = new HSSFWorkbook(fs).GetSheetAt(0);
			}
			// The file is deleted right after reading, before any assert can fail and leave it
			// behind.
			File.Delete(path);
			// Row 0 holds the report header, row 1 the column captions and rows 2 to 4 the three
			// departments. LastRowNum is zero-based, so it is 4.
			Assert.Equal("部门列表", sheet.GetRow(0).GetCell(0).StringCellValue);
			int nameCol = -1;
			// The department-name column is found by matching the grid's caption for deptname
			// against the caption row.
			for (int i = 0; i < sheet.GetRow(1).LastCellNum; i++)
				if (sheet.GetRow(1).GetCell(i).StringCellValue == grid.RootTable.Columns["deptname"].Caption)
					nameCol = i;
			Assert.True(nameCol >= 0);
			Assert.Equal(4, sheet.LastRowNum);
			string[] names = new string[3];
			for (int r = 2; r <= 4; r++)
				names[r - 2] = sheet.GetRow(r).GetCell(nameCol).StringCellValue;
			// The export's row order is not fixed, so the names are sorted by ordinal order before
			// the comparison.
			Array.Sort(names, StringComparer.Ordinal);
			Assert.Equal(new string[] { "界面测试一部", "界面测试二部", "界面测试公司" }, names);
			frm.Dispose();
		}
	}
}
