/*
 * Edits the system parameters named in ParamNames through SystemParamBI, with one text box per
 * name. The constructor builds a label and a box for each name and sizes the form by the count.
 * Load reads each value by name, and Save writes each trimmed box back under the same name. Adding
 * a name to ParamNames adds a row with no other change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 企业基本信息：企业名称和简称，保存在系统参数中，打印和报表上使用。
	/// </summary>
	public class CompanyInfoForm : System.Windows.Forms.Form
	{
		private static readonly string[] ParamNames = new string[] { "企业名称", "企业简称" };
		/// <summary>
		/// Indexed in step with ParamNames: box i holds the value of parameter ParamNames[i].
		/// </summary>
		private TextBox[] _boxes = new TextBox[ParamNames.Length];
		private Button btnSave;
		private Button btnClose;
		private SystemParamBI _systembi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();

		public CompanyInfoForm()
		{
			for (int i = 0; i < ParamNames.Length; i++)
			{
				Label label = new Label();
				label.Text = ParamNames[i];
				label.AutoSize = true;
				label.Location = new Point(16, 20 + i * 30);
				_boxes[i] = new TextBox();
				_boxes[i].Location = new Point(90, 16 + i * 30);
				_boxes[i].Width = 260;
				this.Controls.Add(label);
				this.Controls.Add(_boxes[i]);
			}
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.btnSave.Text = "保存";
			// Buttons go 24 pixels below the last row. With two names that is y 84, inside a
			// client height of 124.
			this.btnSave.Location = new Point(184, 24 + ParamNames.Length * 30);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(274, 24 + ParamNames.Length * 30);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.ClientSize = new Size(370, 64 + ParamNames.Length * 30);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "企业基本信息";
			this.Load += new EventHandler(this.CompanyInfoForm_Load);
		}

		private void CompanyInfoForm_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < ParamNames.Length; i++)
				_boxes[i].Text = _systembi.QueryValueByName(ParamNames[i]);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			bool saved = true;
			for (int i = 0; i < ParamNames.Length; i++)
				saved = _systembi.UpdateValue(ParamNames[i], _boxes[i].Text.Trim()) && saved;
			if (saved)
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
