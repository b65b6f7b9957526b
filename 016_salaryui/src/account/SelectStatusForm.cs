/*
 * Dialog for choosing a review status. The position of the selected entry maps to a status code
 * through Statuses, and the caller reads AccountStatus after OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.account
{
	/// <summary>
	/// 审核时选择状态：0 停用，1 现用（审核通过），2 未审核
	/// </summary>
	public class SelectStatusForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbStatus;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SelectStatusForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Indexed by the combo's SelectedIndex, so this order must match the item texts: 0 停用→"0",
		/// 1 审核通过→"1", 2 反审核→"2".
		/// </summary>
		private static readonly string[] Statuses = { "0", "1", "2" };

		/// <summary>
		/// 选中的状态代码
		/// </summary>
		public string AccountStatus
		{
			// The combo starts at index 1, so an unchanged dialog returns "1".
			get { return this.cmbStatus.SelectedIndex < 0 ? null : Statuses[this.cmbStatus.SelectedIndex]; }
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
			this.cmbStatus = new System.Windows.Forms.ComboBox();
			AddField("状态", this.cmbStatus, 15);
			this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbStatus.Items.AddRange(new object[] { "停用", "审核通过（现用）", "反审核（未审核）" });
			this.cmbStatus.SelectedIndex = 1;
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
			this.Text = "选择状态";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{

			this.DialogResult = DialogResult.OK;
		}
	}
}
