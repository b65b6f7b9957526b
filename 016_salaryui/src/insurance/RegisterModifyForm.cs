/*
 * Edits or creates one insurance register record for an employee. Form_Load fills the employee and
 * insurance drop-downs from the database. It then either loads the record named by IDValue or, for
 * a new record, puts today's date in the register date. When the user picks an insurance type, the
 * base, periods and amounts are refilled from that type's defaults. On OK the controls are copied
 * into the shared business object _bi and saved with Update, after which IsUpdated and IDValue
 * reflect the saved record.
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
	/// 保险登记
	/// </summary>
	public class RegisterModifyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The object is kept across load and save, so an edited record is saved through the same
		/// object that retrieved it.
		/// </summary>
		private InsuranceRegisterBI _bi = salary.business.ABOFactory.BOFactory.GetInsuranceRegisterBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.ComboBox cmbEMPLOYEEID;
		private System.Windows.Forms.ComboBox cmbINSURANCENAME;
		private System.Windows.Forms.TextBox txtINSURANCENO;
		private System.Windows.Forms.TextBox txtREGISTERDATE;
		private System.Windows.Forms.TextBox txtDEFAULTAMOUNT;
		private System.Windows.Forms.TextBox txtPERSONALAMOUNT;
		private System.Windows.Forms.TextBox txtCOMPANYAMOUNT;
		private System.Windows.Forms.TextBox txtPERIODS;
		private System.Windows.Forms.TextBox txtDESCRIPTION;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public RegisterModifyForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 编辑的记录编号，为空时新增
		/// </summary>
		public string IDValue
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 是否保存过
		/// </summary>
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
			AddField("员工", this.cmbEMPLOYEEID = new System.Windows.Forms.ComboBox(), 15, 21);
			this.cmbEMPLOYEEID.DropDownStyle = ComboBoxStyle.DropDownList;
			AddField("保险名称", this.cmbINSURANCENAME = new System.Windows.Forms.ComboBox(), 45, 21);
			this.cmbINSURANCENAME.DropDownStyle = ComboBoxStyle.DropDownList;
			AddField("保险编号", this.txtINSURANCENO = new System.Windows.Forms.TextBox(), 75, 21);
			AddField("登记日期", this.txtREGISTERDATE = new System.Windows.Forms.TextBox(), 105, 21);
			AddField("投保基数", this.txtDEFAULTAMOUNT = new System.Windows.Forms.TextBox(), 135, 21);
			AddField("个人金额", this.txtPERSONALAMOUNT = new System.Windows.Forms.TextBox(), 165, 21);
			AddField("单位金额", this.txtCOMPANYAMOUNT = new System.Windows.Forms.TextBox(), 195, 21);
			AddField("投保期数", this.txtPERIODS = new System.Windows.Forms.TextBox(), 225, 21);
			AddField("描述", this.txtDESCRIPTION = new System.Windows.Forms.TextBox(), 255, 60);
			this.txtDESCRIPTION.Multiline = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 334, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 334, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 369);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "保险登记";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			_bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			this.cmbEMPLOYEEID.DisplayMember = "employeetext";
			this.cmbEMPLOYEEID.ValueMember = "employeeid";
			// Lists only employees whose status is null or other than '离职'. The display text is
			// the employee number and name joined by a space, and the value is employeeid.
			this.cmbEMPLOYEEID.DataSource = DBAccessFactory.GetDBAccess().QueryDataView("SELECT employeeid, CONCAT_WS(\" \", employeeno, employeename) AS employeetext FROM t_employee WHERE status IS NULL OR status<>'离职' ORDER BY employeeno", "list0");
			this.cmbINSURANCENAME.DisplayMember = "insurancename";
			this.cmbINSURANCENAME.ValueMember = "insurancename";
			this.cmbINSURANCENAME.DataSource = DBAccessFactory.GetDBAccess().QueryDataView("SELECT insurancename FROM t_insurance ORDER BY insurancename", "list1");
			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					// The saved employee is selected only if its id is among the employees the
					// query listed.
					this.cmbEMPLOYEEID.SelectedValue = _bi.EMPLOYEEID;
					this.cmbINSURANCENAME.SelectedValue = _bi.INSURANCENAME;
					this.txtINSURANCENO.Text = _bi.INSURANCENO;
					this.txtREGISTERDATE.Text = _bi.REGISTERDATE;
					this.txtDEFAULTAMOUNT.Text = _bi.DEFAULTAMOUNT;
					this.txtPERSONALAMOUNT.Text = _bi.PERSONALAMOUNT;
					this.txtCOMPANYAMOUNT.Text = _bi.COMPANYAMOUNT;
					this.txtPERIODS.Text = _bi.PERIODS;
					this.txtDESCRIPTION.Text = _bi.DESCRIPTION;
				}
			}
			if (_id == null || _id.Length == 0)
				this.txtREGISTERDATE.Text = DateTime.Today.ToString("yyyy-MM-dd");
			// The handler is attached only after the record is loaded. SelectionChangeCommitted
			// fires only when the user commits a choice, so opening a record never overwrites its
			// saved amounts.
			this.cmbINSURANCENAME.SelectionChangeCommitted += new EventHandler(this.cmbINSURANCENAME_SelectionChangeCommitted);
		}

		/// <summary>
		/// 选了险种，基数和金额取险种的缺省值
		/// </summary>
		private void cmbINSURANCENAME_SelectionChangeCommitted(object sender, EventArgs e)
		{
			InsuranceBI insurancebi = salary.business.ABOFactory.BOFactory.GetInsuranceBI();
			// Example: base 3000, company rate 16 and company amount 10 give 3000 × 16 / 100 + 10
			// = 490. If the lookup fails, every box is left unchanged.
			if (this.cmbINSURANCENAME.SelectedValue != null && insurancebi.RetrieveByName(this.cmbINSURANCENAME.SelectedValue.ToString()))
			{
				this.txtDEFAULTAMOUNT.Text = insurancebi.DEFAULTAMOUNT;
				this.txtPERIODS.Text = insurancebi.PERIODS;
				decimal amount = ToDecimal(insurancebi.DEFAULTAMOUNT);
				this.txtPERSONALAMOUNT.Text = (amount * ToDecimal(insurancebi.PERSONALRATE) / 100 + ToDecimal(insurancebi.PERSONALAMOUNT)).ToString();
				this.txtCOMPANYAMOUNT.Text = (amount * ToDecimal(insurancebi.COMPANYRATE) / 100 + ToDecimal(insurancebi.COMPANYAMOUNT)).ToString();
			}
		}

		private static decimal ToDecimal(string s)
		{
			// Null or empty text counts as 0; any other text goes to decimal.Parse, which throws
			// on non-numeric input.
			return (s == null || s.Length == 0) ? 0 : decimal.Parse(s);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only the combo text is checked; with the DropDownList style it is empty when no
			// employee is selected.
			if (this.cmbEMPLOYEEID.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入员工！", "提示");
				return;
			}
			// A new record starts as not cancelled, while an edited record keeps the cancel flag
			// it was loaded with.
			if (_id == null || _id.Length == 0)
			{
				_bi.IDValue = null;
				_bi.ISCANCEL = "否";
			}
			// A null selection is saved as an empty string.
			_bi.EMPLOYEEID = this.cmbEMPLOYEEID.SelectedValue == null ? "" : this.cmbEMPLOYEEID.SelectedValue.ToString();
			_bi.INSURANCENAME = this.cmbINSURANCENAME.SelectedValue == null ? "" : this.cmbINSURANCENAME.SelectedValue.ToString();
			_bi.INSURANCENO = this.txtINSURANCENO.Text.Trim();
			_bi.REGISTERDATE = this.txtREGISTERDATE.Text.Trim();
			_bi.DEFAULTAMOUNT = this.txtDEFAULTAMOUNT.Text.Trim();
			_bi.PERSONALAMOUNT = this.txtPERSONALAMOUNT.Text.Trim();
			_bi.COMPANYAMOUNT = this.txtCOMPANYAMOUNT.Text.Trim();
			_bi.PERIODS = this.txtPERIODS.Text.Trim();
			_bi.DESCRIPTION = this.txtDESCRIPTION.Text.Trim();

			if (_bi.Update())
			{
				// The id from Update is kept, so after a save IDValue gives the caller the saved
				// record's id.
				_id = _bi.IDValue;
				_isupdated = true;

				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
