/*
 * Main window of the salary program. A left navigation bar switches between three tabs, and each
 * tab holds an embedded web browser that loads a local HTML menu page from the ui folder the first
 * time the tab is chosen. Clicking a menu link raises BeforeNavigate2, where the handler finds a
 * module keyword in the URL, checks the logged-in role's right to that module through
 * CanAccessModule, opens the matching window and cancels the navigation, so the browser stays on
 * its menu page. Business objects for system parameters, reminders and role rights are created
 * once as fields and shared by the handlers. On close, a local open database triggers a backup
 * prompt whose work runs inside a progress dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using rennenex.db;
using rennenex.util.system;
using salaryui.emp;
using humanresource.business.bi;
using humanresource.business;
using rennenex.business;
using System.IO;
using rennenex.windows;
using rennenex.windows.ui;
using rennenex.business.bi;
using DBConverter;

namespace HumanResource
{
	/// <summary>
	/// SalaryMainForm 能显示用户权限范围内的访问菜单。
	/// </summary>
	public class SalaryMainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel3;
		public System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbWage;
		private System.Windows.Forms.TabPage tbOrg;
		private System.Windows.Forms.TabPage tbSystem;
		private AxSHDocVw.AxWebBrowser WageBrowser;
		private AxSHDocVw.AxWebBrowser OrgBrowser;
		private AxSHDocVw.AxWebBrowser SystemBrowser;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.Timer timer1;
		private rennenex.business.bi.LoginBI loginBI = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI(); // 用户登录BI类
		private string CurrentUserID = string.Empty;
		private Hashtable AccessTable = new Hashtable();
		private System.Windows.Forms.Splitter splitter1;
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraNavBar.NavBarGroup nGrpSystem;
		private DevExpress.XtraNavBar.NavBarGroup nGrpOper;
		private DevExpress.XtraNavBar.NavBarItem nbiWage;
		private DevExpress.XtraNavBar.NavBarItem nbiOrg;
		private DevExpress.XtraNavBar.NavBarItem nbiSystem;
		private DevExpress.XtraNavBar.NavBarItem nbiExit;
		private System.Windows.Forms.ImageList imageList2;
		private DevExpress.XtraNavBar.NavBarItem nbiRegister;
		private DevExpress.XtraNavBar.NavBarItem nbiHelp;
		/// <summary>
		/// Base folder for the HTML menu pages; it ends with a backslash so that page names such as
		/// "zuzhi.htm" can be appended directly.
		/// </summary>
		private string _Filepath=System.Windows.Forms.Application.StartupPath +@"\ui\";
		private System.Windows.Forms.Timer timer2;
		private DevExpress.XtraNavBar.NavBarItem nbiUpdate;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Looks up named system parameters; the window title and the backup path both come from
		/// it, and its business errors are routed to a message box by the constructor.
		/// </summary>
		private rennenex.business.bi.SystemParamBI systemBI = humanresource.business.ABusinessFactory.BusinessFactory.SystemParamBI;
		private humanresource.business.bi.ReminderBI reminderBI = humanresource.business.ABusinessFactory.BusinessFactory.ReminderBI;

        /// <summary>
        /// Answers whether a role may open a module under a parent module; it is only reached
        /// through CanAccessModule.
        /// </summary>
        private RoleModuleBI _rolemodulebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleModuleBI();
		/// <summary>
		/// isRegister true hides the register link and shows the update link; false does the
		/// reverse. nbiRegister_LinkClicked later swaps the same pair after a successful
		/// registration.
		/// </summary>
		public SalaryMainForm(bool isRegister)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			Control.CheckForIllegalCrossThreadCalls = false;
			// Both business objects report failures through the FireBusinessError event, and one
			// shared handler turns each report into a message box built from its error text and
			// operation info.
			systemBI.FireBusinessError += new BusinessErrorEventHandler(attendeanceBI_FireBusinessError);
			reminderBI.FireBusinessError += new BusinessErrorEventHandler(attendeanceBI_FireBusinessError);

			nbiRegister.Visible = !isRegister;
			nbiUpdate.Visible = isRegister;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components is disposed here; it holds the image lists, tooltip and timers
			// created with it, while child controls are released by base.Dispose through the
			// Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalaryMainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.nGrpSystem = new DevExpress.XtraNavBar.NavBarGroup();
			this.nbiWage = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiOrg = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiSystem = new DevExpress.XtraNavBar.NavBarItem();
			this.nGrpOper = new DevExpress.XtraNavBar.NavBarGroup();
			this.nbiRegister = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiExit = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiHelp = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiUpdate = new DevExpress.XtraNavBar.NavBarItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbWage = new System.Windows.Forms.TabPage();
			this.WageBrowser = new AxSHDocVw.AxWebBrowser();
			this.tbOrg = new System.Windows.Forms.TabPage();
			this.OrgBrowser = new AxSHDocVw.AxWebBrowser();
			this.tbSystem = new System.Windows.Forms.TabPage();
			this.SystemBrowser = new AxSHDocVw.AxWebBrowser();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			this.panel3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tbWage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WageBrowser)).BeginInit();
			this.tbOrg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OrgBrowser)).BeginInit();
			this.tbSystem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SystemBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.statusBar1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 565);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(888, 32);
			this.panel1.TabIndex = 0;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 8);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1,
																						  this.statusBarPanel2,
																						  this.statusBarPanel3});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(888, 24);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 2;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel1.Name = "statusBarPanel1";
			this.statusBarPanel1.Text = "技术支持：迅邦信息科技有限公司 服务电话：000-00000000";
			this.statusBarPanel1.Width = 385;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel2.Name = "statusBarPanel2";
			this.statusBarPanel2.Width = 493;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel3.Name = "statusBarPanel3";
			this.statusBarPanel3.Width = 10;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.navBarControl1});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(152, 565);
			this.panel2.TabIndex = 1;
			// 
			// navBarControl1
			// 
			this.navBarControl1.ActiveGroup = this.nGrpSystem;
			this.navBarControl1.AllowDrop = true;
			this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
																							this.nGrpSystem,
																							this.nGrpOper});
			this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
																						  this.nbiWage,
																						  this.nbiOrg,
																						  this.nbiSystem,
																						  this.nbiExit,
																						  this.nbiRegister,
																						  this.nbiHelp,
																						  this.nbiUpdate});
			this.navBarControl1.LargeImages = this.imageList1;
			this.navBarControl1.Location = new System.Drawing.Point(0, 0);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.Size = new System.Drawing.Size(152, 565);
			this.navBarControl1.SmallImages = this.imageList2;
			this.navBarControl1.TabIndex = 14;
			this.navBarControl1.Text = "navBarControl1";
			this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.ExplorerBarViewInfoRegistrator();
			// 
			// nGrpSystem
			// 
			this.nGrpSystem.Caption = "系统功能";
			this.nGrpSystem.Expanded = true;
			this.nGrpSystem.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
																							  new DevExpress.XtraNavBar.NavBarItemLink(this.nbiWage),
																							  new DevExpress.XtraNavBar.NavBarItemLink(this.nbiOrg),
																							  new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSystem)});
			this.nGrpSystem.Name = "nGrpSystem";
			this.nGrpSystem.SmallImageIndex = 2;
			// 
			// nbiWage
			// 
			this.nbiWage.Caption = "员工工资管理";
			this.nbiWage.LargeImageIndex = 2;
			this.nbiWage.Name = "nbiWage";
			this.nbiWage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiWage_LinkClicked);
			// 
			// nbiOrg
			// 
			this.nbiOrg.Caption = "组织结构管理";
			this.nbiOrg.LargeImageIndex = 9;
			this.nbiOrg.Name = "nbiOrg";
			this.nbiOrg.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiOrg_LinkClicked);
			// 
			// nbiSystem
			// 
			this.nbiSystem.Caption = "系统配置";
			this.nbiSystem.LargeImageIndex = 6;
			this.nbiSystem.Name = "nbiSystem";
			this.nbiSystem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSystem_LinkClicked);
			// 
			// nGrpOper
			// 
			this.nGrpOper.Caption = "系统操作";
			this.nGrpOper.Expanded = true;
			this.nGrpOper.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
																							 new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRegister),
																							 new DevExpress.XtraNavBar.NavBarItemLink(this.nbiUpdate),
																							 new DevExpress.XtraNavBar.NavBarItemLink(this.nbiHelp),
																							 new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExit)});
			this.nGrpOper.Name = "nGrpOper";
			this.nGrpOper.SmallImageIndex = 3;
			// 
			// nbiRegister
			// 
			this.nbiRegister.Caption = "注册";
			this.nbiRegister.LargeImageIndex = 10;
			this.nbiRegister.Name = "nbiRegister";
			this.nbiRegister.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRegister_LinkClicked);
			// 
			// nbiExit
			// 
			this.nbiExit.Caption = "退出";
			this.nbiExit.LargeImageIndex = 5;
			this.nbiExit.Name = "nbiExit";
			this.nbiExit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiExit_LinkClicked);
			// 
			// nbiHelp
			// 
			this.nbiHelp.Caption = "帮助";
			this.nbiHelp.LargeImageIndex = 11;
			this.nbiHelp.Name = "nbiHelp";
			this.nbiHelp.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiHelp_LinkClicked);
			// 
			// nbiUpdate
			// 
			this.nbiUpdate.Caption = "检查更新";
			this.nbiUpdate.LargeImageIndex = 12;
			this.nbiUpdate.Name = "nbiUpdate";
			this.nbiUpdate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiUpdate_LinkClicked);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			this.imageList1.Images.SetKeyName(10, "");
			this.imageList1.Images.SetKeyName(11, "");
			this.imageList1.Images.SetKeyName(12, "");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "");
			this.imageList2.Images.SetKeyName(1, "");
			this.imageList2.Images.SetKeyName(2, "");
			this.imageList2.Images.SetKeyName(3, "");
			// 
			// panel3
			// 
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tabControl1});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(152, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(736, 565);
			this.panel3.TabIndex = 2;
			// 
			// tabControl1
			// 
			this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tbWage,
																					  this.tbOrg,
																					  this.tbSystem});
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.HotTrack = true;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(736, 565);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tbWage
			// 
			this.tbWage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbWage.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.WageBrowser});
			this.tbWage.Location = new System.Drawing.Point(4, 4);
			this.tbWage.Name = "tbWage";
			this.tbWage.Size = new System.Drawing.Size(728, 540);
			this.tbWage.TabIndex = 3;
			this.tbWage.Tag = "Wage";
			this.tbWage.Text = "员工工资管理";
			this.toolTip1.SetToolTip(this.tbWage, "双击关闭当前选项卡");
			// 
			// WageBrowser
			// 
			this.WageBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WageBrowser.Enabled = true;
			this.WageBrowser.Location = new System.Drawing.Point(0, 0);
			this.WageBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WageBrowser.OcxState")));
			this.WageBrowser.Size = new System.Drawing.Size(724, 536);
			this.WageBrowser.TabIndex = 12;
			this.WageBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.WageBrowser_BeforeNavigate2);
			this.WageBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.WageBrowser_NewWindow2);
			// 
			// tbOrg
			// 
			this.tbOrg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbOrg.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.OrgBrowser});
			this.tbOrg.Location = new System.Drawing.Point(4, 4);
			this.tbOrg.Name = "tbOrg";
			this.tbOrg.Size = new System.Drawing.Size(728, 540);
			this.tbOrg.TabIndex = 5;
			this.tbOrg.Tag = "Org";
			this.tbOrg.Text = "组织结构管理";
			this.toolTip1.SetToolTip(this.tbOrg, "双击关闭当前选项卡");
			// 
			// OrgBrowser
			// 
			this.OrgBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OrgBrowser.Enabled = true;
			this.OrgBrowser.Location = new System.Drawing.Point(0, 0);
			this.OrgBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("OrgBrowser.OcxState")));
			this.OrgBrowser.Size = new System.Drawing.Size(724, 536);
			this.OrgBrowser.TabIndex = 13;
			this.OrgBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.OrgBrowser_BeforeNavigate2);
			this.OrgBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.OrgBrowser_NewWindow2);
			// 
			// tbSystem
			// 
			this.tbSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbSystem.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.SystemBrowser});
			this.tbSystem.Location = new System.Drawing.Point(4, 4);
			this.tbSystem.Name = "tbSystem";
			this.tbSystem.Size = new System.Drawing.Size(728, 540);
			this.tbSystem.TabIndex = 7;
			this.tbSystem.Tag = "System";
			this.tbSystem.Text = "系统配置";
			this.toolTip1.SetToolTip(this.tbSystem, "双击关闭当前选项卡");
			// 
			// SystemBrowser
			// 
			this.SystemBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SystemBrowser.Enabled = true;
			this.SystemBrowser.Location = new System.Drawing.Point(0, 0);
			this.SystemBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("SystemBrowser.OcxState")));
			this.SystemBrowser.Size = new System.Drawing.Size(724, 536);
			this.SystemBrowser.TabIndex = 13;
			this.SystemBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.SystemBrowser_BeforeNavigate2);
			this.SystemBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.SystemBrowser_NewWindow2);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(152, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 565);
			this.splitter1.TabIndex = 7;
			this.splitter1.TabStop = false;
			// 
			// timer2
			// 
			this.timer2.Interval = 300000;
			// 
			// SalaryMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(888, 597);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.splitter1,
																		  this.panel3,
																		  this.panel2,
																		  this.panel1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SalaryMainForm";
			this.Text = "人力资源管理系统";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.NewForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SalaryMainApp_Closing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tbWage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WageBrowser)).EndInit();
			this.tbOrg.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OrgBrowser)).EndInit();
			this.tbSystem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SystemBrowser)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region private function

		/// <summary>
		/// Steps run in order inside one try, so if the parameter query for the title throws, the
		/// user-name panel stays unset and the error is shown instead.
		/// </summary>
		private void InitValues()
		{
			try
			{
				//
				// 状态条显示 用户信息和当前时间
				//
				statusBarPanel3.Text = System.DateTime.Now.ToString();
				this.Text = systemBI.QueryValueByName("企业简称") + "工资管理系统";
				statusBarPanel2.Text = "当前用户："+humanresource.business.ABusinessFactory.BusinessFactory.LoginBI.Username;
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Navigates only while the browser has no document, so returning to a tab keeps the page
		/// already loaded rather than reloading it. Navigate2 takes object arguments by ref, which
		/// is why the URL is boxed and one null object is passed for the remaining four arguments.
		/// </summary>
		private void ShowWebBrowser(ref AxSHDocVw.AxWebBrowser browser, string strurl)
		{
			if (browser.Document == null)
			{
				object url = strurl;
				object o = null;
				browser.Navigate2(ref url,ref o,ref o,ref o,ref o); 
			}
		}

		private bool CanAccessModule(string parentmodule,string modulename)
		{
			// Access is granted when the role holds the module under the given parent, or always
			// for the user name "admin". On refusal the message box is shown here and false is
			// returned, so callers only skip opening the window.
			if(this._rolemodulebi.CanRoleAccessModule(AppGlobalParams.loginBI.RoleID,parentmodule,modulename) || AppGlobalParams.loginBI.Username=="admin")
			{
				return true;
			}
			else
			{
				MessageBox.Show("你没有访问此模块权限，请联系管理员！","提示");
				return false;
			}
		}

		/// <summary>
		/// 清除测试数据
		/// </summary>
		private void DeleteTestData()
		{
			try
			{
				// The test data is cleared only when a file named humanresource exists in the
				// startup folder; otherwise the failure message below is shown and no database
				// call is made.
				string filepath = System.Windows.Forms.Application.StartupPath + "\\humanresource";
				if (File.Exists(filepath))
				{
					DBOperation.ConnectionString = humanresource.business.ABusinessParams.BusinessParams.ConnectionString;
					// The database must also be open and on the local server; if either check
					// fails, the method returns without any message.
					if (DBOperation.IsOpen() && DBOperation.IsLocalServer())
					{
						if (MessageBox.Show("此操作将清除所有的测试数据，确定要执行此操作？", "提示", 
							MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
						{
							bool breturn = false;
							// ShowStateForm1 runs this delegate while it shows the waiting text;
							// breturn is captured by the closure, so RestoreDB's result can be
							// read after the modal form returns.
							ShowStateForm1 showform = new ShowStateForm1(delegate(object obj, EventArgs args) {
                                breturn = DBOperation.RestoreDB(filepath, false, "humanresource");
							}, 600, "正在删除测试数据，请稍候...", false, true);
							showform.ShowDialog(this);
							if (showform != null) showform.Close();
							// Only success is announced; a false result from RestoreDB ends
							// silently.
							if (breturn)
							{
								MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
				else
				{
					MessageBox.Show("清理测试数据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		#region event handler

		/// <summary>
		/// Only the wage page is requested here. tabControl1 already sits on index 0, and that
		/// index is set before SelectedIndexChanged is attached, so no change event loads the first
		/// page.
		/// </summary>
		private void NewForm_Load(object sender, System.EventArgs e)
		{
			//
			// 加载时显示 工资考勤
			//
			string url = _Filepath +"kaoqingongzi.htm";
			ShowWebBrowser(ref WageBrowser,url);
		    // InitValues runs after the navigation has started, so an error in it does not stop
		    // the menu page from loading.
		    InitValues();
		}

		private void bBarSystem_ItemSelected(object sender, System.EventArgs e)
		{
			try
            {
	
            }
            catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// 每次选中不同TabPage 显示相应的内容－Web网页
			//
			string url = string.Empty;
			// The switch keys on each page's Tag ("Org", "System", "Wage") set in
			// InitializeComponent, not on its text or position; a page with any other tag loads
			// nothing, so a new tab needs both a Tag and a case.
			switch(this.tabControl1.SelectedTab.Tag.ToString())
			{
			
				case "Org":       // 组织结构
					url = _Filepath +"zuzhi.htm";
					ShowWebBrowser(ref OrgBrowser,url);
					break;
				case "System":       // 系统配置和系统管理
					url = _Filepath +"xitong.htm";
					ShowWebBrowser(ref SystemBrowser,url);
					break;
				case "Wage":       // 考勤工资
					url = _Filepath +"kaoqingongzi.htm";
					ShowWebBrowser(ref WageBrowser,url);
					break;
			}
		}

		/// <summary>
		/// Each menu link is recognised by a module name appearing anywhere in its URL, and the
		/// same name is passed to CanAccessModule. Navigation is cancelled whether or not access is
		/// granted, so these links never leave the menu page; other URLs navigate normally.
		/// </summary>
		private void OrgBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			
			try
			{
				if((e.uRL).ToString().IndexOf("企业基本信息")>=0)
				{
					if(CanAccessModule("组织结构管理","企业基本信息"))
					{
						UIInstance.GetInstance(typeof(CompanyInfoForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("部门结构信息")>=0)
				{
					if(CanAccessModule("组织结构管理","部门结构信息"))
					{
						UIInstance.GetInstance(typeof(DepartmentMainUI)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("企业职务配置")>=0)
				{
					if(CanAccessModule("组织结构管理","企业职务配置"))
					{
						UIInstance.GetInstance(typeof(PositionConfigForm)).Show();
					}
					e.cancel = true;
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		
		private void SystemBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			
			try
			{
				// The initialization link calls DeleteTestData only with database operation rights.
				// That method does its own confirmation.
				if((e.uRL).ToString().IndexOf("系统初始化")>=0)
				{
					if(CanAccessModule("系统操作管理","数据库操作"))
					{
						DeleteTestData();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("数据库操作")>=0)
				{
					// The database dialog comes from the shared DBLoginFrm.DbLoginForm instance.
					// When the server is not local, a warning that paths must exist on the server
					// is shown first, and the dialog then opens anyway.
					if(CanAccessModule("系统操作管理","数据库操作"))
					{
						DBLoginFrm dbform = DBLoginFrm.DbLoginForm;
							if(!DBOperation.IsLocalServer())
							{
								MessageBox.Show("客户端操作服务器数据,必须选择服务器上存在的路径!!","提示",
									MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							}
							dbform.ShowDialog();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("用户角色")>=0)
				{
					if(CanAccessModule("系统操作管理","用户角色"))
					{
						UIInstance.GetInstance(typeof(UserRoleMainUI)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("权限管理")>=0)
				{
					if(CanAccessModule("系统操作管理","权限管理"))
					{
						UIInstance.GetInstance(typeof(PrivilegeMainUI)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("修改密码")>=0)
				{
					if(CanAccessModule("系统操作管理","修改密码"))
					{
						// The password form is likewise taken from a shared static instance and
						// shown modally.
						PasswordModifyForm pwdform = PasswordModifyForm.PassWordForm;
						pwdform.ShowDialog();
					}
					e.cancel = true;
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The keyword tests run in order and the first match wins, so a URL containing two
		/// keywords opens only the earlier entry in this chain. The last three entries are checked
		/// against a different parent module from the salary ones.
		/// </summary>
		private void WageBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			try				
			{
				if((e.uRL).ToString().IndexOf("薪酬帐套建立")>=0)
				{
					if(CanAccessModule("薪酬管理","薪酬帐套建立"))
					{
						UIInstance.GetInstance(typeof(salaryui.account.AccountMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("计件工资")>=0)
				{
					if(CanAccessModule("薪酬管理","计件工资"))
					{
						UIInstance.GetInstance(typeof(salaryui.piecepay.PiecepayCardMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("人员薪酬管理")>=0)
				{
					if(CanAccessModule("薪酬管理","人员薪酬管理"))
					{
						UIInstance.GetInstance(typeof(salaryui.standard.SalaryMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("人员账套配置")>=0)
				{
					if(CanAccessModule("薪酬管理","人员账套配置"))
					{
						UIInstance.GetInstance(typeof(salaryui.account.AccountEmployeeForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("薪酬历史查询")>=0)
				{
					if(CanAccessModule("薪酬管理","薪酬历史查询"))
					{
						UIInstance.GetInstance(typeof(salaryui.standard.SalaryHistoryForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("保险登记")>=0)
				{
					if(CanAccessModule("薪酬管理","保险登记"))
					{
						UIInstance.GetInstance(typeof(salaryui.insurance.RegisterMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("投保记录")>=0)
				{
					if(CanAccessModule("薪酬管理","投保记录"))
					{
						UIInstance.GetInstance(typeof(salaryui.insurance.EffectMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("考核帐套")>=0)
				{
					if(CanAccessModule("薪酬管理","考核帐套"))
					{
						UIInstance.GetInstance(typeof(salaryui.evaluation.EvaluationItemMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("考核项目")>=0)
				{
					if(CanAccessModule("薪酬管理","考核项目"))
					{
						UIInstance.GetInstance(typeof(salaryui.performance.PEItemMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("考核规则")>=0)
				{
					if(CanAccessModule("薪酬管理","考核规则"))
					{
						UIInstance.GetInstance(typeof(salaryui.performance.PERuleMainForm)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("统计分析")>=0)
				{
					if(CanAccessModule("人事档案管理","统计分析"))
					{
						// A new statistics form is built on each click. It is given the employee
						// business object and a named query, and it is restricted by a department
						// condition that PrivilegeBI computes for the logged-in user id before it
						// is shown modally.
						rennenexStatForm statform = new rennenexStatForm();
						statform.StatName = "员工信息统计";
						statform.BusinessInterface = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
						humanresource.business.bi.PrivilegeBI bi=humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI();
						statform.QueryName = "员工信息查询";
						statform.Condition = bi.GetDeptConditionByUserID(rennenex.util.system.AppGlobalParams.loginBI.Userid);
						statform.ShowDialog();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("人员信息")>=0)
				{
					if(CanAccessModule("人事档案管理","人员信息"))
					{
						UIInstance.GetInstance(typeof(EmployeeInfoUI)).Show();
					}
					e.cancel = true;
				}
				else if((e.uRL).ToString().IndexOf("离职档案")>=0)
				{
					if(CanAccessModule("人事档案管理","离职档案"))
					{
						UIInstance.GetInstance(typeof(DimissionEmployeeMainUI)).Show();
					}
					e.cancel = true;
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shared by both business objects wired in the constructor; it only displays the error and
		/// lets the operation's own result stand.
		/// </summary>
		private void attendeanceBI_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The navigation links only change the selected tab; the resulting SelectedIndexChanged
		/// loads that tab's page if it is still empty. Choosing the tab that is already selected
		/// raises no change event.
		/// </summary>
		private void nbiOrg_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			try
			{
				tabControl1.SelectedTab = tbOrg;
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void nbiSystem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			try
			{
				tabControl1.SelectedTab = tbSystem;
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void nbiWage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			try
			{
				tabControl1.SelectedTab = tbWage;
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Close goes through SalaryMainApp_Closing, so the exit link gets the same backup or
		/// confirmation prompt and can be cancelled there.
		/// </summary>
		private void nbiExit_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// When the database is local and open, the FormBackup result decides what happens. Yes
		/// backs up to the configured backup path if that path names an existing file, and
		/// otherwise to BackUp\humanresource followed by the date as yyyy-MM-dd and ".bak" in the
		/// startup folder. OK asks for a file and cancels closing if none is chosen, and Cancel
		/// keeps the form open. Any other result closes without a backup, and a non-local or closed
		/// database falls back to a yes/no exit question.
		/// </summary>
		private void SalaryMainApp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//退出程序时，提示备份数据库
			try
			{
				DBOperation.ConnectionString = humanresource.business.ABusinessParams.BusinessParams.ConnectionString;
				if (DBOperation.IsLocalServer() && DBOperation.IsOpen())
				{
					DialogResult dr = new FormBackup().ShowDialog();
					if (dr == DialogResult.Yes)
					{
						string filepath = systemBI.QueryValueByName("备份路径");
						if (filepath == null || filepath.Trim().Length == 0 || !File.Exists(filepath))
						{
							filepath = System.Windows.Forms.Application.StartupPath +
								"\\BackUp\\humanresource" + DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
						}
						if (filepath != null)
						{
							bool breturn = false;
							// The delegate catches its own exception, shows it with a hint to
							// check the path and sets breturn to false, so a failed backup still
							// lets the form close.
							ShowStateForm1 showform = new ShowStateForm1(delegate(object obj, EventArgs args) {
                                try
                                {
                                    breturn = DBOperation.BuckupDB(filepath, "humanresource");
                                }
                                catch (Exception er)
                                {
                                    MessageBox.Show(er.Message + "，请确认备份路径是否正确！", "备份失败");
                                    breturn = false;
                                }
							}, 600, "正在备份数据，请稍候...", false, true);
							showform.ShowDialog(this);
							if (showform != null) showform.Close();
							if (breturn)
							{
								MessageBox.Show("备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						else
						{
							return;
						}
					}
					else if (dr == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
					else if (dr == DialogResult.OK)
					{
						string filepath = GetBackupPath();
						if (filepath != null && filepath.Length != 0)
						{
							bool breturn = false;
							ShowStateForm1 showform = new ShowStateForm1(delegate(object obj, EventArgs args) {
                                try
                                {
                                    breturn = DBOperation.BuckupDB(filepath, "humanresource");
                                }
                                catch (Exception er)
                                {
                                    MessageBox.Show(er.Message + "，请确认备份路径是否正确！", "备份失败");
                                    breturn = false;
                                }
							}, 600, "正在备份数据，请稍候...", false, true);
							showform.ShowDialog(this);
							if (showform != null) showform.Close();
							if (breturn)
							{
								MessageBox.Show("备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						else
						{
							e.Cancel = true;
						}
					}
				}
				else
				{
					//
					// 关闭系统
					//
					if(MessageBox.Show("你确定要退出本系统？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
					{
						e.Cancel = true;
					}
				}
			}
			catch(Exception er)
			{
				// An exception shows a message and, unless e.Cancel was already set, the form
				// still closes.
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 取得备份后的文件名及路径
		/// </summary>
		/// <returns></returns>
		private string GetBackupPath()
		{
			try
			{
				SaveFileDialog savedialog = new SaveFileDialog();
				savedialog.Title = "备份到...";
				savedialog.Filter = "备份文件(*.bak)|*.bak|所有文件 (*.*)|*.*";
				savedialog.FilterIndex = 0;
				savedialog.RestoreDirectory = true;
				savedialog.CheckPathExists = true;
				savedialog.FileName = DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
				if (savedialog.ShowDialog() == DialogResult.OK) 
				{
					string file = savedialog.FileName;
					return file;
				}
				else
				{
					return null;
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return null;
			}
		}

		/// <summary>
		/// Each NewWindow2 handler here cancels the request, so the embedded pages cannot open
		/// separate browser windows; module windows come only from the BeforeNavigate2 handlers.
		/// </summary>
		private void EmployeeBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		private void SystemBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		private void BaseBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		private void OrgBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		private void WageBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		private void LogisticBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

        /// <summary>
        /// RestoryForm is shown modally. When it reports IsRestoryed, the links swap the same way
        /// the constructor does for a registered copy, so the update link appears without a
        /// restart.
        /// </summary>
        private void nbiRegister_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                RestoryForm restoryform = new RestoryForm();
                restoryform.ShowDialog(this);
				if (restoryform.IsRestoryed)	// 已注册
				{
					nbiRegister.Visible = false;
					nbiUpdate.Visible = true;
				}
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// 启动帮助
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void SalaryMainApp_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			try
			{
				// Marking the event handled keeps the request from bubbling to a parent control;
				// the help file is then opened from the startup folder through the shell.
				hlpevent.Handled = true;
				System.Diagnostics.Process.Start(Application.StartupPath + "//迅邦人力资源管理系统帮助.CHM");
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Opens the same help file as the F1 handler; a missing file or a start failure surfaces
		/// as the message box.
		/// </summary>
		private void nbiHelp_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(Application.StartupPath + "//迅邦人力资源管理系统帮助.CHM");
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		private void nbiUpdate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			// The update folder is resolved relative to the current working directory, and after
			// this change the updater is started by its bare file name from that folder.
			System.IO.Directory.SetCurrentDirectory(".\\update\\");
			MessageBox.Show("在升级之前请先关闭软件！");
			// Close runs SalaryMainApp_Closing with its prompts, and the updater process is
			// started after Close returns, whatever the user chose there.
			this.Close();
			System.Diagnostics.Process.Start("GarnoToUpdate.exe");
		}
	#endregion
	}
}
