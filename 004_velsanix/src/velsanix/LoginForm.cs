/*
 * Modal login dialog: Enter runs the login button's check through AcceptButton, Cancel or Esc
 * closes it with DialogResult.Cancel, and a successful login marks the user as logged in before
 * closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using humanresource.business;
using rennenex.business.bi;

namespace velsanix
{
	/// <summary>
	/// 用户登录：用户名和密码通过 LoginBI 验证，成功后返回 DialogResult.OK。
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnLogin;
		private System.Windows.Forms.Button btnCancel;

		public LoginForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.Text = "用户名";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(24, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.Text = "密  码";
			//
			// txtUserName
			//
			this.txtUserName.Location = new System.Drawing.Point(88, 20);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(160, 21);
			this.txtUserName.TabIndex = 0;
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(88, 56);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(160, 21);
			this.txtPassword.TabIndex = 1;
			//
			// btnLogin
			//
			this.btnLogin.Location = new System.Drawing.Point(64, 100);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.TabIndex = 2;
			this.btnLogin.Text = "登录";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(160, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			//
			// LoginForm
			//
			this.AcceptButton = this.btnLogin;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 140);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "用户登录";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			try
			{
				LoginBI loginbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI();
				// Only the user name is trimmed; the password is passed exactly as typed.
				if (loginbi.Login(txtUserName.Text.Trim(), txtPassword.Text))
				{
					ABusinessParams.UpdateUserStatus(true, loginbi.Userid);
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					MessageBox.Show("用户名或密码不正确,请重新输入！", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// On a wrong name or password the dialog stays open with the password
					// selected, so it can be retyped at once.
					txtPassword.Focus();
					txtPassword.SelectAll();
				}
			}
			catch (Exception er)
			{
				// Errors from creating or calling the login object are shown and the dialog stays
				// open.
				MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
