/*
 * Shows item borrow records in a Janus grid filtered by a department check tree and a saved-query
 * tree, and runs toolbar commands on the selected record. ResetDataSource joins the two trees'
 * QueryString values with " and ", asks borrowBI for matching rows and rebinds the grid; every
 * data-changing action calls it again when it succeeds. Each toolbar button goes through
 * tbAdd_Click into SelectMenu, which checks the user's role against the "物品领用" process, using the
 * button's Tag as the operation, before dispatching. While a modal editor is open,
 * SetControlsVisible hides btnQuery. The bInitialized flag keeps tree AfterCheck events from
 * running a query until the first reload after the window becomes visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using rennenex.business;

namespace HumanResource {
    /// <summary>
    /// Dockable window whose grid rows are borrow slips; column 0 of a row is used as the slip id
    /// throughout.
    /// </summary>
    public class RecBorrowMainUI : rennenex.windows.DockContentEx {
        private System.Windows.Forms.Panel panel1;
        private rennenex.windows.ui.rennenexSplitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private rennenex.windows.ui.rennenexSplitter rennenexSplitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnQuery;

        /// <summary>
        /// Business objects come from the shared factory when the window is built, before
        /// InitializeComponent runs.
        /// </summary>
        private humanresource.business.bi.BorrowBI borrowBI = humanresource.business.ABusinessFactory.BusinessFactory.BorrowBI;
        private rennenex.business.bi.DepartmentBI departmentBI = humanresource.business.ABusinessFactory.BusinessFactory.DepartmentBI;
        /// <summary>
        /// Reads the detail lines of a slip to find items that still have to be returned; delete
        /// and return both depend on it.
        /// </summary>
        private humanresource.business.bi.BorrowDetailBI borrowDetailBI = humanresource.business.ABusinessFactory.BusinessFactory.BorrowDetailBI;

        private rennenex.windows.ui.janus.JanusDataGrid dgMain;//主窗口dgMain
        private System.Windows.Forms.ImageList imageList1;
        private HumanResource.common.PrivilegeDeptTreeView treeView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbbAudit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbbUnaudit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tbEmpInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tbtnExit;
        private rennenex.windows.ui.common.rennenexCaption xbCaption;
        private System.Windows.Forms.ToolStripButton tbReturn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tbbResManage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private HumanResource.common.QueryTreeView treeView2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays false until the window's first visible reload finishes, and is reset around each
        /// later one, so AfterCheck events raised during a reload do not start a second query.
        /// </summary>
        bool bInitialized = false;
        #region initial
        public RecBorrowMainUI() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Errors that borrowBI raises through this event show up as a message box, not as an
            // exception.
            borrowBI.FireBusinessError += new BusinessErrorEventHandler(borrowBI_FireBusinessError);
            // Check-all on the department tree reloads straight away and is not gated by
            // bInitialized.
            treeView1.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(treeView1_FireCheckAll);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes only the designer container; controls created without it are released by
            // base.Dispose.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecBorrowMainUI));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView1 = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.rennenexSplitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.treeView2 = new HumanResource.common.QueryTreeView(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbAudit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbUnaudit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbReturn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbResManage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEmpInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.rennenexSplitter1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 531);
            this.panel1.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.AccessFieldName = null;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.CheckBoxes = true;
            this.treeView1.DataSource = null;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HasSetRootID = false;
            this.treeView1.HideSelection = false;
            this.treeView1.IDFieldName = "deptid";
            this.treeView1.ImageIndex = 0;
            this.treeView1.IsChecking = false;
            this.treeView1.IsInitializing = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.OrderFieldName = "ordernumber";
            this.treeView1.ParentFieldName = "parentdeptid";
            this.treeView1.RoleID = null;
            this.treeView1.RootID = "1";
            this.treeView1.RootImageIndex = 0;
            this.treeView1.SelectedID = null;
            this.treeView1.SelectedImageIndex = 2;
            this.treeView1.SelectedText = null;
            this.treeView1.SingleChecked = false;
            this.treeView1.Size = new System.Drawing.Size(184, 200);
            this.treeView1.TabIndex = 12;
            this.treeView1.TextFieldName = "deptname";
            this.treeView1.UncheckedAccessType = "只显示";
            this.treeView1.UserID = null;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // rennenexSplitter1
            // 
            this.rennenexSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.rennenexSplitter1.BindingControl = this.panel3;
            this.rennenexSplitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rennenexSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rennenexSplitter1.IsControlOnLeft = true;
            this.rennenexSplitter1.IsControlOnTop = true;
            this.rennenexSplitter1.IsControlVisible = true;
            this.rennenexSplitter1.Location = new System.Drawing.Point(0, 200);
            this.rennenexSplitter1.Name = "rennenexSplitter1";
            this.rennenexSplitter1.Size = new System.Drawing.Size(184, 12);
            this.rennenexSplitter1.TabIndex = 11;
            this.rennenexSplitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.treeView2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel3.Location = new System.Drawing.Point(0, 212);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 319);
            this.panel3.TabIndex = 10;
            // 
            // treeView2
            // 
            this.treeView2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView2.CheckBoxes = true;
            this.treeView2.DataSource = null;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.ImageIndex = 0;
            this.treeView2.Location = new System.Drawing.Point(0, 0);
            this.treeView2.Name = "treeView2";
            this.treeView2.QueryName = null;
            this.treeView2.ReferenceColumns = null;
            this.treeView2.SelectedImageIndex = 1;
            this.treeView2.Size = new System.Drawing.Size(184, 263);
            this.treeView2.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnQuery);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 263);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(184, 56);
            this.panel4.TabIndex = 4;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.SystemColors.Control;
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnQuery.Location = new System.Drawing.Point(34, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(104, 23);
            this.btnQuery.TabIndex = 7;
            this.btnQuery.Text = "按条件查询--〉";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.BindingControl = this.panel1;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.IsControlOnLeft = true;
            this.splitter1.IsControlOnTop = true;
            this.splitter1.IsControlVisible = true;
            this.splitter1.Location = new System.Drawing.Point(184, 44);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(12, 531);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgMain);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(630, 531);
            this.panel2.TabIndex = 4;
            // 
            // dgMain
            // 
            this.dgMain.AcceptsEscape = false;
            this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgMain.AlternatingColors = true;
            this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.FilterText = "";
            this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(205)))), ((int)(((byte)(187)))));
            this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.Inline;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.ModuleName = "";
            this.dgMain.Name = "dgMain";
            this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgMain.RecordNavigator = true;
            this.dgMain.RecordNavigatorText = "记录:|到";
            this.dgMain.ReportFooter = "";
            this.dgMain.ReportHeader = "";
            this.dgMain.ReportModuleName = "";
            this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgMain.Size = new System.Drawing.Size(628, 529);
            this.dgMain.TabIndex = 8;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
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
            this.tbbAudit,
            this.toolStripSeparator5,
            this.tbbUnaudit,
            this.toolStripSeparator6,
            this.tbReturn,
            this.toolStripSeparator10,
            this.tbbResManage,
            this.toolStripSeparator11,
            this.tbEmpInfo,
            this.toolStripSeparator7,
            this.tbPrint,
            this.toolStripSeparator8,
            this.tbtnExit,
            this.toolStripSeparator9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(826, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAdd
            // 
            this.tbAdd.Image = global::HumanResource.Properties.Resources.application_add;
            this.tbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAdd.Name = "tbAdd";
            this.tbAdd.Size = new System.Drawing.Size(49, 22);
            this.tbAdd.Tag = "新增";
            this.tbAdd.Text = "新增";
            this.tbAdd.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEdit
            // 
            this.tbEdit.Image = global::HumanResource.Properties.Resources.application_edit;
            this.tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(49, 22);
            this.tbEdit.Tag = "编辑";
            this.tbEdit.Text = "修改";
            this.tbEdit.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbDel
            // 
            this.tbDel.Image = global::HumanResource.Properties.Resources.cross;
            this.tbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDel.Name = "tbDel";
            this.tbDel.Size = new System.Drawing.Size(49, 22);
            this.tbDel.Tag = "删除";
            this.tbDel.Text = "删除";
            this.tbDel.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbAudit
            // 
            this.tbbAudit.Image = global::HumanResource.Properties.Resources.user_tick;
            this.tbbAudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbAudit.Name = "tbbAudit";
            this.tbbAudit.Size = new System.Drawing.Size(49, 22);
            this.tbbAudit.Tag = "审核";
            this.tbbAudit.Text = "审核";
            this.tbbAudit.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbUnaudit
            // 
            this.tbbUnaudit.Image = global::HumanResource.Properties.Resources.user_cross;
            this.tbbUnaudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbUnaudit.Name = "tbbUnaudit";
            this.tbbUnaudit.Size = new System.Drawing.Size(61, 22);
            this.tbbUnaudit.Tag = "反审核";
            this.tbbUnaudit.Text = "反审核";
            this.tbbUnaudit.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbReturn
            // 
            this.tbReturn.Image = global::HumanResource.Properties.Resources.box_world;
            this.tbReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReturn.Name = "tbReturn";
            this.tbReturn.Size = new System.Drawing.Size(49, 22);
            this.tbReturn.Tag = "归还";
            this.tbReturn.Text = "归还";
            this.tbReturn.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbResManage
            // 
            this.tbbResManage.Image = global::HumanResource.Properties.Resources.lorry;
            this.tbbResManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbResManage.Name = "tbbResManage";
            this.tbbResManage.Size = new System.Drawing.Size(73, 22);
            this.tbbResManage.Tag = "物资管理";
            this.tbbResManage.Text = "物资管理";
            this.tbbResManage.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEmpInfo
            // 
            this.tbEmpInfo.Image = global::HumanResource.Properties.Resources.group;
            this.tbEmpInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEmpInfo.Name = "tbEmpInfo";
            this.tbEmpInfo.Size = new System.Drawing.Size(73, 22);
            this.tbEmpInfo.Tag = "员工信息";
            this.tbEmpInfo.Text = "员工信息";
            this.tbEmpInfo.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbPrint
            // 
            this.tbPrint.Image = global::HumanResource.Properties.Resources.printer_color;
            this.tbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Size = new System.Drawing.Size(49, 22);
            this.tbPrint.Tag = "打印";
            this.tbPrint.Text = "打印";
            this.tbPrint.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnExit
            // 
            this.tbtnExit.Image = global::HumanResource.Properties.Resources.door_in;
            this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExit.Name = "tbtnExit";
            this.tbtnExit.Size = new System.Drawing.Size(49, 22);
            this.tbtnExit.Tag = "exit";
            this.tbtnExit.Text = "退出";
            this.tbtnExit.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(826, 19);
            this.xbCaption.TabIndex = 11;
            // 
            // RecBorrowMainUI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RecBorrowMainUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "物品领用";
            this.Load += new System.EventHandler(this.ContractMainUI_Load);
            this.VisibleChanged += new System.EventHandler(this.ContractMainUI_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
        /// <summary>
        /// Opens the borrow editor for the current row's id, so callers must first make sure a
        /// record row is selected. The grid reloads only if the editor reports a save; btnQuery is
        /// hidden for the whole modal session.
        /// </summary>
        private void Details() {
            SetControlsVisible(false);
            ResBorrowForm frm = new ResBorrowForm();
            frm.Edit(dgMain.GetValue(0).ToString());
            frm.ShowDialog();
            if (frm.IsSave) {
                this.ResetDataSource();
            }
            SetControlsVisible(true);
        }
        


        /// <summary>
        /// Names are set before binding, and treeView2 needs QueryName before BindData so that its
        /// QueryString exists when ResetDataSource reads it.
        /// </summary>
        private void ContractMainUI_Load(object sender, System.EventArgs e) {
            xbCaption.SetParent(this);
            dgMain.ModuleName = "后勤管理";
            dgMain.ReportModuleName = "物品领用";
            treeView2.QueryName = "物品领用单查询";
            this.treeView2.BindData();
            this.ResetDataSource();
        }
        #region 刷新方法
        /// <summary>
        /// Manual refresh; it also handles department tree checks through treeView1_AfterCheck.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e) {
            this.ResetDataSource();
        }


        /// <summary>
        /// Reloads each time the window is shown, with bInitialized off during the reload so that
        /// tree events fired meanwhile do nothing.
        /// </summary>
        private void ContractMainUI_VisibleChanged(object sender, System.EventArgs e) {
            if (this.Visible) {
                bInitialized = false;
                this.ResetDataSource();
                bInitialized = true;
            }
        }
        /// <summary>
        /// Builds the filter from the department tree, adding the query tree's condition only when
        /// it is non-empty. For example, a department string D and a query string Q give "D and Q",
        /// and an empty Q gives D alone.
        /// </summary>
        private void ResetDataSource() {
            string deptOption = treeView1.QueryString;
            // Clearing the source before binding the new result lets RetrieveStructure rebuild the
            // columns from the fresh data.
            dgMain.DataSource = null;
            if (treeView2.QueryString.Length != 0) {
                deptOption = deptOption + " and " + treeView2.QueryString;
            }
            this.dgMain.DataSource = borrowBI.QueryByCondition(deptOption);
            this.dgMain.RetrieveStructure();
        }
        #endregion
        /// <summary>
        /// Refreshes on a check change only after initialization and while the tree does not report
        /// IsChecking, so one user click causes one query.
        /// </summary>
        private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e) {
            if (bInitialized && !treeView1.IsChecking) this.btnQuery_Click(null, null);
        }
        #region 按钮事件
        private void PrintDG() {
            try {
                // With nothing bound there is nothing to print, so it returns quietly.
                if (dgMain == null || dgMain.DataSource == null) { return; }
                // The report title is the current company name followed by a fixed suffix.
                dgMain.ReportHeader = humanresource.business.ABusinessParams.BusinessParams.CurrentCompany + "物品领用报表";
                dgMain.Print();
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Deletes the selected slip only after confirmation, only if no detail line still needs
        /// returning, and only if its status is not "已审核". On success the grid reloads.
        /// </summary>
        private void DeleterRes() {
            try {
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                    MessageBox.Show("请选中一行", "物品领用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DialogResult r = MessageBox.Show("确定要删除记录吗", "删除记录", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (r != DialogResult.OK) {
                    return;
                }
                // Any outstanding returnable item blocks the delete; the slip id is added to the
                // condition without quotes.
                if (borrowDetailBI.QueryReturnByCondition("borrowid=" + dgMain.GetValue(0).ToString()).Count > 0) {
                    MessageBox.Show("[" + dgMain.GetValue(0) + "]号单还有要归还的物品，请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A null status is not equal to "已审核", so the slip is treated as unaudited and can
                // be deleted.
                string status = (string)dgMain.GetValue("status");
                if (status != "已审核") {
                    borrowBI.BORROWID = dgMain.GetValue(0).ToString();
                    if (borrowBI.Delete()) {
                        this.ResetDataSource();
                    }
                }
                else {
                    MessageBox.Show("选中的领用单据已经审核，请先反审核!", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Audits the selected slip under the logged-in username, unless it already has status
        /// "已审核".
        /// </summary>
        private void Audit() {
            try {
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                    MessageBox.Show("请选中一行！", "审核", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object objStatus = dgMain.GetValue("status");
                // A null status counts as unaudited; only an exact match with "已审核" blocks the
                // audit.
                if (objStatus == null || ("已审核".CompareTo(objStatus.ToString()) != 0)) {
                    borrowBI.BORROWID = dgMain.GetValue(0).ToString();
                    if (borrowBI.Audit(rennenex.util.system.AppGlobalParams.loginBI.Username)) {
                        this.ResetDataSource();
                    }
                }
                else {
                    MessageBox.Show("选中的领用单据已经审核!", "审核失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Reverses an audit, and only when the status exactly equals "已审核"; a null status is
        /// refused.
        /// </summary>
        private void Unaudit() {
            try {
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                    MessageBox.Show("请选中一行！", "反审核", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object objStatus = dgMain.GetValue("status");
                if (objStatus != null && ("已审核".CompareTo(objStatus.ToString()) == 0)) {
                    borrowBI.BORROWID = dgMain.GetValue(0).ToString();
                    if (borrowBI.UnAudit()) {
                        this.ResetDataSource();
                    }
                }
                else {
                    MessageBox.Show("选中的领用单据还未审核!", "反审核失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the return dialog only when the slip has detail lines still to be returned, and
        /// tells the user otherwise.
        /// </summary>
        private void ResReturn() {
            try {
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                    MessageBox.Show("请选中一行", "物品领用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (borrowDetailBI.QueryReturnByCondition("borrowid=" + dgMain.GetValue(0)).Count > 0) {
                    SetControlsVisible(false);
                    ResReturnForm frm = new ResReturnForm();
                    // Passes the audit state so the return dialog can act on it; a status that
                    // does not exactly match "已审核" gives false.
                    frm.IsAudit = ("已审核".CompareTo(dgMain.GetValue("status")) == 0);
                    // Restricts the dialog to this slip's lines that need return and are not yet
                    // marked returned, with a null hasreturn counted as not returned.
                    frm.Strwhere = "borrowid='" + dgMain.GetValue(0) + "' and needreturn='是' and (hasreturn is null or hasreturn<>'是')";
                    frm.ShowDialog();
                    SetControlsVisible(true);
                }
                else {
                    MessageBox.Show("[" + dgMain.GetValue(0) + "]号单没有要归还的物品，请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Creates a new slip: an empty id puts the editor into add mode, and the grid reloads only
        /// if the user saved.
        /// </summary>
        private void ResAdd() {
            try {
                SetControlsVisible(false);
                ResBorrowForm frm = new ResBorrowForm();
                frm.Edit("");
                frm.ShowDialog();
                if (frm.IsSave) {
                    this.ResetDataSource();
                }
                SetControlsVisible(true);
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the generic Janus maintenance form over the item business object. It has no try
        /// block of its own, so SelectMenu's handler catches its errors.
        /// </summary>
        private void ResManage() {
            rennenex.windows.ui.janus.JanusUpdateForm frm = new rennenex.windows.ui.janus.JanusUpdateForm();
            frm.BusinessInterface = humanresource.business.ABusinessFactory.BusinessFactory.CreateResBI();
            frm.ShowDialog();
        }
        private void EmployeeInfo() {
            try {
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                    MessageBox.Show("请选中一行", "员工信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Uses the employeeid column of the selected row, not column 0.
                string empId = dgMain.GetValue("employeeid").ToString();
                EmployeeInfoModifyForm frm = new EmployeeInfoModifyForm();
                frm.employeeId = empId;
                frm.ShowDialog();
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
#endregion


        /// <summary>
        /// Shows business-layer errors with the operation description as the dialog title.
        /// </summary>
        private void borrowBI_FireBusinessError(object sender ,BusinessErrorEventArgs e){
		    MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
	    }

        /// <summary>
        /// Double-click behaves like the edit button: it checks the "编辑" privilege first, then the
        /// row guard, then opens Details.
        /// </summary>
        private void dgMain_DoubleClick(object sender, System.EventArgs e) {
            if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "物品领用", "编辑")) {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                return;
            }
            if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                MessageBox.Show("请选中一行", "物品领用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Details();
        }
        //设置界面的控件是否可见：当打开编辑界面时控件为不可见，退出时为可见
        public void SetControlsVisible(bool bVisible) {
            // Only btnQuery is toggled; the toolbar and grid stay as they are.
            btnQuery.Visible = bVisible;
        }

        /// <summary>
        /// Check-all reloads without the bInitialized and IsChecking checks used by AfterCheck.
        /// </summary>
        private void treeView1_FireCheckAll(object sender, bool bChecked) {
            this.ResetDataSource();
        }

        /// <summary>
        /// Same dispatch as SelectMenu, but the key is the Tag of a ToolBarButton taken from the
        /// event args.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
            try {
                if (e.Button.Tag.ToString() == "exit") {
                    this.Close();
                    return;
                }

                if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "物品领用", e.Button.Tag.ToString())) {
                    MessageBox.Show("你无权访问此功能，请联系管理员！");
                    return;
                }
                switch (e.Button.Tag.ToString()) { 
                    case "新增"://登记
                        ResAdd();
                        break;
                    case "编辑":
                        if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                            MessageBox.Show("请选中一行", "物品领用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        Details();
                        break;
                    case "删除":
                        DeleterRes();
                        break;
                    case "审核":
                        Audit();
                        break;
                    case "反审核":
                        Unaudit();
                        break;
                    case "物资管理":
                        ResManage();
                        break;
                    case "归还":
                        ResReturn();
                        break;
                    case "员工信息":
                        EmployeeInfo();
                        break;
                    case "打印":
                        PrintDG();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Each toolbar button is wired here, and the Tag, not the Text, picks the action. For
        /// example, the edit button shows "修改" but dispatches "编辑".
        /// </summary>
        private void tbAdd_Click(object sender, EventArgs e) {
            this.SelectMenu(((ToolStripButton)sender).Tag.ToString());
        }
        /// <summary>
        /// Public, so the Tag strings act as the command names. Exit is handled before the
        /// privilege check, so closing never needs a permission; other tags are allowed only if the
        /// role can perform that operation on "物品领用".
        /// </summary>
        public void SelectMenu(string tag) {
            try {
                if (tag == "exit") {
                    this.Close();
                    return;
                }

                if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "物品领用", tag)) {
                    MessageBox.Show("你无权访问此功能，请联系管理员！");
                    return;
                }
                switch (tag) {
                    case "新增"://登记
                        ResAdd();
                        break;
                    case "编辑":
                        // Details has no row check of its own, so edit guards here; other actions
                        // check the row inside their own methods.
                        if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record) {
                            MessageBox.Show("请选中一行", "物品领用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        Details();
                        break;
                    case "删除":
                        DeleterRes();
                        break;
                    case "审核":
                        Audit();
                        break;
                    case "反审核":
                        Unaudit();
                        break;
                    case "物资管理":
                        ResManage();
                        break;
                    case "归还":
                        ResReturn();
                        break;
                    case "员工信息":
                        EmployeeInfo();
                        break;
                    case "打印":
                        PrintDG();
                        break;
                    // Unknown tags that pass the privilege check do nothing.
                    default:
                        break;
                }
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
