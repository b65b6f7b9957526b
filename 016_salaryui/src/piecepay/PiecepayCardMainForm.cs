/*
 * Shows piece-rate pay cards in a grid, filtered by a month range, an optional employee number and
 * the departments checked in the tree, and routes toolbar and menu actions to add, edit, delete,
 * print or open related dialogs. Every toolbar button calls tbNewCard_Click, which passes the
 * button's Tag to SelectMenu. That Tag is both the switch key and the function name checked
 * against the role's privileges. The query button, tree checks and employee selection all lead to
 * InitDataGrid, which rebuilds a condition string and reloads rows from the shared _cardbi. Edits
 * and deletes reload the grid only when the dialog reports an update or the delete succeeds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HumanResource;
using HumanResource.common;
using HumanResource.PartPayment;
using rennenex.privilege;
using rennenex.hr.module;
using rennenex.util;
using rennenex.util.common;
using rennenex.business.common;
using rennenex.cacheinfo;
using static salary.business.ABOFactory;
using salary.business.bi;
using salary.module;
using salary.SBOFactory;
using salary.util.system;

namespace salaryui.piecepay
{
    public partial class PiecepayCardMainForm:rennenex.windows.DockContentEx
    {
        /// <summary>
        /// Shared by querying, deleting and the error event. DeleteCurrentCard casts it to
        /// DefaultPiecepayCardBI to set the card id, so the factory must return that type or the
        /// cast throws.
        /// </summary>
        PiecepayCardBI _cardbi=BOFactory.GetPiecepayCardBI();

 

        public PiecepayCardMainForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose, and releases the components container
            // that owns the tree, image lists and splitter.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PiecepayCardMainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.selectEmployeeUC1 = new HumanResource.common.SelectEmployeeUC();
            this.dtpMonthTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpMonthFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEditCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tbProductProcedure = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.miProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdjustPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExit = new System.Windows.Forms.ToolStripButton();
            this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
            System.Windows.Forms.ToolStripButton tbNewCard = new System.Windows.Forms.ToolStripButton();
            System.Windows.Forms.ToolStripButton tbDeleteCard = new System.Windows.Forms.ToolStripButton();
            System.Windows.Forms.ToolStripButton tbbDetail = new System.Windows.Forms.ToolStripButton();
            System.Windows.Forms.ToolStripMenuItem miProductProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbNewCard
            // 
            tbNewCard.Image = salaryui.Properties.Resources.application_add;
            tbNewCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbNewCard.Name = "tbNewCard";
            tbNewCard.Size = new System.Drawing.Size(85, 22);
            tbNewCard.Tag = "新增计件卡";
            tbNewCard.Text = "新增计件卡";
            tbNewCard.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // tbDeleteCard
            // 
            tbDeleteCard.Image = salaryui.Properties.Resources.cross;
            tbDeleteCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbDeleteCard.Name = "tbDeleteCard";
            tbDeleteCard.Size = new System.Drawing.Size(85, 22);
            tbDeleteCard.Tag = "删除计件卡";
            tbDeleteCard.Text = "删除计件卡";
            tbDeleteCard.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // tbbDetail
            // 
            tbbDetail.Image = salaryui.Properties.Resources.application_double;
            tbbDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbbDetail.Name = "tbbDetail";
            tbbDetail.Size = new System.Drawing.Size(73, 22);
            tbbDetail.Tag = "明细界面";
            tbbDetail.Text = "明细界面";
            tbbDetail.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // miProductProcedure
            // 
            miProductProcedure.Name = "miProductProcedure";
            miProductProcedure.Size = new System.Drawing.Size(142, 22);
            miProductProcedure.Text = "产品工序配置";
            miProductProcedure.Click += new System.EventHandler(this.miProductProcedure_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvDept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 531);
            this.panel1.TabIndex = 1;
            // 
            // tvDept
            // 
            this.tvDept.AccessFieldName = null;
            this.tvDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDept.CheckBoxes = true;
            this.tvDept.DataSource = null;
            this.tvDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDept.HasSetRootID = false;
            this.tvDept.HideSelection = false;
            this.tvDept.IDFieldName = "deptid";
            this.tvDept.ImageIndex = 0;
            this.tvDept.IsChecking = false;
            this.tvDept.IsInitializing = false;
            this.tvDept.Location = new System.Drawing.Point(0, 0);
            this.tvDept.Name = "tvDept";
            this.tvDept.OrderFieldName = "ordernumber";
            this.tvDept.ParentFieldName = "parentdeptid";
            this.tvDept.RoleID = null;
            this.tvDept.RootID = "1";
            this.tvDept.RootImageIndex = 0;
            this.tvDept.SelectedID = null;
            this.tvDept.SelectedImageIndex = 2;
            this.tvDept.SelectedText = null;
            this.tvDept.SingleChecked = false;
            this.tvDept.Size = new System.Drawing.Size(184, 531);
            this.tvDept.TabIndex = 0;
            this.tvDept.TextFieldName = "deptname";
            this.tvDept.UncheckedAccessType = "只显示";
            this.tvDept.UserID = null;
            this.tvDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDept_AfterCheck);
            this.tvDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.tvDept_FireCheckAll);
            // 
            // ilTree
            // 
            this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
            this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTree.Images.SetKeyName(0, "house.png");
            this.ilTree.Images.SetKeyName(1, "Folder.gif");
            this.ilTree.Images.SetKeyName(2, "user_go.png");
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
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 531);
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
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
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
            this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(0, 80);
            this.dgMain.ModuleName = "";
            this.dgMain.Name = "dgMain";
            this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BeforeCurrentRow;
            this.dgMain.RecordNavigator = true;
            this.dgMain.RecordNavigatorText = "记录:|到";
            this.dgMain.ReportFooter = "";
            this.dgMain.ReportHeader = "";
            this.dgMain.ReportModuleName = "";
            this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgMain.Size = new System.Drawing.Size(660, 449);
            this.dgMain.TabIndex = 7;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.selectEmployeeUC1);
            this.panel3.Controls.Add(this.dtpMonthTo);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.dtpMonthFrom);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.btnQuery);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(660, 80);
            this.panel3.TabIndex = 4;
            // 
            // selectEmployeeUC1
            // 
            this.selectEmployeeUC1.EmployeeID = null;
            this.selectEmployeeUC1.EmployeeName = "";
            this.selectEmployeeUC1.EmployeeNO = "";
            this.selectEmployeeUC1.Location = new System.Drawing.Point(16, 48);
            this.selectEmployeeUC1.Name = "selectEmployeeUC1";
            this.selectEmployeeUC1.Size = new System.Drawing.Size(368, 24);
            this.selectEmployeeUC1.TabIndex = 7;
            this.selectEmployeeUC1.FireSelectedEmployeeChanged += new System.EventHandler(this.selectEmployeeUC1_FireSelectedEmployeeChanged);
            // 
            // dtpMonthTo
            // 
            this.dtpMonthTo.CustomFormat = "yyyy-MM";
            this.dtpMonthTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthTo.Location = new System.Drawing.Point(184, 16);
            this.dtpMonthTo.Name = "dtpMonthTo";
            this.dtpMonthTo.Size = new System.Drawing.Size(96, 21);
            this.dtpMonthTo.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(168, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "到";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpMonthFrom
            // 
            this.dtpMonthFrom.CustomFormat = "yyyy-MM";
            this.dtpMonthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthFrom.Location = new System.Drawing.Point(72, 16);
            this.dtpMonthFrom.Name = "dtpMonthFrom";
            this.dtpMonthFrom.Size = new System.Drawing.Size(96, 21);
            this.dtpMonthFrom.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "月份从：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(288, 16);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            tbNewCard,
            this.toolStripSeparator2,
            this.tbEditCard,
            this.toolStripSeparator7,
            tbDeleteCard,
            this.toolStripSeparator8,
            tbbDetail,
            this.toolStripSeparator13,
            this.tbProductProcedure,
            this.toolStripSeparator4,
            this.tbbPrint,
            this.toolStripSeparator10,
            this.tbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEditCard
            // 
            this.tbEditCard.Image = salaryui.Properties.Resources.application_edit;
            this.tbEditCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditCard.Name = "tbEditCard";
            this.tbEditCard.Size = new System.Drawing.Size(85, 22);
            this.tbEditCard.Tag = "编辑计件卡";
            this.tbEditCard.Text = "编辑计件卡";
            this.tbEditCard.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tbProductProcedure
            // 
            this.tbProductProcedure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            miProductProcedure,
            this.toolStripSeparator3,
            this.miProduct,
            this.miProcedure,
            this.miAdjustPrice});
            this.tbProductProcedure.Image = ((System.Drawing.Image)(resources.GetObject("tbProductProcedure.Image")));
            this.tbProductProcedure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbProductProcedure.Name = "tbProductProcedure";
            this.tbProductProcedure.Size = new System.Drawing.Size(106, 22);
            this.tbProductProcedure.Tag = "editproductprocedure";
            this.tbProductProcedure.Text = "产品工序配置";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(139, 6);
            // 
            // miProduct
            // 
            this.miProduct.Name = "miProduct";
            this.miProduct.Size = new System.Drawing.Size(142, 22);
            this.miProduct.Text = "产品配置";
            this.miProduct.Click += new System.EventHandler(this.miProduct_Click);
            // 
            // miProcedure
            // 
            this.miProcedure.Name = "miProcedure";
            this.miProcedure.Size = new System.Drawing.Size(142, 22);
            this.miProcedure.Text = "工序配置";
            this.miProcedure.Click += new System.EventHandler(this.miProcedure_Click);
            // 
            // miAdjustPrice
            // 
            this.miAdjustPrice.Name = "miAdjustPrice";
            this.miAdjustPrice.Size = new System.Drawing.Size(142, 22);
            this.miAdjustPrice.Text = "工价调整";
            this.miAdjustPrice.Click += new System.EventHandler(this.miAdjustPrice_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbPrint
            // 
            this.tbbPrint.Image = salaryui.Properties.Resources.printer_color;
            this.tbbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbPrint.Name = "tbbPrint";
            this.tbbPrint.Size = new System.Drawing.Size(49, 22);
            this.tbbPrint.Tag = "打印";
            this.tbbPrint.Text = "打印";
            this.tbbPrint.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnExit
            // 
            this.tbtnExit.Image = salaryui.Properties.Resources.door_in;
            this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExit.Name = "tbtnExit";
            this.tbtnExit.Size = new System.Drawing.Size(49, 22);
            this.tbtnExit.Tag = "exit";
            this.tbtnExit.Text = "退出";
            this.tbtnExit.Click += new System.EventHandler(this.tbNewCard_Click);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(858, 19);
            this.xbCaption.TabIndex = 14;
            // 
            // PiecepayCardMainForm
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(858, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PiecepayCardMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计件工资";
            this.Load += new System.EventHandler(this.PiecepayCardMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.panel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void InitDataGrid()
        {
            string strCon;
            // Compares the "yyyy-MM" texts as strings; with this fixed-width format, string order
            // matches month order. When From is on or after To, To is moved up to From and a
            // single-month equality filter is built instead of a range.
            if (dtpMonthFrom.Text.CompareTo(dtpMonthTo.Text) >= 0)
            {
                dtpMonthTo.Value = dtpMonthFrom.Value;
                strCon = "piecepaydate='" + dtpMonthFrom.Text + "'";
            }
            else
            {
                strCon =
                  "piecepaydate>='" + dtpMonthFrom.Text + "' and piecepaydate<='" + dtpMonthTo.Text + "'";
            }
            // The employee filter is added only for a non-blank number. Single quotes are doubled
            // so the literal stays one SQL string.
            if (selectEmployeeUC1.EmployeeNO.Trim().Length > 0)
            {
                strCon += " and employeeno='" + selectEmployeeUC1.EmployeeNO.Replace("'", "''") + "'";
            }

            // The tree's fragment is always joined with " and ", so QueryString must give a valid
            // condition even when no department is checked.
            string strDepts = tvDept.QueryString;
            strCon += " and " + strDepts;

            // RetrieveStructure rebuilds the columns from the new rows; EditCurrentCard and
            // DeleteCurrentCard read column 0 as the card id.
            dgMain.DataSource = _cardbi.QueryByCondition(strCon);
            dgMain.RetrieveStructure();
        }

        private void InitControls()
        {
        }

        /// <summary>
        /// With isNew false, the current record's id is passed to the form. If no record row is
        /// current, the form opens without an ID, the same as a new card. The grid reloads only
        /// when the form reports IsUpdated.
        /// </summary>
        private void EditCurrentCard(bool isNew)
        {
            CardEditForm frmPieceRateGroup = new CardEditForm();
            if (!isNew)
            {
                int rowIndex = dgMain.Row;
                // Row below zero, or a group or total row, leaves ID unset.
                if (rowIndex >= 0 && dgMain.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    frmPieceRateGroup.ID = dgMain.GetValue(0).ToString();
                }
            }
            frmPieceRateGroup.ShowDialog();
            if (frmPieceRateGroup.IsUpdated)
            {
                this.InitDataGrid();
            }
        }

        /// <summary>
        /// Deletes only a record row, after a Yes answer. The id is set on the shared business
        /// object before Delete. The grid reloads only when Delete returns true; failure messages
        /// arrive through bi_FireBusinessError.
        /// </summary>
        private void DeleteCurrentCard()
        {
            int rowIndex = dgMain.Row;
            if (rowIndex >= 0 && dgMain.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
            {
                if (MessageBox.Show("是否要删除所选记录？", "提示",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((salary.business.bi.DefaultPiecepayCardBI)_cardbi).PIECEPAYCARDID = dgMain.GetValue(0).ToString();
                    if (_cardbi.Delete())
                    {
                        InitDataGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Load subscribes to business errors but does not fill the grid. Rows appear after the
        /// first query, tree check or employee change.
        /// </summary>
        private void PiecepayCardMainForm_Load(object sender, EventArgs e)
        {
            xbCaption.SetParent(this);
            dgMain.ModuleName = "薪酬管理";
            dgMain.ReportModuleName = "计件工资";
            _cardbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
            InitControls();
        }

        #region 权限方法
        /// <summary>
        /// 检查是否能够访问此功能
        /// </summary>
        /// <param name="function"></param>
        private bool CanAccessFunction(string  function)
        {
            // The function string is a toolbar Tag or menu name, checked under the "计件工资" process.
            // On denial a message is shown and false is returned, so callers simply return.
            string strRoleID = rennenex.util.system.AppGlobalParams.loginBI.RoleID;

            if (!PrivilegeHelper.CanRoleAccessProcess(strRoleID, "计件工资", function))
            {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
            {
                // "exit" is compared case-insensitively and before the privilege check, so closing
                // needs no permission.
                if (e.Button.Tag.ToString().ToLower() == "exit")
                {
                    this.Close();
                    return;
                }
                if (!CanAccessFunction(e.Button.Tag.ToString())) return;
                switch (e.Button.Tag.ToString())
                {
                    case "新增计件卡":
                        EditCurrentCard(true);
                        break;
                    case "编辑计件卡":
                        EditCurrentCard(false);
                        break;
                    case "删除计件卡":
                        DeleteCurrentCard();
                        break;
                    case "打印":
                        dgMain.Print();
                        break;
                    case "明细界面":
                        // This form is closed first, then the detail form is shown modally.
                        this.Close();
                        PiecepayDetailMainForm detailForm = new PiecepayDetailMainForm();
                        detailForm.ShowDialog();
                        break;


                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.ErrMsg);
        }

        private void tvDept_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Skips the reload while the tree reports IsChecking, so cascading checks do not query
            // once per node. FireCheckAll reloads after a check-all.
            if (!tvDept.IsChecking) InitDataGrid();
        }

        private void tvDept_FireCheckAll(object sender, bool bChecked)
        {
            InitDataGrid();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            InitDataGrid();
        }

        private void miProductProcedure_Click(object sender, EventArgs e)
        {
            // All four product and procedure menu items check the same "产品工序配置" right.
            if (!CanAccessFunction("产品工序配置")) return;
            ProductProcedureForm frmProductProcedure = new ProductProcedureForm();
            frmProductProcedure.ShowDialog();
        }

        private void miProduct_Click(object sender, EventArgs e)
        {
            if (!CanAccessFunction("产品工序配置")) return;
            HumanResource.ProductModifyForm frmProduct = new HumanResource.ProductModifyForm();
            frmProduct.ShowDialog();
        }

        private void miProcedure_Click(object sender, EventArgs e)
        {
            if (!CanAccessFunction("产品工序配置")) return;
            HumanResource.WorkProcedureForm frmProcedure = new HumanResource.WorkProcedureForm();
            frmProcedure.ShowDialog();
        }

        private void miAdjustPrice_Click(object sender, EventArgs e)
        {
            if (!CanAccessFunction("产品工序配置")) return;
            AdjustPriceForm frmAdjust = new AdjustPriceForm();
            frmAdjust.ShowDialog();
        }

        private void selectEmployeeUC1_FireSelectedEmployeeChanged(object sender, EventArgs e)
        {
            InitDataGrid();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // Follows the same path as the edit button, including its right check and no-row
            // behaviour.
            if (!CanAccessFunction("编辑计件卡")) return;
            EditCurrentCard(false);
        }

        private void tbNewCard_Click(object sender, EventArgs e)
        {
            // Every handler wired here is a ToolStripButton, and its Tag selects the action.
            ToolStripButton tsb = (ToolStripButton)sender;
            SelectMenu(tsb.Tag.ToString());
        }

        public void SelectMenu(string tag)
        {
            try
            {
                // Exit is handled before the privilege check, and unlike toolBar1_ButtonClick it
                // must match exactly. Unknown tags pass the check and then fall through the switch
                // with no action.
                if (tag == "exit")
                {
                    this.Close();
                    return;
                }
                if (!CanAccessFunction(tag)) return;
                switch (tag)
                {
                    case "新增计件卡":
                        EditCurrentCard(true);
                        break;
                    case "编辑计件卡":
                        EditCurrentCard(false);
                        break;
                    case "删除计件卡":
                        DeleteCurrentCard();
                        break;
                    case "打印":
                        dgMain.Print();
                        break;
                    case "明细界面":
                        this.Close();
                        PiecepayDetailMainForm detailForm = new PiecepayDetailMainForm();
                        detailForm.ShowDialog();
                        break;


                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
