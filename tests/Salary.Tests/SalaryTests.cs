/*
 * Exercises the salary module's business objects through ABOFactory and several of its screens
 * against the live database. The first constructor call starts the business layer, logs in as
 * administrator and starts a timer that answers message boxes Yes. It also creates one employee,
 * kept in the static Emp and shared by all tests. xUnit builds a new instance for each test, so
 * made starts empty each time, and Dispose deletes the shared employee's dependent rows and then
 * every row recorded through Made. Screens are shown modelessly, and their private fields and
 * handlers are reached through reflection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using rennenex.util.system;
using humanresource.business;
using salary.business;
using salary.business.bi;
using Xunit;

// One database connection and one UI thread: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Salary.Tests
{
	/// <summary>
	/// The salary module's jobs, through the salary factory as its screens call it and through the screens
	/// themselves; the business layer starts as the program starts it (HR_CONNECTION, administrator login).
	/// </summary>
	public class SalaryTests : IDisposable
	{
		// rows a test made, deleted when it ends: (table, key column, id)
		System.Collections.Generic.List<string[]> made = new System.Collections.Generic.List<string[]>();

		/// <summary>
		/// Records a row for Dispose to delete and returns the id, so one call can both register
		/// and assign it.
		/// </summary>
		string Made(string table, string key, string id)
		{
			made.Add(new string[] { table, key, id });
			return id;
		}

		/// <summary>
		/// Rows of the shared employee go first, then details and effects whose card or
		/// registration no longer exists; in this order the NOT IN queries also catch the children
		/// of the rows just deleted.
		/// </summary>
		public void Dispose()
		{
			rennenex.db.DBAbstractFactory db = rennenex.db.DBAccessFactory.GetDBAccess();
			foreach (string table in new string[] { "t_employeeaccount", "t_salary", "t_salaryhistory", "t_piecepaycard", "t_insuranceregister", "t_perule_employee" })
				db.ExecNonQuery("DELETE FROM " + table + " WHERE employeeid='" + Emp + "'");
			db.ExecNonQuery("DELETE FROM t_piecepaydetail WHERE piecepaycardid NOT IN (SELECT piecepaycardid FROM t_piecepaycard)");
			db.ExecNonQuery("DELETE FROM t_insuranceeffect WHERE insuranceregisterid NOT IN (SELECT insuranceregisterid FROM t_insuranceregister)");
			// Rows are deleted in the order they were made; accounts also lose their items and
			// department links, and rules lose their item links.
			foreach (string[] row in made)
			{
				db.ExecNonQuery("DELETE FROM " + row[0] + " WHERE " + row[1] + "='" + row[2] + "'");
				if (row[0] == "t_account")
				{
					db.ExecNonQuery("DELETE FROM t_salaryitem WHERE accountid='" + row[2] + "'");
					db.ExecNonQuery("DELETE FROM t_account_dept WHERE accountid='" + row[2] + "'");
				}
				if (row[0] == "t_perule")
					db.ExecNonQuery("DELETE FROM t_perule_peitem WHERE peruleid='" + row[2] + "'");
			}
		}

		/// <summary>
		/// started and Emp are static, so the login, timer and employee are set up once per run,
		/// while F is set on every instance.
		/// </summary>
		static bool started;
		static string Emp;
		ABOFactory F;

		public SalaryTests()
		{
			if (!started)
			{
				Assert.True(ABusinessParams.BusinessParams.InitParams());
				rennenex.business.bi.LoginBI login = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI();
				Assert.True(login.Login("admin", "admin"));
				AppGlobalParams.loginBI = login;
				// message boxes that a screen's handler shows are answered Yes
				Timer timer = new Timer();
				timer.Interval = 100;
				// At most one visible modal message box is answered per 100 ms tick; any other
				// waits for a later tick.
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form.Modal && form.Visible && form.GetType().Name == "MessageBoxForm")
						{
							form.DialogResult = DialogResult.Yes;
							break;
						}
					}
				};
				timer.Start();
				started = true;
			}
			F = ABOFactory.BOFactory;
			if (Emp != null)
				return;
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = null;
			// Ticks modulo 100000000 gives up to eight digits after S, a time-based employee
			// number for each run.
			emp.EMPLOYEENO = "S" + DateTime.Now.Ticks % 100000000;
			emp.EMPLOYEENAME = "薪酬测试";
			emp.DEPTID = "1";
			Assert.True(emp.Insert());
			Emp = emp.EMPLOYEEID;
		}

		/// <summary>
		/// Inserts an account with status 1 linked to department 1, registered with Made right
		/// after Insert so Dispose removes it, its items and its department links even if the link
		/// insert fails.
		/// </summary>
		string Account(string name)
		{
			AccountBI account = F.GetAccountBI();
			account.ACCOUNTNAME = name;
			account.ACCOUNTSTATUS = "1";
			Assert.True(account.Insert());
			Made("t_account", "accountid", account.IDValue);
			Account_deptBI dept = F.GetAccount_DeptBI();
			dept.ACCOUNTID = account.IDValue;
			dept.DEPTID = "1";
			Assert.True(dept.Insert());
			return account.IDValue;
		}

		/// <summary>
		/// Sets the display and stored formula to the same text and the oid from the given
		/// position; items are not recorded in made because Dispose deletes them through their
		/// account.
		/// </summary>
		string Item(string accountid, string name, string type, string formular, int oid)
		{
			SalaryItemBI item = F.GetSalaryItemBI();
			item.ACCOUNTID = accountid; item.ITEMNAME = name; item.ITEMTYPE = type; item.DISPLAYFORMULAR = formular; item.DBFORMULAR = formular; item.OID = oid.ToString();
			Assert.True(item.Insert());
			return item.IDValue;
		}

		[Fact]
		public void AccountSetsCopyOrderExportImport()
		{
			string id = Account("工资帐套A");
			Item(id, "基本工资", "输入项", "", 0);
			Item(id, "奖金", "输入项", "", 1);
			Item(id, "应发", "计算项", "[基本工资]+[奖金]", 2);
			AccountBI account = F.GetAccountBI();
			// accountid is compared unquoted, as a number, in DataTable.Select.
			Assert.Equal(1, account.QueryByDeptCondition("(deptid='1')").Table.Select("accountid=" + id).Length);
			Assert.Equal(1, account.GetCurrentAccountByDeptCondition("(deptid='1')").Table.Select("accountid=" + id).Length);

			SalaryItemBI items = F.GetSalaryItemBI();
			DataView dv = items.QueryByAccountID(id);
			Assert.Equal("基本工资", dv[0]["itemname"]);
			// Swaps every column value of the first two rows, so the view lists 奖金 first;
			// SaveOrderByDataView then stores this order.
			for (int n = 0; n < dv.Table.Columns.Count; n++) { object t = dv[1][n]; dv[1][n] = dv[0][n]; dv[0][n] = t; }
			Assert.True(items.SaveOrderByDataView(dv));
			Assert.Equal("奖金", items.QueryByAccountID(id)[0]["itemname"]);
			// With 奖金 now at position 0 and 基本工资 at 1, the formula [基本工资]+[奖金] is expected to read
			// col01+col00: each item maps to the column of its new position.
			Assert.Equal("col01+col00", items.QueryByAccountID(id)[2]["dbformular"]);

			// CopyAccount leaves the copy's id in account.IDValue, which is registered at once so
			// Dispose removes the copy as well.
			Assert.True(account.CopyAccount(id, "工资帐套B"));
			Made("t_account", "accountid", account.IDValue);
			Assert.NotEqual(id, account.IDValue);
			// The copy is expected with status 2 and with all three items.
			Assert.Equal("2", account.ACCOUNTSTATUS);
			Assert.Equal(3, items.QueryByAccountID(account.IDValue).Count);

			// Pointing the same object back at the original id lets Delete remove the first
			// account.
			account.IDValue = id;
			Assert.True(account.Delete());
			Assert.Equal(0, account.GetCountByCondition("accountid=" + id));
		}

		[Fact]
		public void AccountExportImport()
		{
			string id = Account("导出帐套");
			Item(id, "基本工资", "输入项", "", 0);
			Item(id, "奖金", "输入项", "", 1);
			AccountBI account = F.GetAccountBI();
			SalaryItemBI items = F.GetSalaryItemBI();
			// export and import as AccountMainForm does: one DataSet of the account and its items
			string file = System.IO.Path.GetTempFileName();
			DataSet ds = new DataSet();
			ds.Tables.Add(account.QueryByCondition("accountid='" + id + "'").Table);
			ds.Tables.Add(items.QueryByAccountID(id).Table);
			ds.WriteXml(file);
			DataSet read = new DataSet();
			// The condition 1=2 matches no row, so these views carry only the columns, giving
			// ReadXml empty tables of the same names to fill.
			DataView dvaccount = account.QueryByCondition("1=2");
			DataView dvitems = items.QueryByCondition("1=2");
			read.Tables.Add(dvaccount.Table); read.Tables.Add(dvitems.Table);
			read.ReadXml(file);
			// Clearing the id makes InsertRows create a new account, whose id is then read back
			// from the view.
			dvaccount[0]["accountid"] = DBNull.Value;
			Assert.True(account.InsertRows(dvaccount));
			Made("t_account", "accountid", dvaccount[0]["accountid"].ToString());
			// Each item is moved to the new account and its own id is cleared, so it is inserted
			// as a new item.
			for (int i = 0; i < dvitems.Count; i++) { dvitems[i]["accountid"] = dvaccount[0]["accountid"]; dvitems[i]["salaryitemid"] = DBNull.Value; }
			Assert.True(items.InsertRows(dvitems));
			// Two items were exported, so two are expected under the imported account.
			Assert.Equal(2, items.QueryByAccountID(dvaccount[0]["accountid"].ToString()).Count);
		}

		[Fact]
		public void AccountEditFormSavesAccountWithDepartments()
		{
			salaryui.account.AccountEditForm form = new salaryui.account.AccountEditForm();
			form.Show();
			Application.DoEvents();
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			((TextBox)typeof(salaryui.account.AccountEditForm).GetField("txtACCOUNTNAME", flags).GetValue(form)).Text = "界面帐套";
			CheckedListBox depts = (CheckedListBox)typeof(salaryui.account.AccountEditForm).GetField("lstDept", flags).GetValue(form);
			depts.SetItemChecked(depts.Items.IndexOf("本公司"), true);
			// btnOK_Click is private, so it is invoked by reflection with a null sender and empty
			// event args, as its button would call it.
			typeof(salaryui.account.AccountEditForm).GetMethod("btnOK_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
			Assert.True(form.IsUpdated);
			Made("t_account", "accountid", form.ID);
			form.Dispose();
			DataView dv = F.GetAccountBI().QueryByDeptCondition("(deptid='1')");
			dv.RowFilter = "accountid=" + form.ID;
			// The form's account is expected with status 2, while Account() inserts status 1.
			Assert.Equal("2", dv[0]["accountstatus"].ToString());
		}

		// 薪酬帐套建立 as the menu opens it, with the account picked in its tree
		salaryui.account.AccountMainForm AccountForm(string id)
		{
			salaryui.account.AccountMainForm form = (salaryui.account.AccountMainForm)HumanResource.UIInstance.GetInstance(typeof(salaryui.account.AccountMainForm));
			form.Show();
			Application.DoEvents();
			TreeView tree = (TreeView)typeof(salaryui.account.AccountMainForm).GetField("tvAccount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
			// Selects the node under the first root whose Tag is the account id; when none
			// matches, the selection stays as it was.
			foreach (TreeNode node in tree.Nodes[0].Nodes)
				if (node.Tag.ToString() == id)
					tree.SelectedNode = node;
			return form;
		}

		[Fact]
		public void AccountMainFormListsSelectedAccountItems()
		{
			string id = Account("选中帐套");
			Item(id, "基本工资", "输入项", "", 0);
			salaryui.account.AccountMainForm form = AccountForm(id);
			rennenex.windows.ui.rennenexDataGrid grid = (rennenex.windows.ui.rennenexDataGrid)typeof(salaryui.account.AccountMainForm).GetField("dgItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
			// One item gives one grid row, and the grid's column sorting is expected to be off.
			Assert.Equal(1, grid.Count);
			Assert.False(grid.TableStyle.AllowSorting);
			form.Close();
		}

		/// <summary>A group node empties the item grid while it has the focus; leaving the grid then ends no edit.</summary>
		[Fact]
		public void AccountMainFormLeavesTheItemGridEmptiedByAGroup()
		{
			string id = Account("离开帐套");
			Item(id, "基本工资", "输入项", "", 0);
			salaryui.account.AccountMainForm form = AccountForm(id);
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			rennenex.windows.ui.rennenexDataGrid grid = (rennenex.windows.ui.rennenexDataGrid)typeof(salaryui.account.AccountMainForm).GetField("dgItem", flags).GetValue(form);
			TreeView tree = (TreeView)typeof(salaryui.account.AccountMainForm).GetField("tvAccount", flags).GetValue(form);
			// The grid has the focus when the second root node, a group, is selected; the grid
			// must end up empty, and the tree must then take the focus.
			grid.Focus();
			tree.SelectedNode = tree.Nodes[1];
			Assert.Null(grid.DataSource);
			tree.Focus();
			Assert.Same(tree, form.ActiveControl);
			form.Close();
		}

		[Fact]
		public void AccountMainFormRefusesDeletingItemUsedByFormula()
		{
			string id = Account("引用帐套");
			string used = Item(id, "基本工资", "输入项", "", 0);
			Item(id, "应发", "计算项", "[基本工资]*2", 1);
			salaryui.account.AccountMainForm form = AccountForm(id);
			// 基本工资 is used in the formula of 应发, so 删除项目 must leave it; the constructor's timer
			// answers any message box Yes.
			form.SelectMenu("删除项目");
			form.Close();
			// One row with the item's id means the delete was refused.
			Assert.Equal(1, F.GetSalaryItemBI().GetCountByCondition("salaryitemid=" + used));
		}

		[Fact]
		public void ItemEditFormAddsTheItemAfterTheLast()
		{
			string id = Account("项目帐套");
			Item(id, "基本工资", "输入项", "", 0);
			// AccountID is set before Show, so the form opens on this account.
			salaryui.account.ItemEditForm form = new salaryui.account.ItemEditForm();
			form.AccountID = id;
			form.Show();
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			((TextBox)typeof(salaryui.account.ItemEditForm).GetField("txtITEMNAME", flags).GetValue(form)).Text = "应发";
			((TextBox)typeof(salaryui.account.ItemEditForm).GetField("txtDISPLAYFORMULAR", flags).GetValue(form)).Text = "[基本工资]*2";
			typeof(salaryui.account.ItemEditForm).GetMethod("btnOK_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
			form.Dispose();
			DataView items = F.GetSalaryItemBI().QueryByAccountID(id);
			// The new item follows 基本工资 at oid 0, so it gets oid 1, and [基本工资]*2 is stored with
			// that item's column as col00*2.
			Assert.Equal("1", items[1]["oid"].ToString());
			Assert.Equal("col00*2", items[1]["dbformular"].ToString());
		}

		[Fact]
		public void EmployeeAccountAssignment()
		{
			string a = Account("分配帐套"), b = Account("替换帐套");
			EmployeeAccountBI bi = F.GetEmployeeAccountBI();
			// Assigns Emp to account a, then moves every assignment of a to b.
			Assert.True(bi.SetEmployeeAccount(new string[] { Emp }, a));
			DataView dv = bi.QueryByCondition("employeeid='" + Emp + "'");
			Assert.Equal(a, dv[0]["accountid"].ToString());
			Assert.True(bi.ReplaceEmployeeAccount(a, b));
			dv = bi.QueryByCondition("employeeid='" + Emp + "'");
			Assert.Equal(b, dv[0]["accountid"].ToString());
			// Cancelling by assignment id keeps the employee's row but leaves its account NULL.
			Assert.True(bi.CancelEmployeeAccount(new string[] { dv[0]["employeeaccountid"].ToString() }));
			Assert.Equal(1, bi.QueryByCondition("accountid is null and employeeid='" + Emp + "'").Count);
		}

		[Fact]
		public void EvaluationAccountsAndItems()
		{
			EvaluationAccountBI account = F.GetEvaluationAccountBI();
			account.ACCOUNTNAME = "季度考核"; account.CYCLETYPE = salary.util.EvaluationCycleType.Types[1]; account.OBJECTTYPE = "员工";
			Assert.True(account.Insert());
			Made("t_evaluationaccount", "evaluationaccountid", account.IDValue);
			EvaluationItemBI item = F.GetEvaluationItemBI();
			item.EVALUATIONACCOUNTID = account.IDValue; item.ITEMNAME = "出勤"; item.ITEMTYPE = "基本项"; item.ORDERID = "1";
			Assert.True(item.Insert());
			Made("t_evaluationitem", "evaluationitemid", item.IDValue);
			DataView dv = item.QueryItemByAccountID("evaluationaccountid='" + account.IDValue + "'");
			Assert.Equal("出勤", dv[0]["itemname"]);
		}

		[Fact]
		public void InsuranceRegistrationEffectAndCustomColumns()
		{
			InsuranceBI insurance = F.GetInsuranceBI();
			// Ticks modulo 100000 gives a suffix of up to five digits, so the lookup by name below
			// finds this insurance.
			string name = "养老保险" + DateTime.Now.Ticks % 100000;
			insurance.INSURANCENAME = name; insurance.DEFAULTAMOUNT = "5000"; insurance.PERSONALRATE = "8"; insurance.PERSONALAMOUNT = "0"; insurance.COMPANYRATE = "12"; insurance.COMPANYAMOUNT = "10";
			Assert.True(insurance.Insert());
			Made("t_insurance", "insuranceid", insurance.IDValue);
			InsuranceBI byname = F.GetInsuranceBI();
			Assert.True(byname.RetrieveByName(name));
			// The rate is parsed and printed without decimals, so the check holds whether the
			// database returns 12 or 12.00.
			Assert.Equal("12", decimal.Parse(byname.COMPANYRATE).ToString("0"));

			InsuranceRegisterBI register = F.GetInsuranceRegisterBI();
			register.EMPLOYEEID = Emp; register.INSURANCENAME = name; register.DEFAULTAMOUNT = "5000"; register.ISCANCEL = "否";
			Assert.True(register.Insert());

			salaryui.insurance.MultiEffectModifyForm effect = new salaryui.insurance.MultiEffectModifyForm();
			// One registration id is passed, so exactly one effect row is expected.
			effect.RegisterIDs = new string[] { register.IDValue };
			effect.Show();
			typeof(salaryui.insurance.MultiEffectModifyForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(effect, new object[] { null, EventArgs.Empty });
			effect.Close();
			InsuranceEffectBI effects = F.GetInsuranceEffectBI();
			Assert.Equal(1, effects.GetCountByCondition("insuranceregisterid=" + register.IDValue));
			register.Retrieve();
			// The last effect date is expected to be today in yyyy-MM-dd form.
			Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), register.LASTEFFECTDATE);

			// import from an .xls as RegisterImportForm reads it
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = Emp;
			Assert.True(emp.Retrieve());
			// GetTempFileName creates an empty file; the workbook is written to a second path with
			// .xls added.
			string file = System.IO.Path.GetTempFileName() + ".xls";
			NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
			// A header row and one data row: employee number, insurance name and a base of 4000.
			string[] head = { "员工工号", "保险名称", "默认投保基数" }, row = { emp.EMPLOYEENO, name, "4000" };
			for (int r = 0; r < 2; r++)
			{
				NPOI.SS.UserModel.IRow line = sheet.CreateRow(r);
				for (int c = 0; c < 3; c++) line.CreateCell(c).SetCellValue((r == 0 ? head : row)[c]);
			}
			using (System.IO.FileStream fs = System.IO.File.Create(file)) book.Write(fs);
			salaryui.insurance.RegisterImportForm import = new salaryui.insurance.RegisterImportForm();
			import.FileName = file;
			import.Show();
			typeof(salaryui.insurance.RegisterImportForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(import, new object[] { null, EventArgs.Empty });
			Assert.True(import.IsUpdated);
			import.Dispose();
			// Exactly one registration with base 4000 is expected for this employee and insurance.
			Assert.Equal(1, register.GetCountByCondition("employeeid='" + Emp + "' and insurancename='" + name + "' and defaultamount=4000"));

			humanresource.business.bi.CustomerColumnBI custom = F.GetInsuranceCustomerColumnBI();
			string column = "c" + DateTime.Now.Ticks % 100000;
			// Adds a numeric custom column with a time-based name; finally drops it again whatever
			// the outcome.
			Assert.True(custom.ADDColumn(column, "数字类型", null));
			try
			{
				DataView dv = new DataView(new DataTable());
				// customercolumn_insuranceid ties the value to the registration; 3.5 is expected
				// back as 3.50, with two decimal places.
				dv.Table.Columns.Add("customercolumn_insuranceid"); dv.Table.Columns.Add(column);
				dv.Table.Rows.Add(register.IDValue, "3.5");
				Assert.True(custom.UpdateRows(dv));
				Assert.Equal("3.50", custom.GetTableValue(register.IDValue)[0][column].ToString());
				// the registration list as RegisterMainForm asks for it, with the employee and the custom column
				DataView list = F.GetInsuranceRegisterBI().QueryByCondition("(deptid='1') and (iscancel<>'是' or iscancel is null) and insuranceregisterid=" + register.IDValue);
				Assert.Equal(3.5m, Convert.ToDecimal(list[0][column]));
				Assert.Equal("薪酬测试", list[0]["employeename"]);
				// cancel as RegisterMainForm does: mark the listed row and save the list
				list[0]["iscancel"] = "是"; list[0]["canceldate"] = "2026-12-01"; list[0].EndEdit();
				// EndEdit above commits the row before the list is saved through UpdateRows.
				Assert.True(F.GetInsuranceRegisterBI().UpdateRows(list));
				Assert.Equal(1, register.GetCountByCondition("iscancel='是' and insuranceregisterid=" + register.IDValue));
			}
			finally
			{
				custom.DeleteColumn(column);
			}
		}

		[Fact]
		public void PerformanceRulesItemsAndRights()
		{
			PEItemBI item = F.GetPEItemBI();
			item.ITEMCODE = "P1"; item.ITEMNAME = "业绩" + DateTime.Now.Ticks % 100000; item.ITEMCLASS = salary.util.PEItemType.Types[0];
			Assert.True(item.Insert());
			string first = Made("t_peitem", "peitemid", item.IDValue), firstname = item.ITEMNAME;
			// Clearing IDValue lets the same object insert a second item, whose display formula
			// names the first item.
			item.IDValue = null; item.ITEMNAME = "总分" + DateTime.Now.Ticks % 100000; item.DISPLAYFORMULAR = "[" + firstname + "]*2";
			Assert.True(item.Insert());
			Made("t_peitem", "peitemid", item.IDValue);
			Assert.True(item.UpdateFormular());
			item.Retrieve();
			// UpdateFormular is expected to store the first item's id in place of its name, so
			// [name]*2 becomes [id]*2.
			Assert.Equal("[" + first + "]*2", item.DBFORMULAR);
			// At least two, since other items of this class may already exist.
			Assert.True(item.QueryByItemClass(salary.util.PEItemType.Types[0]).Count >= 2);

			PESubItemBI sub = F.GetPESubItemBI();
			sub.PEITEMID = first; sub.PESUBITEMNAME = "优秀";
			Assert.True(sub.Insert());
			Made("t_pesubitem", "pesubitemid", sub.IDValue);
			Assert.Equal(1, sub.QueryByPEItemID(first).Count);

			PERuleBI rule = F.GetPERuleBI();
			rule.RULENAME = "规则一"; rule.RULESTATUS = "2";
			Assert.True(rule.Insert());
			Made("t_perule", "peruleid", rule.IDValue);
			PERule_PEItemBI ruleitems = F.GetPERule_PEItemBI();
			// The same item is passed twice, yet only one rule item is expected.
			Assert.True(ruleitems.SetRuleItem(new string[] { first, first }, rule.IDValue));
			Assert.Equal(1, ruleitems.GetItemsByRuleID(rule.IDValue).Count);
			PERule_EmployeeBI ruleemps = F.GetPERule_EmployeeBI();
			Assert.True(ruleemps.SetEmployeeRule(new string[] { Emp }, rule.IDValue));
			Assert.Equal(1, ruleemps.QueryByCondition("peruleid=" + rule.IDValue + " and (deptid='1')").Count);
			// CopyRule leaves the new rule's id in PERULEID of the concrete
			// DefaultPERule_PEItemBI, which is read through a cast and registered for cleanup.
			Assert.True(ruleitems.CopyRule(rule.IDValue, "规则二"));
			Made("t_perule", "peruleid", ((DefaultPERule_PEItemBI)ruleitems).PERULEID);
			Assert.Equal(1, ruleitems.GetItemsByRuleID(((DefaultPERule_PEItemBI)ruleitems).PERULEID).Count);
			DataView emps = ruleemps.QueryByCondition("peruleid=" + rule.IDValue);
			Assert.True(ruleemps.CancelEmployeeRule(new string[] { emps[0]["perule_employeeid"].ToString() }));

			Role_peitemBI rights = F.GetRole_peitemBI();
			// Takes whichever role the query returns first; u_role must hold at least one row.
			string role = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT roleid FROM u_role")[0].ToString();
			((DefaultRole_peitemBI)rights).ROLEID = role; ((DefaultRole_peitemBI)rights).PEITEMID = first;
			Assert.True(rights.Insert());
			Made("t_role_peitem", "role_peitemid", rights.IDValue);
			Assert.Equal(role, rights.GetRolesByPEItemId(first)[0][0].ToString());
		}

		[Fact]
		public void PESubItemImportFromXls()
		{
			PEItemBI item = F.GetPEItemBI();
			// The item code and the level name both contain an apostrophe, so the import has to
			// match values that hold a quote.
			item.ITEMCODE = "P'" + DateTime.Now.Ticks % 100000; item.ITEMNAME = "导入项目"; item.ITEMCLASS = salary.util.PEItemType.Types[0];
			Assert.True(item.Insert());
			Made("t_peitem", "peitemid", item.IDValue);
			PELevelBI level = F.GetPELevelBI();
			level.PELEVELNAME = "甲'" + DateTime.Now.Ticks % 100000; level.PELEVELVALUE = "1";
			Assert.True(level.Insert());
			Made("t_pelevel", "pelevelid", level.IDValue);
			string file = System.IO.Path.GetTempFileName() + ".xls";
			NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
			// A header row and one data row: item code, sub-item name, level name and weight 0.5.
			string[] head = { "项目代码", "子项名称", "级别名称", "权重" }, row = { item.ITEMCODE, "优秀", level.PELEVELNAME, "0.5" };
			for (int r = 0; r < 2; r++)
			{
				NPOI.SS.UserModel.IRow line = sheet.CreateRow(r);
				for (int c = 0; c < head.Length; c++) line.CreateCell(c).SetCellValue((r == 0 ? head : row)[c]);
			}
			using (System.IO.FileStream fs = System.IO.File.Create(file)) book.Write(fs);

			salaryui.performance.PESubItemImportForm form = new salaryui.performance.PESubItemImportForm();
			form.Show();
			form.FileName = file;
			typeof(salaryui.performance.PESubItemImportForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			form.Dispose();
			DataView subs = F.GetPESubItemBI().QueryByPEItemID(item.IDValue);
			Made("t_pesubitem", "pesubitemid", subs[0]["pesubitemid"].ToString());
			// The imported sub-item is expected to point at the level named in the sheet.
			Assert.Equal(level.IDValue, subs[0]["pelevelid"].ToString());
		}

		[Fact]
		public void PiecepayCardsAndDetailTotals()
		{
			PiecepayCardBI card = F.GetPiecepayCardBI();
			card.EMPLOYEEID = Emp; card.PIECEPAYDATE = "2026-11";
			Assert.True(card.Insert());
			Assert.Equal(card.IDValue, card.QueryByDateEmployeeID("2026-11", Emp)[0]["piecepaycardid"].ToString());
			PiecepayDetailBI detail = F.GetPiecepayDetailBI();
			// The detail object is reused; clearing IDValue each time makes each Insert add a row.
			foreach (string total in new string[] { "28", "12.5" })
			{
				detail.IDValue = null; detail.PIECEPAYCARDID = card.IDValue; detail.PIECEPAYDETAILDATE = "2026-11-02"; detail.TOTAL = total; detail.QUANTITY = "1";
				Assert.True(detail.Insert());
			}
			Assert.True(card.UpdateTotals(new string[] { card.IDValue }));
			card.Retrieve();
			// UpdateTotals sums the card's details: 28 + 12.5 = 40.5.
			Assert.Equal(40.5m, decimal.Parse(card.PIECEPAYTOTAL));
			Assert.Equal(1, card.QueryByCondition("piecepaydate='2026-11' and employeeid='" + Emp + "' and (deptid='1')").Count);
			Assert.Equal(2, detail.QueryDetailByCondition("piecepaycardid=" + card.IDValue + " and (deptid='1')").Count);
		}

		[Fact]
		public void SalaryManagementBulkUpdateAndHistory()
		{
			string id = Account("月薪帐套");
			Item(id, "基本工资", "输入项", "", 0);
			Item(id, "应发", "计算项", "col00*2", 1);
			Assert.True(F.GetEmployeeAccountBI().SetEmployeeAccount(new string[] { Emp }, id));
			SalaryBI salarybi = F.GetSalaryBI();

			salaryui.standard.SalaryMainForm form = new salaryui.standard.SalaryMainForm();
			form.Show();
			Application.DoEvents();
			// AccountID and SalaryMonth are set after Show, and NewSalary then opens that month
			// for the account.
			form.AccountID = id;
			form.SalaryMonth = "2026-12";
			form.NewSalary();
			Assert.NotNull(salarybi.GetMonthByAccountID(id));
			DataView dv = salarybi.GetAllSalary("accountid=" + id + " and (deptid='1')");
			Assert.Equal(1, dv.Count);
			// col00 is 基本工资 at oid 0, and col01 is 应发 with the formula col00*2.
			dv[0]["col00"] = 1500;
			Assert.True(salarybi.UpdateAllSalary(dv));
			// Calculate is expected to give col01 = 1500 × 2 = 3000.
			Assert.True(form.Calculate());
			Assert.Equal(3000m, Convert.ToDecimal(salarybi.GetAllSalary("accountid=" + id)[0]["col01"]));
			// After Settle the account has no open month, and the settled month is its first
			// history month.
			Assert.True(form.Settle());
			form.Close();
			Assert.Null(salarybi.GetMonthByAccountID(id));
			Assert.Equal("2026-12", salarybi.GetHistoryMonthByAccountID(id)[0]["salarydate"].ToString());
		}

		/// <summary>新开工资 of a month before the last keeps that month on screen.</summary>
		[Fact]
		public void NewSalaryKeepsTheOpenedMonth()
		{
			string id = Account("新开帐套");
			Item(id, "基本工资", "输入项", "", 0);
			Assert.True(F.GetEmployeeAccountBI().SetEmployeeAccount(new string[] { Emp }, id));
			salaryui.standard.SalaryMainForm form = new salaryui.standard.SalaryMainForm();
			form.Show();
			Application.DoEvents();
			form.AccountID = id;
			foreach (string month in new string[] { "2026-12", "2026-11" })
			{
				form.SalaryMonth = month;
				form.NewSalary();
			}
			// The screen stays on the month opened last, not the later one opened first.
			Assert.Equal("2026-11", form.SalaryMonth);
			form.Close();
		}

		[Fact]
		public void BankAccountImportFromXls()
		{
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = Emp;
			Assert.True(emp.Retrieve());
			string file = System.IO.Path.GetTempFileName() + ".xls";
			NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
			string[] head = { "员工工号", "账号", "开户行" }, row = { emp.EMPLOYEENO, "6222000011112222", "工商银行" };
			for (int r = 0; r < 2; r++)
			{
				NPOI.SS.UserModel.IRow line = sheet.CreateRow(r);
				for (int c = 0; c < 3; c++) line.CreateCell(c).SetCellValue((r == 0 ? head : row)[c]);
			}
			using (System.IO.FileStream fs = System.IO.File.Create(file)) book.Write(fs);

			salaryui.standard.BankAccountImportForm form = new salaryui.standard.BankAccountImportForm();
			form.FileName = file;
			form.Show();
			ComboBox workno = (ComboBox)typeof(salaryui.standard.BankAccountImportForm).GetField("cmbWorkno", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
			// Tells the import which sheet column holds employee numbers.
			workno.SelectedValue = "员工工号";
			typeof(salaryui.standard.BankAccountImportForm).GetMethod("btnImport_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			form.Dispose();
			object[] account = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT accountno, bankname FROM t_bankaccount WHERE employeeid='" + Emp + "'");
			Assert.Equal("6222000011112222", account[0].ToString());
		}

		[Fact]
		public void EmployeeInfoListsWorkingAndDimissionListsDeparted()
		{
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = null;
			emp.EMPLOYEENO = "L" + DateTime.Now.Ticks % 100000000;
			emp.EMPLOYEENAME = "离职测试";
			emp.DEPTID = "1";
			// Status 离职 puts this employee on the departed list only, while Emp, with no status
			// set, belongs on the working list.
			emp.STATUS = "离职";
			Assert.True(emp.Insert());
			string departed = Made("t_employee", "employeeid", emp.EMPLOYEEID);
			foreach (Type screen in new Type[] { typeof(salaryui.emp.EmployeeInfoUI), typeof(salaryui.emp.DimissionEmployeeMainUI) })
			{
				Form form = HumanResource.UIInstance.GetInstance(screen);
				form.Show();
				Application.DoEvents();
				// dgMain is read through EmployeeInfoUI's field, which also works on
				// DimissionEmployeeMainUI because it derives from EmployeeInfoUI.
				DataView dv = (DataView)((DataGridView)typeof(salaryui.emp.EmployeeInfoUI).GetField("dgMain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).DataSource;
				bool dimission = screen == typeof(salaryui.emp.DimissionEmployeeMainUI);
				Assert.Equal(dimission ? 0 : 1, dv.Table.Select("employeeid='" + Emp + "'").Length);
				Assert.Equal(dimission ? 1 : 0, dv.Table.Select("employeeid='" + departed + "'").Length);
				form.Close();
			}
		}

		/// <summary>人员信息 and 离职档案 together list each employee once; the search box keeps those whose number or name holds its text.</summary>
		[Fact]
		public void EmployeeSearch()
		{
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = Emp;
			Assert.True(emp.Retrieve());
			foreach (string search in new string[] { emp.EMPLOYEENO, "无此人'" })
			{
				int shown = 0;
				foreach (salaryui.emp.EmployeeInfoUI form in new salaryui.emp.EmployeeInfoUI[] { new salaryui.emp.EmployeeInfoUI(), new salaryui.emp.DimissionEmployeeMainUI() })
				{
					form.Show();
					System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
					((TextBox)typeof(salaryui.emp.EmployeeInfoUI).GetField("txtSearch", flags).GetValue(form)).Text = search;
					// InitDataGrid applies the search text; the number matches only Emp, giving 1
					// across both screens, and 无此人' with its quote matches nobody.
					form.InitDataGrid();
					shown += ((DataView)((DataGridView)typeof(salaryui.emp.EmployeeInfoUI).GetField("dgMain", flags).GetValue(form)).DataSource).Count;
					form.Close();
				}
				Assert.Equal(search == emp.EMPLOYEENO ? 1 : 0, shown);
			}
		}

		[Theory]
		[InlineData(typeof(salaryui.account.AccountMainForm))]
		[InlineData(typeof(salaryui.account.AccountEmployeeForm))]
		[InlineData(typeof(salaryui.evaluation.EvaluationItemMainForm))]
		[InlineData(typeof(salaryui.insurance.RegisterMainForm))]
		[InlineData(typeof(salaryui.insurance.EffectMainForm))]
		[InlineData(typeof(salaryui.performance.PERuleMainForm))]
		[InlineData(typeof(salaryui.performance.PEItemMainForm))]
		[InlineData(typeof(salaryui.piecepay.PiecepayCardMainForm))]
		[InlineData(typeof(salaryui.piecepay.PiecepayDetailMainForm))]
		[InlineData(typeof(salaryui.standard.SalaryUpdateForm))]
		[InlineData(typeof(salaryui.standard.BankAccountImportForm))]
		[InlineData(typeof(salaryui.standard.SalaryHistoryForm))]
		[InlineData(typeof(salaryui.emp.EmployeeInfoUI))]
		[InlineData(typeof(salaryui.emp.DimissionEmployeeMainUI))]
		public void ScreenOpens(Type screen)
		{
			// GetInstance is called outside try, so finally only closes a form that was returned.
			Form form = HumanResource.UIInstance.GetInstance(screen);
			try
			{
				form.Show();
				Application.DoEvents();
				Assert.True(form.Visible);
			}
			finally
			{
				form.Close();
			}
		}

		[Theory]
		[InlineData("人员薪酬管理", typeof(salaryui.standard.SalaryMainForm))]
		[InlineData("保险登记", typeof(salaryui.insurance.RegisterMainForm))]
		[InlineData("投保记录", typeof(salaryui.insurance.EffectMainForm))]
		[InlineData("考核帐套", typeof(salaryui.evaluation.EvaluationItemMainForm))]
		[InlineData("考核项目", typeof(salaryui.performance.PEItemMainForm))]
		[InlineData("考核规则", typeof(salaryui.performance.PERuleMainForm))]
		public void ShellMenuPageOpensScreen(string link, Type screen)
		{
			HumanResource.SalaryMainForm shell = new HumanResource.SalaryMainForm(false);
			shell.Show();
			Application.DoEvents();
			AxSHDocVw.AxWebBrowser wage = (AxSHDocVw.AxWebBrowser)typeof(HumanResource.SalaryMainForm).GetField("WageBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(shell);
			// the menu page shipped beside the program, and one of its links as the browser follows it
			string page = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(typeof(HumanResource.SalaryMainForm).Assembly.CodeBase).LocalPath), "ui/kaoqingongzi.htm");
			// Navigate2 takes its arguments by ref; the unused ones are passed a null reference.
			object url = page, none = null;
			wage.Navigate2(ref url, ref none, ref none, ref none, ref none);
			Assert.Contains("href=\"" + link + "\"", wage.Document.ToString());
			// The link is resolved against the page's file URI and followed as a click would
			// follow it.
			url = new Uri(new Uri(page), link).ToString();
			wage.Navigate2(ref url, ref none, ref none, ref none, ref none);
			// GetInstance is expected to return the window the link opened, and that window must
			// be visible.
			Form opened = HumanResource.UIInstance.GetInstance(screen);
			Assert.True(opened.Visible);
			opened.Close();
			shell.Dispose();
		}

		/// <summary>批量修改 and 导入帐号 of 人员薪酬管理 open their dialogs on the month and the file chosen.</summary>
		[Fact]
		public void SalaryManagementOpensBulkUpdateAndBankImport()
		{
			string id = Account("批量帐套");
			Item(id, "基本工资", "输入项", "", 0);
			Item(id, "应发", "计算项", "col00*2", 1);
			Assert.True(F.GetEmployeeAccountBI().SetEmployeeAccount(new string[] { Emp }, id));
			salaryui.standard.SalaryMainForm form = new salaryui.standard.SalaryMainForm();
			form.Show();
			Application.DoEvents();
			form.AccountID = id;
			// Two months are opened, so the later one is current when the dialogs run.
			foreach (string month in new string[] { "2026-09", "2026-10" })
			{
				form.SalaryMonth = month;
				form.NewSalary();
			}
			string file = System.IO.Path.GetTempFileName() + ".xls";
			NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
			// A workbook with one sheet, 银行, holding only a header cell, is the file picked for
			// 导入帐号.
			book.CreateSheet("银行").CreateRow(0).CreateCell(0).SetCellValue("员工工号");
			using (System.IO.FileStream fs = System.IO.File.Create(file)) book.Write(fs);

			// the modal dialogs are worked as the user would: the month's rows edited and saved, the file chosen
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			// These are filled in by the timer callback and checked after the clicks; rows stays
			// -1 if the update dialog never opened.
			int rows = -1;
			bool inputOnly = false;
			string sheet = null;
			// A second timer, every 200 ms, works the modal dialogs, while the constructor's timer
			// still answers message boxes.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				// OpenForms is copied first, because handling a dialog closes forms while the loop
				// runs.
				foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (!open.Visible || !open.Modal)
						continue;
					if (open is salaryui.standard.SalaryUpdateForm)
					{
						// Only the 本公司 department node is checked.
						foreach (TreeNode node in ((TreeView)typeof(salaryui.standard.SalaryUpdateForm).GetField("treeDept", flags).GetValue(open)).Nodes)
							node.Checked = node.Text == "本公司";
						DataView dv = (DataView)((Janus.Windows.GridEX.GridEX)typeof(salaryui.standard.SalaryUpdateForm).GetField("dgMain", flags).GetValue(open)).DataSource;
						rows = dv.Count;
						// The account id is expected as an extended property of col00, the input
						// item, and not of col01, the computed one.
						inputOnly = dv.Table.Columns["col00"].ExtendedProperties.ContainsKey(id) && !dv.Table.Columns["col01"].ExtendedProperties.ContainsKey(id);
						// 1800 is saved for the current month; with col01 = col00*2 the check
						// below expects 3600.
						dv[0]["col00"] = 1800;
						typeof(salaryui.standard.SalaryUpdateForm).GetMethod("btnOK_Click", flags).Invoke(open, new object[] { null, EventArgs.Empty });
					}
					else if (open is salaryui.standard.BankAccountImportForm)
					{
						// Records the sheet name offered for the chosen file, then closes the
						// dialog.
						sheet = ((ComboBox)typeof(salaryui.standard.BankAccountImportForm).GetField("cboName", flags).GetValue(open)).Text;
						open.Close();
					}
					else if (open.GetType().Name == "DialogForm")	// Mono's file dialog
					{
						// The file dialog is filled in through its owner FileDialog: the file name
						// is typed and the open button clicked.
						object dialog = open.GetType().GetField("owner", flags).GetValue(open);
						((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
						((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
					}
				}
			};
			timer.Start();
			// The clicks run in order, and while each one's dialog is open the timer works it.
			foreach (Control button in ((Control)typeof(salaryui.standard.SalaryMainForm).GetField("pnlButtons", flags).GetValue(form)).Controls)
			{
				if (button.Text == "批量修改" || button.Text == "导入帐号")
					((Button)button).PerformClick();
			}
			// Stopping the timer before the checks keeps it away from later windows.
			timer.Stop();
			form.Close();
			Assert.Equal(1, rows);
			Assert.True(inputOnly);
			Assert.Equal(3600m, Convert.ToDecimal(F.GetSalaryBI().GetAllSalary("accountid=" + id + " and salarydate='2026-10'")[0]["col01"]));
			// The sheet 银行 is expected to be offered as 银行$.
			Assert.Equal("银行$", sheet);
		}
	}
}
