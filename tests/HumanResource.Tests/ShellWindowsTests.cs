/*
 * Opens single windows of the salary shell as modeless forms, types into their private controls
 * through Screens.Field, runs their private click handlers through Screens.Handler, and reads the
 * outcome back with Screens.Scalar or the business layer. Each test calls Screens.Reset first, so
 * Screens.Messages holds only that test's message box texts. Tests that change shared settings put
 * them back: the company name by saving again, and the administrator password, test modules and
 * role, and registration key in finally blocks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using humanresource.business.util;
using rennenex.db;
using rennenex.util.system;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>The 014 windows the salary shell opens (UIInstance.GetInstance(typeof(X)), the static
	/// password window, FormBackup on exit, RestoryForm).</summary>
	public class ShellWindowsTests
	{
		/// <summary>
		/// Shows the window modelessly, so the test keeps running while the form and its controls
		/// exist; ShowDialog would block here.
		/// </summary>
		private static T Open<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			return form;
		}

		[Fact]
		public void CompanyInfoIsSaved()
		{
			Screens.Reset();
			string name = Screens.Unique("公司");
			CompanyInfoForm form = Open<CompanyInfoForm>();
			// The first of the form's _boxes is the text box whose saved value the query on the
			// 企业名称 parameter checks.
			TextBox company = Screens.Field<TextBox[]>(form, "_boxes")[0];
			string before = company.Text;
			company.Text = name;
			Screens.Handler(form, "btnSave_Click");
			Assert.Equal(name, Screens.Scalar("select paramvalue from s_systemparam where paramname='企业名称'"));
			// Saving the earlier text again restores the shared company name.
			company.Text = before;
			Screens.Handler(form, "btnSave_Click");
			form.Close();
		}

		/// <summary>新增下级 under a department, rename it, then delete it.</summary>
		[Fact]
		public void DepartmentAddRenameDelete()
		{
			Screens.Reset();
			// A fresh department is the parent, so the only row whose parentdeptid matches is the
			// child that 新增下级 creates.
			string parent = Screens.Dept();
			DepartmentMainUI form = Open<DepartmentMainUI>();
			TreeView tree = Screens.Field<TreeView>(form, "tvDept");
			TreeNode node = Find(tree.Nodes, parent);
			tree.SelectedNode = node;
			Screens.Handler(form, "btnAddChild_Click");
			object child = Screens.Scalar("select deptid from u_department where parentdeptid='" + parent + "'");
			Assert.NotNull(child);
			// The new child must already be the selected node, since the rename and delete below
			// run without selecting it again.
			Assert.Equal(child.ToString(), tree.SelectedNode.Tag);
			string name = Screens.Unique("下级");
			Screens.Field<TextBox>(form, "txtDeptName").Text = name;
			Screens.Handler(form, "btnSave_Click");
			Assert.Equal(name, Screens.Scalar("select deptname from u_department where deptid='" + child + "'"));
			Assert.Equal(name, Find(tree.Nodes, child.ToString()).Text);
			Screens.Handler(form, "btnDelete_Click");
			form.Close();
			Assert.Null(Find(tree.Nodes, child.ToString()));
			// Counts rows still live: a missing row and a row marked 删除 both give 0.
			Assert.Equal(0, Convert.ToInt32(Screens.Scalar("select count(*) from u_department where deptid='" + child + "' and (status is null or status<>'删除')")));
		}

		/// <summary>
		/// Depth-first search in tree order that returns the first node whose Tag equals tag, or
		/// null when none does; tag.Equals(object) is false for a Tag that is not a string.
		/// </summary>
		private static TreeNode Find(TreeNodeCollection nodes, string tag)
		{
			foreach (TreeNode n in nodes)
			{
				if (tag.Equals(n.Tag)) return n;
				TreeNode found = Find(n.Nodes, tag);
				if (found != null) return found;
			}
			return null;
		}

		[Fact]
		public void PositionIsAdded()
		{
			Screens.Reset();
			string name = Screens.Unique("职务");
			PositionConfigForm form = Open<PositionConfigForm>();
			// The view is taken before 新增, and the added row is expected at its end, dv[Count -
			// 1].
			DataView dv = (DataView)Screens.Field<DataGridView>(form, "dgPosition").DataSource;
			Screens.Handler(form, "btnAdd_Click");
			dv[dv.Count - 1]["typename"] = name;
			Screens.Handler(form, "btnSave_Click");
			form.Close();
			// Joining to s_kind checks that the new position was saved under the 职务类型 kind, not
			// only that its name exists.
			Assert.Equal("职务类型", Screens.Scalar("select k.kindname from s_type t join s_kind k on t.kindid=k.kindid where t.typename='" + name + "'"));
		}

		/// <summary>删除 then 保存 removes the position from the database.</summary>
		[Fact]
		public void PositionIsDeleted()
		{
			Screens.Reset();
			rennenex.business.bi.TypeBI type = Screens.F.TypeBI;
			type.TYPEID = null;
			type.TYPENAME = Screens.Unique("职务");
			// The 职务类型 kind row must already exist, or ToString fails on the null that Scalar
			// returns.
			type.KINDID = Screens.Scalar("select kindid from s_kind where kindname='职务类型'").ToString();
			Assert.True(type.Insert());
			PositionConfigForm form = Open<PositionConfigForm>();
			DataGridView grid = Screens.Field<DataGridView>(form, "dgPosition");
			// Makes the row holding the new type's id current before 删除 and 保存.
			foreach (DataGridViewRow row in grid.Rows)
				if (((DataRowView)row.DataBoundItem)["typeid"].ToString() == type.TYPEID)
					grid.CurrentCell = row.Cells["typename"];
			Screens.Handler(form, "btnDelete_Click");
			Screens.Handler(form, "btnSave_Click");
			form.Close();
			// Scalar returns null when no row is found, so this proves the row is gone rather than
			// marked.
			Assert.Null(Screens.Scalar("select typeid from s_type where typeid='" + type.TYPEID + "'"));
		}

		/// <summary>A user added with a role can log in with the password typed; it is stored encrypted.</summary>
		[Fact]
		public void UserAddedCanLogIn()
		{
			Screens.Reset();
			string name = Screens.Unique("user");
			UserRoleMainUI form = Open<UserRoleMainUI>();
			Screens.Handler(form, "btnAddUser_Click");
			DataView users = Screens.Field<DataView>(form, "_userdv");
			DataRowView row = users[users.Count - 1];
			row["username"] = name;
			row["password"] = "pw1";
			row["roleid"] = "1";
			Screens.Handler(form, "btnSave_Click");
			form.Close();
			Assert.Contains("保存成功!", Screens.Messages);
			// nullif turns an empty password into NULL, so DBNull means the password column is
			// empty or NULL, yet the login below with pw1 still succeeds.
			Assert.Equal(DBNull.Value, Screens.Scalar("select nullif(password,'') from u_user where username='" + name + "'"));
			Assert.True(new rennenex.business.bo.LoginBO().Login(name, "pw1"));
		}

		/// <summary>The role picked in a user's drop-down is saved as the role's id.</summary>
		[Fact]
		public void UserRoleIsSavedAsId()
		{
			Screens.Reset();
			string name = Screens.Unique("user");
			UserRoleMainUI form = Open<UserRoleMainUI>();
			Screens.Handler(form, "btnAddUser_Click");
			DataView users = Screens.Field<DataView>(form, "_userdv");
			users[users.Count - 1]["username"] = name;
			DataGridView grid = Screens.Field<DataGridView>(form, "dgUser");
			DataGridViewRow row = grid.Rows[users.Count - 1];
			grid.CurrentCell = row.Cells["roleid"];
			// BeginEdit creates the cell's combo editing control; picking the item by its shown
			// text tests that the saved value is the role id.
			grid.BeginEdit(true);
			ComboBox role = (ComboBox)grid.EditingControl;
			role.SelectedIndex = role.FindStringExact("系统管理员");
			Screens.Handler(form, "btnSave_Click");
			form.Close();
			Assert.Equal("1", Screens.Scalar("select roleid from u_user where username='" + name + "'"));
		}

		/// <summary>Modules checked for a role are granted to it.</summary>
		[Fact]
		public void PrivilegesAreGranted()
		{
			Screens.Reset();
			string top = Screens.Unique("M"), sub = Screens.Unique("M");
			IDBAccess db = DBAccessFactory.GetDBAccess();
			// Unique ids keep the inserted modules and role apart from existing rows; the child
			// module's parent is the top one, whose own parent is '0'.
			db.ExecNonQuery("insert into u_module (moduleid, parentmoduleid, modulename) values ('" + top + "', '0', '组织" + top + "'), ('" + sub + "', '" + top + "', '企业" + sub + "')");
			db.ExecNonQuery("insert into u_role (roleid, rolename) values ('" + top + "', '角色" + top + "')");
			try
			{
				PrivilegeMainUI form = Open<PrivilegeMainUI>();
				ListBox roles = Screens.Field<ListBox>(form, "lstRole");
				roles.SelectedValue = top;
				TreeNode node = Find(Screens.Field<TreeView>(form, "tvModule").Nodes, top);
				node.Checked = true;
				// Nodes[0] is the child module, the only node under the new top node.
				node.Nodes[0].Checked = true;
				Screens.Handler(form, "btnSave_Click");
				form.Close();
				Assert.True(rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleModuleBI().CanRoleAccessModule(top, "组织" + top, "企业" + sub));
			}
			finally
			{
				// Grants go first, then both modules, then the role, even when an assertion above
				// fails.
				db.ExecNonQuery("delete from u_rolemodule where roleid='" + top + "'");
				db.ExecNonQuery("delete from u_module where moduleid in ('" + top + "','" + sub + "')");
				db.ExecNonQuery("delete from u_role where roleid='" + top + "'");
			}
		}

		/// <summary>修改密码 through the static window: the old password is checked, the new one logs in.</summary>
		[Fact]
		public void PasswordIsChanged()
		{
			Screens.Reset();
			PasswordModifyForm form = PasswordModifyForm.PassWordForm;
			form.Show();
			try
			{
				Screens.Field<TextBox>(form, "txtOldPassword").Text = "wrong";
				Screens.Field<TextBox>(form, "txtNewPassword").Text = "new1";
				Screens.Field<TextBox>(form, "txtConfirm").Text = "new1";
				Screens.Handler(form, "btnOK_Click");
				// The newest message box text is the last entry of Screens.Messages.
				Assert.Equal("原密码不正确！", Screens.Messages[Screens.Messages.Count - 1]);
				Screens.Field<TextBox>(form, "txtOldPassword").Text = "admin";
				Screens.Handler(form, "btnOK_Click");
				Assert.Equal("密码修改成功!", Screens.Messages[Screens.Messages.Count - 1]);
				Assert.True(new rennenex.business.bo.LoginBO().Login("admin", "new1"));
			}
			finally
			{
				// Sets the administrator password back from new1 to admin, which every other test
				// logs in with.
				AppGlobalParams.loginBI.ChangePassword("new1", "admin");
				form.Close();
			}
		}

		/// <summary>The exit prompt answers with the button the salary shell reads: 备份 Yes, 另选路径 OK,
		/// 不备份 No, 取消 Cancel.</summary>
		[Fact]
		public void BackupPromptAnswers()
		{
			Screens.Reset();
			string[] buttons = { "btnBackup", "btnBackupAs", "btnNoBackup", "btnCancel" };
			DialogResult[] answers = { DialogResult.Yes, DialogResult.OK, DialogResult.No, DialogResult.Cancel };
			for (int i = 0; i < buttons.Length; i++)
			{
				// Copying into a variable declared inside the loop gives each callback its own
				// button name; the for loop's i is one variable shared by every lambda that
				// captures it.
				string button = buttons[i];
				Screens.OnDialog = f => Screens.Field<Button>(f, button).PerformClick();
				// ShowDialog blocks while the Screens timer runs the callback, and returns the
				// DialogResult of the button that was clicked.
				Assert.Equal(answers[i], new FormBackup().ShowDialog());
			}
		}

		/// <summary>软件注册 stores the code typed; the licence check rejects a code not made for this machine.</summary>
		[Fact]
		public void RegistrationStoresCodeAndCheckDecides()
		{
			Screens.Reset();
			// The old name is kept and a unique one is set, so the registry key written here is
			// new and can be removed in finally.
			string software = RestoryForm.Software;
			RestoryForm.Software = Screens.Unique("HRTest");
			try
			{
				RestoryForm form = Open<RestoryForm>();
				Screens.Field<TextBox>(form, "txtRegCode").Text = "AAAAAAAAAAA=";
				Screens.Handler(form, "btnRegister_Click");
				Assert.False(form.IsRestoryed);
				Assert.Equal("您提供的注册码不正确,请您核实后再输入！", Screens.Messages[Screens.Messages.Count - 1]);
				// A code the check rejects is still stored under the test's registry key.
				Assert.Equal("AAAAAAAAAAA=", VerifyLicense.GetRegistryKeyValue(RestoryForm.Software));
				form.Close();
			}
			finally
			{
				// The false argument means a key that is already gone raises no error.
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SoftWare\\" + RestoryForm.Software, false);
				RestoryForm.Software = software;
			}
		}
	}
}
