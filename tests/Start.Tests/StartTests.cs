/*
 * Drives the application's start-up screens in-process and checks them against the database: trial
 * and licence checks, login, the main MDI window, every menu entry and a few edit dialogs. xUnit
 * builds a new StartTests for each test, so the constructor loads parameters and logs in as admin
 * each time, and Dispose closes the main window and clears captured messages. Tests queue handlers
 * with Ui.When before doing whatever opens a modal form. That form's message loop raises
 * Application.Idle, where Ui.OnIdle hands the form to the first matching handler and records and
 * closes message boxes. Ui keeps its lists in static fields, so test parallelization is turned off
 * for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FlowApp;
using hr.special;
using HumanResource;
using humanresource.business;
using humanresource.business.bi;
using Microsoft.Win32;
using rennenex.util.system;
using rennenex.windows.ui;
using RenneNex.util;
using velsanix;
using velsanix.project;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Start.Tests
{
	/// <summary>
	/// The start (004) under Xvfb against the private MariaDB (HR_CONNECTION): trial and licence,
	/// login, the main window and its menu, the two flow requests (012).
	/// </summary>
	public class StartTests : IDisposable
	{
		/// <summary>
		/// Set by ShowMain so Dispose can close the window; it stays null in tests that never open
		/// it.
		/// </summary>
		private MainEnterpriseForm main;

		/// <summary>
		/// Steps is cleared first, so a handler a previous test queued but never used cannot catch
		/// this test's dialogs.
		/// </summary>
		public StartTests()
		{
			Ui.Steps.Clear();
			Assert.True(ABusinessParams.BusinessParams.InitParams());
			Assert.True(rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI().Login("admin", "admin"));
		}

		public void Dispose()
		{
			if (main != null)
			{
				main.Close();
			}
			// Emptied after each test because tests such as EmptyPickerTakesReturnThenEscape
			// assert that no message was captured.
			Ui.Messages.Clear();
		}

		private MainEnterpriseForm ShowMain()
		{
			// DoEvents lets the messages queued by Show run before the caller inspects the window.
			main = new MainEnterpriseForm(false);
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Searches only the items inside each top-level drop-down and keeps the last one whose
		/// text matches. If none matches, found stays null and PerformClick throws. The DoEvents
		/// afterwards lets an MDI child opened by the click become active.
		/// </summary>
		private void Click(string text)
		{
			ToolStripMenuItem found = null;
			foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
				foreach (ToolStripMenuItem item in menu.DropDownItems)
					if (item.Text == text)
						found = item;
			found.PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// For example, "R" plus "3f2a9c1b", so rows a test inserts don't collide with existing or
		/// earlier ones.
		/// </summary>
		private static string Unique(string letter)
		{
			return letter + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		/// <summary>
		/// Reads a non-public instance field by name from the runtime type, which is how the tests
		/// reach designer controls. A wrong name makes GetField return null, and the GetValue call
		/// then throws.
		/// </summary>
		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void NoLicencePassesAndAnEndedTrialShowsContinueWork()
		{
			Assert.False(VerifyLicense.Verify(RestoryForm.Version, RestoryForm.Software));
			// UserLicense is set back to null afterwards so later tests see no licence.
			VerifyLicense.UserLicense = Convert.ToBase64String(new byte[16]);
			Assert.False(VerifyLicense.Verify(RestoryForm.Version, RestoryForm.Software));
			VerifyLicense.UserLicense = null;

			// A random upper-case version keeps this test's registry values apart from others. The
			// finally block deletes all three values, passing false so a value that was never
			// written is not an error.
			string version = "STARTTEST" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
			RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
			try
			{
				// the first run starts the trial: it writes its start and end dates
				Assert.True(MainApp.CheckTrial(version));
				Assert.NotNull(key.GetValue(version + "Start"));
				Assert.NotNull(key.GetValue(version + "End"));

				// once the trial is over, ContinueWork asks for a code; a wrong one is refused
				key.SetValue(version + "FLAG", "ISOVER");
				// Queued before the second CheckTrial so it runs when ContinueWork opens modally.
				// It enters a code and presses register, and Ui captures the refusal message box.
				// It then presses out to leave the dialog.
				Ui.When<ContinueWork>(f =>
				{
					Field<TextBox>(f, "txtRegCode").Text = "1234567890";
					Field<Button>(f, "bntRegister").PerformClick();
					Field<Button>(f, "bntOut").PerformClick();
				});
				Assert.False(MainApp.CheckTrial(version));
				Assert.Contains(Ui.Messages, m => m.Contains("注册码不正确"));
			}
			finally
			{
				foreach (string name in new string[] { "Start", "End", "FLAG" })
					key.DeleteValue(version + name, false);
			}
		}

		[Fact]
		public void LoginRefusesAWrongPasswordAndAcceptsTheAdmin()
		{
			// Cleared because the constructor's admin login has already set it, and the
			// wrong-password check needs to see it stay null.
			AppGlobalParams.loginBI.Userid = null;
			LoginForm login = new LoginForm();
			login.Show();
			Field<TextBox>(login, "txtUserName").Text = "admin";
			Field<TextBox>(login, "txtPassword").Text = "wrong";
			Field<Button>(login, "btnLogin").PerformClick();
			Assert.NotEqual(DialogResult.OK, login.DialogResult);
			Assert.Contains(Ui.Messages, m => m.Contains("密码不正确"));
			Assert.Null(AppGlobalParams.loginBI.Userid);

			Field<TextBox>(login, "txtPassword").Text = "admin";
			Field<Button>(login, "btnLogin").PerformClick();
			Assert.Equal(DialogResult.OK, login.DialogResult);
			Assert.Equal("1", AppGlobalParams.loginBI.Userid);
		}

		[Fact]
		public void MainWindowShowsTheUsersDesktopOnPanel2()
		{
			// The admin user (id 1) gets a blank 40x30 PNG as its desktop background in "draw"
			// mode. The finally block re-reads the user and deletes the background again.
			UserExpandBI user = new humanresource.business.bo.UserExpandBO();
			user.IDValue = "1";
			Assert.True(user.Retrieve());
			MemoryStream png = new MemoryStream();
			new Bitmap(40, 30).Save(png, System.Drawing.Imaging.ImageFormat.Png);
			Assert.True(user.SetAppDeskBackground(png.ToArray(), "draw"));
			try
			{
				ShowMain();
				Assert.True(main.IsMdiContainer);
				// The field panel1 must hold a control named panel2, and the image must take the
				// panel's client size instead of the stored 40x30.
				Assert.Equal("panel2", main.panel1.Name);
				Assert.Equal(MDIBakcgourndBaseForm._TypeList.Draw, main._Type);
				Assert.NotNull(main.panel1.BackgroundImage);
				Assert.Equal(main.panel1.ClientSize, main.panel1.BackgroundImage.Size);
			}
			finally
			{
				user.IDValue = "1";
				user.Retrieve();
				user.DelAppDeskBackground();
			}
		}

		[Fact]
		public void EveryMenuItemOpensItsScreen()
		{
			// Items whose Tag is null open a form chosen at run time, so the expected type for
			// them is looked up here by item text.
			Dictionary<string, Type> dialogs = new Dictionary<string, Type>();
			dialogs["设置桌面"] = typeof(SetBackground);
			dialogs["数据库操作"] = typeof(DBLoginFrm);
			dialogs["修改密码"] = typeof(PasswordModifyForm);
			dialogs["新建用人预计划申请"] = typeof(RecruitPlanModifyForm);
			dialogs["打开用人预计划申请"] = typeof(rennenexSelectDialog);
			dialogs["新建复职申请"] = typeof(RecoverApplyModifyForm);
			dialogs["打开复职申请"] = typeof(rennenexSelectDialog);
			dialogs["房费修改"] = typeof(rennenexSelectDialog);
			ShowMain();
			List<string> failed = new List<string>();
			int opened = 0;
			List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
			foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
				foreach (ToolStripMenuItem item in menu.DropDownItems)
					items.Add(item);
			foreach (ToolStripMenuItem item in items)
			{
				if (item.Tag is string)
					continue;	// 系统操作: MAIN, REGISTER, RELOGIN, HELP, EXIT
				// a screen may open a dialog of its own as it loads: the first modal form is kept
				Type expected = item.Tag as Type;
				Type shown = null;
				// Marks where this item's messages start, so a failure line lists only the
				// messages raised while opening it.
				int messages = Ui.Messages.Count;
				// This step matches any Form, so the first modal form the click opens is recorded
				// and closed. For a modal screen, PerformClick returns only after that form
				// closes.
				Ui.When<Form>(f => { shown = f.GetType(); f.Close(); });
				item.PerformClick();
				if (expected == null)
				{
					// A Tag-less item whose text is missing here throws KeyNotFoundException.
					expected = dialogs[item.Text];
				}
				else
				{
					// screens written as dialogs are shown modally, the others as MDI children
					Application.DoEvents();
					// An MDI child's type replaces anything the modal step recorded, and the child
					// is closed so the next item starts with none active.
					if (main.ActiveMdiChild != null)
					{
						shown = main.ActiveMdiChild.GetType();
						main.ActiveMdiChild.Close();
					}
				}
				// Drops the catch-all step when no modal form appeared, so it cannot grab the next
				// item's form.
				Ui.Steps.Clear();
				Application.DoEvents();
				if (shown != expected)
					failed.Add(item.Text + ": " + shown + " " + string.Join(" ", Ui.Messages.GetRange(messages, Ui.Messages.Count - messages)));
				opened++;
			}
			// opened counts every item that was not skipped, matched or not, so this only checks
			// that more than 20 were tried.
			Assert.True(opened > 20);
			Assert.Empty(failed);
		}

		[Fact]
		public void TypeConfigListsTheKindsAndEditsOne()
		{
			ShowMain();
			Click("类型配置");
			TypeConfigForm form = (TypeConfigForm)main.ActiveMdiChild;
			TreeView tree = Field<TreeView>(form, "trvType");
			// One root node per s_kind row, counted directly through the database layer. Selecting
			// the first node must enable the edit panel.
			Assert.Equal(Convert.ToInt32(rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord("select count(*) from s_kind")[0]), tree.Nodes.Count);
			tree.SelectedNode = tree.Nodes[0];
			Assert.True(Field<Panel>(form, "panel2").Enabled);
		}

		[Fact]
		public void MenuRefusesAModuleTheRoleLacks()
		{
			string id = Unique("R");
			rennenex.db.IDBAccess db = rennenex.db.DBAccessFactory.GetDBAccess();
			// A throwaway role and user share one unique id, and the role gets modules 2 and 6
			// only. The finally block deletes the rows in reverse order.
			db.ExecNonQuery("insert into u_role (roleid, rolename) values ('" + id + "', '" + id + "')");
			db.ExecNonQuery("insert into u_user (userid, roleid, username, password, userstatus) values ('" + id + "', '" + id + "', '" + id + "', 'pw', '正常')");
			// 组织结构管理 and 企业基本信息 only
			db.ExecNonQuery("insert into u_rolemodule (rolemoduleid, roleid, moduleid) values ('" + id + "a', '" + id + "', '2'), ('" + id + "b', '" + id + "', '6')");
			try
			{
				// Logging in as this user replaces the admin session, so the menu below is checked
				// against this role's modules.
				Assert.True(rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI().Login(id, "pw"));
				ShowMain();
				Click("部门结构信息");
				Assert.Null(main.ActiveMdiChild);
				Assert.Contains(Ui.Messages, m => m.Contains("你没有访问此模块权限"));
				Click("企业基本信息");
				Assert.IsType<CompanyInfoForm>(main.ActiveMdiChild);
			}
			finally
			{
				db.ExecNonQuery("delete from u_rolemodule where roleid='" + id + "'");
				db.ExecNonQuery("delete from u_user where userid='" + id + "'");
				db.ExecNonQuery("delete from u_role where roleid='" + id + "'");
			}
		}

		[Fact]
		public void WorkNoRuleOfTheUsersDepartmentIsSavedForItAlone()
		{
			// id names the new department, user, user info and privilege rows. prefix is a unique
			// upper-case value used to find the saved rule afterwards.
			string id = Unique("W"), prefix = Unique("Z").ToUpper();
			rennenex.db.IDBAccess db = rennenex.db.DBAccessFactory.GetDBAccess();
			db.ExecNonQuery("insert into u_department (deptid, deptname, parentdeptid, status) values ('" + id + "', '" + id + "', '1', '正常')");
			db.ExecNonQuery("insert into u_user (userid, roleid, username, password, userstatus) values ('" + id + "', '1', '" + id + "', 'pw', '正常')");
			// the user's post (deptpositionid) may manage that department alone
			db.ExecNonQuery("insert into t_userinfo (userinfoid, userid, deptpositionid) values ('" + id + "', '" + id + "', '" + id + "')");
			db.ExecNonQuery("insert into t_privilege (privilegeid, deptpositionid, deptid) values ('" + id + "', '" + id + "', '" + id + "')");
			try
			{
				// Saving a prefix must create exactly one rule, for the department the user's post
				// may manage.
				Assert.True(rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI().Login(id, "pw"));
				ShowMain();
				Click("工号配置");
				WorkNoConfigForm form = (WorkNoConfigForm)main.ActiveMdiChild;
				Field<TextBox>(form, "txtWorkFist").Text = prefix;
				Field<Button>(form, "btnSave").PerformClick();
				DataView rules = db.QueryDataView("select deptid from t_deptprefix where prefix='" + prefix + "'", "t_deptprefix");
				Assert.Equal(1, rules.Count);
				Assert.Equal(id, rules[0]["deptid"]);
			}
			finally
			{
				// Each entry ends in a column name, so appending ='id' completes the condition, as
				// in "delete from u_user where userid='W…'". Rows go in reverse insertion order.
				foreach (string t in new string[] { "t_deptprefix where deptid", "t_privilege where privilegeid", "t_userinfo where userinfoid", "u_user where userid", "u_department where deptid" })
					db.ExecNonQuery("delete from " + t + "='" + id + "'");
			}
		}

		[Fact]
		public void RoomFeesEditOpensAPickedMonthAndSavesTheChange()
		{
			string id = Unique("F");
			rennenex.db.IDBAccess db = rennenex.db.DBAccessFactory.GetDBAccess();
			// A dormitory, a room 101 in it and one fee row with description 原 are inserted under
			// one id.
			db.ExecNonQuery("insert into t_dormitory (dormitoryid, dormitoryname) values ('" + id + "', '" + id + "')");
			db.ExecNonQuery("insert into t_room (roomid, dormitoryid, roomno, bednumber, WATERFEESallowance, ELECPRICESallowance) values ('" + id + "', '" + id + "', '101', 2, 0, 0)");
			db.ExecNonQuery("insert into t_roomfees (roomfeesid, roomfeesmonth, roomid, watermeterstart, watermeterend, waterprice, waterfees, elecmeterstart, elecmeterend, elecprice, elecfees, description) values ('" + id + "', '2030-01', '" + id + "', 10, 20, 2, 20, 100, 200, 1, 100, '原')");
			try
			{
				ShowMain();
				string read = null, dorm = null, room = null;
				// Both steps are queued before the click. The picker picks the inserted room's
				// row, and the edit form records what it loaded, changes the description, saves
				// and closes.
				Ui.When<rennenexSelectDialog>(s =>
				{
					rennenexDataGrid grid = Field<rennenexDataGrid>(s, "dataGrid");
					DataView rows = (DataView)grid.DataSource;
					// Every row is scanned; if several match, the last one becomes current.
					for (int i = 0; i < rows.Count; i++)
						if (rows[i][0].ToString() == id)
							grid.CurrentCell = new DataGridCell(i, 0);
					Field<Button>(s, "btnSelect").PerformClick();
				});
				Ui.When<RoomFeesEditForm>(f =>
				{
					read = Field<TextBox>(f, "txtDesc").Text;
					dorm = f.DormName;
					room = f.RoomName;
					Field<TextBox>(f, "txtDesc").Text = "改";
					Field<Button>(f, "btnOk").PerformClick();
					f.Close();
				});
				Click("房费修改");
				Assert.Equal("原", read);
				Assert.Equal(id, dorm);
				Assert.Equal("101", room);
				// Exactly one row with its month unchanged shows the edit updated the row in
				// place.
				DataView fees = db.QueryDataView("select roomfeesmonth, description from t_roomfees where roomid='" + id + "'", "t_roomfees");
				Assert.Equal(1, fees.Count);
				Assert.Equal("2030-01", fees[0]["roomfeesmonth"]);
				Assert.Equal("改", fees[0]["description"]);
			}
			finally
			{
				foreach (string t in new string[] { "t_roomfees where roomid", "t_room where roomid", "t_dormitory where dormitoryid" })
					db.ExecNonQuery("delete from " + t + "='" + id + "'");
			}
		}

		/// <summary>打开复职申请 with no request: Return, then Escape in the empty picker, as a user presses them.</summary>
		[Fact]
		public void EmptyPickerTakesReturnThenEscape()
		{
			ShowMain();
			// -1 shows the picker step never ran.
			int rows = -1;
			Exception error = null;
			Ui.When<rennenexSelectDialog>(s =>
			{
				rows = Field<rennenexDataGrid>(s, "dataGrid").Count;
				try
				{
					foreach (Keys key in new Keys[] { Keys.Return, Keys.Escape })
					{
						// 0x100 is the Win32 WM_KEYDOWN message. Passing it to the focused
						// control's PreProcessMessage runs key handling as for a real key press.
						// An exception is kept and asserted null afterwards instead of being
						// thrown inside the dialog's loop.
						Message down = Message.Create(s.ActiveControl.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
						s.ActiveControl.PreProcessMessage(ref down);
					}
				}
				catch (Exception e)
				{
					error = e;
				}
				// Closing here lets Click return even when the keys did not close the picker.
				s.Close();
			});
			Click("打开复职申请");
			Assert.Equal(0, rows);
			Assert.Null(error);
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void RecruitPlanOpensNewAndByApplyIDAndSaves()
		{
			// Cleanup matches desc% so the edited desc+"改" row is removed too, with its detail
			// rows deleted first.
			string desc = "启动测试" + Guid.NewGuid().ToString("N").Substring(0, 8);
			hr.business.bi.RecruitPlanBI bi = ABusinessFactory.BusinessFactory.CreateRecruitPlanBI();
			ShowMain();
			try
			{
				// The department step is queued just before btnNewSelect, the button that opens
				// that picker.
				Ui.When<RecruitPlanModifyForm>(f =>
				{
					Ui.When<SelectAllDepartmentForm>(PickFirstDept);
					Field<Button>(f, "btnNewSelect").PerformClick();
					Field<TextBox>(f, "txtRecruitDesc").Text = desc;
					Field<Button>(f, "butOK").PerformClick();
				});
				Assert.Equal(DialogResult.OK, main.ShowRecruitPlan(null));
				DataView dv = bi.QueryByCondition("recruitdesc='" + desc + "'");
				Assert.Equal(1, dv.Count);
				string id = dv[0]["recruitplanid"].ToString();

				string read = null;
				Ui.When<RecruitPlanModifyForm>(f =>
				{
					read = Field<TextBox>(f, "txtRecruitDesc").Text;
					Field<TextBox>(f, "txtRecruitDesc").Text = desc + "改";
					Field<Button>(f, "butOK").PerformClick();
				});
				// Reopening by id must load the saved description and leave the status at 初始状态
				// after the edit.
				Assert.Equal(DialogResult.OK, main.ShowRecruitPlan(id));
				Assert.Equal(desc, read);
				bi.IDValue = id;
				Assert.True(bi.Retrieve());
				Assert.Equal(desc + "改", bi.RECRUITDESC);
				Assert.Equal("初始状态", bi.STATUS);
			}
			finally
			{
				DataView dv = bi.QueryByCondition("recruitdesc like '" + desc + "%'");
				// dv may be null here, so the loop checks for it.
				for (int i = 0; dv != null && i < dv.Count; i++)
					ABusinessFactory.BusinessFactory.CreateRecruitPlanDetailBI().DeleteByCondition("recruitplanid='" + dv[i]["recruitplanid"] + "'");
				bi.DeleteByCondition("recruitdesc like '" + desc + "%'");
			}
		}

		[Fact]
		public void RecoverApplyOpensNewAndByApplyIDAndSaves()
		{
			// A departed employee for the request to point at. Its id is kept right after Insert
			// and set back on emp before the final Delete.
			string desc = "启动测试" + Guid.NewGuid().ToString("N").Substring(0, 8);
			EmployeeBI emp = ABusinessFactory.BusinessFactory.EmployeeBI;
			emp.EMPLOYEENAME = desc;
			emp.EMPLOYEENO = desc;
			emp.DEPTID = "1";
			emp.STATUS = "离职";
			Assert.True(emp.Insert());
			string empid = emp.IDValue;
			hr.business.bi.RecoverApplyBI bi = ABusinessFactory.BusinessFactory.CreateRecoverApplyBI();
			ShowMain();
			try
			{
				Ui.When<RecoverApplyModifyForm>(f =>
				{
					Ui.When<SelectAllDepartmentForm>(PickFirstDept);
					Field<Button>(f, "btnSelectDept").PerformClick();
					// The employee picker picks the row whose first column equals empid, and is
					// queued just before btnSelectPerson opens it.
					Ui.When<rennenexSelectDialog>(s =>
					{
						rennenexDataGrid grid = Field<rennenexDataGrid>(s, "dataGrid");
						DataView rows = (DataView)grid.DataSource;
						for (int i = 0; i < rows.Count; i++)
							if (rows[i][0].ToString() == empid)
								grid.CurrentCell = new DataGridCell(i, 0);
						Field<Button>(s, "btnSelect").PerformClick();
					});
					Field<Button>(f, "btnSelectPerson").PerformClick();
					Field<TextBox>(f, "txtdescription").Text = desc;
					Field<Button>(f, "butOK").PerformClick();
				});
				Assert.Equal(DialogResult.OK, main.ShowRecoverApply(null));
				DataView dv = bi.QueryByCondition("description='" + desc + "'");
				Assert.Equal(1, dv.Count);
				string id = dv[0]["recoverapplyid"].ToString();

				string name = null;
				Ui.When<RecoverApplyModifyForm>(f =>
				{
					name = Field<TextBox>(f, "txtEmployeename").Text;
					Field<TextBox>(f, "txtdescription").Text = desc + "改";
					Field<Button>(f, "butOK").PerformClick();
				});
				// The reopened form must show the stored employee's name, and saving must keep the
				// same employee id.
				Assert.Equal(DialogResult.OK, main.ShowRecoverApply(id));
				Assert.Equal(desc, name);
				bi.IDValue = id;
				Assert.True(bi.Retrieve());
				Assert.Equal(desc + "改", bi.DESCRIPTION);
				Assert.Equal(empid, bi.EMPLOYEEID);
			}
			finally
			{
				bi.DeleteByCondition("description like '" + desc + "%'");
				emp.IDValue = empid;
				emp.Delete();
			}
		}

		/// <summary>
		/// Confirms the first root department with button1.
		/// </summary>
		private static void PickFirstDept(SelectAllDepartmentForm d)
		{
			TreeView tree = Field<TreeView>(d, "tvDept");
			tree.SelectedNode = tree.Nodes[0];
			Field<Button>(d, "button1").PerformClick();
		}
	}

	/// <summary>
	/// Works the start's modal dialogs from their own message loop: each newly shown form goes to
	/// the first waiting step of its type; message boxes are closed and their text kept.
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Each message box adds its caption, a colon and its text; a dialog no step handled adds a
		/// line too.
		/// </summary>
		public static List<string> Messages = new List<string>();
		/// <summary>
		/// Pending handlers in queue order; each is used once, for a form of its type or a subtype.
		/// </summary>
		public static List<KeyValuePair<Type, Action<Form>>> Steps = new List<KeyValuePair<Type, Action<Form>>>();
		/// <summary>
		/// Forms already dealt with, so one still open at the next Idle isn't handled twice; hidden
		/// ones are pruned each time.
		/// </summary>
		private static List<Form> seen = new List<Form>();

		/// <summary>
		/// Runs on the first use of Ui, the test constructor's Steps.Clear, so Idle is hooked
		/// before any form opens.
		/// </summary>
		static Ui()
		{
			Application.Idle += OnIdle;
		}

		public static void When<T>(Action<T> step) where T : Form
		{
			// The cast back to T holds because OnIdle only passes forms that are instances of the
			// step's type.
			Steps.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
		}

		private static void OnIdle(object sender, EventArgs e)
		{
			seen.RemoveAll(f => !f.Visible);
			// the newest form first: a message box over a dialog goes before the dialog
			List<Form> forms = new List<Form>(Application.OpenForms.Cast());
			forms.Reverse();
			foreach (Form f in forms)
			{
				// Skips hidden or handled forms, the MDI window and its children, and LoginForm,
				// which the login test drives directly.
				if (!f.Visible || seen.Contains(f) || f.IsMdiContainer || f.MdiParent != null || f is LoginForm)
					continue;
				// Found by type name and read through its private msgbox_text field, with empty
				// text when that field is absent.
				if (f.GetType().Name == "MessageBoxForm")
				{
					seen.Add(f);
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					Messages.Add(f.Text + ": " + (text != null ? text.GetValue(f) : ""));
					f.Close();
					// Only one form is handled per Idle; others wait for the next one.
					return;
				}
				// Forms opened with Show are left open.
				if (!f.Modal)
					continue;
				seen.Add(f);
				// The earliest queued step whose type fits wins, so a Form step takes any dialog.
				int i = Steps.FindIndex(s => s.Key.IsInstanceOfType(f));
				if (i < 0)
				{
					// a dialog no step waits for is closed, so that the test fails instead of hanging
					Messages.Add("未处理的窗口: " + f.GetType());
					f.Close();
					return;
				}
				Action<Form> step = Steps[i].Value;
				// Removed before it runs, so the step's own nested steps and dialogs do not meet
				// it again.
				Steps.RemoveAt(i);
				step(f);
				return;
			}
		}

		/// <summary>
		/// Enumerates the untyped FormCollection as Form so it can fill a List&lt;Form&gt;.
		/// </summary>
		private static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms)
				yield return f;
		}
	}
}
