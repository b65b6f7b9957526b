/*
 * Asks for the name of a copied rule. The caller may preset PERuleName, shows the dialog, and on
 * OK reads the trimmed name back. OK is accepted only when the name is not blank, and nothing is
 * saved here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.performance
{
	/// <summary>
	/// 复制考核规则时输入新规则的名称
	/// </summary>
	public class PERuleNameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public PERuleNameForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The getter trims, so a typed "  Rule A " comes back as "Rule A". The setter stores the
		/// value as given.
		/// </summary>
		public string PERuleName
		{
			get { return this.txtName.Text.Trim(); }
			set { this.txtName.Text = value; }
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
			AddField("规则名称", this.txtName, 15);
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
			this.Text = "复制规则";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入规则名称！", "提示");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
