/*
 * Edits one sub-item of a performance item: its name, level, weight and description. Before
 * showing the dialog, the caller sets ID for an existing sub-item, or PEItemID for the parent of a
 * new one, and PEItemName for the title. Form_Load first fills the level list from t_pelevel
 * ordered by pelevelvalue. If ID is given, it then retrieves the record and selects its level. On
 * OK the values go to the business object and Update saves them. On success ID holds the saved key
 * and IsUpdated is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.performance
{
	/// <summary>
	/// 考核子项
	/// </summary>
	public class PESubItemEditForm : System.Windows.Forms.Form
	{
		private PESubItemBI _bi = salary.business.ABOFactory.BOFactory.GetPESubItemBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtPESUBITEMNAME;
		private System.Windows.Forms.ComboBox cmbPELEVELID;
		private System.Windows.Forms.TextBox txtWEIGHTED;
		private System.Windows.Forms.TextBox txtDESCRIPTION;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public PESubItemEditForm()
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

		/// <summary>
		/// Used only when creating a sub-item. An existing record keeps the parent it was retrieved
		/// with.
		/// </summary>
		private string _peitemid;
		public string PEItemID
		{
			get { return _peitemid; }
			set { _peitemid = value; }
		}

		/// <summary>
		/// Used only for the window title, "考核子项 - " followed by this name. A null name leaves just
		/// the prefix.
		/// </summary>
		private string _peitemname;
		public string PEItemName
		{
			get { return _peitemname; }
			set { _peitemname = value; }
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
			AddField("子项名称", this.txtPESUBITEMNAME = new System.Windows.Forms.TextBox(), 15, 21);
			AddField("考核级别", this.cmbPELEVELID = new System.Windows.Forms.ComboBox(), 45, 21);
			this.cmbPELEVELID.DropDownStyle = ComboBoxStyle.DropDownList;
			AddField("权重", this.txtWEIGHTED = new System.Windows.Forms.TextBox(), 75, 21);
			AddField("描述", this.txtDESCRIPTION = new System.Windows.Forms.TextBox(), 105, 60);
			this.txtDESCRIPTION.Multiline = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 184, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 184, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 219);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "考核子项";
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
			this.cmbPELEVELID.DisplayMember = "pelevelname";
			this.cmbPELEVELID.ValueMember = "pelevelid";
			// pelevelid is cast to text so it can match the string PELEVELID assigned to
			// SelectedValue below. The list has to be bound before that assignment for the
			// selection to take effect.
			this.cmbPELEVELID.DataSource = DBAccessFactory.GetDBAccess().QueryDataView("SELECT CAST(pelevelid AS CHAR) AS pelevelid, pelevelname FROM t_pelevel ORDER BY pelevelvalue", "list1");
			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					this.txtPESUBITEMNAME.Text = _bi.PESUBITEMNAME;
					this.cmbPELEVELID.SelectedValue = _bi.PELEVELID;
					this.txtWEIGHTED.Text = _bi.WEIGHTED;
					this.txtDESCRIPTION.Text = _bi.DESCRIPTION;
				}
			}
			// The title is set after loading, so it overrides the plain title given in
			// InitializeComponent.
			this.Text = "考核子项 - " + _peitemname;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtPESUBITEMNAME.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入子项名称！", "提示");
				return;
			}
			if (_id == null || _id.Length == 0)
			{
				_bi.IDValue = null;
				_bi.PEITEMID = _peitemid;
			}
			_bi.PESUBITEMNAME = this.txtPESUBITEMNAME.Text.Trim();
			// With no level selected, an empty string is stored rather than null.
			_bi.PELEVELID = this.cmbPELEVELID.SelectedValue == null ? "" : this.cmbPELEVELID.SelectedValue.ToString();
			_bi.WEIGHTED = this.txtWEIGHTED.Text.Trim();
			_bi.DESCRIPTION = this.txtDESCRIPTION.Text.Trim();

			if (_bi.Update())
			{
				_id = _bi.IDValue;
				_isupdated = true;

				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
