/*
 * Dialog for picking one account set. The caller assigns DataSource, which needs accountid and
 * accountname columns, shows the dialog modally and reads AccountID after OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.account
{
	/// <summary>
	/// 给员工分配帐套时选择帐套
	/// </summary>
	public class SelectAccountForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbAccount;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SelectAccountForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 可选的帐套（accountid、accountname）
		/// </summary>
		public object DataSource
		{
			get { return this.cmbAccount.DataSource; }
			set
			{
				// The display and value members are set before DataSource so the binding uses
				// these columns as soon as the data arrives.
				this.cmbAccount.DisplayMember = "accountname";
				this.cmbAccount.ValueMember = "accountid";
				this.cmbAccount.DataSource = value;
			}
		}

		/// <summary>
		/// 选中的帐套编号
		/// </summary>
		public string AccountID
		{
			// Returns null when nothing is selected, as with an empty source.
			get { return this.cmbAccount.SelectedValue == null ? null : this.cmbAccount.SelectedValue.ToString(); }
		}

		private void AddField(string caption, Control control, int y)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, 21);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.cmbAccount = new System.Windows.Forms.ComboBox();
			AddField("帐套", this.cmbAccount, 15);
			this.cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 55, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 55, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 90);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "选择帐套";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{

			// OK does not require a selection; the caller must handle a null AccountID.
			this.DialogResult = DialogResult.OK;
		}
	}
}
