/*
 * Small date dialog whose chosen day is read and written as a yyyy-MM-dd string through
 * SelectedDate. OK and Cancel close it through their DialogResult values, and Enter and Esc are
 * mapped to those buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 选择一个日期，SelectedDate 为 yyyy-MM-dd 格式。
	/// </summary>
	public class SimpleSelectDateForm : System.Windows.Forms.Form
	{
		private DateTimePicker dtpDate;
		private Button btnOK;
		private Button btnCancel;

		public SimpleSelectDateForm()
		{
			this.dtpDate = new DateTimePicker();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.dtpDate.Format = DateTimePickerFormat.Custom;
			this.dtpDate.CustomFormat = "yyyy-MM-dd";
			this.dtpDate.Location = new Point(16, 16);
			this.dtpDate.Width = 180;
			this.btnOK.Text = "确定";
			this.btnOK.Location = new Point(16, 52);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(120, 52);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.dtpDate, this.btnOK, this.btnCancel });
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(214, 90);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "选择日期";
		}

		public string SelectedDate
		{
			// Only the date part is returned; the format drops the time of day held by the picker.
			get { return this.dtpDate.Value.ToString("yyyy-MM-dd"); }
			set
			{
				DateTime dt;
				// Null, or text that DateTime.TryParse rejects, is ignored and the picker keeps
				// its current value.
				if (value != null && DateTime.TryParse(value, out dt)) this.dtpDate.Value = dt;
			}
		}
	}
}
