/*
 * Edits the names of ten text columns, each stored as a system parameter named by ParamName. Load
 * reads every parameter into its box, and OK writes every trimmed box back before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace salaryui.account
{
	/// <summary>
	/// 配置工资表的十个文本项目（salarytext00～salarytext09）的名称，存在系统参数“工资文本项目00”～“工资文本项目09”中
	/// </summary>
	public class TextColumnConfigForm : System.Windows.Forms.Form
	{
		private rennenex.business.bi.SystemParamBI _systembi = humanresource.business.ABusinessFactory.BusinessFactory.SystemParamBI;
		private System.Windows.Forms.TextBox[] txtNames = new System.Windows.Forms.TextBox[10];
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public TextColumnConfigForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 文本项目的参数名
		/// </summary>
		public static string ParamName(int index)
		{
			// ParamName(3) gives "工资文本项目03"; the two-digit format keeps the names sortable from 00
			// to 09.
			return "工资文本项目" + index.ToString("00");
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			for (int i = 0; i < txtNames.Length; i++)
			{
				Label label = new Label();
				label.Text = "文本项目" + (i + 1) + "：";
				label.TextAlign = ContentAlignment.MiddleRight;
				label.SetBounds(10, 15 + i * 28, 90, 21);
				this.txtNames[i] = new System.Windows.Forms.TextBox();
				this.txtNames[i].SetBounds(105, 15 + i * 28, 260, 21);
				this.Controls.Add(label);
				this.Controls.Add(this.txtNames[i]);
			}
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 305, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 305, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 340);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "配置文本项目";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < txtNames.Length; i++)
				this.txtNames[i].Text = _systembi.QueryValueByName(ParamName(i));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < txtNames.Length; i++)
			{
				// Stops at the first failed write, so earlier parameters stay written and the
				// dialog stays open.
				if (!_systembi.UpdateValue(ParamName(i), this.txtNames[i].Text.Trim()))
					return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
