/*
 * Dialog that shows ten fields of one employee and writes edits back through EmployeeBI. The
 * caller assigns employeeId before showing it. Load retrieves that row and fills the boxes, or
 * disables Save when the ID is null or no row is found. Save retrieves the row again, copies the
 * trimmed boxes onto it and calls Update. On success it closes with DialogResult.OK; otherwise the
 * form stays open, and business errors arrive through the FireBusinessError handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 员工信息：查看并修改一个员工的基本信息和联系方式。
	/// </summary>
	public class EmployeeInfoModifyForm : System.Windows.Forms.Form
	{
		/// <summary>要修改的员工编号</summary>
		public string employeeId;
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		/// <summary>
		/// The box at index i holds the field named Captions[i]. Load and Save both depend on this
		/// order, so a caption added here needs matching changes in both.
		/// </summary>
		private static readonly string[] Captions = new string[] { "员工工号", "员工姓名", "性别", "身份证号码", "手机", "电话", "电子邮件", "联系地址", "家庭住址", "备注" };
		private TextBox[] _boxes = new TextBox[Captions.Length];
		private Button btnSave;
		private Button btnCancel;

		public EmployeeInfoModifyForm()
		{
			for (int i = 0; i < Captions.Length; i++)
			{
				Label label = new Label();
				label.Text = Captions[i];
				label.AutoSize = true;
				label.Location = new Point(16, 20 + i * 28);
				_boxes[i] = new TextBox();
				_boxes[i].Location = new Point(100, 16 + i * 28);
				_boxes[i].Width = 240;
				this.Controls.Add(label);
				this.Controls.Add(_boxes[i]);
			}
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(176, 24 + Captions.Length * 28);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "关闭";
			this.btnCancel.Location = new Point(266, 24 + Captions.Length * 28);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			// Ten rows at 28 pixels put the buttons at y 304 in a client height of 344.
			this.ClientSize = new Size(360, 64 + Captions.Length * 28);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "员工信息";
			this.Load += new EventHandler(this.EmployeeInfoModifyForm_Load);
			_employeebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.employeebi_FireBusinessError);
		}

		private void EmployeeInfoModifyForm_Load(object sender, EventArgs e)
		{
			_employeebi.IDValue = employeeId;
			// The null test comes first so Retrieve is not run for a missing ID. Save stays
			// disabled, so btnSave_Click cannot run with nothing loaded.
			if (employeeId == null || !_employeebi.Retrieve())
			{
				this.btnSave.Enabled = false;
				return;
			}
			string[] values = new string[] { _employeebi.EMPLOYEENO, _employeebi.EMPLOYEENAME, _employeebi.SEX, _employeebi.IDCARDNO, _employeebi.MOBILE,
				_employeebi.TELEPHONE, _employeebi.EMAIL, _employeebi.CONTACTADDRESS, _employeebi.ADDRESS, _employeebi.DESCRIPTION };
			for (int i = 0; i < values.Length; i++)
				_boxes[i].Text = values[i];
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			_employeebi.IDValue = employeeId;
			// Retrieving again refreshes the object, so columns not shown here keep their stored
			// values when Update writes the row.
			if (!_employeebi.Retrieve()) return;
			_employeebi.EMPLOYEENO = _boxes[0].Text.Trim();
			_employeebi.EMPLOYEENAME = _boxes[1].Text.Trim();
			_employeebi.SEX = _boxes[2].Text.Trim();
			_employeebi.IDCARDNO = _boxes[3].Text.Trim();
			_employeebi.MOBILE = _boxes[4].Text.Trim();
			_employeebi.TELEPHONE = _boxes[5].Text.Trim();
			_employeebi.EMAIL = _boxes[6].Text.Trim();
			_employeebi.CONTACTADDRESS = _boxes[7].Text.Trim();
			_employeebi.ADDRESS = _boxes[8].Text.Trim();
			_employeebi.DESCRIPTION = _boxes[9].Text.Trim();
			// A false Update leaves the dialog open with the edited text still in the boxes.
			if (_employeebi.Update())
			{
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void employeebi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
