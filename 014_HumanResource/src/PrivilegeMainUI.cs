/*
 * Role-to-module access editor, with roles listed on the left and a check-box tree of modules on
 * the right. Load builds the tree from u_module and binds the roles. Picking a role checks exactly
 * the modules it has in u_rolemodule, and checking a node by hand passes its state down to all
 * descendants. Save replaces the role's rows: it deletes them all, then inserts one row per
 * checked node. The _loading flag keeps check changes made by code from triggering the cascade.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;
using rennenex.db;

namespace HumanResource
{
	/// <summary>
	/// 权限管理：为角色勾选可以访问的模块。
	/// </summary>
	public class PrivilegeMainUI : System.Windows.Forms.Form
	{
		private ListBox lstRole;
		private TreeView tvModule;
		private Panel panel1;
		private Button btnSave;
		private Button btnClose;
		private RoleBI _rolebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleBI();
		private RoleModuleBI _rolemodulebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleModuleBI();
		private bool _loading = false;

		public PrivilegeMainUI()
		{
			this.lstRole = new ListBox();
			this.tvModule = new TreeView();
			this.panel1 = new Panel();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.lstRole.Dock = DockStyle.Left;
			this.lstRole.Width = 180;
			this.lstRole.Name = "lstRole";
			this.lstRole.SelectedIndexChanged += new EventHandler(this.lstRole_SelectedIndexChanged);
			this.tvModule.Dock = DockStyle.Fill;
			this.tvModule.CheckBoxes = true;
			this.tvModule.Name = "tvModule";
			this.tvModule.AfterCheck += new TreeViewEventHandler(this.tvModule_AfterCheck);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(10, 8);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(100, 8);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.panel1.Controls.AddRange(new Control[] { this.btnSave, this.btnClose });
			this.Controls.Add(this.tvModule);
			this.Controls.Add(this.lstRole);
			this.Controls.Add(this.panel1);
			this.ClientSize = new Size(560, 460);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "权限管理";
			this.Load += new EventHandler(this.PrivilegeMainUI_Load);
			_rolemodulebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
		}

		private void PrivilegeMainUI_Load(object sender, EventArgs e)
		{
			DataView moduledv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT moduleid,parentmoduleid,modulename FROM u_module ORDER BY ordercolumn,moduleid", "u_module");
			// The tree is filled before the role list gets its DataSource, so any selection change
			// raised by binding already finds nodes to check.
			AddModules(this.tvModule.Nodes, moduledv, null);
			this.tvModule.ExpandAll();
			this.lstRole.DisplayMember = "rolename";
			this.lstRole.ValueMember = "roleid";
			this.lstRole.DataSource = _rolebi.QueryByCondition(null);
		}

		/// <summary>
		/// Called with parentid null, it adds only root rows, those whose parentmoduleid is empty,
		/// "0" or "-1". Otherwise it adds rows whose parent equals parentid and recurses for each
		/// one. With rows (1, parent 0) and (2, parent 1), the first pass adds 1, the call for "1"
		/// adds 2 beneath it, and the call for "2" finds none. Every call rescans all rows.
		/// </summary>
		private void AddModules(TreeNodeCollection nodes, DataView dv, string parentid)
		{
			for (int i = 0; i < dv.Count; i++)
			{
				string parent = dv[i]["parentmoduleid"].ToString();
				bool isroot = parent.Length == 0 || parent == "0" || parent == "-1";
				if (parentid == null ? !isroot : parent != parentid) continue;
				TreeNode node = new TreeNode(dv[i]["modulename"].ToString());
				node.Tag = dv[i]["moduleid"].ToString();
				nodes.Add(node);
				// A module listed as its own parent is added but not expanded, since expanding it
				// would call this method with the same id without end.
				if (node.Tag.ToString() != parent) AddModules(node.Nodes, dv, node.Tag.ToString());
			}
		}

		private void SetChecked(TreeNodeCollection nodes, DataView rolemodules)
		{
			foreach (TreeNode node in nodes)
			{
				// Quotes in the id are doubled for the Select filter. A null view leaves every
				// node unchecked.
				node.Checked = rolemodules != null && rolemodules.Table.Select("moduleid='" + node.Tag.ToString().Replace("'", "''") + "'").Length > 0;
				SetChecked(node.Nodes, rolemodules);
			}
		}

		private void lstRole_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lstRole.SelectedValue == null) return;
			_loading = true;
			SetChecked(this.tvModule.Nodes, _rolemodulebi.QueryByRoleID(this.lstRole.SelectedValue.ToString()));
			_loading = false;
		}

		/// <summary>勾选上级模块时下级随之勾选。</summary>
		private void tvModule_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Check changes made by code arrive with Action Unknown and are skipped, so only user
			// clicks cascade. Parents are never updated from their children.
			if (_loading || e.Action == TreeViewAction.Unknown) return;
			_loading = true;
			CheckChildren(e.Node.Nodes, e.Node.Checked);
			_loading = false;
		}

		private void CheckChildren(TreeNodeCollection nodes, bool bChecked)
		{
			foreach (TreeNode node in nodes)
			{
				node.Checked = bChecked;
				CheckChildren(node.Nodes, bChecked);
			}
		}

		private void SaveChecked(TreeNodeCollection nodes, string roleid)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Checked)
				{
					// One RoleModuleBI is reused for every insert by resetting ROLEID and
					// MODULEID. Parents are written before their children.
					_rolemodulebi.ROLEID = roleid;
					_rolemodulebi.MODULEID = node.Tag.ToString();
					_rolemodulebi.Insert();
				}
				SaveChecked(node.Nodes, roleid);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.lstRole.SelectedValue == null) return;
			string roleid = this.lstRole.SelectedValue.ToString();
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@roleid";
			param.Value = roleid;
			try
			{
				// If the delete throws, the handler stops before inserting anything.
				DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_rolemodule WHERE roleid=@roleid", new IDataParameter[] { param });
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SaveChecked(this.tvModule.Nodes, roleid);
			// This message follows whatever the Insert calls did. Insert errors appear only
			// through bi_FireBusinessError.
			MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
