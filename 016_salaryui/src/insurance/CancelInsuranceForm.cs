/*
 * Collects a cancellation date and a reason in a fixed-size modal dialog. OK returns
 * DialogResult.OK, and the caller then reads CancelDate and CancelReason. Cancel or Escape closes
 * with DialogResult.Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.insurance
{
	/// <summary>
	/// 退保时输入退保日期和原因
	/// </summary>
	public class CancelInsuranceForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.TextBox txtReason;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public CancelInsuranceForm()
		{
			InitializeComponent();
		}

		public string CancelDate
		{
			// Only the picker's date is used, formatted as yyyy-MM-dd; the time part of Value is
			// dropped.
			get { return this.dtpDate.Value.ToString("yyyy-MM-dd"); }
		}

		public string CancelReason
		{
			// The text is trimmed, so a reason made only of spaces comes back empty.
			get { return this.txtReason.Text.Trim(); }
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
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			AddField("退保日期", this.dtpDate, 15);
			this.txtReason = new System.Windows.Forms.TextBox();
			AddField("退保原因", this.txtReason, 45);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 85, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 85, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 120);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "退保处理";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{

			this.DialogResult = DialogResult.OK;
		}
	}
}
