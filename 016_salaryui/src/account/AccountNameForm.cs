/*
 * Dialog for copying an account set. It collects the new set's name and two options. The caller
 * shows it modally and, after OK, reads AccountName, IsToNewAccount and IsStopOldAccount. OK
 * closes the dialog only when the trimmed name is non-empty; Cancel closes through the button's
 * DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.account
{
	/// <summary>
	/// 复制帐套时输入新帐套的名称和处理方式
	/// </summary>
	public class AccountNameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chkToNew;
		private System.Windows.Forms.CheckBox chkStopOld;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public AccountNameForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 新帐套的名称
		/// </summary>
		public string AccountName
		{
			get { return this.txtName.Text.Trim(); }
			set { this.txtName.Text = value; }
		}

		/// <summary>
		/// 原帐套的员工是否改用新帐套
		/// </summary>
		public bool IsToNewAccount
		{
			get { return this.chkToNew.Checked; }
		}

		/// <summary>
		/// 是否停用原帐套
		/// </summary>
		public bool IsStopOldAccount
		{
			// Stopping the old set only counts when its employees also move to the new set, so
			// ticking chkStopOld alone yields false.
			get { return this.chkToNew.Checked && this.chkStopOld.Checked; }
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
			this.txtName = new System.Windows.Forms.TextBox();
			AddField("帐套名称", this.txtName, 15);
			this.chkToNew = new System.Windows.Forms.CheckBox();
			this.chkToNew.Text = "原帐套员工改用新帐套";
			this.chkToNew.SetBounds(105, 45, 260, 21);
			this.Controls.Add(this.chkToNew);
			this.chkStopOld = new System.Windows.Forms.CheckBox();
			this.chkStopOld.Text = "停用原帐套";
			this.chkStopOld.SetBounds(105, 75, 260, 21);
			this.Controls.Add(this.chkStopOld);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 115, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 115, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 150);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "复制帐套";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入帐套名称！", "提示");
				return;
			}
			// Setting DialogResult on a modal form closes it and hands OK back to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
