/*
 * Edits one piece-rate card: its month, employee, card number and holiday rate. Form_Load fills
 * the employee list from t_employee, leaving out staff whose status is 离职. It then retrieves the
 * card named by ID, or, for a new card, fills in the current month. On OK a blank month is
 * refused. Otherwise the fields go to the business object, and Update saves them. On success ID
 * holds the saved key and IsUpdated is true before the dialog closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.piecepay
{
	/// <summary>
	/// 计件卡
	/// </summary>
	public class CardEditForm : System.Windows.Forms.Form
	{
		private PiecepayCardBI _bi = salary.business.ABOFactory.BOFactory.GetPiecepayCardBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtPIECEPAYDATE;
		private System.Windows.Forms.ComboBox cmbEMPLOYEEID;
		private System.Windows.Forms.TextBox txtPIECEPAYCARDNO;
		private System.Windows.Forms.TextBox txtHOLIDAYRATE;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public CardEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 编辑的记录编号，为空时新增
		/// </summary>
		public string ID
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
			AddField("计件月份", this.txtPIECEPAYDATE = new System.Windows.Forms.TextBox(), 15, 21);
			AddField("员工", this.cmbEMPLOYEEID = new System.Windows.Forms.ComboBox(), 45, 21);
			this.cmbEMPLOYEEID.DropDownStyle = ComboBoxStyle.DropDownList;
			AddField("计件卡号", this.txtPIECEPAYCARDNO = new System.Windows.Forms.TextBox(), 75, 21);
			AddField("节假日系数", this.txtHOLIDAYRATE = new System.Windows.Forms.TextBox(), 105, 21);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 145, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 145, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 180);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "计件卡";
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
			// Each entry shows the employee number and name joined by a space. The status IS NULL
			// test is needed because status<>'离职' alone is not true for a NULL status, so
			// employees with no status would otherwise be left out.
			this.cmbEMPLOYEEID.DataSource = DBAccessFactory.GetDBAccess().QueryDataView("SELECT employeeid, CONCAT_WS(\" \", employeeno, employeename) AS employeetext FROM t_employee WHERE status IS NULL OR status<>'离职' ORDER BY employeeno", "list1");
			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					this.txtPIECEPAYDATE.Text = _bi.PIECEPAYDATE;
					// An employee missing from the list, such as one marked 离职, leaves no entry
					// selected.
					this.cmbEMPLOYEEID.SelectedValue = _bi.EMPLOYEEID;
					this.txtPIECEPAYCARDNO.Text = _bi.PIECEPAYCARDNO;
					this.txtHOLIDAYRATE.Text = _bi.HOLIDAYRATE;
				}
			}
			// Only a new card gets a default month: the current year in four digits, a dash, and
			// the two-digit month. An edited card keeps its retrieved month.
			if (_id == null || _id.Length == 0)
				this.txtPIECEPAYDATE.Text = DateTime.Today.ToString("yyyy-MM");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtPIECEPAYDATE.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入计件月份！", "提示");
				return;
			}
			if (_id == null || _id.Length == 0)
			{
				_bi.IDValue = null;

			}
			_bi.PIECEPAYDATE = this.txtPIECEPAYDATE.Text.Trim();
			// With no employee selected, an empty string is stored.
			_bi.EMPLOYEEID = this.cmbEMPLOYEEID.SelectedValue == null ? "" : this.cmbEMPLOYEEID.SelectedValue.ToString();
			_bi.PIECEPAYCARDNO = this.txtPIECEPAYCARDNO.Text.Trim();
			// The holiday rate is passed as trimmed text. This form does not check that it is a
			// number.
			_bi.HOLIDAYRATE = this.txtHOLIDAYRATE.Text.Trim();

			if (_bi.Update())
			{
				_id = _bi.IDValue;
				_isupdated = true;

				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
