/*
 * Builds the HR system's main MDI window. InitializeComponent creates the menus through AddMenu
 * and AddItem, and each item's Tag is a MainFormTags constant, a form type or an event handler.
 * All items share mnuItem_Click, which checks role access for the top menu and then for the item
 * before running the handler, opening the type through ShowScreen or performing the system action.
 * ShowScreen reuses an open child of the same type, opens the listed types as modal dialogs and
 * shows every other type as an MDI child. panel2 is hidden while a child is active and shown again
 * once the last child closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FlowApp;
using hr.util;
using HumanResource;
using HumanResource.employee;
using HumanResource.report;
using humanresource.business;
using rennenex.business;
using rennenex.util.system;
using rennenex.windows;
using rennenex.windows.ui;
using renrelio.ui;
using velsanix;
using velsanix.project;

namespace RenneNex.util
{
	/// <summary>
	/// 系统主界面：MDI 容器，panel2 显示用户的桌面背景，菜单打开各功能窗口。
	/// </summary>
	public class MainEnterpriseForm : MDIBakcgourndBaseForm
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripMenuItem mnuRegister;
		/// <summary>
		/// Comes from the constructor and turns true after the register dialog succeeds; the help
		/// text reads it and SalaryMainForm receives it.
		/// </summary>
		private bool _isRegister = false;

		public MainEnterpriseForm(bool isRegister)
		{
			InitializeComponent();
			_isRegister = isRegister;
			//未注册时显示注册菜单
			mnuRegister.Visible = !isRegister;
			if (!isRegister)
			{
				// The suffix is added after InitializeComponent sets Text; done earlier, that
				// assignment would overwrite it.
				this.Text += "(试用版)";
			}
		}

		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.panel2 = new System.Windows.Forms.Panel();
			this.SuspendLayout();

			ToolStripMenuItem menu = AddMenu("系统(&S)");
			AddItem(menu, "主界面", MainFormTags.MAIN);
			AddItem(menu, "设置桌面", new EventHandler(this.mnuSetBackground_Click));
			mnuRegister = AddItem(menu, "软件注册", MainFormTags.REGISTER);
			AddItem(menu, "重新登陆", MainFormTags.RELOGIN);
			AddItem(menu, "系统帮助", MainFormTags.HELP);
			AddItem(menu, "退出系统", MainFormTags.EXIT);

			menu = AddMenu("组织结构管理(&O)");
			AddItem(menu, "企业基本信息", typeof(CompanyInfoForm));
			AddItem(menu, "部门结构信息", typeof(DepartmentMainUI));
			AddItem(menu, "企业职务配置", typeof(PositionConfigForm));
			AddItem(menu, "组织结构图", typeof(OrgChartForm));
			AddItem(menu, "类型配置", typeof(TypeConfigForm));
			AddItem(menu, "地区编码", typeof(LocalConfigForm));

			menu = AddMenu("人事档案管理(&E)");
			AddItem(menu, "员工导入", typeof(EmployeeImportForm));
			AddItem(menu, "合同导入", typeof(ContractImportForm));
			AddItem(menu, "调动导入", typeof(TransferImportForm));
			AddItem(menu, "历史数据", typeof(HistoryAnalyseForm));
			AddItem(menu, "人事报表", typeof(HistoryReportForm));
			AddItem(menu, "员工统计", typeof(EmployeeAnalyseForm));
			AddItem(menu, "工号配置", typeof(WorkNoConfigForm));
			AddItem(menu, "属性配置", typeof(EmployeeCustomTableConfigForm));
			AddItem(menu, "自定义字段", typeof(CustomerColumnConfigForm));
			AddItem(menu, "报表配置", typeof(ReportConfigForm));

			menu = AddMenu("后勤管理(&L)");
			AddItem(menu, "住宿管理", typeof(DormitoryEmployeeForm));
			AddItem(menu, "员工住宿统计", typeof(LodgingStatForm));
			AddItem(menu, "宿舍配置", typeof(DormitoryConfigForm));
			AddItem(menu, "房费录入", typeof(HumanResource.lodging.RoomFeesAddFrom));
			AddItem(menu, "房费修改", new EventHandler(this.mnuRoomFeesEdit_Click));
			AddItem(menu, "水电费明细", typeof(WaterfeesElecfees));
			AddItem(menu, "物品领用", typeof(RecBorrowMainUI));
			AddItem(menu, "领用记录", typeof(RecQueryMainUI));
			AddItem(menu, "产品信息", typeof(ProductModifyForm));
			AddItem(menu, "工序信息", typeof(WorkProcedureForm));

			menu = AddMenu("招聘管理(&R)");
			AddItem(menu, "招聘网站", typeof(NetRecruitForm));
			AddItem(menu, "新建用人预计划申请", new EventHandler(this.mnuRecruitPlanNew_Click));
			AddItem(menu, "打开用人预计划申请", new EventHandler(this.mnuRecruitPlanOpen_Click));
			AddItem(menu, "新建复职申请", new EventHandler(this.mnuRecoverApplyNew_Click));
			AddItem(menu, "打开复职申请", new EventHandler(this.mnuRecoverApplyOpen_Click));

			menu = AddMenu("薪酬管理(&W)");
			AddItem(menu, "薪酬系统", typeof(SalaryMainForm));

			menu = AddMenu("系统操作管理(&D)");
			AddItem(menu, "数据库操作", new EventHandler(this.mnuDBLogin_Click));
			AddItem(menu, "用户角色", typeof(UserRoleMainUI));
			AddItem(menu, "权限管理", typeof(PrivilegeMainUI));
			AddItem(menu, "修改密码", new EventHandler(this.mnuPassword_Click));
			//
			// panel2
			//
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Name = "panel2";
			//
			// MainEnterpriseForm
			//
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.menuStrip1);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainEnterpriseForm";
			this.Text = "人力资源管理系统";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainEnterpriseForm_Load);
			this.Resize += new System.EventHandler(this.MDI_Set);
			this.MdiChildActivate += new System.EventHandler(this.MainEnterpriseForm_MdiChildActivate);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainEnterpriseForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ToolStripMenuItem AddMenu(string text)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(text);
			menuStrip1.Items.Add(menu);
			return menu;
		}

		/// <summary>
		/// 菜单项：Tag 为 MainFormTags 的系统操作，或要打开的窗口类型
		/// </summary>
		private ToolStripMenuItem AddItem(ToolStripMenuItem menu, string text, object tag)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.Tag = tag;
			item.Click += new EventHandler(this.mnuItem_Click);
			menu.DropDownItems.Add(item);
			return item;
		}

		/// <summary>
		/// This overload is chosen when the argument is statically an EventHandler. The delegate is
		/// stored as the Tag and not attached to Click, so it still runs behind the access check in
		/// mnuItem_Click.
		/// </summary>
		private ToolStripMenuItem AddItem(ToolStripMenuItem menu, string text, EventHandler handler)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.Tag = handler;
			item.Click += new EventHandler(this.mnuItem_Click);
			menu.DropDownItems.Add(item);
			return item;
		}

		private void MainEnterpriseForm_Load(object sender, System.EventArgs e)
		{
			// Nulls are passed because MDI_Set is also the Resize handler, which is called here
			// once before the first resize.
			MDI_Set(null, null);
			SetBackground();
		}

		/// <summary>
		/// 打开功能窗口时桌面背景让出工作区，全部关闭后重新显示
		/// </summary>
		private void MainEnterpriseForm_MdiChildActivate(object sender, System.EventArgs e)
		{
			panel2.Visible = this.ActiveMdiChild == null;
		}

		private void MainEnterpriseForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Marks whoever is logged in at closing time as offline, which after a re-login is the
			// new user.
			ABusinessParams.UpdateUserStatus(false, AppGlobalParams.loginBI.Userid);
		}

		private void mnuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				ToolStripMenuItem item = (ToolStripMenuItem)sender;
				// The module name is the top menu text before the mnemonic, so "系统(&S)" gives
				// "系统". A top menu label without '(' would make Substring throw, and the catch
				// below would report it.
				string menu = item.OwnerItem.Text.Substring(0, item.OwnerItem.Text.IndexOf('('));
				// The menu is checked under the root name and the item under its menu. If the menu
				// check fails, the item check is skipped, so only one refusal message appears.
				if (!CanAccessModule("人力资源管理系统", menu) || !CanAccessModule(menu, item.Text))
				{
					return;
				}
				object tag = item.Tag;
				if (tag is EventHandler)
				{
					((EventHandler)tag)(sender, e);
					return;
				}
				if (tag is Type)
				{
					ShowScreen((Type)tag);
					return;
				}
				// Any remaining tag is a MainFormTags string. A value that matches no case does
				// nothing.
				switch ((string)tag)
				{
					case MainFormTags.MAIN:
						foreach (Form child in this.MdiChildren)
						{
							child.Close();
						}
						break;
					case MainFormTags.REGISTER:
						using (RestoryForm restoryform = new RestoryForm())
						{
							restoryform.ShowDialog(this);
							if (restoryform.IsRestoryed)	// 已注册
							{
								_isRegister = true;
								mnuRegister.Visible = false;
							}
						}
						break;
					case MainFormTags.RELOGIN:
						// The old id is kept before the dialog, which can change loginBI. If
						// someone else logs in, the previous user is marked offline.
						string userid = AppGlobalParams.loginBI.Userid;
						DialogResult result;
						using (LoginForm login = new LoginForm())
						{
							result = login.ShowDialog(this);
						}
						if (result == DialogResult.OK)
						{
							if (userid != AppGlobalParams.loginBI.Userid)
							{
								ABusinessParams.UpdateUserStatus(false, userid);
							}
							foreach (Form child in this.MdiChildren)
							{
								child.Close();
							}
							// Runs only after OK, once all children are closed.
							SetBackground();
						}
						break;
					case MainFormTags.HELP:
						MessageBox.Show("人力资源管理系统\n当前用户：" + AppGlobalParams.loginBI.Username + "\n" + (_isRegister ? "已注册" : "试用版"), "系统帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case MainFormTags.EXIT:
						this.Close();
						break;
				}
			}
			catch (Exception er)
			{
				// Exceptions from the access check, the handlers or form creation are shown here
				// and do not leave the click event.
				MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 同薪酬系统：admin 不受限制，角色没有该模块时提示并返回 false
		/// </summary>
		private bool CanAccessModule(string parentmodule, string modulename)
		{
			// The role lookup runs first, even for admin. The admin name only overrides a negative
			// answer, and an exception from the lookup is not bypassed.
			if (rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleModuleBI().CanRoleAccessModule(AppGlobalParams.loginBI.RoleID, parentmodule, modulename) || AppGlobalParams.loginBI.Username == "admin")
			{
				return true;
			}
			MessageBox.Show("你没有访问此模块权限，请联系管理员！", "提示");
			return false;
		}

		/// <summary>
		/// 写成对话框（以 DialogResult 关闭）的功能窗口，以对话框打开
		/// </summary>
		private static readonly Type[] DialogScreens = new Type[] { typeof(OrgChartForm), typeof(ContractImportForm), typeof(TransferImportForm), typeof(EmployeeCustomTableConfigForm), typeof(CustomerColumnConfigForm) };

		/// <summary>
		/// 在主界面中打开功能窗口，已打开的窗口只激活；对话框关闭后返回 null
		/// </summary>
		public Form ShowScreen(Type type)
		{
			// Types are compared exactly, so each screen type has at most one open instance, and a
			// subclass instance does not count.
			foreach (Form child in this.MdiChildren)
			{
				if (child.GetType() == type)
				{
					child.Activate();
					return child;
				}
			}
			//薪酬系统按注册情况显示注册或升级
			Form form = type == typeof(SalaryMainForm) ? new SalaryMainForm(_isRegister) : (Form)Activator.CreateInstance(type);
			// Dialog types never become MDI children, so the reuse loop never finds them. Each
			// call creates a new instance, which is disposed when the dialog closes.
			if (Array.IndexOf(DialogScreens, type) >= 0)
			{
				using (form)
				{
					form.ShowDialog(this);
				}
				return null;
			}
			if (form is TypeConfigForm)
			{
				//类型树列出 s_kind 中的全部类型
				System.Data.DataView kinds = humanresource.business.ABusinessFactory.BusinessFactory.KindBI.QueryByCondition(null);
				string[] names = new string[kinds.Count];
				// Names are copied in the row order of the unfiltered query. An empty table gives
				// an empty array.
				for (int i = 0; i < kinds.Count; i++)
				{
					names[i] = kinds[i]["kindname"].ToString();
				}
				((TypeConfigForm)form).KindNames = names;
			}
			else if (form is WorkNoConfigForm)
			{
				//部门规则只作用于用户有权限的部门
				((WorkNoConfigForm)form).DeptID = rennenex.business.util.Department.ROOTID;
				((WorkNoConfigForm)form).DeptCondition = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(AppGlobalParams.loginBI.Userid);
			}
			form.MdiParent = this;
			// Every child is hooked here, so closing the last child brings the background back
			// even when MdiChildActivate does not fire.
			form.FormClosed += new FormClosedEventHandler(this.MdiChild_FormClosed);
			if (form is DockContentEx || form is SalaryMainForm)
			{
				form.WindowState = FormWindowState.Maximized;
			}
			form.Show();
			return form;
		}

		/// <summary>
		/// Mono 在最后一个子窗口关闭时不引发 MdiChildActivate：没有子窗口时重新显示桌面背景
		/// </summary>
		private void MdiChild_FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (Form child in this.MdiChildren)
			{
				// The closing form may still be listed, so it is skipped. Any other child means
				// the background stays hidden.
				if (child != sender)
				{
					return;
				}
			}
			panel2.Visible = true;
		}

		private void mnuSetBackground_Click(object sender, System.EventArgs e)
		{
			using (SetBackground setform = new SetBackground())
			{
				// The dialog gets a reference to this window through MAIN.
				setform.MAIN = this;
				setform.ShowDialog(this);
			}
		}

		private void mnuDBLogin_Click(object sender, System.EventArgs e)
		{
			DBLoginFrm.DbLoginForm.ShowDialog(this);
		}

		private void mnuPassword_Click(object sender, System.EventArgs e)
		{
			PasswordModifyForm.PassWordForm.ShowDialog(this);
		}

		#region 流程申请

		/// <summary>
		/// 从列表中选择一条（申请单、房费记录），返回其ID；取消时返回null
		/// </summary>
		private string SelectApply(BusinessInterface bi)
		{
			using (rennenexSelectDialog selectdia = new rennenexSelectDialog())
			{
				selectdia.BusinessInterface = bi;
				if (selectdia.ShowDialog(this) == DialogResult.OK)
				{
					// IDValue is read from bi after OK, so the selected row is taken from the same
					// object given to the dialog.
					return bi.IDValue;
				}
			}
			return null;
		}

		/// <summary>
		/// 用人预计划申请单，applyid 为空时新建
		/// </summary>
		public DialogResult ShowRecruitPlan(string applyid)
		{
			using (RecruitPlanModifyForm form = new RecruitPlanModifyForm())
			{
				form.ApplyID = applyid;
				return form.ShowDialog(this);
			}
		}

		/// <summary>
		/// 复职申请单，applyid 为空时新建
		/// </summary>
		public DialogResult ShowRecoverApply(string applyid)
		{
			using (RecoverApplyModifyForm form = new RecoverApplyModifyForm())
			{
				form.ApplyID = applyid;
				return form.ShowDialog(this);
			}
		}

		private void mnuRecruitPlanNew_Click(object sender, System.EventArgs e)
		{
			ShowRecruitPlan(null);
		}

		private void mnuRecruitPlanOpen_Click(object sender, System.EventArgs e)
		{
			string applyid = SelectApply(humanresource.business.ABusinessFactory.BusinessFactory.CreateRecruitPlanBI());
			// A null result means the selection was cancelled, so no form opens.
			if (applyid != null)
			{
				ShowRecruitPlan(applyid);
			}
		}

		private void mnuRecoverApplyNew_Click(object sender, System.EventArgs e)
		{
			ShowRecoverApply(null);
		}

		private void mnuRecoverApplyOpen_Click(object sender, System.EventArgs e)
		{
			string applyid = SelectApply(humanresource.business.ABusinessFactory.BusinessFactory.CreateRecoverApplyBI());
			if (applyid != null)
			{
				ShowRecoverApply(applyid);
			}
		}

		#endregion

		/// <summary>
		/// 房费修改：先从房费记录中选择一条
		/// </summary>
		private void mnuRoomFeesEdit_Click(object sender, System.EventArgs e)
		{
			humanresource.business.bi.RoomFeesBI bi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRoomFeesBI();
			// Only the null check matters here. The record's ID and ROOMID are then read from bi
			// itself.
			if (SelectApply(bi) != null)
			{
				using (RoomFeesEditForm form = new RoomFeesEditForm())
				{
					form.ID = bi.IDValue;
					form.RoomID = bi.ROOMID;
					humanresource.business.bi.RoomBI roombi = humanresource.business.ABusinessFactory.BusinessFactory.RoomBI;
					roombi.IDValue = bi.ROOMID;
					// If the room does not load, the dormitory lookup is skipped and the form
					// opens with only ID and RoomID set.
					if (roombi.Retrieve())
					{
						form.RoomName = roombi.ROOMNO;
						humanresource.business.bi.DormitoryBI dormbi = humanresource.business.ABusinessFactory.BusinessFactory.DormitoryBI;
						dormbi.IDValue = roombi.DORMITORYID;
						// The dormitory name is set only when its record loads.
						if (dormbi.Retrieve())
							form.DormName = dormbi.DORMITORYNAME;
					}
					form.ShowDialog(this);
				}
			}
		}
	}
}
