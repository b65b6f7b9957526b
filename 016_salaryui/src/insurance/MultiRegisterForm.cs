/*
 * Registers one insurance type for several employees at once. Form_Load fills the type list from
 * t_insurance names and the employee list from the EmployeeBI state query, keeping that view in
 * _employees. On OK the chosen type's defaults are read once. Then one register record is inserted
 * for each checked employee, with both amounts derived from the type's base, rates and fixed
 * parts. IsUpdated becomes true after the first successful insert.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.insurance
{
	/// <summary>
	/// 组合登记：给多名员工同时登记一种保险，基数和金额取险种的缺省值
	/// </summary>
	public class MultiRegisterForm : System.Windows.Forms.Form
	{
		private bool _isupdated = false;
		private System.Windows.Forms.ComboBox cmbInsurance;
		private System.Windows.Forms.DateTimePicker dtpRegister;
		private System.Windows.Forms.CheckedListBox lstEmployee;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private DataView _employees;

		public MultiRegisterForm()
		{
			InitializeComponent();
		}

		public bool IsUpdated
		{
			get { return _isupdated; }
		}

		private void AddField(string caption, Control control, int y, int height)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, height);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			AddField("保险名称", this.cmbInsurance = new System.Windows.Forms.ComboBox(), 15, 21);
			this.cmbInsurance.DropDownStyle = ComboBoxStyle.DropDownList;
			AddField("登记日期", this.dtpRegister = new System.Windows.Forms.DateTimePicker(), 45, 21);
			AddField("员工", this.lstEmployee = new System.Windows.Forms.CheckedListBox(), 75, 240);
			this.lstEmployee.CheckOnClick = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 325, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 325, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 360);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "组合登记";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			this.cmbInsurance.DisplayMember = "insurancename";
			this.cmbInsurance.ValueMember = "insurancename";
			// Display and value are both the name, so SelectedValue is the type name that gets
			// stored on each register and used for RetrieveByName.
			this.cmbInsurance.DataSource = DBAccessFactory.GetDBAccess().QueryDataView("SELECT insurancename FROM t_insurance ORDER BY insurancename", "t_insurance");
			_employees = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI.QueryBYState(false, null);
			// Items are added in view order, so a checked index below is also the matching row
			// index into _employees.
			for (int i = 0; _employees != null && i < _employees.Count; i++)
				this.lstEmployee.Items.Add(_employees[i]["employeeno"] + " " + _employees[i]["employeename"]);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.cmbInsurance.SelectedValue == null || this.lstEmployee.CheckedIndices.Count == 0)
			{
				MessageBox.Show("请选择保险和员工！", "提示");
				return;
			}
			InsuranceBI insurancebi = salary.business.ABOFactory.BOFactory.GetInsuranceBI();
			insurancebi.RetrieveByName(this.cmbInsurance.SelectedValue.ToString());
			decimal amount = ToDecimal(insurancebi.DEFAULTAMOUNT);
			InsuranceRegisterBI registerbi = salary.business.ABOFactory.BOFactory.GetInsuranceRegisterBI();
			registerbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			foreach (int index in this.lstEmployee.CheckedIndices)
			{
				registerbi.IDValue = null;
				registerbi.EMPLOYEEID = _employees[index]["employeeid"].ToString();
				registerbi.INSURANCENAME = this.cmbInsurance.SelectedValue.ToString();
				registerbi.REGISTERDATE = this.dtpRegister.Value.ToString("yyyy-MM-dd");
				registerbi.DEFAULTAMOUNT = insurancebi.DEFAULTAMOUNT;
				registerbi.PERIODS = insurancebi.PERIODS;
				// Each share is base × rate / 100 + fixed amount. For example, base 3000, personal
				// rate 8 and personal amount 0 give 3000 × 8 / 100 + 0 = 240.
				registerbi.PERSONALAMOUNT = (amount * ToDecimal(insurancebi.PERSONALRATE) / 100 + ToDecimal(insurancebi.PERSONALAMOUNT)).ToString();
				registerbi.COMPANYAMOUNT = (amount * ToDecimal(insurancebi.COMPANYRATE) / 100 + ToDecimal(insurancebi.COMPANYAMOUNT)).ToString();
				registerbi.ISCANCEL = "否";
				// A failed insert ends the loop with the dialog still open; employees processed
				// before it keep their new records.
				if (!registerbi.Insert())
					return;
				_isupdated = true;
			}
			this.DialogResult = DialogResult.OK;
		}

		private static decimal ToDecimal(string s)
		{
			// Null or empty text counts as 0; any other text goes to decimal.Parse, which throws
			// on non-numeric input.
			return (s == null || s.Length == 0) ? 0 : decimal.Parse(s);
		}
	}
}
