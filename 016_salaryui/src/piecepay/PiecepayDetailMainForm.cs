/*
 * A Windows Forms screen for querying, editing and saving per-employee piece-work detail rows. The
 * department tree, the date pickers, the employee picker and the procedure text box together build
 * a filter string, and each change or query reloads the grid through the detail business object.
 * Editing is locked until the edit toolbar command unlocks it. Grid drop-downs fill in the
 * employee and procedure columns, and each committed row gets its total recomputed. Saving links
 * every row to a monthly card for its employee, creating the card if needed, writes the rows, then
 * has the card object refresh the totals of every card touched.
 */
namespace salaryui.piecepay
{
    using HumanResource;
    using HumanResource.common;
    using humanresource.business;
    using ABusinessFactory = humanresource.business.ABusinessFactory;
    using humanresource.business.bi;
    using Janus.Windows.GridEX;
    using salary.business;
    using salary.business.bi;
    using static salary.business.ABOFactory;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using rennenex.business;
    using rennenex.business.common;
    using rennenex.privilege;
    using rennenex.util.system;
    using rennenex.windows.ui;
    using rennenex.windows.ui.janus;
    using System.Resources;

    public class PiecepayDetailMainForm : Form
    {
        private System.Windows.Forms.Panel panel1;
        private ImageList imageList2;
        private rennenexSplitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components;
        private ImageList ilTree;
        private PrivilegeDeptTreeView tvDept;
        private Button btnQuery;
        private Label label2;
        private DateTimePicker dtpMonthFrom;
        private DateTimePicker dtpMonthTo;
        private Label label3;
        private SelectEmployeeUC selectEmployeeUC1;
        /// <summary>
        /// Business objects are created once when the form is constructed and reused for every
        /// query and save; _cardbi also carries the field values for card inserts, so it holds
        /// state between calls.
        /// </summary>
        private salary.business.bi.PiecepayCardBI _cardbi = BOFactory.GetPiecepayCardBI();
        private PiecepayDetailBI _detailbi = BOFactory.GetPiecepayDetailBI();
        private humanresource.business.bi.EmployeeBI _employeebi = ABusinessFactory.BusinessFactory.EmployeeBI;
        private salary.business.bi.ProductProcedureBI _productprocedurebi = BOFactory.GetProductProcedureBI();
        private AdjustPriceBI _adjustbi = BOFactory.GetAdjustPriceBI();
        private JanusDataGrid dgMain;
        private Label label1;
        private TextBox txtProcedureName;
        private Button btnSelectProcedure;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbEditCard;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripDropDownButton tbProductProcedure;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miProduct;
        private ToolStripMenuItem miProcedure;
        private ToolStripMenuItem miAdjustPrice;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tbbPrint;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tbtnExit;

        public PiecepayDetailMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns the tree, the splitter and the image lists,
        /// before the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Five toolbar buttons (save, edit, delete, print and exit) all route to
        /// tbSaveCard_Click, which dispatches on each button's Tag, so a Tag must match a case in
        /// SelectMenu and a function name known to the privilege check. The grid starts with
        /// editing off, the tree shows checkboxes whose checks trigger reloads, and btnQuery is the
        /// AcceptButton, so Enter runs the query.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripButton tbSaveCard;
            System.Windows.Forms.ToolStripButton tbDeleteCard;
            System.Windows.Forms.ToolStripMenuItem miProductProcedure;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PiecepayDetailMainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSelectProcedure = new System.Windows.Forms.Button();
            this.txtProcedureName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.selectEmployeeUC1 = new HumanResource.common.SelectEmployeeUC();
            this.dtpMonthTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpMonthFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tbSaveCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEditCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            tbDeleteCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbProductProcedure = new System.Windows.Forms.ToolStripDropDownButton();
            miProductProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.miProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdjustPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExit = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSaveCard
            // 
            tbSaveCard.Image = global::salaryui.Properties.Resources.disk_edit;
            tbSaveCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbSaveCard.Name = "tbSaveCard";
            tbSaveCard.Size = new System.Drawing.Size(73, 22);
            tbSaveCard.Tag = "保存记录";
            tbSaveCard.Text = "保存记录";
            tbSaveCard.Click += new System.EventHandler(this.tbSaveCard_Click);
            // 
            // tbDeleteCard
            // 
            tbDeleteCard.Image = global::salaryui.Properties.Resources.cross;
            tbDeleteCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbDeleteCard.Name = "tbDeleteCard";
            tbDeleteCard.Size = new System.Drawing.Size(73, 22);
            tbDeleteCard.Tag = "删除记录";
            tbDeleteCard.Text = "删除记录";
            tbDeleteCard.Click += new System.EventHandler(this.tbSaveCard_Click);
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
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 550);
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
            this.tvDept.Size = new System.Drawing.Size(184, 550);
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
            this.splitter1.Location = new System.Drawing.Point(184, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(12, 550);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgMain);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 550);
            this.panel2.TabIndex = 4;
            // 
            // dgMain
            // 
            this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgMain.AlternatingColors = true;
            this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.dgMain.FilterText = "";
            this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(205)))), ((int)(((byte)(187)))));
            this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(0, 80);
            this.dgMain.ModuleName = "";
            this.dgMain.Name = "dgMain";
            this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.AfterCurrentRow;
            this.dgMain.RecordNavigator = true;
            this.dgMain.RecordNavigatorText = "记录:|到";
            this.dgMain.ReportFooter = "";
            this.dgMain.ReportHeader = "";
            this.dgMain.ReportModuleName = "";
            this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgMain.Size = new System.Drawing.Size(660, 468);
            this.dgMain.TabIndex = 5;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.UpdatingRecord += new System.ComponentModel.CancelEventHandler(this.dgMain_UpdatingRecord);
            this.dgMain.AddingRecord += new System.ComponentModel.CancelEventHandler(this.dgMain_AddingRecord);
            this.dgMain.CurrentCellChanged += new System.EventHandler(this.dgMain_CurrentCellChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSelectProcedure);
            this.panel3.Controls.Add(this.txtProcedureName);
            this.panel3.Controls.Add(this.label1);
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
            // btnSelectProcedure
            // 
            this.btnSelectProcedure.Location = new System.Drawing.Point(296, 48);
            this.btnSelectProcedure.Name = "btnSelectProcedure";
            this.btnSelectProcedure.Size = new System.Drawing.Size(75, 23);
            this.btnSelectProcedure.TabIndex = 10;
            this.btnSelectProcedure.Text = "选择";
            this.btnSelectProcedure.Click += new System.EventHandler(this.btnSelectProcedure_Click);
            // 
            // txtProcedureName
            // 
            this.txtProcedureName.Location = new System.Drawing.Point(88, 48);
            this.txtProcedureName.Name = "txtProcedureName";
            this.txtProcedureName.Size = new System.Drawing.Size(208, 21);
            this.txtProcedureName.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "产品工序：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectEmployeeUC1
            // 
            this.selectEmployeeUC1.EmployeeID = null;
            this.selectEmployeeUC1.EmployeeName = "";
            this.selectEmployeeUC1.EmployeeNO = "";
            this.selectEmployeeUC1.Location = new System.Drawing.Point(304, 16);
            this.selectEmployeeUC1.Name = "selectEmployeeUC1";
            this.selectEmployeeUC1.Size = new System.Drawing.Size(368, 24);
            this.selectEmployeeUC1.TabIndex = 7;
            this.selectEmployeeUC1.FireSelectedEmployeeChanged += new System.EventHandler(this.selectEmployeeUC1_FireSelectedEmployeeChanged);
            // 
            // dtpMonthTo
            // 
            this.dtpMonthTo.CustomFormat = "yyyy-MM-dd";
            this.dtpMonthTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthTo.Location = new System.Drawing.Point(200, 16);
            this.dtpMonthTo.Name = "dtpMonthTo";
            this.dtpMonthTo.Size = new System.Drawing.Size(96, 21);
            this.dtpMonthTo.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(184, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "到";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpMonthFrom
            // 
            this.dtpMonthFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpMonthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthFrom.Location = new System.Drawing.Point(88, 16);
            this.dtpMonthFrom.Name = "dtpMonthFrom";
            this.dtpMonthFrom.Size = new System.Drawing.Size(96, 21);
            this.dtpMonthFrom.TabIndex = 4;
            this.dtpMonthFrom.ValueChanged += new System.EventHandler(this.dtpMonthFrom_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "日期从：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(376, 48);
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
            tbSaveCard,
            this.toolStripSeparator2,
            this.tbEditCard,
            this.toolStripSeparator7,
            tbDeleteCard,
            this.toolStripSeparator8,
            this.tbProductProcedure,
            this.toolStripSeparator4,
            this.tbbPrint,
            this.toolStripSeparator10,
            this.tbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 25);
            this.toolStrip1.TabIndex = 14;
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
            this.tbEditCard.Image = global::salaryui.Properties.Resources.application_edit;
            this.tbEditCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditCard.Name = "tbEditCard";
            this.tbEditCard.Size = new System.Drawing.Size(73, 22);
            this.tbEditCard.Tag = "编辑列表";
            this.tbEditCard.Text = "编辑列表";
            this.tbEditCard.Click += new System.EventHandler(this.tbSaveCard_Click);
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
            this.tbbPrint.Image = global::salaryui.Properties.Resources.printer_color;
            this.tbbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbPrint.Name = "tbbPrint";
            this.tbbPrint.Size = new System.Drawing.Size(49, 22);
            this.tbbPrint.Tag = "打印";
            this.tbbPrint.Text = "打印";
            this.tbbPrint.Click += new System.EventHandler(this.tbSaveCard_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnExit
            // 
            this.tbtnExit.Image = global::salaryui.Properties.Resources.door_in;
            this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExit.Name = "tbtnExit";
            this.tbtnExit.Size = new System.Drawing.Size(49, 22);
            this.tbtnExit.Tag = "exit";
            this.tbtnExit.Text = "退出";
            this.tbtnExit.Click += new System.EventHandler(this.tbSaveCard_Click);
            // 
            // PiecepayDetailMainForm
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(858, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PiecepayDetailMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工计件记录管理";
            this.Load += new System.EventHandler(this.PiecepayDetailMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Rebuilds the filter from the controls and reloads the grid; every query path (query
        /// button, tree checks, employee change, procedure selection) ends here.
        /// </summary>
        private void InitDataGrid()
        {
            string condition = null;
            // The pickers use the fixed-width yyyy-MM-dd format, so comparing their text as
            // strings gives date order. If From is on or after To, the To picker is pulled back to
            // From and only that single day is queried.
            if (dtpMonthFrom.Text.CompareTo(dtpMonthTo.Text) >= 0)
            {
                dtpMonthTo.Value = dtpMonthFrom.Value;
                condition = "piecepaydetaildate='" + dtpMonthFrom.Text + "'";
            }
            else
            {
                condition = "piecepaydetaildate>='" + dtpMonthFrom.Text + "' and piecepaydetaildate<='" + dtpMonthTo.Text + "'";
            }
            if (selectEmployeeUC1.EmployeeNO.Trim().Length > 0)
            {
                // Doubling single quotes keeps a quote in the employee number or procedure name
                // from ending the SQL string literal.
                condition = condition + " and employeeno='" + selectEmployeeUC1.EmployeeNO.Replace("'", "''") + "'";
            }
            if (txtProcedureName.Text.Trim().Length > 0)
            {
                condition = condition + " and productprocedurename like '%" + txtProcedureName.Text.Replace("'", "''") + "%'";
            }

            // The tree's query string adds the department restriction for the checked nodes and is
            // always joined with "and".
            string condition1 = tvDept.QueryString;
            condition = condition + " and " + condition1;
            this.dgMain.DataSource = this._detailbi.QueryDetailByCondition(condition);
            // RetrieveStructure rebuilds the columns from the new source, which drops earlier
            // column settings, so InitGridStyle has to run after every reload.
            this.dgMain.RetrieveStructure();
            this.InitGridStyle();
        }

        /// <summary>
        /// Recomputes the current row's total as quantity times (unit price plus adjustment) minus
        /// bad quantity times bad price. Example: quantity 10, unit price 2.5, adjustment 0.5, bad
        /// quantity 2, bad price 1 gives 10 × 3.0 − 2 × 1 = 28.
        /// </summary>
        private void CalculateDetailTotal()
        {
            GridEXRow row = this.dgMain.GetRow();
            object idValue = this.dgMain.GetValue("productprocedureid");
            // Rows without a procedure are left alone; the record handlers cancel those before
            // reaching this point.
            if ((idValue != null) && (idValue.ToString().Length != 0))
            {
                string id = idValue.ToString();
                // decimal.Parse throws on an empty cell, so these columns rely on the zero and one
                // defaults that InitGridStyle sets for new rows.
                decimal unitPrice = decimal.Parse(row.Cells["unitprice"].Value.ToString());
                decimal badPrice = decimal.Parse(row.Cells["badprice"].Value.ToString());
                decimal quantity = decimal.Parse(row.Cells["quantity"].Value.ToString());
                decimal badQuantity = decimal.Parse(row.Cells["badquantity"].Value.ToString());
                decimal adjustprice = decimal.Parse(row.Cells["adjustprice"].Value.ToString());
                decimal total = ((quantity * (unitPrice + adjustprice)) - (badQuantity * badPrice));
                this.dgMain.SetValue("total", total);
            }
        }

        /// <summary>
        /// Sets up drop-downs, column defaults and the total row after each reload, and does
        /// nothing when no data source is bound.
        /// </summary>
        private void InitGridStyle()
        {
            if (this.dgMain.DataSource != null)
            {
                // The employee number and employee name drop-downs both list only employees in
                // departments the logged-in user may access, and they share one handler so picking
                // either fills all three employee columns.
                GridEXDropDown dropdown1 = this.dgMain.AddDropDown("employeeno", this._employeebi.QuerySimpleByCondition(ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(AppGlobalParams.loginBI.Userid)), "employeeno", "employeeno", "员工工号");
                dropdown1.SelectionChanged += new EventHandler(this.dropdown_SelectionChanged);
                dropdown1 = this.dgMain.AddDropDown("employeename", this._employeebi.QuerySimpleByCondition(ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(AppGlobalParams.loginBI.Userid)), "employeename", "employeename", "员工姓名");
                dropdown1.SelectionChanged += new EventHandler(this.dropdown_SelectionChanged);
                // The adjustment-cause list hides its id column; choosing a cause copies its
                // adjustment price into the row.
                dropdown1 = this.dgMain.AddDropDown("adjustcause", this._adjustbi.QueryByCondition(null), "adjustcause", "adjustcause", "调整原因");
                dropdown1.RootTable.Columns["adjustpriceid"].Visible = false;
                dropdown1.SelectionChanged += new EventHandler(this.adjustprice_SelectionChanged);
                dropdown1 = this.dgMain.AddDropDown("productprocedurecode", this._productprocedurebi.QueryByCondition(null), "productprocedurecode", "productprocedurecode", "产品工序代码");
                dropdown1.SelectionChanged += new EventHandler(this.ProductProcedurecode_SelectionChanged);
                GridEXTable table = this.dgMain.RootTable;
                // New rows start with quantity 1 and zero bad quantity, adjustment and prices, so
                // CalculateDetailTotal can parse every field even before a procedure fills the
                // prices.
                table.Columns["quantity"].DefaultValue = 1;
                table.Columns["quantity"].FormatString = "";
                table.Columns["badquantity"].DefaultValue = 0;
                table.Columns["badquantity"].FormatString = "";
                table.Columns["adjustprice"].DefaultValue = 0;
                table.Columns["adjustprice"].FormatString = "";
                table.Columns["badprice"].DefaultValue = 0;
                // Price, procedure id, procedure name and total are not selectable; they are
                // filled only by the procedure drop-down and by CalculateDetailTotal.
                table.Columns["badprice"].Selectable = false;
                table.Columns["unitprice"].DefaultValue = 0;
                table.Columns["unitprice"].Selectable = false;
                // New rows default to the From date; dtpMonthFrom_ValueChanged keeps this default
                // current when the picker changes.
                table.Columns["piecepaydetaildate"].DefaultValue = this.dtpMonthFrom.Text;
                table.Columns["productprocedureid"].Selectable = false;
                table.Columns["productprocedurename"].Selectable = false;
                table.Columns["total"].Selectable = false;
                // Adds a total row and group totals that sum total and both quantities and count
                // rows through the employee name column.
                this.dgMain.TotalRow = InheritableBoolean.True;
                this.dgMain.GroupTotals = GroupTotals.Always;
                table.Columns["total"].AggregateFunction = AggregateFunction.Sum;
                table.Columns["quantity"].AggregateFunction = AggregateFunction.Sum;
                table.Columns["badquantity"].AggregateFunction = AggregateFunction.Sum;
                table.Columns["employeename"].AggregateFunction = AggregateFunction.Count;
            }
        }

        /// <summary>
        /// Saves all grid changes. Any row without a card id is linked to the card for its employee
        /// and month, then the distinct card ids are collected so their totals can be refreshed
        /// after the rows are written.
        /// </summary>
        private void SaveRecord()
        {
            DataView d = (DataView) this.dgMain.DataSource;
            if (d != null)
            {
                ArrayList updatecardidlist = new ArrayList();
                for (int i = 0; i < d.Count; i++)
                {
                    if (d[i]["piecepaycardid"].ToString().Length == 0)
                    {
                        // The card month is the first seven characters of the detail date, so a
                        // yyyy-MM-dd value is cut to its year and month part.
                        string month = d[i]["piecepaydetaildate"].ToString();
                        if (month.Length > 7)
                        {
                            month = month.Substring(0, 7);
                        }
                        string employeeid = d[i]["employeeid"].ToString();
                        // An existing card for the same employee and month is reused, so rows for
                        // one employee in one month share a single card.
                        DataView cardview = this._cardbi.QueryByDateEmployeeID(month, employeeid);
                        if (cardview.Count > 0)
                        {
                            d[i]["piecepaycardid"] = cardview[0]["piecepaycardid"];
                        }
                        else
                        {
                            this._cardbi.EMPLOYEEID = employeeid;
                            this._cardbi.PIECEPAYDATE = month;
                            // If the insert fails the row keeps an empty card id and is left out
                            // of the refresh list; errors from the card object appear through
                            // bi_FireBusinessError.
                            if (this._cardbi.Insert())
                            {
                                d[i]["piecepaycardid"] = this._cardbi.IDValue;
                            }
                        }
                    }
                    // A card id is added only once, however many rows point to it.
                    if (((d[i]["piecepaycardid"].ToString().Length > 0) && (updatecardidlist.IndexOf(d[i]["piecepaycardid"]) < 0)))
                    {
                        updatecardidlist.Add(d[i]["piecepaycardid"].ToString());
                    }
                }
                
                
                //把删除的记录，其对应的计件卡也加入更新
                d.RowStateFilter = DataViewRowState.Deleted;
                // With the deleted-rows filter on, this loop sees only rows removed in the grid,
                // so cards that lost rows also get their totals refreshed.
                for (int i = 0; i < d.Count; i++)
                {
                    if (d[i]["piecepaycardid"].ToString().Length > 0 && updatecardidlist.IndexOf(d[i]["piecepaycardid"]) < 0)
                    {
                        updatecardidlist.Add(d[i]["piecepaycardid"].ToString());
                    }
                }
                // Card totals are refreshed only after the detail rows save successfully; the grid
                // is then locked again until the edit command is used.
                if (this._detailbi.UpdateRows(d))
                {
                    this.dgMain.AllowAddNew = InheritableBoolean.False;
                    this.dgMain.AllowDelete = InheritableBoolean.False;
                    this.dgMain.AllowEdit = InheritableBoolean.False;
                    this._cardbi.UpdateTotals((string[]) updatecardidlist.ToArray(typeof(string)));
                }
            }
        }

        /// <summary>
        /// Only the card business object reports errors to the user here; the detail object's
        /// UpdateRows result is checked directly in SaveRecord.
        /// </summary>
        private void PiecepayDetailMainForm_Load(object sender, EventArgs e)
        {
            this._cardbi.FireBusinessError += new BusinessErrorEventHandler(this.bi_FireBusinessError);
        }

        /// <summary>
        /// Checks the logged-in role's right to this function within the piece-pay process; on
        /// refusal it shows a message and returns false, so callers just return.
        /// </summary>
        private bool CanAccessFunction(string function)
        {
            bool flag;
            if (!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID, "计件工资", function))
            {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                flag = false;
                return flag;
            }
            flag = true;
            return flag;
        }

        /// <summary>
        /// Dispatches toolbar commands by Tag the same way SelectMenu does, except that the exit
        /// tag is compared in lower case.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button.Tag.ToString().ToLower() == "exit")
                {
                    base.Close();
                    return;
                }
                if (!this.CanAccessFunction(e.Button.Tag.ToString()))
                {
                    return;
                }
                this.toolStrip1.Focus();
                switch (e.Button.Tag.ToString())
                {
                    case "编辑列表":
                        this.dgMain.AllowAddNew = InheritableBoolean.True;
                        this.dgMain.AllowDelete = InheritableBoolean.True;
                        this.dgMain.AllowEdit = InheritableBoolean.True;
                        return;

                    case "保存记录":
                        this.SaveRecord();
                        return;

                    case "删除记录":
                        this.dgMain.Delete();
                        return;

                    case "打印":
                        this.dgMain.Print();
                        return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.ErrMsg);
        }

        /// <summary>
        /// Skips the reload while the tree reports it is still checking nodes, so a cascade of
        /// checks does not query once per node.
        /// </summary>
        private void tvDept_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!this.tvDept.IsChecking)
            {
                this.InitDataGrid();
            }
        }

        /// <summary>
        /// A check-all or uncheck-all raises one event and reloads the grid once.
        /// </summary>
        private void tvDept_FireCheckAll(object sender, bool bChecked)
        {
            this.InitDataGrid();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.InitDataGrid();
        }

        /// <summary>
        /// The four configuration menu items all require the same product-procedure privilege and
        /// open their editors as modal dialogs.
        /// </summary>
        private void miProductProcedure_Click(object sender, EventArgs e)
        {
            if (this.CanAccessFunction("产品工序配置"))
            {
                ProductProcedureForm f = new ProductProcedureForm();
                f.ShowDialog();
            }
        }

        private void miProduct_Click(object sender, EventArgs e)
        {
            if (this.CanAccessFunction("产品工序配置"))
            {
                ProductModifyForm f = new ProductModifyForm();
                f.ShowDialog();
            }
        }

        private void miProcedure_Click(object sender, EventArgs e)
        {
            if (this.CanAccessFunction("产品工序配置"))
            {
                WorkProcedureForm f = new WorkProcedureForm();
                f.ShowDialog();
            }
        }

        private void miAdjustPrice_Click(object sender, EventArgs e)
        {
            if (this.CanAccessFunction("产品工序配置"))
            {
                new AdjustPriceForm().ShowDialog();
            }
        }

        private void selectEmployeeUC1_FireSelectedEmployeeChanged(object sender, EventArgs e)
        {
            this.InitDataGrid();
        }

        /// <summary>
        /// Shared by the employee number and employee name drop-downs; copying id, name and number
        /// keeps the three employee columns consistent whichever column was picked. Failures are
        /// swallowed, leaving the row unchanged.
        /// </summary>
        private void dropdown_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GridEXDropDown dropdown = (GridEXDropDown) sender;
                object v = dropdown.GetValue("employeeid");
                this.dgMain.SetValue("employeeid", v);
                v = dropdown.GetValue("employeename");
                this.dgMain.SetValue("employeename", v);
                v = dropdown.GetValue("employeeno");
                this.dgMain.SetValue("employeeno", v);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The adjustment price is copied only when the chosen entry has one, so a null value
        /// leaves the row's previous adjustment in place.
        /// </summary>
        private void adjustprice_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GridEXDropDown dropdown = (GridEXDropDown) sender;
                object v = dropdown.GetValue("adjustprice");
                if (v != null)
                {
                    this.dgMain.SetValue("adjustprice", v);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the procedure id and name and both prices from the chosen procedure; these are the
        /// values CalculateDetailTotal multiplies.
        /// </summary>
        private void ProductProcedurecode_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GridEXDropDown dropdown = (GridEXDropDown) sender;
                object v = dropdown.GetValue("productprocedureid");
                this.dgMain.SetValue("productprocedureid", v);
                v = dropdown.GetValue("productprocedurename");
                this.dgMain.SetValue("productprocedurename", v);
                this.dgMain.SetValue("unitprice", dropdown.GetValue("unitprice"));
                this.dgMain.SetValue("badprice", dropdown.GetValue("badprice"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs before an edited row is committed. A row without an employee or procedure is
        /// refused, and the current column moves to the missing field. Otherwise the total is
        /// recomputed so the stored total matches the edited values.
        /// </summary>
        private void dgMain_UpdatingRecord(object sender, CancelEventArgs e)
        {
            object value = this.dgMain.GetValue("employeeid");
            if ((value == null) || (value.ToString().Length == 0))
            {
                MessageBox.Show("请选择员工！", "更新失败");
                this.dgMain.Col = this.dgMain.RootTable.Columns["employeeno"].Index;
                e.Cancel = true;
            }
            else
            {
                value = this.dgMain.GetValue("productprocedureid");
                if ((value == null) || (value.ToString().Length == 0))
                {
                    MessageBox.Show("请选择产品工序！", "更新失败");
                    this.dgMain.Col = this.dgMain.RootTable.Columns["productprocedurecode"].Index;
                    e.Cancel = true;
                }
                else
                {
                    this.CalculateDetailTotal();
                }
            }
        }

        /// <summary>
        /// Applies the same checks to newly added rows, with different messages, and computes the
        /// total before the add is committed.
        /// </summary>
        private void dgMain_AddingRecord(object sender, CancelEventArgs e)
        {
            object value = this.dgMain.GetValue("employeeid");
            if ((value == null) || (value.ToString().Length == 0))
            {
                MessageBox.Show("未输入员工！", "更新失败");
                this.dgMain.Col = this.dgMain.RootTable.Columns["employeeno"].Index;
                e.Cancel = true;
            }
            else
            {
                value = this.dgMain.GetValue("productprocedureid");
                if ((value == null) || (value.ToString().Length == 0))
                {
                    MessageBox.Show("未输入产品工序！", "更新失败");
                    this.dgMain.Col = this.dgMain.RootTable.Columns["productprocedurecode"].Index;
                    e.Cancel = true;
                }
                else
                {
                    this.CalculateDetailTotal();
                }
            }
        }

        /// <summary>
        /// Entering the employee number, procedure code or adjustment cause column sends an F4
        /// keypress, the key that opens a drop-down list in Windows controls, so the list appears
        /// without a click.
        /// </summary>
        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            if ((this.dgMain.CurrentColumn != null) && ((this.dgMain.CurrentColumn.Key == "employeeno") || 
                (this.dgMain.CurrentColumn.Key == "productprocedurecode") ||   
                (this.dgMain.CurrentColumn.Key == "adjustcause")))
            {
                SendKeys.Send("{F4}");
            }
        }

        private void dtpMonthFrom_ValueChanged(object sender, EventArgs e)
        {
            // RootTable is null until the first query binds data, so there is no column default to
            // update before then.
            if (this.dgMain.RootTable != null)
            {
                this.dgMain.RootTable.Columns["piecepaydetaildate"].DefaultValue = this.dtpMonthFrom.Text;
            }
        }

        /// <summary>
        /// Opens a selection dialog bound to the procedure business object. On OK the chosen name
        /// is read back from that object, the name filter is filled in and the grid is reloaded.
        /// </summary>
        private void btnSelectProcedure_Click(object sender, EventArgs e)
        {
            rennenexSelectDialog dlg = new rennenexSelectDialog();
            dlg.BusinessInterface = this._productprocedurebi;
            dlg.AddNewForm = new ProductProcedureForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtProcedureName.Text = this._productprocedurebi.PRODUCTPROCEDURENAME;
                this.InitDataGrid();
            }
        }

        /// <summary>
        /// Every toolbar button uses this handler; the button's Tag is the command name passed to
        /// SelectMenu.
        /// </summary>
        private void tbSaveCard_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            SelectMenu(btn.Tag.ToString());
        }

        /// <summary>
        /// Public entry point for toolbar commands. Exit closes the form without a privilege check.
        /// Every other tag must pass CanAccessFunction, and a tag that matches no case does
        /// nothing. Exceptions from any command are shown in a message box instead of being
        /// rethrown.
        /// </summary>
        public void SelectMenu(string tag)
        {
            try
            {
                if (tag == "exit")
                {
                    base.Close();
                    return;
                }
                if (!this.CanAccessFunction(tag))
                {
                    return;
                }
                this.toolStrip1.Focus();
                switch (tag)
                {
                    case "编辑列表":
                        this.dgMain.AllowAddNew = InheritableBoolean.True;
                        this.dgMain.AllowDelete = InheritableBoolean.True;
                        this.dgMain.AllowEdit = InheritableBoolean.True;
                        return;

                    case "保存记录":
                        this.SaveRecord();
                        return;

                    case "删除记录":
                        this.dgMain.Delete();
                        return;

                    case "打印":
                        this.dgMain.Print();
                        return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
