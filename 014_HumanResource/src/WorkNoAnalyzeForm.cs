/*
 * Read-only list of unused work numbers. On load the form asks EmployeeBI.GetUnusedWorkNo for the
 * set Prefix and Length, binds the result, and shows the rule and the count in a label. Prefix and
 * Length must therefore be set before the form is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 工号分析：按前缀和长度列出尚未使用的工号。
	/// </summary>
	public class WorkNoAnalyzeForm : System.Windows.Forms.Form
	{
		private Label lblRule;
		private DataGridView dgWorkNo;
		private Button btnClose;
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private string _prefix = "";
		private int _length = 0;

		public WorkNoAnalyzeForm()
		{
			this.lblRule = new Label();
			this.dgWorkNo = new DataGridView();
			this.btnClose = new Button();
			this.lblRule.Dock = DockStyle.Top;
			this.lblRule.Height = 24;
			this.dgWorkNo.Dock = DockStyle.Fill;
			this.dgWorkNo.Name = "dgWorkNo";
			this.dgWorkNo.ReadOnly = true;
			this.dgWorkNo.AllowUserToAddRows = false;
			this.btnClose.Text = "关闭";
			this.btnClose.Dock = DockStyle.Bottom;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.dgWorkNo);
			this.Controls.Add(this.lblRule);
			this.Controls.Add(this.btnClose);
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(360, 360);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "工号分析";
			this.Load += new EventHandler(this.WorkNoAnalyzeForm_Load);
		}

		/// <summary>工号前缀</summary>
		public string Prefix { get { return _prefix; } set { _prefix = value; } }

		/// <summary>工号长度</summary>
		public int Length { get { return _length; } set { _length = value; } }

		private void WorkNoAnalyzeForm_Load(object sender, EventArgs e)
		{
			// The prefix is passed trimmed and upper-cased, with null becoming empty; for example,
			// ' ab ' is passed as 'AB', while the label still shows the prefix as it was set.
			DataView dv = _employeebi.GetUnusedWorkNo(_prefix == null ? "" : _prefix.Trim().ToUpper(), _length);
			this.dgWorkNo.DataSource = dv;
			// A null result counts as zero unused numbers.
			this.lblRule.Text = "前缀：" + _prefix + "  长度：" + _length + "  未使用的工号：" + (dv == null ? 0 : dv.Count);
		}
	}
}
