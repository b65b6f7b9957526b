/*
 * Maintains salary account sets and the salary items inside them. The left pane shows a department
 * tree with check boxes above a tree of account sets grouped by status. The right pane lists the
 * items of the selected set in a read-only grid. Checking departments rebuilds the set tree
 * through InitAccountTree, and selecting a set node reloads the grid through InitDataGrid, which
 * also recomputes the _allowedit flag that most item and delete actions consult. Every toolbar
 * button passes its Tag string through tbAddAccount_Click into SelectMenu, which checks the role's
 * permission for that tag before dispatching. Item order changed with the move buttons stays in
 * the grid's DataView until btnSaveOrder writes it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using salary.business.bi;
using salary.business;
using rennenex.windows.ui;
using rennenex.util.system;
using salaryui;
using rennenex.windows.ui.common;

namespace salaryui.account
{
	/// <summary>
	///帐套维护主界面
	/// </summary>
	public class AccountMainForm : rennenex.windows.DockContentEx
	{
        private System.Windows.Forms.Panel panel1;
        private rennenexSplitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Business objects are fetched from the factory once, when the form is constructed, and
        /// then reused by every action. The form sets fields such as IDValue or ACCOUNTSTATUS on
        /// _accountbi and _salaryitembi and then calls Update or Delete, so within one action those
        /// fields must be set before the call.
        /// </summary>
        private salary.business.bi.AccountBI _accountbi = salary.business.ABOFactory.BOFactory.GetAccountBI();
        private salary.business.bi.SalaryItemBI _salaryitembi = salary.business.ABOFactory.BOFactory.GetSalaryItemBI();
        private salary.business.bi.SalaryBI _salarybi = salary.business.ABOFactory.BOFactory.GetSalaryBI();
        private EmployeeAccountBI _employeeaccountbi = salary.business.ABOFactory.BOFactory.GetEmployeeAccountBI();
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tvAccount;
        private rennenexDataGrid dgItem;
        private System.Windows.Forms.ImageList ilTree;
        private System.Windows.Forms.Button btnSaveOrder;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private 
            System.Windows.Forms.Label label1;
        /// <summary>
        /// The department tree's QueryString decides which account sets InitAccountTree loads. Its
        /// check events rebuild the account tree.
        /// </summary>
        private HumanResource.common.PrivilegeDeptTreeView treeDept;
        /// <summary>
        /// Starts true and is recomputed by InitDataGrid for each set loaded. It becomes false when
        /// the set has a history month. While false, adding, deleting and moving items is refused
        /// and copying the set is offered instead, deleting the set is refused, and the set can't
        /// be returned to status '2'.
        /// </summary>
        private bool _allowedit = true;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbEdit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tbDel;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tbbCustomeColumn;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tbAddAccount;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tbEditAccount;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tbDeleteAccount;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton tbbAudit;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tbCopyAccount;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton tbbExport;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton tbbImport;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton tbtnExit;
        private rennenexCaption xbCaption;
        private Splitter splitter2;
        /// <summary>
        /// Only builds the controls. Data is first loaded in AccountMainForm_Load.
        /// </summary>
        public AccountMainForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing is true for an explicit Dispose call, and only then are the container's
			// components released, such as the image list, the department tree and splitter1 that
			// were created with it. base.Dispose runs in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountMainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvAccount = new System.Windows.Forms.TreeView();
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.splitter1 = new rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgItem = new rennenexDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveOrder = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbCustomeColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tbAddAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEditAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDeleteAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbAudit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tbCopyAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExit = new System.Windows.Forms.ToolStripButton();
            this.xbCaption = new rennenexCaption();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItem)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvAccount);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.treeDept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel1.Location = new System.Drawing.Point(0, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 506);
            this.panel1.TabIndex = 1;
            // 
            // tvAccount
            // 
            this.tvAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAccount.HideSelection = false;
            this.tvAccount.ImageIndex = 0;
            this.tvAccount.ImageList = this.ilTree;
            this.tvAccount.Location = new System.Drawing.Point(0, 251);
            this.tvAccount.Name = "tvAccount";
            this.tvAccount.SelectedImageIndex = 2;
            this.tvAccount.Size = new System.Drawing.Size(184, 255);
            this.tvAccount.TabIndex = 5;
            this.tvAccount.DoubleClick += new System.EventHandler(this.tvAccount_DoubleClick);
            this.tvAccount.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAccount_AfterSelect);
            // 
            // ilTree
            // 
            this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
            this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTree.Images.SetKeyName(0, "house.png");
            this.ilTree.Images.SetKeyName(1, "Folder.gif");
            this.ilTree.Images.SetKeyName(2, "user_go.png");
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 248);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(184, 3);
            this.splitter2.TabIndex = 7;
            this.splitter2.TabStop = false;
            // 
            // treeDept
            // 
            this.treeDept.AccessFieldName = null;
            this.treeDept.CheckBoxes = true;
            this.treeDept.DataSource = null;
            this.treeDept.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeDept.HasSetRootID = false;
            this.treeDept.HideSelection = false;
            this.treeDept.IDFieldName = "deptid";
            this.treeDept.ImageIndex = 0;
            this.treeDept.IsChecking = false;
            this.treeDept.IsInitializing = false;
            this.treeDept.Location = new System.Drawing.Point(0, 0);
            this.treeDept.Name = "treeDept";
            this.treeDept.OrderFieldName = "ordernumber";
            this.treeDept.ParentFieldName = "parentdeptid";
            this.treeDept.RoleID = null;
            this.treeDept.RootID = "1";
            this.treeDept.RootImageIndex = 0;
            this.treeDept.SelectedID = null;
            this.treeDept.SelectedImageIndex = 2;
            this.treeDept.SelectedText = null;
            this.treeDept.SingleChecked = false;
            this.treeDept.Size = new System.Drawing.Size(184, 248);
            this.treeDept.TabIndex = 6;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = "只显示";
            this.treeDept.UserID = null;
            this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            this.treeDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.treeDept_FireCheckAll);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.BindingControl = this.panel1;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.IsControlOnLeft = true;
            this.splitter1.IsControlOnTop = true;
            this.splitter1.IsControlVisible = true;
            this.splitter1.Location = new System.Drawing.Point(184, 69);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(12, 506);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgItem);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(598, 506);
            this.panel2.TabIndex = 4;
            // 
            // dgItem
            // 
            this.dgItem.AllowSorting = false;
            this.dgItem.AlternatingBackColor = System.Drawing.Color.GhostWhite;
            this.dgItem.BackColor = System.Drawing.Color.GhostWhite;
            this.dgItem.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.dgItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgItem.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgItem.CaptionForeColor = System.Drawing.Color.Black;
            this.dgItem.DataMember = "";
            this.dgItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgItem.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgItem.GridLineColor = System.Drawing.Color.RoyalBlue;
            this.dgItem.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgItem.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.dgItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgItem.LinkColor = System.Drawing.Color.Teal;
            this.dgItem.Location = new System.Drawing.Point(0, 0);
            this.dgItem.Name = "dgItem";
            this.dgItem.ReadOnly = true;
            this.dgItem.ReportTitle = "";
            this.dgItem.RowHeaderColor = System.Drawing.Color.Black;
            this.dgItem.RowHeaderColumnIndex = -1;
            this.dgItem.Size = new System.Drawing.Size(596, 448);
            this.dgItem.TabIndex = 12;
            this.dgItem.TableStyle = null;
            this.dgItem.UseToolTip = false;
            this.dgItem.rennenexDataGridDoubleClick += new rennenex.windows.ui.rennenexDataGrid.DataGridDoubleEventHandler(this.dgItem_rennenexDataGridDoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnSaveOrder);
            this.panel3.Controls.Add(this.btnMoveUp);
            this.panel3.Controls.Add(this.btnMoveDown);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 448);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(596, 56);
            this.panel3.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 23);
            this.label1.TabIndex = 44;
            this.label1.Text = "提示：项目顺序修改以后请注意保存排序！";
            // 
            // btnSaveOrder
            // 
            this.btnSaveOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSaveOrder.Location = new System.Drawing.Point(496, 16);
            this.btnSaveOrder.Name = "btnSaveOrder";
            this.btnSaveOrder.Size = new System.Drawing.Size(80, 23);
            this.btnSaveOrder.TabIndex = 43;
            this.btnSaveOrder.Text = "保存排序(&S)";
            this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveUp.Location = new System.Drawing.Point(336, 16);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(64, 23);
            this.btnMoveUp.TabIndex = 42;
            this.btnMoveUp.Text = "上移(&U)";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveDown.Location = new System.Drawing.Point(408, 16);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(64, 23);
            this.btnMoveDown.TabIndex = 41;
            this.btnMoveDown.Text = "下移(&D)";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tbAdd,
            this.toolStripSeparator2,
            this.tbEdit,
            this.toolStripSeparator3,
            this.tbDel,
            this.toolStripSeparator4,
            this.tbbCustomeColumn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 44);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAdd
            // 
            this.tbAdd.Image = global::salaryui.Properties.Resources.application_add;
            this.tbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAdd.Name = "tbAdd";
            this.tbAdd.Size = new System.Drawing.Size(73, 22);
            this.tbAdd.Tag = "添加项目";
            this.tbAdd.Text = "添加项目";
            this.tbAdd.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEdit
            // 
            this.tbEdit.Image = global::salaryui.Properties.Resources.application_edit;
            this.tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(73, 22);
            this.tbEdit.Tag = "编辑项目";
            this.tbEdit.Text = "编辑项目";
            this.tbEdit.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbDel
            // 
            this.tbDel.Image = global::salaryui.Properties.Resources.cross;
            this.tbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDel.Name = "tbDel";
            this.tbDel.Size = new System.Drawing.Size(73, 22);
            this.tbDel.Tag = "删除项目";
            this.tbDel.Text = "删除项目";
            this.tbDel.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbCustomeColumn
            // 
            this.tbbCustomeColumn.Image = global::salaryui.Properties.Resources.page_gear;
            this.tbbCustomeColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCustomeColumn.Name = "tbbCustomeColumn";
            this.tbbCustomeColumn.Size = new System.Drawing.Size(97, 22);
            this.tbbCustomeColumn.Tag = "配置文本项目";
            this.tbbCustomeColumn.Text = "配置文本项目";
            this.tbbCustomeColumn.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator9,
            this.tbAddAccount,
            this.toolStripSeparator10,
            this.tbEditAccount,
            this.toolStripSeparator11,
            this.tbDeleteAccount,
            this.toolStripSeparator12,
            this.tbbAudit,
            this.toolStripSeparator13,
            this.tbCopyAccount,
            this.toolStripSeparator14,
            this.tbbExport,
            this.toolStripSeparator15,
            this.tbbImport,
            this.toolStripSeparator16,
            this.tbtnExit});
            this.toolStrip2.Location = new System.Drawing.Point(0, 19);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(794, 25);
            this.toolStrip2.TabIndex = 15;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAddAccount
            // 
            this.tbAddAccount.Image = global::salaryui.Properties.Resources.application_add;
            this.tbAddAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAddAccount.Name = "tbAddAccount";
            this.tbAddAccount.Size = new System.Drawing.Size(73, 22);
            this.tbAddAccount.Tag = "新增帐套";
            this.tbAddAccount.Text = "新增帐套";
            this.tbAddAccount.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEditAccount
            // 
            this.tbEditAccount.Image = global::salaryui.Properties.Resources.application_edit;
            this.tbEditAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditAccount.Name = "tbEditAccount";
            this.tbEditAccount.Size = new System.Drawing.Size(73, 22);
            this.tbEditAccount.Tag = "编辑帐套";
            this.tbEditAccount.Text = "编辑帐套";
            this.tbEditAccount.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tbDeleteAccount
            // 
            this.tbDeleteAccount.Image = global::salaryui.Properties.Resources.cross;
            this.tbDeleteAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDeleteAccount.Name = "tbDeleteAccount";
            this.tbDeleteAccount.Size = new System.Drawing.Size(73, 22);
            this.tbDeleteAccount.Tag = "删除帐套";
            this.tbDeleteAccount.Text = "删除帐套";
            this.tbDeleteAccount.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbAudit
            // 
            this.tbbAudit.Image = global::salaryui.Properties.Resources.user_tick;
            this.tbbAudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbAudit.Name = "tbbAudit";
            this.tbbAudit.Size = new System.Drawing.Size(73, 22);
            this.tbbAudit.Tag = "审核帐套";
            this.tbbAudit.Text = "审核帐套";
            this.tbbAudit.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tbCopyAccount
            // 
            this.tbCopyAccount.Image = global::salaryui.Properties.Resources.page_save;
            this.tbCopyAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCopyAccount.Name = "tbCopyAccount";
            this.tbCopyAccount.Size = new System.Drawing.Size(73, 22);
            this.tbCopyAccount.Tag = "复制帐套";
            this.tbCopyAccount.Text = "复制帐套";
            this.tbCopyAccount.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbExport
            // 
            this.tbbExport.Image = global::salaryui.Properties.Resources.page_forward;
            this.tbbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbExport.Name = "tbbExport";
            this.tbbExport.Size = new System.Drawing.Size(73, 22);
            this.tbbExport.Tag = "导出帐套";
            this.tbbExport.Text = "导出帐套";
            this.tbbExport.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbImport
            // 
            this.tbbImport.Image = global::salaryui.Properties.Resources.page_back;
            this.tbbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbImport.Name = "tbbImport";
            this.tbbImport.Size = new System.Drawing.Size(73, 22);
            this.tbbImport.Tag = "导入帐套";
            this.tbbImport.Text = "导入帐套";
            this.tbbImport.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnExit
            // 
            this.tbtnExit.Image = global::salaryui.Properties.Resources.door_in;
            this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExit.Name = "tbtnExit";
            this.tbtnExit.Size = new System.Drawing.Size(49, 22);
            this.tbtnExit.Tag = "exit";
            this.tbtnExit.Text = "退出";
            this.tbtnExit.Click += new System.EventHandler(this.tbAddAccount_Click);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(794, 19);
            this.xbCaption.TabIndex = 16;
            // 
            // AccountMainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "薪酬帐套建立";
            this.Load += new System.EventHandler(this.AccountMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgItem)).EndInit();
            this.panel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        ///  ///初始化帐套树
        /// </summary>
        private void InitAccountTree()
        {
            // Rebuilds the whole tree on each call. It clears the nodes, queries the sets for the
            // departments checked in treeDept and sorts them into three fixed top-level group
            // nodes by accountstatus.
            this.tvAccount.Nodes.Clear();
            // If the view is null, the three group nodes are still added, just empty.
            DataView dv = this._accountbi.QueryByDeptCondition(this.treeDept.QueryString);
            TreeNode root = new TreeNode("现用帐套");
            TreeNode stopNode = new TreeNode("停用帐套");
            TreeNode unauditNode = new TreeNode("未审核帐套");
            if (dv != null)
            {
                // The same view is refiltered three times. Status '0' rows go under 停用帐套, '1'
                // under 现用帐套 and '2' under 未审核帐套. A row with any other status appears under none
                // of them.
                dv.RowFilter = "accountstatus='0'";
                for (int i = 0; i < dv.Count; i++)
                {
                    TreeNode node = new TreeNode(dv[i]["accountname"].ToString());
                    // Every other method reads the account id string in Tag to identify the
                    // selected set. Group nodes keep a null Tag, which is how the code tells a
                    // group from a set.
                    node.Tag = dv[i]["accountid"].ToString();
                    node.ImageIndex = 1;
                    stopNode.Nodes.Add(node);
                }
                dv.RowFilter = "accountstatus='1'";
                for (int i = 0; i < dv.Count; i++)
                {
                    TreeNode node = new TreeNode(dv[i]["accountname"].ToString());
                    node.Tag = dv[i]["accountid"].ToString();
                    node.ImageIndex = 1;
                    root.Nodes.Add(node);
                }
                dv.RowFilter = "accountstatus='2'";
                for (int i = 0; i < dv.Count; i++)
                {
                    TreeNode node = new TreeNode(dv[i]["accountname"].ToString());
                    node.Tag = dv[i]["accountid"].ToString();
                    node.ImageIndex = 1;
                    unauditNode.Nodes.Add(node);
                }
            }
            // Groups are added in the order in use, stopped, unaudited, whatever the filter order
            // above was.
            this.tvAccount.Nodes.Add(root);
            this.tvAccount.Nodes.Add(stopNode);
            this.tvAccount.Nodes.Add(unauditNode);
            this.tvAccount.ExpandAll();
            // The root group has a null Tag, so the resulting AfterSelect clears the grid instead
            // of leaving the previous set's items on screen.
            tvAccount.SelectedNode = root;
        }

        /// <summary>
        /// 初始化数据集dataview
        /// </summary>
        private void InitDataGrid()
        {
            // The current row index is kept so that position can be restored after the reload if
            // it is still in range. For example, row 5 is restored when the reloaded set has 6 or
            // more items and dropped when it has 5 or fewer.
            int rowindex = this.dgItem.CurrentRowIndex;

            this.dgItem.DataSource = null;
            // Precondition: the selected node has a non-null Tag, otherwise Tag.ToString throws.
            // tvAccount_AfterSelect calls this only for set nodes.
            this.dgItem.DataSource = this._salaryitembi.QueryByAccountID(this.tvAccount.SelectedNode.Tag.ToString());
            // Sorting stays off because the view's row order is the item order that the move
            // buttons change and SaveOrderByDataView stores.
            this.dgItem.TableStyle.AllowSorting = false;
            // Any history month for the set locks its items, and none unlocks them, so the flag
            // always matches the set loaded last.
            if (this._salarybi.GetHistoryMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
            {
                this._allowedit = false;
            }
            else
            {
                this._allowedit = true;
            }
            if (rowindex >= 0 && rowindex < this.dgItem.Count)
            {
                this.dgItem.CurrentRowIndex = rowindex;
            }
        }

        /// <summary>
        /// 编辑选中的薪酬项目
        /// </summary>
        private void EditCurrentSalaryItem()
        {
            // A negative CurrentRowIndex means no row is current, and then no dialog opens.
            int CurrentRow = this.dgItem.CurrentRowIndex;
            if (CurrentRow >= 0)
            {
                ItemEditForm FrmEdit = new ItemEditForm();
                // The value in grid column 0 of the current row is passed to the dialog as the
                // item's ID.
                FrmEdit.ID = this.dgItem[CurrentRow, 0].ToString();
                FrmEdit.ShowDialog();
                // The grid is reloaded only when the dialog reports a change. The reload also
                // refreshes _allowedit.
                if (FrmEdit.IsUpdated)
                {
                    this.InitDataGrid();
                }

            }
        }

        /// <summary>
        /// 添加薪酬项目
        /// </summary>
        private void AddSalaryItem()
        {
            // Group nodes have no id Tag, so adding items needs a set node to be selected.
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length > 0)
            {
                // A locked set can't take new items. Answering Yes copies the set so items can be
                // added to the copy. Either answer ends here without opening the item dialog.
                if (!this._allowedit)
                {
                    if (MessageBox.Show("有已经结算的工资记录使用此帐套，工资项目不能添加，是否复制出帐套进行添加？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.CopyAccount();
                    }                    
                }
                else
                {
                    // A month opened but not yet settled that uses this set only triggers a
                    // warning. Answering No cancels.
                    if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                    {
                        if (MessageBox.Show("有新开的工资记录正在使用此帐套，是否继续！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    DataView dv = (DataView)this.dgItem.DataSource;
                    // Caps a set at 100 items: with 99 the dialog opens, with 100 it is refused. A
                    // null DataSource skips this check.
                    if (dv != null && dv.Count >= 100)
                    {
                        MessageBox.Show("帐套中项目数不能超过" + 100 + "个，如果需要更多的项目，请联系管理员!", "添加项目失败");
                        return;
                    }
                    ItemEditForm FrmEdit = new ItemEditForm();
                    // Unlike EditCurrentSalaryItem, which sets ID, this passes the set's AccountID
                    // to the dialog.
                    FrmEdit.AccountID = tvAccount.SelectedNode.Tag.ToString();
                    FrmEdit.ShowDialog();
                    if (FrmEdit.IsUpdated)
                    {
                        this.InitDataGrid();
                    }
                }
             
                
               
            }
            else
            {
                MessageBox.Show("请选择帐套!");
            }
        }
        /// <summary>
        /// 复制帐套
        /// </summary>
        private void CopyAccount()
        {
            // Runs only when a set node is selected. The name dialog is prefilled with that set's
            // name.
            if (this.tvAccount.SelectedNode.Tag != null && this.tvAccount.SelectedNode.Tag.ToString().Length > 0)
            {
                AccountNameForm frmname = new AccountNameForm();
                frmname.AccountName = tvAccount.SelectedNode.Text;
                if (frmname.ShowDialog() == DialogResult.OK)
                {
                    // After a successful copy, _accountbi.IDValue is used as the copy's id, both
                    // for the status update and for the edit dialog below.
                    if (this._accountbi.CopyAccount(tvAccount.SelectedNode.Tag.ToString(), frmname.AccountName))
                    {
                        if (frmname.IsToNewAccount)
                        {
                            // When the user chose to move employees to the new set, the copy is
                            // marked in use ('1'). Once that save succeeds, the employee links
                            // pointing at the old id are replaced with the copy's id.
                            _accountbi.ACCOUNTSTATUS = "1";
                            if (_accountbi.Update())
                            {
                                _employeeaccountbi.ReplaceEmployeeAccount(tvAccount.SelectedNode.Tag.ToString(), _accountbi.IDValue);
                                if (frmname.IsStopOldAccount)
                                {
                                    // A separate business object stops the old set, so _accountbi
                                    // stays on the copy for the edit dialog. Status '0' places the
                                    // old set in the stopped group.
                                    AccountBI accountbi = salary.business.ABOFactory.BOFactory.GetAccountBI();
                                    accountbi.ACCOUNTID = tvAccount.SelectedNode.Tag.ToString();
                                    accountbi.ACCOUNTSTATUS = "0";
                                    accountbi.Update();
                                }
                            }
                        }
                        // The edit dialog opens on the copy whether or not the status changes ran.
                        // The tree is rebuilt afterwards whatever the dialog's result, which moves
                        // the selection to the in-use group.
                        AccountEditForm frmEdit = new AccountEditForm();
                        frmEdit.ID = _accountbi.IDValue;
                        frmEdit.ShowDialog();
                        this.InitAccountTree();
                    }
                }
            }
        }

        /// <summary>
        /// 编辑选中的帐套信息
        /// </summary>
        private void EditCurrentAccount()
        {
            // Both the toolbar edit button and a double-click on the tree end here. The tree is
            // rebuilt only when the dialog saved a change, which also resets the selection to the
            // in-use group.
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length > 0)
            {
               

                AccountEditForm FrmEdit = new AccountEditForm();
                FrmEdit.ID = this.tvAccount.SelectedNode.Tag.ToString();
                FrmEdit.ShowDialog();
                if (FrmEdit.IsUpdated)
                {
                    this.InitAccountTree();
                }
            }
        }

        /// <summary>
        /// 审核选中的帐套
        /// </summary>
        private void AuditCurrentAccount()
        {
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length > 0)
            {               
                // The grid holds the selected set's items, because selecting a set node loads
                // them, so a count of zero means the set has no items and auditing is refused.
                if (dgItem != null && dgItem.Count == 0)
                {
                    MessageBox.Show("帐套中的工资项目为空！", "审核失败");
                    return;
                }  
                
                // The status picked in the dialog is written to _accountbi before the checks
                // below. Those checks can still return without saving.
                SelectStatusForm frm = new SelectStatusForm();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this._accountbi.IDValue = tvAccount.SelectedNode.Tag.ToString();
                    this._accountbi.ACCOUNTSTATUS = frm.AccountStatus;
                    // Returning a set to '2' (unaudited) is refused for a locked set, and also
                    // while an open month uses the set.
                    if (this._accountbi.ACCOUNTSTATUS == "2")
                    {
                        if (!this._allowedit)
                        {
                            MessageBox.Show("由于已经结算工资月份使用此帐套，不能反审核帐套，如需修改，请使用复制帐套！", "反审失败");
                            return;
                        }
                        else if (this._salarybi.GetMonthByAccountID(this._accountbi.IDValue) != null)
                        {
                            MessageBox.Show("由于现有工资月份使用此帐套，不能反审核帐套，如需反审，请先删除开出的工资记录！", "反审失败");
                            return;
                        }
                    }
                    else if (this._accountbi.ACCOUNTSTATUS == "0")
                    {
                        // Stopping a set ('0') is refused while a month uses it. Otherwise the
                        // set's employee links are deleted before the status update is attempted.
                        if (this._salarybi.GetMonthByAccountID(this._accountbi.IDValue) != null)
                        {
                            MessageBox.Show("由于现有工资月份使用此帐套，不能停用帐套，如需停用，请先删除开出的工资记录！", "停用失败");
                            return;
                        }
                        else
                        {
                            // Single quotes in the id are doubled so the id stays one string
                            // literal inside the condition.
                            this._employeeaccountbi.DeleteByCondition("accountid='" + this._accountbi.IDValue.Replace("'", "''") + "'");
                        }
                    }
                    // Any other status, such as '1', goes straight to Update. A successful save
                    // rebuilds the tree.
                    if (this._accountbi.Update())
                    {
                        this.InitAccountTree();
                    }
                }
            }
        }

        /// <summary>
        /// 导入设置
        /// </summary>
        private void Import()
        {
            // A null path means the dialog was cancelled or raised an error.
            string file = this.GetRestorePath();
            if (file != null)
            {
                DataSet ds = new DataSet();
                // The condition '1=2' matches no rows, so both queries return empty views that
                // only supply each table's columns for ReadXml to fill.
                DataView dvaccount = this._accountbi.QueryByCondition("1=2");
                DataView dvitems = this._salaryitembi.QueryByCondition("1=2");
                ds.Tables.Add(dvaccount.Table);
                ds.Tables.Add(dvitems.Table);
                // Reads the file into the two tables, in the layout Export writes: the account
                // table followed by the item table.
                ds.ReadXml(file);
                // Only the first account row is used. Its id is cleared and its status set to '2',
                // so the import arrives as a new unaudited set. A file with no account row makes
                // dvaccount[0] throw, and SelectMenu's catch shows the message.
                dvaccount[0]["accountid"] = DBNull.Value;
                dvaccount[0]["accountstatus"] = "2";//设置为未审核
                // The loop below copies whatever accountid the account row holds after this
                // insert, so the insert has to come first for the items to point at the new set.
                this._accountbi.InsertRows(dvaccount);
                for (int i = 0; i < dvitems.Count; i++)
                {
                    dvitems[i]["accountid"] = dvaccount[0]["accountid"];
                    // Clearing each item id makes every item go in as a new row.
                    dvitems[i]["salaryitemid"] = DBNull.Value;
                }
                // The success message and the edit dialog appear only if the item insert succeeds.
                // By then the account row has already been inserted.
                if (this._salaryitembi.InsertRows(dvitems))
                {
                    MessageBox.Show("导入成功！", "提示");
                    AccountEditForm frmEdit = new AccountEditForm();
                    frmEdit.ID = dvaccount[0]["accountid"].ToString();
                    frmEdit.ShowDialog();
                    this.InitAccountTree();
                }
            }
        }

        /// <summary>
        /// 导出设置
        /// </summary>
        private void Export()
        {
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length > 0)
            {
                // Exporting needs both the set row and at least one item. A set with no items
                // writes nothing and shows no message.
                DataView dvaccount = this._accountbi.QueryByCondition("accountid='" + tvAccount.SelectedNode.Tag.ToString().Replace("'", "''") + "'");
                // Items come from the grid's bound view, whose rows were swapped in place by the
                // move buttons, so the file holds the order shown in the grid, including moves not
                // yet saved.
                DataView dv = (DataView)this.dgItem.DataSource;
                if (dvaccount != null && dvaccount.Count > 0 && dv != null && dv.Count > 0)
                {
                    string dir = this.GetBackupPath();
                    if (dir != null && dir.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        // Copies are added because a DataTable can belong to only one DataSet at a
                        // time, and copying leaves the bound originals untouched.
                        ds.Tables.Add(dvaccount.Table.Copy());
                        ds.Tables.Add(dv.Table.Copy());
                        ds.WriteXml(dir);
                        MessageBox.Show("导出成功！", "提示");
                    }
                }
            }
        }

        //选择恢复备份文件
        private string GetRestorePath()
        {
            try
            {
                // Returns the chosen path. It returns null when the user cancels, or after showing
                // the message when the dialog throws.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "选择导入文件";
                dlg.Filter = "数据文件(*.xml)|*.xml|所有文件 (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;   //选中用户之前的选择文件的目录


                //以下四个属性不能少!
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true; //选择文件时返回原来的目录
                dlg.CheckFileExists = true;   //选择文件存在才关闭对话框
                dlg.CheckPathExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.FileName; //fileName 中保存了备份文件路径
                }

                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        //选择备份文件存放的目录
        private string GetBackupPath()
        {
            try
            {
                // New file names are accepted here because CheckFileExists is not set. Returns
                // null on cancel or error.
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "导出到...";
                dlg.Filter = "数据文件(*.xml)|*.xml|所有文件 (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;


                dlg.CheckPathExists = true;

                // The default file name is the selected node's text plus .xml; a set named Base
                // suggests Base.xml.
                dlg.FileName = this.tvAccount.SelectedNode.Text + ".xml";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.FileName; //fileName 中保存了备份文件路径
                }

                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }


        /// <summary>
        /// Business errors from the account and item objects are routed to a message box before the
        /// first tree load, so errors from that load are already shown.
        /// </summary>
        private void AccountMainForm_Load(object sender, System.EventArgs e)
        {
            this.xbCaption.SetParent(this);
            this._accountbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
            this._salaryitembi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
            this.InitAccountTree();
        }

        /// <summary>
        /// Checks the logged-in role against the process 薪酬帐套建立 and the given function name, which
        /// is a toolbar Tag or a fixed name such as 编辑帐套. When access is denied it shows a message
        /// and returns false.
        /// </summary>
        private bool CanAccessFunction(string function)
        {
            if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID, "薪酬帐套建立", function))
            {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs the same tag dispatch as SelectMenu, but for a ToolBarButton's Tag. Each case
        /// here repeats the check order of the same tag in SelectMenu.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
            {
                // ToLower makes Exit or EXIT close the form too, unlike the exact match in
                // SelectMenu.
                if (e.Button.Tag.ToString().ToLower() == "exit")
                {
                    this.Close();
                    return;
                }

                // Exit is handled before this check, so closing needs no permission.
                if (!CanAccessFunction(e.Button.Tag.ToString()))
                    return;

                switch (e.Button.Tag.ToString())
                {
                    case "新增帐套":
                        {
                            AccountEditForm FrmEdit = new AccountEditForm();
                            FrmEdit.ShowDialog();
                            if (FrmEdit.IsUpdated)
                            {
                                this.InitAccountTree();
                            }
                        }
                        break;
                    case "编辑帐套":
                        {
                            this.EditCurrentAccount();
                        }
                        break;
                    case "审核帐套":
                        {
                            this.AuditCurrentAccount();
                        }
                        break;
                    case "复制帐套":
                        {
                            this.CopyAccount();
                        }
                        break;
                    case "删除帐套":
                        {
                            // Deleting a set goes through the same guards as in SelectMenu: lock,
                            // open month, then confirmation.
                            if (this.tvAccount.SelectedNode.Tag != null && this.tvAccount.SelectedNode.Tag.ToString().Length > 0)
                            {
                                if (!this._allowedit)
                                {                                   
                                    MessageBox.Show("有已经结算的工资记录使用此帐套，不能删除，只能停用！", "提示");
                                    return;                                   
                                }
                                if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                                {
                                    MessageBox.Show("有新开的工资记录使用此帐套，如需删除，请先删除使用此帐套的工资记录！", "提示");
                                    return;
                                }
                                if (MessageBox.Show("删除的帐套将不能恢复，是否删除？", "删除帐套", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    this._accountbi.IDValue = tvAccount.SelectedNode.Tag.ToString();
                                    if (this._accountbi.Delete())
                                    {
                                        this.InitAccountTree();
                                    }
                                }
                            }
                        }
                        break;
                    case "添加项目":
                        {
                            this.AddSalaryItem();
                        }
                        break;
                    case "编辑项目":
                        {
                            this.EditCurrentSalaryItem();
                        }
                        break;
                    case "删除项目":
                        {
                            // Deleting an item goes through the same guards as in SelectMenu,
                            // including the formula reference check.
                            if (this.dgItem.CurrentRowIndex >= 0)
                            {
                                if (!this._allowedit)
                                {
                                    if (MessageBox.Show("有已经结算的工资记录使用此帐套，工资项目不能删除，是否复制出帐套进行删除？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        this.CopyAccount();
                                    }  
                                    return;
                                }
                                if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                                {
                                    if (MessageBox.Show("有新开的工资记录正在使用此帐套，是否继续！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                DataView dv = (DataView)this.dgItem.DataSource;
                                string itemname = dv[this.dgItem.CurrentRowIndex]["itemname"].ToString();
                                string condition = "displayformular like '%[[]" + itemname.Replace("'", "''") + "]%' and accountid='" + dv[this.dgItem.CurrentRowIndex]["accountid"].ToString().Replace("'", "''") + "'";
                                int reference_count = this._salaryitembi.GetCountByCondition(condition);
                                if (reference_count > 0)
                                {
                                    MessageBox.Show("此项目被计算项目在计算公式中引用！", "删除项目失败");

                                    return;
                                }
                                if (MessageBox.Show("是否确定要删除选中的工资项目？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                                this._salaryitembi.IDValue = dv[this.dgItem.CurrentRowIndex]["salaryitemid"].ToString();
                                if (this._salaryitembi.Delete())
                                {
                                    dv.Delete(this.dgItem.CurrentRowIndex);
                                    dv.Table.AcceptChanges();
                                    this._salaryitembi.SaveOrderByDataView(dv);

                                }
                            }
                        }
                        break;

                    case "导出帐套":
                        {
                            this.Export();
                        }
                        break;
                    case "导入帐套":
                        {
                            this.Import();
                        }
                        break;
                    case "配置文本项目":
                        {
                            TextColumnConfigForm FrmEdit = new TextColumnConfigForm();
                            FrmEdit.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The error text serves as both the message and the caption.
        /// </summary>
        private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.ErrMsg);

        }

        /// <summary>
        /// Group nodes carry no Tag, so selecting one empties the grid. Selecting a set node loads
        /// its items and refreshes _allowedit.
        /// </summary>
        private void tvAccount_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag.ToString().Length != 0)
            {
                this.InitDataGrid();
            }
            else
            {
                this.dgItem.DataSource = null;
            }
        }

        /// <summary>
        /// Uses the same function name as the toolbar edit button, so a role without edit rights
        /// can't edit by double-clicking either.
        /// </summary>
        private void tvAccount_DoubleClick(object sender, System.EventArgs e)
        {
            if (!CanAccessFunction("编辑帐套"))
                return;

            this.EditCurrentAccount();
        }

        /// <summary>
        /// Changes only the in-memory view. Nothing reaches the database until btnSaveOrder is
        /// pressed.
        /// </summary>
        private void btnMoveUp_Click(object sender, System.EventArgs e)
        {
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length != 0)
            {
                if (!this._allowedit)
                {
                    if (MessageBox.Show("有已经结算的工资记录使用此帐套，工资项目不能移动，是否复制出帐套进行移动？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.CopyAccount();
                    }                   
                }
                else
                {
                    if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                    {
                        if (MessageBox.Show("有新开的工资记录正在使用此帐套，是否继续！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    DataView dv = (DataView)this.dgItem.DataSource;
                    // Row 0 can't move up, so the current index must be at least 1.
                    if (dv != null && dv.Count > 0 && this.dgItem.CurrentRowIndex > 0)
                    {
                        int i = this.dgItem.CurrentRowIndex;
                        // Every column value of row i is swapped with row i-1, ids included, so
                        // the two DataRow objects trade contents instead of positions. Moving row
                        // 3 up puts its values in row 2 and row 2's values in row 3.
                        for (int n = 0; n < dv.Table.Columns.Count; n++)
                        {
                            object tmp = dv[i][n];
                            dv[i][n] = dv[i - 1][n];
                            dv[i - 1][n] = tmp;
                        }
                        // The current row follows the moved item, and the selection highlight
                        // moves from the old row to the new one.
                        this.dgItem.CurrentRowIndex -= 1;
                        this.dgItem.UnSelect(this.dgItem.CurrentRowIndex + 1);
                        this.dgItem.Select(this.dgItem.CurrentRowIndex);
                    }
                }
               
            }
        }

        /// <summary>
        /// Mirrors btnMoveUp_Click with the same lock and open-month checks, swapping with the next
        /// row instead of the previous one.
        /// </summary>
        private void btnMoveDown_Click(object sender, System.EventArgs e)
        {
            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length != 0)
            {
                if (!this._allowedit)
                {
                    if (MessageBox.Show("有已经结算的工资记录使用此帐套，工资项目不能移动，是否复制出帐套进行移动？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.CopyAccount();
                    }                   
                }
                else
                {
                    if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                    {
                        if (MessageBox.Show("有新开的工资记录正在使用此帐套，是否继续！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    DataView dv = (DataView)this.dgItem.DataSource;
                    // The last row, index Count-1, can't move down. With 5 rows, index 4 is
                    // refused.
                    if (dv != null && dv.Count > 0 && this.dgItem.CurrentRowIndex < (dv.Count - 1))
                    {
                        int i = this.dgItem.CurrentRowIndex;
                        for (int n = 0; n < dv.Table.Columns.Count; n++)
                        {
                            object tmp = dv[i][n];
                            dv[i][n] = dv[i + 1][n];
                            dv[i + 1][n] = tmp;
                        }
                        // The current row follows the item down, and the highlight moves from the
                        // row above to the new current row.
                        this.dgItem.CurrentRowIndex += 1;
                        this.dgItem.UnSelect(this.dgItem.CurrentRowIndex - 1);
                        this.dgItem.Select(this.dgItem.CurrentRowIndex);
                    }
                }
            }
        }

        private void btnSaveOrder_Click(object sender, System.EventArgs e)
        {
            // The permission is checked under 修改项目顺序, a function name that no toolbar Tag uses.
            if (!CanAccessFunction("修改项目顺序"))
                return;

            if (tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length != 0)
            {
                DataView dv = (DataView)this.dgItem.DataSource;
                // Saves the order of the view as it stands, including arrow-button moves. The view
                // is null only when a group node is selected, and the Tag check above rules that
                // out.
                if (this._salaryitembi.SaveOrderByDataView(dv))
                {
                    MessageBox.Show("保存成功！", "提示");
                }
            }
        }

        /// <summary>
        /// rowId is not used. The grid's current row decides which item opens.
        /// </summary>
        private void dgItem_rennenexDataGridDoubleClick(int rowId)
        {
            if (!CanAccessFunction("编辑项目"))
                return;

            this.EditCurrentSalaryItem();
        }

        private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Events raised while IsChecking is true are skipped. Otherwise each check change
            // rebuilds the account tree with the new department filter.
            if (!this.treeDept.IsChecking)
            {
                this.InitAccountTree();
            }
        }

        private void treeDept_FireCheckAll(object sender, bool bChecked)
        {
            // A check-all rebuilds the account tree once, whatever bChecked is.
            this.InitAccountTree();
        }

        private void tbAddAccount_Click(object sender, System.EventArgs e)
        {
            // Every ToolStrip button on both strips uses this handler, not only the add button.
            // The button's Tag, which equals its text except for the exit button, selects the
            // action.
            ToolStripButton tbb = (ToolStripButton)sender;
            this.SelectMenu(tbb.Tag.ToString());
        }

        /// <summary>
        /// Public entry point that runs an action by tag. Exit needs no permission, every other tag
        /// must pass CanAccessFunction, and a tag with no matching case does nothing. An exception
        /// from any action is shown as a message and not passed on.
        /// </summary>
        public void SelectMenu(string tag)
        {
            try
            {
                if (tag == "exit")
                {
                    this.Close();
                    return;
                }

                if (!CanAccessFunction(tag))
                    return;

                switch (tag)
                {
                    case "新增帐套":
                        {
                            // With no ID set, the edit dialog creates a new set. The tree reloads
                            // only when the dialog saves.
                            AccountEditForm FrmEdit = new AccountEditForm();
                            FrmEdit.ShowDialog();
                            if (FrmEdit.IsUpdated)
                            {
                                this.InitAccountTree();
                            }
                        }
                        break;
                    case "编辑帐套":
                        {
                            this.EditCurrentAccount();
                        }
                        break;
                    case "审核帐套":
                        {
                            this.AuditCurrentAccount();
                        }
                        break;
                    case "复制帐套":
                        {
                            this.CopyAccount();
                        }
                        break;
                    case "删除帐套":
                        {
                            if (this.tvAccount.SelectedNode.Tag != null && this.tvAccount.SelectedNode.Tag.ToString().Length > 0)
                            {
                                // _allowedit describes the set last loaded into the grid, which is
                                // the selected node, so a locked set can only be stopped, not
                                // deleted.
                                if (!this._allowedit)
                                {                                    
                                    MessageBox.Show("有已经结算的工资记录使用此帐套，不能删除，只能停用！", "提示");
                                    return;                                    
                                }
                                if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                                {
                                    MessageBox.Show("有新开的工资记录使用此帐套，如需删除，请先删除使用此帐套的工资记录！", "提示");
                                    return;
                                }
                                if (MessageBox.Show("删除的帐套将不能恢复，是否删除？", "删除帐套", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // IDValue is set on the shared object right before Delete, so
                                    // the delete targets the selected set.
                                    this._accountbi.IDValue = tvAccount.SelectedNode.Tag.ToString();
                                    if (this._accountbi.Delete())
                                    {
                                        this.InitAccountTree();
                                    }
                                }
                            }
                        }
                        break;
                    case "添加项目":
                        {
                            this.AddSalaryItem();
                        }
                        break;
                    case "编辑项目":
                        {
                            this.EditCurrentSalaryItem();
                        }
                        break;
                    case "删除项目":
                        {
                            // The checks run in this order: lock, open month, formula references,
                            // confirmation. Any of them can end the action before the delete.
                            if (this.dgItem.CurrentRowIndex >= 0)
                            {
                                if (!this._allowedit)
                                {
                                    if (MessageBox.Show("有已经结算的工资记录使用此帐套，工资项目不能删除，是否复制出帐套进行删除？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        this.CopyAccount();
                                    }  
                                    return;
                                }
                                if (this._salarybi.GetMonthByAccountID(tvAccount.SelectedNode.Tag.ToString()) != null)
                                {
                                    if (MessageBox.Show("有新开的工资记录正在使用此帐套，是否继续！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                DataView dv = (DataView)this.dgItem.DataSource;
                                string itemname = dv[this.dgItem.CurrentRowIndex]["itemname"].ToString();
                                // Refuses to delete an item that another item's formula in the
                                // same set refers to. In the bracket LIKE syntax '[[]' matches a
                                // literal '[', so an item named Base builds '%[[]Base]%', which
                                // matches formulas containing [Base]. Quotes in the name and id
                                // are doubled.
                                string condition = "displayformular like '%[[]" + itemname.Replace("'", "''") + "]%' and accountid='" + dv[this.dgItem.CurrentRowIndex]["accountid"].ToString().Replace("'", "''") + "'";
                                int reference_count = this._salaryitembi.GetCountByCondition(condition);
                                if (reference_count > 0)
                                {
                                    MessageBox.Show("此项目被计算项目在计算公式中引用！", "删除项目失败");

                                    return;
                                }
                                if (MessageBox.Show("是否确定要删除选中的工资项目？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                                this._salaryitembi.IDValue = dv[this.dgItem.CurrentRowIndex]["salaryitemid"].ToString();
                                if (this._salaryitembi.Delete())
                                {
                                    // After the database delete, the row is removed from the view
                                    // and AcceptChanges drops it from the table instead of leaving
                                    // it as a pending deletion. Then the remaining rows' order is
                                    // saved.
                                    dv.Delete(this.dgItem.CurrentRowIndex);
                                    dv.Table.AcceptChanges();
                                    this._salaryitembi.SaveOrderByDataView(dv);

                                }
                            }
                        }
                        break;

                    case "导出帐套":
                        {
                            this.Export();
                        }
                        break;
                    case "导入帐套":
                        {
                            this.Import();
                        }
                        break;
                    case "配置文本项目":
                        {
                            // Opens the text-column configuration dialog. Nothing on this form is
                            // reloaded afterwards.
                            TextColumnConfigForm FrmEdit = new TextColumnConfigForm();
                            FrmEdit.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception's message is shown with an information icon, and the form stays
                // open.
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
