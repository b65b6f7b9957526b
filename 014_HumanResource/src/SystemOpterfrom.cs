/*
 * Fixed-size window that only displays a centered please-wait message; with no buttons and no
 * control box, the code that shows it must also close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 系统正在处理时显示的提示窗口，由调用者关闭。
	/// </summary>
	public class SystemOpterfrom : System.Windows.Forms.Form
	{
		private Label lblMessage;

		public SystemOpterfrom()
		{
			this.lblMessage = new Label();
			// Filling the client area with centered alignment keeps the message in the middle of
			// the window.
			this.lblMessage.Dock = DockStyle.Fill;
			this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.lblMessage.Text = "系统正在处理，请稍候...";
			this.Controls.Add(this.lblMessage);
			this.ClientSize = new Size(300, 80);
			this.ControlBox = false;
			this.Font = new Font("宋体", 10F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "系统操作";
		}
	}
}
