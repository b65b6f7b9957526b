/*
 * Shows a fixed dialog with a message and a progress bar, and on its first display runs the work
 * delegate synchronously on the UI thread. Exceptions from the work are shown in a message box.
 * Afterwards the bar is filled and, if autoclose was requested, the form closes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 进度提示窗口：显示提示文字，窗口出现后执行给定的操作，操作完成后自动关闭。
	/// </summary>
	public class ShowStateForm1 : System.Windows.Forms.Form
	{
		private Label lblMessage;
		private ProgressBar pbState;
		private Button btnCancel;
		private EventHandler _work;
		private bool _autoclose;
		private bool _started = false;

		/// <param name="work">要执行的操作</param>
		/// <param name="maximum">进度条的最大值</param>
		/// <param name="message">提示文字</param>
		/// <param name="cancancel">是否显示取消按钮</param>
		/// <param name="autoclose">操作完成后是否自动关闭</param>
		public ShowStateForm1(EventHandler work, int maximum, string message, bool cancancel, bool autoclose)
		{
			_work = work;
			_autoclose = autoclose;
			this.lblMessage = new Label();
			this.pbState = new ProgressBar();
			this.btnCancel = new Button();
			this.lblMessage.Location = new Point(16, 16);
			this.lblMessage.Size = new Size(300, 20);
			this.lblMessage.Text = message;
			this.pbState.Location = new Point(16, 44);
			this.pbState.Size = new Size(300, 18);
			// A non-positive maximum falls back to 100; for example, maximum 0 gives a bar that
			// fills to 100 when the work ends.
			this.pbState.Maximum = maximum > 0 ? maximum : 100;
			this.pbState.Style = ProgressBarStyle.Marquee;
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(241, 72);
			this.btnCancel.Visible = cancancel;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.lblMessage, this.pbState, this.btnCancel });
			this.ClientSize = new Size(332, cancancel ? 104 : 76);
			this.ControlBox = false;
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "请稍候";
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The flag makes the work run only once per form instance.
			if (_started) return;
			_started = true;
			// The window is painted and pending messages are pumped first, because the work blocks
			// the UI thread until it returns.
			this.Refresh();
			Application.DoEvents();
			try
			{
				if (_work != null) _work(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				this.pbState.Style = ProgressBarStyle.Continuous;
				this.pbState.Value = this.pbState.Maximum;
				if (_autoclose)
				{
					// This runs in finally, so the dialog reports OK even when the work threw.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}
	}
}
