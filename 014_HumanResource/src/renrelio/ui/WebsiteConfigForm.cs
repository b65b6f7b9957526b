/*
 * Dialog for the recruitment website login. On load it fills the boxes from
 * ABOFactory.BOFactory.WebUserName and WebPassword, and OK writes the edited values back there
 * before closing with OK. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renrelio.business;

namespace renrelio.ui
{
	/// <summary>
	/// 招聘网站帐号设置：保存登录招聘网站的用户名和密码。
	/// </summary>
	public class WebsiteConfigForm : System.Windows.Forms.Form
	{
		private TextBox txtUserName;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;

		public WebsiteConfigForm()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.txtUserName = new TextBox();
			this.txtPassword = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			label1.Text = "用户名";
			label1.AutoSize = true;
			label1.Location = new Point(16, 20);
			this.txtUserName.Location = new Point(80, 16);
			this.txtUserName.Width = 180;
			label2.Text = "密码";
			label2.AutoSize = true;
			label2.Location = new Point(16, 52);
			this.txtPassword.Location = new Point(80, 48);
			this.txtPassword.Width = 180;
			this.txtPassword.PasswordChar = '*';
			this.btnOK.Text = "确定";
			this.btnOK.Location = new Point(96, 84);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(186, 84);
			// Cancel needs no handler, because its DialogResult closes a modal dialog and leaves
			// the stored values untouched.
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { label1, this.txtUserName, label2, this.txtPassword, this.btnOK, this.btnCancel });
			// Enter triggers the OK handler and Esc the cancel button.
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 124);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "招聘网站帐号";
			this.Load += new EventHandler(this.WebsiteConfigForm_Load);
		}

		private void WebsiteConfigForm_Load(object sender, EventArgs e)
		{
			this.txtUserName.Text = ABOFactory.BOFactory.WebUserName;
			this.txtPassword.Text = ABOFactory.BOFactory.WebPassword;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The user name is trimmed, while the password is stored exactly as typed, spaces
			// included.
			ABOFactory.BOFactory.WebUserName = this.txtUserName.Text.Trim();
			ABOFactory.BOFactory.WebPassword = this.txtPassword.Text;
			// Setting DialogResult before Close lets the caller of ShowDialog see OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
