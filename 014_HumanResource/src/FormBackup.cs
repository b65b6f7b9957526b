/*
 * Exit prompt with four choices, each of which only sets DialogResult. Yes means back up, OK means
 * back up to another path, No means quit without a backup, and Cancel means stay. Enter picks Yes
 * and Esc picks Cancel. The form itself does no backing up; whoever shows it acts on the returned
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 退出时提示备份：备份（Yes，备份到设置的路径）、另选路径备份（OK）、不备份退出（No）、取消退出（Cancel）。
	/// </summary>
	public class FormBackup : System.Windows.Forms.Form
	{
		private Label lblMessage;
		private Button btnBackup;
		private Button btnBackupAs;
		private Button btnNoBackup;
		private Button btnCancel;

		public FormBackup()
		{
			this.lblMessage = new Label();
			this.btnBackup = new Button();
			this.btnBackupAs = new Button();
			this.btnNoBackup = new Button();
			this.btnCancel = new Button();
			this.lblMessage.Location = new Point(16, 16);
			this.lblMessage.Size = new Size(360, 24);
			this.lblMessage.Text = "退出系统前是否备份数据库？";
			this.btnBackup.Text = "备份";
			this.btnBackup.DialogResult = DialogResult.Yes;
			this.btnBackupAs.Text = "另选路径";
			this.btnBackupAs.DialogResult = DialogResult.OK;
			this.btnNoBackup.Text = "不备份";
			this.btnNoBackup.DialogResult = DialogResult.No;
			this.btnCancel.Text = "取消";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			int x = 16;
			// Buttons sit 90 pixels apart from x 16: 16, 106, 196 and 286.
			foreach (Button b in new Button[] { this.btnBackup, this.btnBackupAs, this.btnNoBackup, this.btnCancel })
			{
				b.Location = new Point(x, 52);
				x += 90;
				this.Controls.Add(b);
			}
			this.Controls.Add(this.lblMessage);
			this.AcceptButton = this.btnBackup;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(388, 90);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "备份数据库";
		}
	}
}
