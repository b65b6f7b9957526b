/*
 * Lets a user pick an account set and a month, then list, open, calculate, save, settle or delete
 * that month's salary rows. Form_Load attaches the error handler and adds the buttons, then fills
 * the account combo, then the months, then the grid. The buttons and the three queries are
 * virtual, so a derived form can swap them. Each query and update filters by the same Condition
 * text, with parameters rebuilt from the current selections, plus the user's department condition.
 * After any change InitDataGrid rebuilds the grid, naming and hiding columns from the account's
 * items and the system settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.standard
{
	/// <summary>
	/// 人员薪酬管理：按帐套和月份新开、计算、修改、结算和删除工资
	/// </summary>
	public class SalaryMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These business objects are shared by every operation. NewSalary reuses _salarybi for
		/// every insert by overwriting its fields one employee at a time.
		/// </summary>
		protected SalaryBI _salarybi = salary.business.ABOFactory.BOFactory.GetSalaryBI();
		protected SalaryItemBI _salaryitembi = salary.business.ABOFactory.BOFactory.GetSalaryItemBI();
		protected AccountBI _accountbi = salary.business.ABOFactory.BOFactory.GetAccountBI();
		protected System.Windows.Forms.DataGridView dgMain;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.ComboBox cmbAccount;
		protected System.Windows.Forms.ComboBox cmbMonth;
		protected System.Windows.Forms.FlowLayoutPanel pnlButtons;

		/// <summary>
		/// Parallel arrays: the column at position n of CaptionColumns gets the header at position
		/// n of Captions, so both must keep the same length and order.
		/// </summary>
		private static readonly string[] CaptionColumns = { "salarydate", "employeeno", "employeename", "deptname", "total", "status", "description" };
		private static readonly string[] Captions = { "工资月份", "员工工号", "员工姓名", "部门", "合计", "状态", "备注" };

		public SalaryMainForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgMain = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbAccount = new System.Windows.Forms.ComboBox();
			this.cmbMonth = new System.Windows.Forms.ComboBox();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			this.dgMain.Dock = DockStyle.Fill;
			this.dgMain.AllowUserToAddRows = false;
			this.dgMain.DataError += new DataGridViewDataErrorEventHandler(this.dgMain_DataError);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Height = 36;
			Label lblAccount = new Label();
			lblAccount.Text = "帐套：";
			lblAccount.SetBounds(8, 10, 45, 21);
			this.cmbAccount.SetBounds(55, 7, 150, 21);
			this.cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAccount.SelectionChangeCommitted += new EventHandler(this.cmbAccount_SelectionChangeCommitted);
			Label lblMonth = new Label();
			lblMonth.Text = "月份：";
			lblMonth.SetBounds(215, 10, 45, 21);
			this.cmbMonth.SetBounds(262, 7, 90, 21);
			this.pnlButtons.SetBounds(360, 3, 735, 30);
			this.panel1.Controls.AddRange(new Control[] { lblAccount, this.cmbAccount, lblMonth, this.cmbMonth, this.pnlButtons });
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.ClientSize = new System.Drawing.Size(1100, 560);
			this.Text = "人员薪酬管理";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Buttons are appended to the flow panel in call order, so the order of AddButton calls is
		/// the order shown.
		/// </summary>
		protected void AddButton(string text, EventHandler handler)
		{
			Button button = new Button();
			button.Text = text;
			button.Width = 70;
			button.Click += handler;
			this.pnlButtons.Controls.Add(button);
		}

		/// <summary>
		/// Called once from Form_Load, and a derived form overrides it to offer a different set of
		/// buttons.
		/// </summary>
		protected virtual void AddButtons()
		{
			AddButton("查询", new EventHandler(this.btnQuery_Click));
			AddButton("新开工资", new EventHandler(this.btnNew_Click));
			AddButton("计算", new EventHandler(this.btnCalculate_Click));
			AddButton("保存", new EventHandler(this.btnSave_Click));
			AddButton("结算", new EventHandler(this.btnSettle_Click));
			AddButton("删除", new EventHandler(this.btnDelete_Click));
			AddButton("批量修改", new EventHandler(this.btnUpdate_Click));
			AddButton("导入帐号", new EventHandler(this.btnBankImport_Click));
			AddButton("关闭", new EventHandler(this.btnClose_Click));
		}

		protected void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 可选的帐套
		/// </summary>
		protected virtual DataView QueryAccounts()
		{
			return _accountbi.GetCurrentAccountByDeptCondition(DeptCondition);
		}

		/// <summary>
		/// 帐套可选的月份
		/// </summary>
		protected virtual DataView QueryMonths()
		{
			return _salarybi.GetMonthByAccountID(AccountID);
		}

		/// <summary>
		/// 选中帐套和月份的工资
		/// </summary>
		protected virtual DataView QuerySalary()
		{
			try
			{
				return DBAccessFactory.GetDBAccess().QueryDataView("SELECT * FROM v_salary WHERE " + Condition + " and " + DeptCondition + " ORDER BY salarydate,employeeno", ConditionParams, "t_salary");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "查询失败");
			}
			return null;
		}

		protected string DeptCondition
		{
			// Read anew on each use. This department filter for the logged-in user is spliced
			// straight into the SQL of every query, so it must be a valid boolean expression.
			get { return humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(rennenex.util.system.AppGlobalParams.loginBI.Userid); }
		}

		public string AccountID
		{
			// Gives an empty string when nothing is selected, and InitDataGrid takes that as the
			// sign to skip querying.
			get { return this.cmbAccount.SelectedValue == null ? "" : this.cmbAccount.SelectedValue.ToString(); }
			set
			{
				// Selects the item whose accountid matches. With duplicates the last match wins,
				// and with no match the selection stays as it was.
				for (int i = 0; i < this.cmbAccount.Items.Count; i++)
				{
					if (((DataRowView)this.cmbAccount.Items[i])["accountid"].ToString() == value)
						this.cmbAccount.SelectedIndex = i;
				}
			}
		}

		public string SalaryMonth
		{
			// Returns the month combo's text, trimmed. It is not checked against the list, so a
			// typed month reaches the queries as it is.
			get { return this.cmbMonth.Text.Trim(); }
			set { this.cmbMonth.Text = value; }
		}

		protected string Condition
		{
			// The names here must match those built in ConditionParams.
			get { return "accountid=@accountid and salarydate=@salarydate"; }
		}

		/// <summary>
		/// Condition 的参数：帐套和月份
		/// </summary>
		protected IDataParameter[] ConditionParams
		{
			// Built fresh on each read so the values follow the current selections. Both are
			// passed as strings: account 3 gives @accountid "3".
			get { return new IDataParameter[] { Param("@accountid", AccountID), Param("@salarydate", SalaryMonth) }; }
		}

		private static IDataParameter Param(string name, string value)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = name;
			param.Value = value;
			return param;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// Attached before any button can act, so business errors raised by _salarybi reach the
			// user as a message box.
			_salarybi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			AddButtons();
			this.cmbAccount.DisplayMember = "accountname";
			this.cmbAccount.ValueMember = "accountid";
			this.cmbAccount.DataSource = QueryAccounts();
			// The months depend on the account chosen by the binding, and the grid depends on
			// both, so this order is needed.
			InitMonths();
			InitDataGrid();
		}

		protected void InitMonths()
		{
			this.cmbMonth.Items.Clear();
			DataView months = QueryMonths();
			// A null view leaves the list empty.
			for (int i = 0; months != null && i < months.Count; i++)
				this.cmbMonth.Items.Add(months[i]["salarydate"].ToString());
			// The latest listed month is picked, so with three months listed the third is shown.
			// With none, the current month is shown as yyyy-MM.
			this.cmbMonth.Text = this.cmbMonth.Items.Count > 0 ? this.cmbMonth.Items[this.cmbMonth.Items.Count - 1].ToString() : DateTime.Today.ToString("yyyy-MM");
		}

		/// <summary>
		/// 列出工资，列标题用帐套的项目名称（项目的列为 col + 顺序号），没有项目的列不显示
		/// </summary>
		public void InitDataGrid()
		{
			// With no account selected the grid is cleared rather than queried.
			DataView dv = AccountID.Length == 0 ? null : QuerySalary();
			this.dgMain.DataSource = dv;
			if (dv == null)
				return;
			foreach (DataColumn column in dv.Table.Columns)
			{
				int index = Array.IndexOf(CaptionColumns, column.ColumnName);
				if (index >= 0 && this.dgMain.Columns[column.ColumnName] != null)
					this.dgMain.Columns[column.ColumnName].HeaderText = Captions[index];
			}
			foreach (DataGridViewColumn column in this.dgMain.Columns)
			{
				// Hides item columns named col plus two digits, the text columns and any id
				// column; only those the account defines are shown again below. For example col07
				// is hidden, while a column named column1 stays because its length is not 5.
				if ((column.Name.StartsWith("col") && column.Name.Length == 5) || column.Name.StartsWith("salarytext") || column.Name.EndsWith("id"))
					column.Visible = false;
			}
			DataView items = _salaryitembi.QueryByAccountID(AccountID);
			for (int i = 0; items != null && i < items.Count; i++)
			{
				// The item's oid is formatted to two digits to name its column, so oid 7 gives
				// col07.
				string name = "col" + int.Parse(items[i]["oid"].ToString()).ToString("00");
				if (this.dgMain.Columns[name] != null)
				{
					this.dgMain.Columns[name].HeaderText = items[i]["itemname"].ToString();
					this.dgMain.Columns[name].Visible = true;
					// Calculated items are locked for editing because Calculate overwrites them
					// from their formula.
					this.dgMain.Columns[name].ReadOnly = items[i]["itemtype"].ToString() == "计算项";
				}
			}
			rennenex.business.bi.SystemParamBI systembi = humanresource.business.ABusinessFactory.BusinessFactory.SystemParamBI;
			// There are ten optional text columns, salarytext00 to salarytext09. Each is shown
			// only when its system parameter holds a non-empty caption.
			for (int i = 0; i < 10; i++)
			{
				string caption = systembi.QueryValueByName(salaryui.account.TextColumnConfigForm.ParamName(i));
				string name = "salarytext" + i.ToString("00");
				if (caption != null && caption.Length > 0 && this.dgMain.Columns[name] != null)
				{
					this.dgMain.Columns[name].HeaderText = caption;
					this.dgMain.Columns[name].Visible = true;
				}
			}
		}

		private void cmbAccount_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// A different account can have other months, so the month list is rebuilt before the
			// grid.
			InitMonths();
			InitDataGrid();
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			InitDataGrid();
		}

		/// <summary>
		/// 为帐套的员工新开本月工资，已开的员工不再开
		/// </summary>
		public void NewSalary()
		{
			DataView employees;
			try
			{
				// Picks the account's employees in the user's departments who have no row yet for
				// this account and month, so running it twice adds no duplicates. The IS NOT NULL
				// guard keeps a null employeeid in t_salary from making NOT IN match nothing.
				employees = DBAccessFactory.GetDBAccess().QueryDataView("SELECT employeeid,deptid FROM v_employeeaccount WHERE accountid=@accountid and " + DeptCondition + " and employeeid NOT IN (SELECT employeeid FROM t_salary WHERE " + Condition + " and employeeid IS NOT NULL) ORDER BY employeeno", ConditionParams, "v_employeeaccount");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "新开工资失败");
				return;
			}
			// The loop stops at the first failed insert. Rows already inserted stay, and a rerun
			// skips them because of the query above.
			for (int i = 0; i < employees.Count; i++)
			{
				string employeeid = employees[i]["employeeid"].ToString();
				_salarybi.IDValue = null;
				_salarybi.EMPLOYEEID = employeeid;
				_salarybi.ACCOUNTID = AccountID;
				_salarybi.SALARYDATE = SalaryMonth;
				_salarybi.DEPTID = employees[i]["deptid"].ToString();
				if (!_salarybi.Insert())
					return;
			}
			// InitMonths resets the month text to the last listed month, so the month being worked
			// on is saved first and put back after.
			string month = SalaryMonth;
			InitMonths();
			SalaryMonth = month;
		}

		/// <summary>
		/// 按顺序号依次计算帐套的计算项
		/// </summary>
		public bool Calculate()
		{
			// Each formula runs as its own UPDATE in turn, so a formula sees the values that
			// earlier items have already written. An error stops the loop, and columns updated
			// before it keep their new values.
			DataView items = _salaryitembi.QueryByAccountID(AccountID);
			try
			{
				for (int i = 0; items != null && i < items.Count; i++)
				{
					// Skips input items and calculated items with a blank formula.
					if (items[i]["itemtype"].ToString() != "计算项" || items[i]["dbformular"].ToString().Trim().Length == 0)
						continue;
					string name = "col" + int.Parse(items[i]["oid"].ToString()).ToString("00");
					// The formula is pasted into the SQL as an expression over t_salary's columns.
					// For example oid 3 with formula col01+col02 runs UPDATE t_salary SET
					// col03=(col01+col02) for rows matching the account and month.
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_salary SET " + name + "=(" + items[i]["dbformular"] + ") WHERE " + Condition, ConditionParams);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "计算工资失败");
			}
			return false;
		}

		/// <summary>
		/// 结算：本月工资转入工资历史
		/// </summary>
		public bool Settle()
		{
			try
			{
				// The copy and the delete share one transaction, so a failure leaves the rows in
				// t_salary. INSERT ... SELECT * needs t_salaryhistory to have the same columns in
				// the same order.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO t_salaryhistory SELECT * FROM t_salary WHERE " + Condition, ConditionParams);
				DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_salary WHERE " + Condition, ConditionParams);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				return true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				MessageBox.Show(ex.Message, "结算失败");
			}
			return false;
		}

		/// <summary>
		/// 删除本月工资
		/// </summary>
		private bool DeleteSalary()
		{
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_salary WHERE " + Condition, ConditionParams);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "删除失败");
			}
			return false;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			NewSalary();
			InitDataGrid();
		}

		private void btnCalculate_Click(object sender, EventArgs e)
		{
			if (Calculate())
				InitDataGrid();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// There is nothing to save when the grid holds no data view, as when no account is
			// selected.
			DataView dv = this.dgMain.DataSource as DataView;
			if (dv == null)
				return;
			// Both edit ends are needed so that the cell being typed in and the current row are
			// pushed into the DataView before it is saved.
			this.dgMain.EndEdit();
			this.BindingContext[dv].EndCurrentEdit();
			// The saved values are recalculated at once, and the grid is reloaded only if both
			// steps succeed.
			if (_salarybi.UpdateAllSalary(dv) && Calculate())
				InitDataGrid();
		}

		/// <summary>
		/// 单元格的值不合列的类型（如数字列中输入字母）：提示并取消这次编辑
		/// </summary>
		private void dgMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show("输入的值不正确，已取消这次输入！", "提示");
			this.dgMain.CancelEdit();
		}

		private void btnSettle_Click(object sender, EventArgs e)
		{
			// Settling runs only after the user answers Yes. The settled month may then have no
			// current rows, so the month list is rebuilt.
			if (MessageBox.Show("结算后本月工资不能再修改，是否结算？", "结算", MessageBoxButtons.YesNo) == DialogResult.Yes && Settle())
			{
				InitMonths();
				InitDataGrid();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("是否删除本月的工资？", "删除", MessageBoxButtons.YesNo) == DialogResult.Yes && DeleteSalary())
			{
				InitMonths();
				InitDataGrid();
			}
		}

		/// <summary>
		/// 批量修改本帐套本月的工资，保存后重新计算
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// SalaryUpdateForm 只接受写好的条件：帐套取其整数号，月份取 yyyy-MM 格式，不带输入的文字
			int account;
			DateTime month;
			if (!int.TryParse(AccountID, out account) || !DateTime.TryParseExact(SalaryMonth, "yyyy-MM", null, System.Globalization.DateTimeStyles.None, out month))
			{
				MessageBox.Show("请选择帐套和月份！");
				return;
			}
			using (SalaryUpdateForm form = new SalaryUpdateForm())
			{
				form.Condition = "accountid=" + account + " and salarydate='" + month.ToString("yyyy-MM") + "'";
				// After the batch form returns OK the month is recalculated, since changed inputs
				// feed the calculated items.
				if (form.ShowDialog(this) == DialogResult.OK && Calculate())
					InitDataGrid();
			}
		}

		/// <summary>
		/// 从选择的Excel文件导入员工银行帐号
		/// </summary>
		private void btnBankImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Only .xls files are offered. The import itself is left to BankAccountImportForm.
			dialog.Filter = "Excel文件(*.xls)|*.xls";
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			BankAccountImportForm form = new BankAccountImportForm();
			form.FileName = dialog.FileName;
			form.ShowDialog(this);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
