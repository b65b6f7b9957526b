/*
 * Registration dialog. Load fills the read-only box with VerifyLicense.GetHardWareInfo. Register
 * stores the typed code under the Software key, sets it as VerifyLicense.UserLicense, and asks
 * VerifyLicense.Verify, given Version and Software, whether the code is accepted. The result is
 * kept for IsRestoryed, which the caller reads after the dialog closes. Acceptance also closes the
 * form with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.util;

namespace HumanResource
{
	/// <summary>
	/// 软件注册：显示本机的机器码，保存用户输入的注册码，是否注册成功由许可证校验决定。
	/// </summary>
	public class RestoryForm : System.Windows.Forms.Form
	{
		/// <summary>注册码保存的位置（注册表 SoftWare 下的项名）和校验用的版本</summary>
		public static string Software = "HumanResource";
		/// <summary>
		/// These fields are static and public, so the caller sets them before showing the form.
		/// Verify receives them unchanged.
		/// </summary>
		public static string Version = "";
		private TextBox txtMachineCode;
		private TextBox txtRegCode;
		private Button btnRegister;
		private Button btnCancel;
		private bool _isrestoryed = false;

		public RestoryForm()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.txtMachineCode = new TextBox();
			this.txtRegCode = new TextBox();
			this.btnRegister = new Button();
			this.btnCancel = new Button();
			label1.Text = "机器码";
			label1.AutoSize = true;
			label1.Location = new Point(16, 20);
			this.txtMachineCode.Location = new Point(80, 16);
			this.txtMachineCode.Width = 240;
			this.txtMachineCode.ReadOnly = true;
			label2.Text = "注册码";
			label2.AutoSize = true;
			label2.Location = new Point(16, 52);
			this.txtRegCode.Location = new Point(80, 48);
			this.txtRegCode.Width = 240;
			this.btnRegister.Text = "注册";
			this.btnRegister.Location = new Point(150, 84);
			this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(245, 84);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { label1, this.txtMachineCode, label2, this.txtRegCode, this.btnRegister, this.btnCancel });
			this.AcceptButton = this.btnRegister;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(340, 124);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "软件注册";
			this.Load += new EventHandler(this.RestoryForm_Load);
		}

		/// <summary>注册成功</summary>
		public bool IsRestoryed
		{
			get { return _isrestoryed; }
		}

		private void RestoryForm_Load(object sender, EventArgs e)
		{
			this.txtMachineCode.Text = VerifyLicense.GetHardWareInfo();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			// Surrounding spaces are trimmed first, so a code made only of spaces counts as empty.
			string code = this.txtRegCode.Text.Trim();
			if (code.Length == 0)
			{
				MessageBox.Show("您输入的注册码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The code is written to the registry before it is checked. When Verify rejects it,
			// only UserLicense is reset here.
			VerifyLicense.CreateRegistryKey(code, Software);
			VerifyLicense.UserLicense = code;
			_isrestoryed = VerifyLicense.Verify(Version, Software);
			if (_isrestoryed)
			{
				MessageBox.Show("注册成功,您已经获得操作许可！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// A rejected code leaves the dialog open for another try, and IsRestoryed stays
				// false.
				VerifyLicense.UserLicense = null;
				MessageBox.Show("您提供的注册码不正确,请您核实后再输入！", "注册码错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
