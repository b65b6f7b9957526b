/*
 * Dialog asking for one decimal value for a named item. OK closes it only when the text parses as
 * a decimal, after which GetValue returns that value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource.common
{
	/// <summary>
	/// 批量录入时输入一列的数值
	/// </summary>
	public class SetValueForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblItem;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SetValueForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 录入的列名
		/// </summary>
		public string ItemName
		{
			get { return this.lblItem.Text; }
			set { this.lblItem.Text = value; }
		}

		/// <summary>
		/// 录入的数值
		/// </summary>
		public decimal GetValue()
		{
			// Parse throws on non-numeric text, so call this only after the dialog returned OK;
			// for example, ' 12.5 ' yields 12.5.
			return decimal.Parse(this.txtValue.Text.Trim());
		}

		private void AddField(string caption, Control control, int y)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			// Labels sit in a 90-pixel column on the left, and each control sits in a 260-pixel
			// column starting at x 105.
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, 21);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblItem = new System.Windows.Forms.Label();
			AddField("项目", this.lblItem, 15);
			this.txtValue = new System.Windows.Forms.TextBox();
			AddField("数值", this.txtValue, 45);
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
			this.Text = "批量录入";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			decimal value;
			if (!decimal.TryParse(this.txtValue.Text.Trim(), out value))
			{
				MessageBox.Show("请输入数字！", "提示");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
