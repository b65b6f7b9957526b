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
	public class SalaryTests
	{
		static bool started;
		ABOFactory F;
		string Emp;

		public SalaryTests()
		{
			if (!started)
			{
				Assert.True(ABusinessParams.BusinessParams.InitParams());
				rennenex.business.bi.LoginBI login = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI();
				Assert.True(login.Login("admin", "admin"));
				AppGlobalParams.loginBI = login;
				started = true;
			}
			F = ABOFactory.BOFactory;
			humanresource.business.bi.EmployeeBI emp = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.IDValue = null;
			emp.EMPLOYEENO = "S" + DateTime.Now.Ticks % 100000000;
			emp.EMPLOYEENAME = "薪酬测试";
			emp.DEPTID = "1";
			Assert.True(emp.Insert());
			Emp = emp.EMPLOYEEID;
		}

		string Account(string name)
		{
			AccountBI account = F.GetAccountBI();
			account.ACCOUNTNAME = name;
			account.ACCOUNTSTATUS = "1";
			Assert.True(account.Insert());
			Account_deptBI dept = F.GetAccount_DeptBI();
			dept.ACCOUNTID = account.IDValue;
			dept.DEPTID = "1";
			Assert.True(dept.Insert());
			return account.IDValue;
		}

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
			AccountBI account = F.GetAccountBI();
			Assert.Equal(1, account.QueryByDeptCondition("(deptid='1')").Table.Select("accountid=" + id).Length);
			Assert.Equal(1, account.GetCurrentAccountByDeptCondition("(deptid='1')").Table.Select("accountid=" + id).Length);

			SalaryItemBI items = F.GetSalaryItemBI();
			DataView dv = items.QueryByAccountID(id);
			Assert.Equal("基本工资", dv[0]["itemname"]);
			for (int n = 0; n < dv.Table.Columns.Count; n++) { object t = dv[1][n]; dv[1][n] = dv[0][n]; dv[0][n] = t; }
			Assert.True(items.SaveOrderByDataView(dv));
			Assert.Equal("奖金", items.QueryByAccountID(id)[0]["itemname"]);

			Assert.True(account.CopyAccount(id, "工资帐套B"));
			Assert.NotEqual(id, account.IDValue);
			Assert.Equal("2", account.ACCOUNTSTATUS);
			Assert.Equal(2, items.QueryByAccountID(account.IDValue).Count);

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
			DataView dvaccount = account.QueryByCondition("1=2");
			DataView dvitems = items.QueryByCondition("1=2");
			read.Tables.Add(dvaccount.Table); read.Tables.Add(dvitems.Table);
			read.ReadXml(file);
			dvaccount[0]["accountid"] = DBNull.Value;
			Assert.True(account.InsertRows(dvaccount));
			for (int i = 0; i < dvitems.Count; i++) { dvitems[i]["accountid"] = dvaccount[0]["accountid"]; dvitems[i]["salaryitemid"] = DBNull.Value; }
			Assert.True(items.InsertRows(dvitems));
			Assert.Equal(2, items.QueryByAccountID(dvaccount[0]["accountid"].ToString()).Count);
		}

		[Fact]
		public void EmployeeAccountAssignment()
		{
			string a = Account("分配帐套"), b = Account("替换帐套");
			EmployeeAccountBI bi = F.GetEmployeeAccountBI();
			Assert.True(bi.SetEmployeeAccount(new string[] { Emp }, a));
			DataView dv = bi.QueryByCondition("employeeid='" + Emp + "'");
			Assert.Equal(a, dv[0]["accountid"].ToString());
			Assert.True(bi.ReplaceEmployeeAccount(a, b));
			dv = bi.QueryByCondition("employeeid='" + Emp + "'");
			Assert.Equal(b, dv[0]["accountid"].ToString());
			Assert.True(bi.CancelEmployeeAccount(new string[] { dv[0]["employeeaccountid"].ToString() }));
			Assert.Equal(1, bi.QueryByCondition("accountid is null and employeeid='" + Emp + "'").Count);
		}

		[Fact]
		public void EvaluationAccountsAndItems()
		{
			EvaluationAccountBI account = F.GetEvaluationAccountBI();
			account.ACCOUNTNAME = "季度考核"; account.CYCLETYPE = salary.util.EvaluationCycleType.Types[1]; account.OBJECTTYPE = "员工";
			Assert.True(account.Insert());
			EvaluationItemBI item = F.GetEvaluationItemBI();
			item.EVALUATIONACCOUNTID = account.IDValue; item.ITEMNAME = "出勤"; item.ITEMTYPE = "基本项"; item.ORDERID = "1";
			Assert.True(item.Insert());
			DataView dv = item.QueryItemByAccountID("evaluationaccountid='" + account.IDValue + "'");
			Assert.Equal("出勤", dv[0]["itemname"]);
		}

		[Fact]
		public void InsuranceRegistrationEffectAndCustomColumns()
		{
			InsuranceBI insurance = F.GetInsuranceBI();
			string name = "养老保险" + DateTime.Now.Ticks % 100000;
			insurance.INSURANCENAME = name; insurance.DEFAULTAMOUNT = "5000"; insurance.PERSONALRATE = "8"; insurance.PERSONALAMOUNT = "0"; insurance.COMPANYRATE = "12"; insurance.COMPANYAMOUNT = "10";
			Assert.True(insurance.Insert());
			InsuranceBI byname = F.GetInsuranceBI();
			Assert.True(byname.RetrieveByName(name));
			Assert.Equal("12", decimal.Parse(byname.COMPANYRATE).ToString("0"));

			InsuranceRegisterBI register = F.GetInsuranceRegisterBI();
			register.EMPLOYEEID = Emp; register.INSURANCENAME = name; register.DEFAULTAMOUNT = "5000"; register.ISCANCEL = "否";
			Assert.True(register.Insert());

			salaryui.insurance.MultiEffectModifyForm effect = new salaryui.insurance.MultiEffectModifyForm();
			effect.RegisterIDs = new string[] { register.IDValue };
			effect.Show();
			typeof(salaryui.insurance.MultiEffectModifyForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(effect, new object[] { null, EventArgs.Empty });
			effect.Close();
			InsuranceEffectBI effects = F.GetInsuranceEffectBI();
			Assert.Equal(1, effects.GetCountByCondition("insuranceregisterid=" + register.IDValue));
			register.Retrieve();
			Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), register.LASTEFFECTDATE);

			humanresource.business.bi.CustomerColumnBI custom = F.GetInsuranceCustomerColumnBI();
			string column = "c" + DateTime.Now.Ticks % 100000;
			Assert.True(custom.ADDColumn(column, "数字类型", null));
			try
			{
				DataView dv = new DataView(new DataTable());
				dv.Table.Columns.Add("customercolumn_insuranceid"); dv.Table.Columns.Add(column);
				dv.Table.Rows.Add(register.IDValue, "3.5");
				Assert.True(custom.UpdateRows(dv));
				Assert.Equal("3.50", custom.GetTableValue(register.IDValue)[0][column].ToString());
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
			string first = item.IDValue, firstname = item.ITEMNAME;
			item.IDValue = null; item.ITEMNAME = "总分" + DateTime.Now.Ticks % 100000; item.DISPLAYFORMULAR = "[" + firstname + "]*2";
			Assert.True(item.Insert());
			Assert.True(item.UpdateFormular());
			item.Retrieve();
			Assert.Equal("[" + first + "]*2", item.DBFORMULAR);
			Assert.True(item.QueryByItemClass(salary.util.PEItemType.Types[0]).Count >= 2);

			PESubItemBI sub = F.GetPESubItemBI();
			sub.PEITEMID = first; sub.PESUBITEMNAME = "优秀";
			Assert.True(sub.Insert());
			Assert.Equal(1, sub.QueryByPEItemID(first).Count);

			PERuleBI rule = F.GetPERuleBI();
			rule.RULENAME = "规则一"; rule.RULESTATUS = "2";
			Assert.True(rule.Insert());
			PERule_PEItemBI ruleitems = F.GetPERule_PEItemBI();
			Assert.True(ruleitems.SetRuleItem(new string[] { first, first }, rule.IDValue));
			Assert.Equal(1, ruleitems.GetItemsByRuleID(rule.IDValue).Count);
			PERule_EmployeeBI ruleemps = F.GetPERule_EmployeeBI();
			Assert.True(ruleemps.SetEmployeeRule(new string[] { Emp }, rule.IDValue));
			Assert.Equal(1, ruleemps.QueryByCondition("peruleid=" + rule.IDValue + " and (deptid='1')").Count);
			Assert.True(ruleitems.CopyRule(rule.IDValue, "规则二"));
			Assert.Equal(1, ruleitems.GetItemsByRuleID(((DefaultPERule_PEItemBI)ruleitems).PERULEID).Count);
			DataView emps = ruleemps.QueryByCondition("peruleid=" + rule.IDValue);
			Assert.True(ruleemps.CancelEmployeeRule(new string[] { emps[0]["perule_employeeid"].ToString() }));

			Role_peitemBI rights = F.GetRole_peitemBI();
			string role = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT roleid FROM u_role")[0].ToString();
			((DefaultRole_peitemBI)rights).ROLEID = role; ((DefaultRole_peitemBI)rights).PEITEMID = first;
			Assert.True(rights.Insert());
			Assert.Equal(role, rights.GetRolesByPEItemId(first)[0][0].ToString());
		}

		[Fact]
		public void PiecepayCardsAndDetailTotals()
		{
			PiecepayCardBI card = F.GetPiecepayCardBI();
			card.EMPLOYEEID = Emp; card.PIECEPAYDATE = "2026-11";
			Assert.True(card.Insert());
			Assert.Equal(card.IDValue, card.QueryByDateEmployeeID("2026-11", Emp)[0]["piecepaycardid"].ToString());
			PiecepayDetailBI detail = F.GetPiecepayDetailBI();
			foreach (string total in new string[] { "28", "12.5" })
			{
				detail.IDValue = null; detail.PIECEPAYCARDID = card.IDValue; detail.PIECEPAYDETAILDATE = "2026-11-02"; detail.TOTAL = total; detail.QUANTITY = "1";
				Assert.True(detail.Insert());
			}
			Assert.True(card.UpdateTotals(new string[] { card.IDValue }));
			card.Retrieve();
			Assert.Equal(40.5m, decimal.Parse(card.PIECEPAYTOTAL));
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
			form.AccountID = id;
			form.SalaryMonth = "2026-12";
			form.NewSalary();
			Assert.NotNull(salarybi.GetMonthByAccountID(id));
			DataView dv = salarybi.GetAllSalary("accountid=" + id + " and (deptid='1')");
			Assert.Equal(1, dv.Count);
			dv[0]["col00"] = 1500;
			Assert.True(salarybi.UpdateAllSalary(dv));
			Assert.True(form.Calculate());
			Assert.Equal(3000m, Convert.ToDecimal(salarybi.GetAllSalary("accountid=" + id)[0]["col01"]));
			Assert.True(form.Settle());
			form.Close();
			Assert.Null(salarybi.GetMonthByAccountID(id));
			Assert.Equal("2026-12", salarybi.GetHistoryMonthByAccountID(id)[0]["salarydate"].ToString());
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

		[Fact]
		public void ShellOpensWithMenuPages()
		{
			HumanResource.SalaryMainForm shell = null;
			try { shell = new HumanResource.SalaryMainForm(false); } catch (Exception ex) { Console.WriteLine("SHELL " + ex); throw; }
			shell.Show();
			Application.DoEvents();
			Assert.True(shell.Visible);
			AxSHDocVw.AxWebBrowser wage = (AxSHDocVw.AxWebBrowser)typeof(HumanResource.SalaryMainForm).GetField("WageBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(shell);
			Assert.NotNull(wage.Document);
			Assert.Contains("人员薪酬管理", wage.Document.ToString());
			shell.Dispose();
		}
	}
}
