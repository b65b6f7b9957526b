/*
 * Dialog that changes the logged-in user's password. Three masked boxes collect the old password,
 * the new one and the new one again. The OK handler checks that the two new entries match before
 * passing old and new to AppGlobalParams.loginBI.ChangePassword. Success or failure is reported in
 * a message box, and only success clears the boxes and closes the dialog with DialogResult.OK. The
 * static PassWordForm accessor hands out one shared instance until it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using rennenex.util.system;

namespace HumanResource
{
	/// <summary>
	/// 修改密码：修改当前登录用户的密码。
	/// </summary>
	public class PasswordModifyForm : System.Windows.Forms.Form
	{
		private TextBox txtOldPassword;
		private TextBox txtNewPassword;
		private TextBox txtConfirm;
		private Button btnOK;
		private Button btnCancel;
		private static PasswordModifyForm passwordform = null;

		public PasswordModifyForm()
		{
			this.txtOldPassword = new TextBox();
			this.txtNewPassword = new TextBox();
			this.txtConfirm = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			string[] captions = new string[] { "原密码", "新密码", "确认新密码" };
			TextBox[] boxes = new TextBox[] { this.txtOldPassword, this.txtNewPassword, this.txtConfirm };
			// Rows sit 30 pixels apart and each label is 4 pixels lower than its box: for i = 2
			// the label lands at y 80 and the box at y 76.
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.Text = captions[i];
				label.AutoSize = true;
				label.Location = new Point(16, 20 + i * 30);
				boxes[i].Location = new Point(96, 16 + i * 30);
				boxes[i].Width = 170;
				boxes[i].PasswordChar = '*';
				this.Controls.Add(label);
				this.Controls.Add(boxes[i]);
			}
			this.btnOK.Text = "确定";
			this.btnOK.Location = new Point(100, 112);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(190, 112);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 150);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "修改密码";
		}

		/// <summary>唯一的修改密码窗口</summary>
		public static PasswordModifyForm PassWordForm
		{
			get
			{
				// A form closed after Show is disposed, so the next read builds a fresh one. A
				// form closed after ShowDialog is not disposed, so it is handed out again with
				// whatever its boxes still hold.
				if (passwordform == null || passwordform.IsDisposed)
					passwordform = new PasswordModifyForm();
				return passwordform;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtNewPassword.Text != this.txtConfirm.Text)
			{
				MessageBox.Show("两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// If ChangePassword throws, its message is shown and the dialog stays open with all
			// three entries as typed.
			try
			{
				AppGlobalParams.loginBI.ChangePassword(this.txtOldPassword.Text, this.txtNewPassword.Text);
				MessageBox.Show("密码修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The boxes are cleared on success so that a reused instance does not show the old
				// entries again.
				this.txtOldPassword.Text = this.txtNewPassword.Text = this.txtConfirm.Text = "";
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "修改密码失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
