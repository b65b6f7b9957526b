/*
 * A docked form that lists insurance effect records in a grid and lets the user filter, add, edit,
 * delete, batch-fill, recalculate and print them. Most filter controls (department tree, employee
 * picker, time-period combo, query buttons) call InitDataGrid. InitDataGrid joins their conditions
 * into one string, asks the insurance effect BI for a DataView, binds it and reapplies the
 * amount-column totals. Every toolbar button routes through tbAddEffect_Click to SelectMenu using
 * its Tag string. SelectMenu checks the role's privilege for that tag, then runs the matching
 * action, most of which end by reloading the grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using rennenex.privilege;
using rennenex.util;
using rennenex.util.system;
using rennenex.business;
using salary.business.bi;
using salary.business.entity;
using static salary.business.ABOFactory;
using humanresource.business.bi;
using humanresource.business.entity;
using static humanresource.business.ABusinessFactory;


namespace salaryui.insurance
{
	/// <summary>
	/// 投保记录管理主窗体
	/// </summary>
	public class EffectMainForm : rennenex.windows.DockContentEx
	{
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexSplitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList ilTree;
		private System.Windows.Forms.Button btnQuery;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private HumanResource.common.SelectEmployeeUC selectEmployeeUC1;
		private System.Windows.Forms.ComboBox cmbTimePeriod;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbAddEffect;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbbBatchUpdate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tbbEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton tbRecalc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton tbbPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton tbtnExit;
		/// <summary>
		/// Its QueryString always starts the grid's filter condition; checking nodes reloads the
		/// grid.
		/// </summary>
		private HumanResource.common.PrivilegeDeptTreeView treeDept;
		private rennenex.windows.ui.rennenexSplitter rennenexSplitter1;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Contributes an extra condition in InitDataGrid and is handed each loaded DataView as
		/// ReferenceColumns.
		/// </summary>
		private HumanResource.common.QueryTreeView treeQuery;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button button1;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		
		/// <summary>
		/// 社保投保BI对象
		/// </summary>
		private InsuranceEffectBI _insuranceeffectbi = BOFactory.GetInsuranceEffectBI();
		/// <summary>
		/// 社保登记BI对象
		/// </summary>
		private InsuranceRegisterBI _insuranceregbi = BOFactory.GetInsuranceRegisterBI();
		/// <summary>
		/// 员工BI对象
		/// </summary>
		private EmployeeBI _employeebi = BusinessFactory.EmployeeBI;

		/// <summary>
		/// Custom column BI, used by the custom column dialog, by recalculation and as the second
		/// write in batch input.
		/// </summary>
		private humanresource.business.bi.CustomerColumnBI _custbi = BOFactory.GetInsuranceEffectCustomerColumnBI();

		public EffectMainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清除任何正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripButton tbbCustomColumn;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectMainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.rennenexSplitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeQuery = new HumanResource.common.QueryTreeView(this.components);
			this.panel5 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.ilTree = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cmbTimePeriod = new System.Windows.Forms.ComboBox();
			this.selectEmployeeUC1 = new HumanResource.common.SelectEmployeeUC();
			this.btnQuery = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbAddEffect = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			tbbCustomColumn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbBatchUpdate = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tbRecalc = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnExit = new System.Windows.Forms.ToolStripButton();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.treeDept);
			this.panel1.Controls.Add(this.rennenexSplitter1);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panel1.Location = new System.Drawing.Point(0, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 531);
			this.panel1.TabIndex = 1;
			// 
			// treeDept
			// 
			this.treeDept.AccessFieldName = null;
			this.treeDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeDept.CheckBoxes = true;
			this.treeDept.DataSource = null;
			this.treeDept.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.treeDept.Size = new System.Drawing.Size(184, 200);
			this.treeDept.TabIndex = 18;
			this.treeDept.TextFieldName = "deptname";
			this.treeDept.UncheckedAccessType = null;
			this.treeDept.UserID = null;
			this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
			// 
			// rennenexSplitter1
			// 
			this.rennenexSplitter1.BackColor = System.Drawing.SystemColors.Control;
			this.rennenexSplitter1.BindingControl = this.panel4;
			this.rennenexSplitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rennenexSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rennenexSplitter1.IsControlOnLeft = true;
			this.rennenexSplitter1.IsControlOnTop = true;
			this.rennenexSplitter1.IsControlVisible = true;
			this.rennenexSplitter1.Location = new System.Drawing.Point(0, 200);
			this.rennenexSplitter1.Name = "rennenexSplitter1";
			this.rennenexSplitter1.Size = new System.Drawing.Size(184, 12);
			this.rennenexSplitter1.TabIndex = 17;
			this.rennenexSplitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeQuery);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panel4.Location = new System.Drawing.Point(0, 212);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(184, 319);
			this.panel4.TabIndex = 16;
			// 
			// treeQuery
			// 
			this.treeQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeQuery.CheckBoxes = true;
			this.treeQuery.DataSource = null;
			this.treeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeQuery.ImageIndex = 0;
			this.treeQuery.Location = new System.Drawing.Point(0, 0);
			this.treeQuery.Name = "treeQuery";
			this.treeQuery.QueryName = null;
			this.treeQuery.ReferenceColumns = null;
			this.treeQuery.SelectedImageIndex = 1;
			this.treeQuery.Size = new System.Drawing.Size(184, 263);
			this.treeQuery.TabIndex = 3;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.Control;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.button1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 263);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(184, 56);
			this.panel5.TabIndex = 4;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button1.Location = new System.Drawing.Point(34, 8);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "按条件查询--〉";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.btnQuery_Click);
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
			this.panel2.Size = new System.Drawing.Size(598, 531);
			this.panel2.TabIndex = 4;
			// 
			// dgMain
			// 
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 48);
			this.dgMain.ModuleName = null;
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.ReportModuleName = null;
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(596, 481);
			this.dgMain.TabIndex = 5;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
			this.dgMain.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(this.dgMain_UpdatingCell);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cmbTimePeriod);
			this.panel3.Controls.Add(this.selectEmployeeUC1);
			this.panel3.Controls.Add(this.btnQuery);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(596, 48);
			this.panel3.TabIndex = 4;
			// 
			// cmbTimePeriod
			// 
			this.cmbTimePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTimePeriod.Location = new System.Drawing.Point(16, 16);
			this.cmbTimePeriod.Name = "cmbTimePeriod";
			this.cmbTimePeriod.Size = new System.Drawing.Size(152, 20);
			this.cmbTimePeriod.TabIndex = 54;
			this.cmbTimePeriod.SelectedIndexChanged += new System.EventHandler(this.cmbTimePeriod_SelectedIndexChanged);
			// 
			// selectEmployeeUC1
			// 
			this.selectEmployeeUC1.EmployeeID = null;
			this.selectEmployeeUC1.EmployeeName = "";
			this.selectEmployeeUC1.EmployeeNO = "";
			this.selectEmployeeUC1.Location = new System.Drawing.Point(176, 16);
			this.selectEmployeeUC1.Name = "selectEmployeeUC1";
			this.selectEmployeeUC1.Size = new System.Drawing.Size(328, 24);
			this.selectEmployeeUC1.TabIndex = 52;
			this.selectEmployeeUC1.FireSelectedEmployeeChanged += new System.EventHandler(this.selectEmployeeUC1_FireSelectedEmployeeChanged);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(360, 16);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(56, 23);
			this.btnQuery.TabIndex = 47;
			this.btnQuery.Text = "查询";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tbAddEffect,
            this.toolStripSeparator2,
            this.tbbEdit,
            this.toolStripSeparator7,
            this.tbbDelete,
            this.toolStripSeparator4,
            tbbCustomColumn,
            this.toolStripSeparator6,
            this.tbbBatchUpdate,
            this.toolStripSeparator8,
            this.tbRecalc,
            this.toolStripSeparator9,
            this.tbbPrint,
            this.toolStripSeparator10,
            this.tbtnExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 19);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(794, 25);
			this.toolStrip1.TabIndex = 12;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbAddEffect
			// 
			this.tbAddEffect.Image = global::salaryui.Properties.Resources.application_add;
			this.tbAddEffect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbAddEffect.Name = "tbAddEffect";
			this.tbAddEffect.Size = new System.Drawing.Size(73, 22);
			this.tbAddEffect.Tag = "新增投保";
			this.tbAddEffect.Text = "新增投保";
			this.tbAddEffect.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbEdit
			// 
			this.tbbEdit.Image = global::salaryui.Properties.Resources.application_edit;
			this.tbbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbEdit.Name = "tbbEdit";
			this.tbbEdit.Size = new System.Drawing.Size(73, 22);
			this.tbbEdit.Tag = "编辑投保";
			this.tbbEdit.Text = "编辑投保";
			this.tbbEdit.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbDelete
			// 
			this.tbbDelete.Image = global::salaryui.Properties.Resources.cross;
			this.tbbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbDelete.Name = "tbbDelete";
			this.tbbDelete.Size = new System.Drawing.Size(73, 22);
			this.tbbDelete.Tag = "删除记录";
			this.tbbDelete.Text = "删除记录";
			this.tbbDelete.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbCustomColumn
			// 
			tbbCustomColumn.Image = global::salaryui.Properties.Resources.application_double;
			tbbCustomColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
			tbbCustomColumn.Name = "tbbCustomColumn";
			tbbCustomColumn.Size = new System.Drawing.Size(73, 22);
			tbbCustomColumn.Tag = "自定义列";
			tbbCustomColumn.Text = "自定义列";
			tbbCustomColumn.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbBatchUpdate
			// 
			this.tbbBatchUpdate.Image = global::salaryui.Properties.Resources.table_row_insert;
			this.tbbBatchUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbBatchUpdate.Name = "tbbBatchUpdate";
			this.tbbBatchUpdate.Size = new System.Drawing.Size(73, 22);
			this.tbbBatchUpdate.Tag = "批量录入";
			this.tbbBatchUpdate.Text = "批量录入";
			this.tbbBatchUpdate.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// tbRecalc
			// 
			this.tbRecalc.Image = global::salaryui.Properties.Resources.computer_go;
			this.tbRecalc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbRecalc.Name = "tbRecalc";
			this.tbRecalc.Size = new System.Drawing.Size(73, 22);
			this.tbRecalc.Tag = "重新计算";
			this.tbRecalc.Text = "重新计算";
			this.tbRecalc.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbPrint
			// 
			this.tbbPrint.Image = global::salaryui.Properties.Resources.group;
			this.tbbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbPrint.Name = "tbbPrint";
			this.tbbPrint.Size = new System.Drawing.Size(49, 22);
			this.tbbPrint.Tag = "打印";
			this.tbbPrint.Text = "打印";
			this.tbbPrint.Click += new System.EventHandler(this.tbAddEffect_Click);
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
			this.tbtnExit.Click += new System.EventHandler(this.tbAddEffect_Click);
			// 
			// xbCaption
			// 
			this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.xbCaption.Location = new System.Drawing.Point(0, 0);
			this.xbCaption.Name = "xbCaption";
			this.xbCaption.Size = new System.Drawing.Size(794, 19);
			this.xbCaption.TabIndex = 13;
			// 
			// EffectMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(794, 575);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.xbCaption);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EffectMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "投保记录管理";
			this.Load += new System.EventHandler(this.EffectMainForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel3.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region "初始化"
		/// <summary>
		/// 初始化时间段组合框
		/// </summary>
		private void InitTimePeriod()
		{
			// Each row pairs a display label with a condition fragment on effectdate; the selected
			// fragment is appended by InitDataGrid. For a current year Y and month M, the first
			// row yields effectdate like 'Y-MM%', and the year rows match every date starting with
			// that year.
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("values");
			dt.Columns.Add("conditions");
			dt.Rows.Add(new object[]{"本月","effectdate like '"+DateTime.Now.ToString("yyyy-MM")+"%'"});
			// AddMonths(-1) rolls January back to December of the previous year, so the year part
			// is right.
			dt.Rows.Add(new object[]{"上月","effectdate like '"+DateTime.Now.AddMonths(-1).ToString("yyyy-MM")+"%'"});
			dt.Rows.Add(new object[]{"本年","effectdate like '"+DateTime.Now.Year+"%'"});
			dt.Rows.Add(new object[]{"上年","effectdate like '"+(DateTime.Now.Year-1).ToString()+"%'"});
			// An empty condition means no period clause, because InitDataGrid skips empty
			// SelectedValue strings.
			dt.Rows.Add(new object[]{"所有",""});
			
			// DisplayMember and ValueMember are set so SelectedValue returns the condition text
			// rather than the label.
			this.cmbTimePeriod.DisplayMember = "values";
			this.cmbTimePeriod.ValueMember = "conditions";
			this.cmbTimePeriod.DataSource = dt;

		}

		#endregion

		#region "更新数据库"
		/// <summary>
		/// 添加记录
		/// </summary>
		private void AddRecords()
		{
			// Picks register records that are not cancelled, then opens the multi-record or
			// single-record effect form.
			HumanResource.common.SelectWithPrivilegeDialog f=new HumanResource.common.SelectWithPrivilegeDialog();
			f.BusinessInterface=this._insuranceregbi;
			f.Condition="iscancel is null or iscancel<>'是'";
			f.ShowDialog();
			if(f.DialogResult==DialogResult.OK)
			{
				// More than one selection goes to the batch form and returns; zero or one
				// selection falls through to the single form.
				if(f.SelectIDs.Length>1)
				{
					MultiEffectModifyForm df2=new MultiEffectModifyForm();
					df2.RegisterIDs=f.SelectIDs;

					if(df2.ShowDialog()==DialogResult.OK)
					{
						this.InitDataGrid();
					}
					return;
				}

				EffectModifyForm df=new EffectModifyForm();
				// The single form gets its register id from the shared register BI's
				// INSURANCEREGISTERID property, not from SelectIDs.
				df.RegisterID=((DefaultInsuranceRegisterBI)this._insuranceregbi).INSURANCEREGISTERID;
				if(df.ShowDialog()==DialogResult.OK)
				{
					this.InitDataGrid();
				}
			}
		}
		#endregion

		#region "打印"
		/// <summary>
		/// 打印报表
		/// </summary>
		private void Print()
		{
			this.dgMain.Print();
		}
		#endregion

		#region "刷新表格"
		/// <summary>
		/// Builds the condition as the dept tree string, then " and " plus each non-empty extra
		/// filter. For example, employee no A'1 adds " and employeeno='A''1'", because quotes are
		/// doubled before the value is embedded.
		/// </summary>
		private void InitDataGrid()
		{
			string condition=treeDept.QueryString;
			if(treeQuery.QueryString.Length!=0)
			{
				condition+=" and "+treeQuery.QueryString;
			}
			if(this.selectEmployeeUC1.EmployeeNO.Trim().Length!=0)
			{
				condition+=" and employeeno='"+this.selectEmployeeUC1.EmployeeNO.Replace("'","''")+"'";
			}
			
			if(cmbTimePeriod.SelectedValue!=null&&cmbTimePeriod.SelectedValue.ToString().Length>0)
			{
				condition+=" and "+cmbTimePeriod.SelectedValue.ToString();
			}
			System.Data.DataView dv=this._insuranceeffectbi.QueryByCondition(condition);
			this.dgMain.DataSource=dv;
			this.treeQuery.ReferenceColumns=dv;
			// RetrieveStructure rebuilds the columns from the new view, which discards earlier
			// column settings, so InitDataGridStyle has to run after it.
			dgMain.RetrieveStructure();
			InitDataGridStyle();
		}
		private void InitDataGridStyle()
		{
			// Clears every column's format string and turns on Sum for columns whose key contains
			// "amount". Those sums show in the total row and group totals enabled in the designer.
			Janus.Windows.GridEX.GridEXTable table=this.dgMain.RootTable;
			for(int i=0;i<table.Columns.Count;i++)
			{
				table.Columns[i].FormatString="";
				if(table.Columns[i].Key.IndexOf("amount")>=0)
				{
					table.Columns[i].Selectable=true;
					table.Columns[i].AggregateFunction=Janus.Windows.GridEX.AggregateFunction.Sum;
				}
			}
		}
		#endregion

		#region "删除记录"
		/// <summary>
		/// 删除选中记录
		/// </summary>
		private void DeleteRecords()
		{
			if(MessageBox.Show("是否要删除选中的员工保险记录？","删除",MessageBoxButtons.YesNo)==DialogResult.Yes)
			{
				// With several rows selected, one OR condition is built. Ids 5 and 7 give
				// "insuranceeffectid='5' or insuranceeffectid='7' or ", and the trailing four
				// characters " or " are then cut off.
				if(this.dgMain.SelectedItems.Count>1)
				{
					string condition="";
					for(int i=0;i<this.dgMain.SelectedItems.Count;i++)
					{
						condition+="insuranceeffectid='"+Convert.ToString(this.dgMain.SelectedItems[i].GetRow().Cells["insuranceeffectid"].Value).Replace("'","''")+"' or ";
					}
					if(condition.Length!=0)
					{
						condition=condition.Remove(condition.Length-4,4);
						// The grid reloads only if the BI reports that the delete succeeded.
						if(this._insuranceeffectbi.DeleteByCondition(condition))
							this.InitDataGrid();
					}
				}
				else
				{


					// The single-row path deletes by IDValue and then removes only the current
					// grid row, without a requery.
					if(this.dgMain.Row>=0)
					{
						string insuranceeffectid=this.dgMain.GetValue("insuranceeffectid").ToString();
						this._insuranceeffectbi.IDValue=insuranceeffectid;
						if(this._insuranceeffectbi.Delete())
						{
							this.dgMain.Delete();
						}
					}
				}
			}
		}
		#endregion

		#region "编辑"
		/// <summary>
		/// 编辑记录
		/// </summary>
		private void EditDetails()
		{
			// Editing requires a real record row; a negative Row or a group or total row is
			// refused with a message.
			if(this.dgMain.Row<0||this.dgMain.GetRow().RowType!=Janus.Windows.GridEX.RowType.Record)
			{
				MessageBox.Show("请选中一行!","编辑",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			EffectModifyForm f=new EffectModifyForm();
			f.IDValue=this.dgMain.GetValue("insuranceeffectid").ToString();
			if(f.ShowDialog()==DialogResult.OK)
			{
				this.InitDataGrid();
			}
		}
		#endregion

		#region "基数类型配置"
		/// <summary>
		/// 基数类型配置
		/// </summary>
		private void ConfigInsurance()
		{
			// Opens the base-type configuration dialog and reloads the grid when it returns OK.
			InsuranceConfigForm insuranceconfigform = new InsuranceConfigForm();
			if(insuranceconfigform.ShowDialog()==DialogResult.OK)
			{
				this.InitDataGrid();
			}
		}
		#endregion

		#region "自定义列"
		/// <summary>
		/// 设置自定义列
		/// </summary>
		private void SetCustomerColumn()
		{
			try
			{
				// The dialog edits columns through _custbi; the grid reloads only when the dialog
				// reports IsUpdated. Any exception is shown as a message.
				HumanResource.CustomerColumnConfigForm ui=new HumanResource.CustomerColumnConfigForm();
				ui.CustomerColumnBI=_custbi;
				ui.ShowDialog();
				if(ui.IsUpdated)
				{
					InitDataGrid();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// 批量录入
		/// </summary>
		private void BatchInput()
		{
			System.Data.DataView dv=(System.Data.DataView)this.dgMain.DataSource;
						
			if(this.dgMain.CurrentColumn!=null)
			{
				string columnname=dgMain.CurrentColumn.Key;
				// Only int or decimal columns accept a batch value; any other type gets a message
				// and nothing changes.
				if(dv.Table.Columns[columnname].DataType.Equals(typeof(int))||
					dv.Table.Columns[columnname].DataType.Equals(typeof(decimal)))
				{
					HumanResource.common.SetValueForm f=new HumanResource.common.SetValueForm();
					f.ItemName=this.dgMain.CurrentColumn.Caption;
					if(f.ShowDialog()==DialogResult.OK)
					{
				
						decimal setvalue=f.GetValue();
						// Writes the value to the current cell and commits the grid edit, then
						// writes the same value into every row of the view.
						this.dgMain.SetValue(columnname,setvalue);
						this.dgMain.UpdateData();
				
						for(int i=0;i<dv.Count;i++)
						{
							dv[i][columnname]=setvalue;
							dv[i].EndEdit();
						}
						// A copy of the edited table is taken. Once the main update succeeds, the
						// copy's id column is renamed to customercolumn_insuranceeffectid and the
						// copy is saved through the custom column BI, then the grid reloads.
						System.Data.DataView dv3 = dv.Table.Copy().DefaultView;
						if(this._insuranceeffectbi.UpdateRows(dv))
						{	
							dv3.Table.Columns["insuranceeffectid"].ColumnName="customercolumn_insuranceeffectid";
							this._custbi.UpdateRows(dv3);
							this.InitDataGrid();
						}
					}
				}
				else
				{
					MessageBox.Show("只有数字类型的列才支持批量录入！","提示");
					return;
				}
			}
		}
		#endregion

		#region "窗口页面的设置以及相关功能"
		private void EffectMainForm_Load(object sender, System.EventArgs e)
		{
			// Sets the grid's module names, routes business errors from the employee and effect
			// BIs to one message handler, fills the period combo and binds the query tree.
			this.xbCaption.SetParent(this);
			this.dgMain.ModuleName="社保福利管理";
			this.dgMain.ReportModuleName="投保记录管理";
			this._employeebi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
			this._insuranceeffectbi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);

			InitTimePeriod();
			this.treeQuery.QueryName="投保记录查询";
			this.treeQuery.BindData();

		}
		
		/// <summary>
		/// 判断角色是否能访问某功能
		/// </summary>
		/// <param name="function"></param>
		/// <returns></returns>
		private bool CanAccessFunction(string function)
		{
			// The function name is the button Tag under the process "投保记录管理"; a denial shows a
			// message and returns false.
			if(!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID,"投保记录管理",function))
			{
				MessageBox.Show("你无权访问此功能，请联系管理员！");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 工具栏按钮点击响应方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Uses the same Tag-based dispatch as SelectMenu for ToolBar events; here "exit" is
			// compared case-insensitively.
			try
			{
				if(e.Button.Tag.ToString().ToLower()=="exit")
				{
					this.Close();
					return;
				}
				if(!CanAccessFunction(e.Button.Tag.ToString()))
					return;
				switch(e.Button.Tag.ToString())
				{
					case "编辑投保":
						EditDetails();
						break;
					case "批量录入":
						this.BatchInput();
						break;
					case "自定义列":
						this.SetCustomerColumn();
						break;
					case "重新计算":
						// Recalculation goes through the custom column BI with a null condition;
						// success shows a message and reloads the grid.
						if(this._custbi.RecalculateByCondition(null))
						{
							MessageBox.Show("重新计算成功！","提示");
							this.InitDataGrid();
						}
						break;
					case "新增投保":
						AddRecords();
						break;
					case "删除记录":
						DeleteRecords();
						break;
					case "打印":						
						Print();
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// 处理业务对象出错的响应方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bi_FireBusinessError(object sender,rennenex.business.BusinessErrorEventArgs e)
		{
			// The error text is used as both the message and the caption.
			MessageBox.Show(e.ErrMsg,e.ErrMsg);
		}

		private void tbDisplayall_CheckedChanged(object sender, System.EventArgs e)
		{
			InitDataGrid();
		}

		private void cmbRule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InitDataGrid();
		}

		private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Skips the reload while the tree reports IsChecking.
			if(!this.treeDept.IsChecking)
				InitDataGrid();
		}

		private void treeDept_FireCheckAll(object sender, bool bChecked)
		{
			InitDataGrid();
		}


		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			InitDataGrid();
		}

		private void selectEmployeeUC1_FireSelectedEmployeeChanged(object sender, System.EventArgs e)
		{
			InitDataGrid();
		}

		private void dtpMonth_ValueChanged(object sender, System.EventArgs e)
		{
			this.InitDataGrid();
		}

		private	void dgMain_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			// A blank or null edit in an amount column is replaced with 0 before the cell is
			// updated.
			if(e.Column.Key.IndexOf("amount")>=0)
			{
				if(e.Value==null||e.Value.ToString().Length==0)
				{
					e.Value=0;
				}
			}
		}

		private void btnQuery1_Click(object sender, System.EventArgs e)
		{
			this.InitDataGrid();
		}

		private void dgMain_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click is checked against the edit button's Tag, so it needs the same
			// privilege as the toolbar's edit.
			if(!this.CanAccessFunction(this.tbbEdit.Tag.ToString()))
				return;
			this.EditDetails();
		}
		
		private void cmbTimePeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.InitDataGrid();
		}
		#endregion

		private void tbAddEffect_Click(object sender, EventArgs e)
		{
			// Every ToolStrip button shares this handler, so each button's Tag string is the key
			// SelectMenu switches on.
			ToolStripButton button=(ToolStripButton)sender;
			this.SelectMenu(button.Tag.ToString());
		}

		/// <summary>
		/// "exit" closes the form without a privilege check. Every other tag must pass
		/// CanAccessFunction, and a tag with no matching case does nothing. Any exception from an
		/// action is caught and shown as an information message.
		/// </summary>
		public void SelectMenu(string tag)
		{
			try
			{
				if(tag=="exit")
				{
					this.Close();
					return;
				}

				if(!CanAccessFunction(tag))
					return;
				switch(tag)
				{
					case "编辑投保":
						EditDetails();
						break;
					case "批量录入":
						this.BatchInput();
						break;
					case "自定义列":
						this.SetCustomerColumn();
						break;
					case "重新计算":
						if(this._custbi.RecalculateByCondition(null))
						{
							MessageBox.Show("重新计算成功！","提示");
							this.InitDataGrid();
						}
						break;
					case "新增投保":
						AddRecords();
						break;
					case "删除记录":
						DeleteRecords();
						break;
					case "打印":						
						Print();
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
	}
}
