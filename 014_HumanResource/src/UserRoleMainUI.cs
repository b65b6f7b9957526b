/*
 * Edits roles in the upper grid and users in the lower grid, both bound to DataViews queried from
 * RoleBI and UserBI. LoadData runs on form load and again after every save attempt, and each time
 * it rebuilds the user grid with a role drop-down column. Saving commits pending grid edits, maps
 * role names back to role IDs, and saves roles before users. When both saves succeed, it calls
 * SetPwdEncrypted for each user that has a password. Business errors from either BI are shown in a
 * message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 用户角色：维护角色，以及用户和用户所属的角色；新用户的密码保存时加密。
	/// </summary>
	public class UserRoleMainUI : System.Windows.Forms.Form
	{
		private DataGridView dgRole;
		private DataGridView dgUser;
		private Splitter splitter1;
		private Panel panel1;
		private Button btnAddRole;
		private Button btnAddUser;
		private Button btnSave;
		private Button btnClose;
		private RoleBI _rolebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleBI();
		private UserBI _userbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
		private DataView _roledv;
		private DataView _userdv;

		public UserRoleMainUI()
		{
			this.dgRole = new DataGridView();
			this.dgUser = new DataGridView();
			this.splitter1 = new Splitter();
			this.panel1 = new Panel();
			this.btnAddRole = new Button();
			this.btnAddUser = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.dgRole.Dock = DockStyle.Top;
			this.dgRole.Height = 160;
			this.dgRole.Name = "dgRole";
			this.dgRole.AllowUserToAddRows = false;
			this.splitter1.Dock = DockStyle.Top;
			this.dgUser.Dock = DockStyle.Fill;
			this.dgUser.Name = "dgUser";
			this.dgUser.AllowUserToAddRows = false;
			this.dgUser.DataError += new DataGridViewDataErrorEventHandler(this.dgUser_DataError);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			this.btnAddRole.Text = "增加角色";
			this.btnAddRole.Location = new Point(190, 8);
			this.btnAddRole.Click += new EventHandler(this.btnAddRole_Click);
			this.btnAddUser.Text = "增加用户";
			this.btnAddUser.Location = new Point(280, 8);
			this.btnAddUser.Click += new EventHandler(this.btnAddUser_Click);
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(10, 8);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(100, 8);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.panel1.Controls.AddRange(new Control[] { this.btnSave, this.btnClose, this.btnAddRole, this.btnAddUser });
			this.Controls.Add(this.dgUser);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dgRole);
			this.Controls.Add(this.panel1);
			this.ClientSize = new Size(640, 460);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "用户角色";
			this.Load += new EventHandler(this.UserRoleMainUI_Load);
			_rolebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
			_userbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
		}

		private void LoadData()
		{
			_roledv = _rolebi.QueryByCondition(null);
			_userdv = _userbi.QueryByCondition(null);
			this.dgRole.DataSource = _roledv;
			if (this.dgRole.Columns["roleid"] != null) this.dgRole.Columns["roleid"].Visible = false;
			// Clearing the columns drops the combo column added by the previous load, so
			// auto-generation rebuilds plain columns from the new view.
			this.dgUser.Columns.Clear();
			this.dgUser.AutoGenerateColumns = true;
			this.dgUser.DataSource = _userdv;
			foreach (string col in new string[] { "userid", "encodepwd", "userdesk", "deskposition" })
				if (this.dgUser.Columns[col] != null) this.dgUser.Columns[col].Visible = false;
			// 角色列用下拉框选择
			if (this.dgUser.Columns["roleid"] != null)
			{
				int index = this.dgUser.Columns["roleid"].Index;
				// The generated roleid column is replaced at the same position, so the user grid
				// keeps its column order.
				this.dgUser.Columns.RemoveAt(index);
				DataGridViewComboBoxColumn cboRole = new DataGridViewComboBoxColumn();
				cboRole.Name = "roleid";
				cboRole.DataPropertyName = "roleid";
				cboRole.HeaderText = "角色";
				// The drop-down lists a copy of the role table, so roles added or edited in the
				// upper grid do not change its items until the next load.
				cboRole.DataSource = _roledv.Table.Copy();
				cboRole.DisplayMember = "rolename";
				cboRole.ValueMember = "roleid";
				this.dgUser.Columns.Insert(index, cboRole);
			}
		}

		private void UserRoleMainUI_Load(object sender, EventArgs e)
		{
			LoadData();
		}

		private void btnAddRole_Click(object sender, EventArgs e)
		{
			// EndEdit commits the empty row at once, so it appears in the grid even though
			// AllowUserToAddRows is off.
			DataRowView drv = _roledv.AddNew();
			drv.EndEdit();
		}

		private void btnAddUser_Click(object sender, EventArgs e)
		{
			DataRowView drv = _userdv.AddNew();
			// New users get a default status before the row is committed.
			drv["userstatus"] = "正常";
			drv.EndEdit();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.dgRole.EndEdit();
			this.dgUser.EndEdit();
			// Grid EndEdit and EndCurrentEdit push any cell still being edited into the DataViews
			// before they are read or saved.
			this.BindingContext[_roledv].EndCurrentEdit();
			this.BindingContext[_userdv].EndCurrentEdit();
			// 角色下拉框写回的是角色名称，保存为角色编号
			for (int i = 0; i < _userdv.Count; i++)
				for (int j = 0; j < _roledv.Count; j++)
					if (_userdv[i]["roleid"].ToString() == _roledv[j]["rolename"].ToString())
						_userdv[i]["roleid"] = _roledv[j]["roleid"];
			// Because of the &&, user rows are saved only when the role save returns true.
			if (_rolebi.UpdateRows(_roledv) && _userbi.UpdateRows(_userdv))
			{
				// 明文密码加密保存
				DataView dv = _userbi.QueryByCondition(null);
				// Users are queried again after saving, and SetPwdEncrypted is called for each one
				// with a non-empty password after its userid is set as IDValue.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["password"].ToString().Length == 0) continue;
					_userbi.IDValue = dv[i]["userid"].ToString();
					_userbi.SetPwdEncrypted();
				}
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// Reloads whether or not the save succeeded, replacing both views with freshly queried
			// data.
			LoadData();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void dgUser_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Stops the grid from throwing when a cell value cannot be shown or parsed, such as a
			// roleid that is not among the combo items.
			e.ThrowException = false;
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
