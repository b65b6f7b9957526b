/*
 * Dialog that edits one salary item through the SalaryItemBI instance it holds. On load it routes
 * business errors to a message box and, if ID is set, retrieves the record into the fields. On OK
 * it checks the name and, for a new item, sets the account and an order number. It then copies the
 * fields, turns the display formula into a column formula and calls Update. The caller must set
 * AccountID before saving a new item.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.account
{
	/// <summary>
	/// 工资项目
	/// </summary>
	public class ItemEditForm : System.Windows.Forms.Form
	{
		private SalaryItemBI _bi = salary.business.ABOFactory.BOFactory.GetSalaryItemBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtITEMNAME;
		private System.Windows.Forms.ComboBox cmbITEMTYPE;
		private System.Windows.Forms.TextBox txtDISPLAYFORMULAR;
		private System.Windows.Forms.TextBox txtDESCRIPTION;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public ItemEditForm()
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

		private string _accountid;
		public string AccountID
		{
			get { return _accountid; }
			set { _accountid = value; }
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
			AddField("项目名称", this.txtITEMNAME = new System.Windows.Forms.TextBox(), 15, 21);
			AddField("项目类型", this.cmbITEMTYPE = new System.Windows.Forms.ComboBox(), 45, 21);
			this.cmbITEMTYPE.Items.AddRange(new object[] { "输入项", "计算项" });
			AddField("计算公式", this.txtDISPLAYFORMULAR = new System.Windows.Forms.TextBox(), 75, 60);
			this.txtDISPLAYFORMULAR.Multiline = true;
			AddField("描述", this.txtDESCRIPTION = new System.Windows.Forms.TextBox(), 144, 60);
			this.txtDESCRIPTION.Multiline = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 223, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 223, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 258);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "工资项目";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// The handler is attached on load so that errors raised later by Retrieve or Update
			// appear as message boxes.
			_bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);

			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					this.txtITEMNAME.Text = _bi.ITEMNAME;
					this.cmbITEMTYPE.Text = _bi.ITEMTYPE;
					this.txtDISPLAYFORMULAR.Text = _bi.DISPLAYFORMULAR;
					this.txtDESCRIPTION.Text = _bi.DESCRIPTION;
				}
			}

		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtITEMNAME.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入项目名称！", "提示");
				return;
			}
			if (_id == null || _id.Length == 0)
			{
				_bi.IDValue = null;
				_bi.ACCOUNTID = _accountid;
				// A new item's OID is the count of items the account already has, for example "4"
				// when four items exist.
				_bi.OID = _bi.QueryByAccountID(_accountid).Count.ToString();
			}
			_bi.ITEMNAME = this.txtITEMNAME.Text.Trim();
			_bi.ITEMTYPE = this.cmbITEMTYPE.Text.Trim();
			_bi.DISPLAYFORMULAR = this.txtDISPLAYFORMULAR.Text.Trim();
			_bi.DESCRIPTION = this.txtDESCRIPTION.Text.Trim();
			// 公式中的 [项目名称] 换成项目所在的工资列（col + 顺序号）
			string formular = _bi.DISPLAYFORMULAR;
			// Each "[name]" in the formula becomes "col" plus that item's oid padded to two
			// digits. An item with oid 3 turns "[基本工资]*2" into "col03*2". int.Parse throws if an
			// oid is not an integer.
			DataView items = _bi.QueryByAccountID(_bi.ACCOUNTID);
			for (int i = 0; items != null && i < items.Count; i++)
				formular = formular.Replace("[" + items[i]["itemname"] + "]", "col" + int.Parse(items[i]["oid"].ToString()).ToString("00"));
			_bi.DBFORMULAR = formular;
			if (_bi.Update())
			{
				// Keeps the id the BI holds after saving, so ID returns it to the caller together
				// with IsUpdated.
				_id = _bi.IDValue;
				_isupdated = true;

				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
