/*
 * Edits one account record through AccountBI, together with the departments it applies to. Load
 * retrieves the record when ID is set and checks the departments already linked in t_account_dept.
 * OK validates the name, saves the record, takes its ID and then rewrites the department links.
 * IsUpdated and the OK dialog result tell the caller that the save succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.account
{
	/// <summary>
	/// 帐套
	/// </summary>
	public class AccountEditForm : System.Windows.Forms.Form
	{
		private AccountBI _bi = salary.business.ABOFactory.BOFactory.GetAccountBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtACCOUNTNAME;
		private System.Windows.Forms.TextBox txtDESCRIPTION;
		private System.Windows.Forms.CheckedListBox lstDept;
		private DataView _depts;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public AccountEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 编辑的记录编号，为空时新增
		/// </summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 是否保存过
		/// </summary>
		public bool IsUpdated
		{
			get { return _isupdated; }
		}

		private void AddField(string caption, Control control, int y, int height)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, height);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			AddField("帐套名称", this.txtACCOUNTNAME = new System.Windows.Forms.TextBox(), 15, 21);
			AddField("描述", this.txtDESCRIPTION = new System.Windows.Forms.TextBox(), 45, 60);
			this.txtDESCRIPTION.Multiline = true;
			AddField("适用部门", this.lstDept = new System.Windows.Forms.CheckedListBox(), 114, 150);
			this.lstDept.CheckOnClick = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 283, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 283, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 318);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "帐套";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// Subscribed on load, so errors from Retrieve and Update appear in a message box.
			_bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);

			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					this.txtACCOUNTNAME.Text = _bi.ACCOUNTNAME;
					this.txtDESCRIPTION.Text = _bi.DESCRIPTION;
				}
			}
			// 帐套适用的部门，已有帐套勾选其现有部门
			_depts = DBAccessFactory.GetDBAccess().QueryDataView("SELECT deptid, deptname FROM u_department ORDER BY ordernumber, deptid", "u_department");
			// For a new account _id is empty, and the parameter carries an empty string.
			DataView selected = DBAccessFactory.GetDBAccess().QueryDataView("SELECT deptid FROM t_account_dept WHERE accountid=@accountid", new IDataParameter[] { AccountParam() }, "t_account_dept");
			for (int i = 0; i < _depts.Count; i++)
			{
				// Single quotes in a department ID are doubled for the Select filter; for example,
				// A'1 becomes deptid='A''1'.
				bool check = selected != null && selected.Table.Select("deptid='" + _depts[i]["deptid"].ToString().Replace("'", "''") + "'").Length > 0;
				// Items are added in the order of _depts, so a checked index later maps back to
				// the same row in _depts.
				this.lstDept.Items.Add(_depts[i]["deptname"].ToString(), check);
			}
		}

		private IDataParameter AccountParam()
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@accountid";
			param.Value = _id == null ? "" : _id;
			return param;
		}

		/// <summary>
		/// 保存帐套适用的部门
		/// </summary>
		private void SaveDepts()
		{
			Account_deptBI deptbi = salary.business.ABOFactory.BOFactory.GetAccount_DeptBI();
			// All links of the account are deleted first and one row is inserted per checked
			// department, so unchecked departments are removed and no link is duplicated.
			DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_account_dept WHERE accountid=@accountid", new IDataParameter[] { AccountParam() });
			foreach (int index in this.lstDept.CheckedIndices)
			{
				deptbi.IDValue = null;
				deptbi.ACCOUNTID = _id;
				deptbi.DEPTID = _depts[index]["deptid"].ToString();
				deptbi.Insert();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtACCOUNTNAME.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入帐套名称！", "提示");
				return;
			}
			if (_id == null || _id.Length == 0)
			{
				// A new account starts with no ID and status "2" before Update.
				_bi.IDValue = null;
				_bi.ACCOUNTSTATUS = "2";
			}
			_bi.ACCOUNTNAME = this.txtACCOUNTNAME.Text.Trim();
			_bi.DESCRIPTION = this.txtDESCRIPTION.Text.Trim();

			// Only a successful Update stores the ID, sets IsUpdated, saves the departments and
			// sets OK; on failure the form stays open.
			if (_bi.Update())
			{
				// The saved IDValue is taken before SaveDepts, so a new account has its ID when
				// AccountParam and the link rows use it.
				_id = _bi.IDValue;
				_isupdated = true;
				SaveDepts();
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
