/*
 * Shows insurance registration rows in a grouped Janus grid and runs the actions on them:
 * register, edit, take effect, cancel, undo a cancel, delete, import, batch entry, recalculation
 * and printing. The department tree, the query tree, the employee picker and the cancelled
 * checkbox all call InitDataGrid. InitDataGrid builds a condition string, fetches a DataView from
 * the register business object, binds it and restyles the columns. Every toolbar button goes
 * through tbAddRegister_Click to SelectMenu, which checks the role privilege for the button's Tag
 * and then dispatches on it. Most actions open a modal dialog and reload the grid when it reports
 * a change; row-level edits write into the bound DataView and save it through UpdateRows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using rennenex.util.database;
using static salary.business.ABOFactory;
using salary.business.bi;
using static humanresource.business.ABusinessFactory;
using salary.business.common;
using HumanResource;
using HumanResource.common;
namespace salaryui.insurance
{
	/// <summary>
	/// Summary description for RegisterMainForm.
	/// </summary>
	public class RegisterMainForm : rennenex.windows.DockContentEx
	{
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexSplitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList ilTree;
		private System.Windows.Forms.Button btnQuery;
		private HumanResource.common.SelectEmployeeUC selectEmployeeUC1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.CheckBox chbIscancel;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbAddEffect;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbbEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tbbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbAddRegister;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private HumanResource.common.PrivilegeDeptTreeView treeDept;
		/// <summary>
		/// Shared business object for registration rows, used to query, save, delete by condition
		/// and delete one record. A single delete first sets IDValue on it and then calls Delete,
		/// so that state is carried between the two calls.
		/// </summary>
		private InsuranceRegisterBI _insuranceregbi = BOFactory.GetInsuranceRegisterBI();
		private humanresource.business.bi.EmployeeBI _employeebi = BusinessFactory.EmployeeBI;
		/// <summary>
		/// Used after a batch entry to save a copy of the edited rows, and by the recalculation
		/// action.
		/// </summary>
		private humanresource.business.bi.CustomerColumnBI _custbi = BOFactory.GetInsuranceCustomerColumnBI();
		private rennenex.windows.ui.rennenexSplitter rennenexSplitter1;
		private System.Windows.Forms.Panel panel4;
		private HumanResource.common.QueryTreeView treeQuery;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		/// <summary>
		/// Looks up an insurance's fixed amounts and rates by name during a batch change of
		/// defaultamount. The last lookup stays on the object and is reused for following rows.
		/// </summary>
		private InsuranceBI _insurancebi = BOFactory.GetInsuranceBI();

		public RegisterMainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			// Runs after the container's components have been disposed, whether or not disposing
			// is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ToolStripButton toolStripButton4;
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterMainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ilTree = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chbIscancel = new System.Windows.Forms.CheckBox();
			this.selectEmployeeUC1 = new HumanResource.common.SelectEmployeeUC();
			this.btnQuery = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbAddEffect = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbAddRegister = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			this.rennenexSplitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeQuery = new HumanResource.common.QueryTreeView(this.components);
			this.panel5 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripButton4
			// 
			toolStripButton4.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.application_double));
			toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton4.Name = "toolStripButton4";
			toolStripButton4.Size = new System.Drawing.Size(73, 22);
			toolStripButton4.Tag = "自定义列";
			toolStripButton4.Text = "自定义列";
			toolStripButton4.Click += new System.EventHandler(this.tbAddRegister_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.treeDept);
			this.panel1.Controls.Add(this.rennenexSplitter1);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panel1.Location = new System.Drawing.Point(0, 69);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 522);
			this.panel1.TabIndex = 1;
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
			this.splitter1.Location = new System.Drawing.Point(184, 69);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 522);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.dgMain);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(196, 69);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(718, 522);
			this.panel2.TabIndex = 4;
			// 
			// dgMain
			// 
			this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(237, 242, 250);
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(206, 205, 187);
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(241, 242, 240);
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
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
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(716, 472);
			this.dgMain.TabIndex = 5;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
			this.dgMain.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(this.dgMain_UpdatingCell);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.chbIscancel);
			this.panel3.Controls.Add(this.selectEmployeeUC1);
			this.panel3.Controls.Add(this.btnQuery);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(716, 48);
			this.panel3.TabIndex = 4;
			// 
			// chbIscancel
			// 
			this.chbIscancel.Location = new System.Drawing.Point(16, 16);
			this.chbIscancel.Name = "chbIscancel";
			this.chbIscancel.Size = new System.Drawing.Size(104, 24);
			this.chbIscancel.TabIndex = 54;
			this.chbIscancel.Text = "已退保";
			this.chbIscancel.CheckedChanged += new System.EventHandler(this.chbIscancel_CheckedChanged);
			// 
			// selectEmployeeUC1
			// 
			this.selectEmployeeUC1.EmployeeID = null;
			this.selectEmployeeUC1.EmployeeName = "";
			this.selectEmployeeUC1.EmployeeNO = "";
			this.selectEmployeeUC1.Location = new System.Drawing.Point(136, 16);
			this.selectEmployeeUC1.Name = "selectEmployeeUC1";
			this.selectEmployeeUC1.Size = new System.Drawing.Size(328, 24);
			this.selectEmployeeUC1.TabIndex = 52;
			this.selectEmployeeUC1.FireSelectedEmployeeChanged += new System.EventHandler(this.selectEmployeeUC1_FireSelectedEmployeeChanged);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(304, 16);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(56, 23);
			this.btnQuery.TabIndex = 47;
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
			this.imageList2.Images.SetKeyName(7, "");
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
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 44);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(914, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAddEffect
            // 
            this.tbAddEffect.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.application_add));
            this.tbAddEffect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAddEffect.Name = "tbAddEffect";
            this.tbAddEffect.Size = new System.Drawing.Size(73, 22);
            this.tbAddEffect.Tag = "投保处理";
            this.tbAddEffect.Text = "投保处理";
            this.tbAddEffect.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbEdit
            // 
            this.tbbEdit.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.application_edit));
            this.tbbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbEdit.Name = "tbbEdit";
            this.tbbEdit.Size = new System.Drawing.Size(73, 22);
            this.tbbEdit.Tag = "退保处理";
            this.tbbEdit.Text = "退保处理";
            this.tbbEdit.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbDelete
            // 
            this.tbbDelete.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.cross));
            this.tbbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDelete.Name = "tbbDelete";
            this.tbbDelete.Size = new System.Drawing.Size(73, 22);
            this.tbbDelete.Tag = "撤销退保";
            this.tbbDelete.Text = "撤销退保";
            this.tbbDelete.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.tbAddRegister,
            this.toolStripSeparator17,
            this.toolStripButton1,
            this.toolStripSeparator5,
            this.toolStripButton2,
            this.toolStripSeparator11,
            this.toolStripButton3,
            this.toolStripSeparator12,
            toolStripButton4,
            this.toolStripSeparator13,
            this.toolStripButton9,
            this.toolStripSeparator18,
            this.toolStripButton5,
            this.toolStripSeparator14,
            this.toolStripButton10,
            this.toolStripSeparator19,
            this.toolStripButton6,
            this.toolStripSeparator15,
            this.toolStripButton7,
            this.toolStripSeparator16,
            this.toolStripButton8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 19);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(914, 25);
            this.toolStrip2.TabIndex = 14;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAddRegister
            // 
            this.tbAddRegister.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.application_add));
            this.tbAddRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAddRegister.Name = "tbAddRegister";
            this.tbAddRegister.Size = new System.Drawing.Size(73, 22);
            this.tbAddRegister.Tag = "登记保险";
            this.tbAddRegister.Text = "登记保险";
            this.tbAddRegister.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.bookmark_edit));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton1.Tag = "组合登记";
            this.toolStripButton1.Text = "组合登记";
            this.toolStripButton1.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.application_edit));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton2.Tag = "修改登记";
            this.toolStripButton2.Text = "修改登记";
            this.toolStripButton2.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.cross));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton3.Tag = "删除登记";
            this.toolStripButton3.Text = "删除登记";
            this.toolStripButton3.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.page_excel));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.RightToLeftAutoMirrorImage = true;
            this.toolStripButton9.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton9.Tag = "导入";
            this.toolStripButton9.Text = "导入";
            this.toolStripButton9.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.table_row_insert));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton5.Tag = "批量录入";
            this.toolStripButton5.Text = "批量录入";
            this.toolStripButton5.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.page_gear));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton10.Tag = "保险配置";
            this.toolStripButton10.Text = "保险配置";
            this.toolStripButton10.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.computer_go));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton6.Tag = "重新计算";
            this.toolStripButton6.Text = "重新计算";
            this.toolStripButton6.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.printer_color));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton7.Tag = "打印";
            this.toolStripButton7.Text = "打印";
            this.toolStripButton7.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(salaryui.Properties.Resources.door_in));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton8.Tag = "exit";
            this.toolStripButton8.Text = "退出";
            this.toolStripButton8.Click += new System.EventHandler(this.tbAddRegister_Click);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(914, 19);
            this.xbCaption.TabIndex = 15;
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
            this.rennenexSplitter1.Location = new System.Drawing.Point(0, 191);
            this.rennenexSplitter1.Name = "rennenexSplitter1";
            this.rennenexSplitter1.Size = new System.Drawing.Size(184, 12);
            this.rennenexSplitter1.TabIndex = 19;
            this.rennenexSplitter1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.treeQuery);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel4.Location = new System.Drawing.Point(0, 203);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(184, 319);
            this.panel4.TabIndex = 18;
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
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            this.treeDept.Size = new System.Drawing.Size(184, 191);
            this.treeDept.TabIndex = 20;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = null;
            this.treeDept.UserID = null;
            this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            // 
            // RegisterMainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(914, 591);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保险登记管理";
            this.Load += new System.EventHandler(this.RegisterMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.panel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void EditDetails()
		{
			// A negative Row means there is no current row, and group or other non-record rows
			// have no registration id, so both cases are rejected before GetValue is called.
			if(dgMain.Row < 0 || dgMain.GetRow().RowType != RowType.Record)
			{
				MessageBox.Show("请选中一行!","修改保险",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			RegisterModifyForm form = new RegisterModifyForm();
			form.IDValue = dgMain.GetValue("insuranceregisterid").ToString();
			form.ShowDialog();
			// The grid is reloaded only when the dialog reports a change, so the filters and
			// selection stay the same after a cancelled edit.
			if(form.IsUpdated) 
			{
				InitDataGrid();
			}
		}

		private void CancelInsurance()
		{
			// Only the current row is validated here; the change itself is applied to every
			// selected record row.
			if(dgMain.Row < 0 || dgMain.GetRow().RowType != RowType.Record)
			{
				MessageBox.Show("请选中一行!","退保处理",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			CancelInsuranceForm form = new CancelInsuranceForm();
			if(form.ShowDialog() == DialogResult.OK)
			{
				for(int i = 0; i < dgMain.SelectedItems.Count; ++i)
				{
					if(dgMain.SelectedItems[i].GetRow().RowType == RowType.Record)
					{
						DataRowView drv = (DataRowView)dgMain.SelectedItems[i].GetRow().DataRow;
						drv["iscancel"] = "是";
						drv["canceldate"] = form.CancelDate;
						drv["cancelcause"] = form.CancelReason;
						// EndEdit commits the pending field changes into the view, so UpdateRows
						// sees these rows as modified.
						drv.EndEdit();
					}
				}
				DataView ds = dgMain.DataSource as DataView;
				// The whole bound view is passed, and only rows changed above carry edits. The
				// grid is not requeried, so the cancelled rows stay visible until the next reload.
				if(_insuranceregbi.UpdateRows(ds))
				{
					MessageBox.Show("退保成功！","提示");
				}
			}
		}

		private void ReopenInsurance()
		{
			if(dgMain.Row < 0 || dgMain.GetRow().RowType != RowType.Record)
			{
				MessageBox.Show("请选中一行!","撤销退保处理",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			for(int i = 0; i < dgMain.SelectedItems.Count; ++i)
			{
				if(dgMain.SelectedItems[i].GetRow().RowType == RowType.Record)
				{
					DataRowView drv = (DataRowView)dgMain.SelectedItems[i].GetRow().DataRow;
					// The three fields are set to empty strings rather than DBNull. InitDataGrid's
					// filter `iscancel<>'是'` treats an empty value as not cancelled, so these rows
					// show up again in the active list.
					drv["iscancel"] = "";
					drv["canceldate"] = "";
					drv["cancelcause"] = "";
					drv.EndEdit();
				}
			}
			DataView ds = dgMain.DataSource as DataView;
			if(_insuranceregbi.UpdateRows(ds))
			{
				MessageBox.Show("撤销退保成功！","提示");
			}
		}

		private void EffectInsurance()
		{
			if(dgMain.Row < 0 || dgMain.GetRow().RowType != RowType.Record)
			{
				MessageBox.Show("请选中一行!","投保处理",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// With one selected row, the values are read through GetValue from the current row,
			// which is taken to be that selected row.
			if(dgMain.SelectedItems.Count == 1)
			{
				if(dgMain.GetValue("iscancel").ToString() != "是")
				{
					EffectModifyForm form = new EffectModifyForm();
					form.RegisterID = dgMain.GetValue("insuranceregisterid").ToString();
					if(form.ShowDialog() == DialogResult.OK)
					{
						InitDataGrid();
					}
				}
				else
				{
					MessageBox.Show("请选没有退保的记录!","投保处理",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
			}
			else
			{
				// With several rows selected, cancelled rows and non-record rows are skipped
				// quietly. If every selected row is cancelled, the multi-row dialog still opens
				// with an empty id array.
				ArrayList arr = new ArrayList();
				for(int i = 0; i < dgMain.SelectedItems.Count; ++i)
				{
					if(dgMain.SelectedItems[i].GetRow().RowType == RowType.Record)
					{
						string iscancel = dgMain.SelectedItems[i].GetRow().Cells["iscancel"].Value.ToString();
						if(iscancel != "是")
						{
							arr.Add(dgMain.SelectedItems[i].GetRow().Cells["insuranceregisterid"].Value.ToString());
						}
					}
				}
				MultiEffectModifyForm form = new MultiEffectModifyForm();
				form.RegisterIDs = (string[])arr.ToArray(typeof(string));
				if(form.ShowDialog() == DialogResult.OK)
				{
					InitDataGrid();
				}
			}
		}

		private void Print()
		{
			dgMain.Print();
		}

		private void InitDataGrid()
		{
			string strTemp = "";
			// The department tree's condition is the base of the filter; every later clause is
			// appended with " and ".
			strTemp = treeDept.QueryString;
			if(treeQuery.QueryString.Length != 0)
			{
				strTemp +=" and "+treeQuery.QueryString;
			}
			// An employee number overrides the cancelled checkbox, so one employee's rows are
			// listed whether or not they are cancelled. Single quotes are doubled, for example
			// O'Brien becomes employeeno='O''Brien'.
			if(selectEmployeeUC1.EmployeeNO.Trim().Length != 0)
			{
				strTemp += " and employeeno='" + selectEmployeeUC1.EmployeeNO.Replace("'", "''") + "'";
			}
			else
			{
				if(chbIscancel.Checked)
				{
					strTemp += " and iscancel='是'";
				}
				else
				{
					// The `is null` part is needed because `<>` on a NULL iscancel is not true in
					// SQL, so rows that were never cancelled would be missed without it.
					strTemp += " and (iscancel<>'是' or iscancel is null)";
				}
			}
			DataView ds = _insuranceregbi.QueryByCondition(strTemp);
			dgMain.DataSource = ds;
			// The query tree receives the same view, so the columns it offers match what the grid
			// shows.
			treeQuery.ReferenceColumns = ds;
			// RetrieveStructure rebuilds the grid columns from the new data source, so
			// InitDataGridStyle has to run after it to add the formatting and sums again.
			dgMain.RetrieveStructure();
			InitDataGridStyle();
		}


		/// <summary>
		/// Clears every column's format string. Any column whose key contains "amount" (a
		/// case-sensitive match, for example defaultamount, companyamount or personalamount) is
		/// made selectable and summed, and because GroupTotals is Always those sums appear on the
		/// group rows.
		/// </summary>
		private void InitDataGridStyle()
		{
			Janus.Windows.GridEX.GridEXTable table = dgMain.RootTable;
			for(int i = 0; i < table.Columns.Count; ++i)
			{
				table.Columns[i].FormatString = "";
				if(table.Columns[i].Key.IndexOf("amount") >= 0)
				{
					table.Columns[i].Selectable = true;
					table.Columns[i].AggregateFunction = AggregateFunction.Sum;
				}
			}
		}

		private void DeleteRecords()
		{
			if(MessageBox.Show("删除员工保险登记将会删除所有投保记录，是否继续？","删除",MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// With several rows selected, one OR condition is built, for example
				// "insuranceregisterid='a' or insuranceregisterid='b' or ". The Remove call then
				// cuts the trailing four characters " or ".
				if(dgMain.SelectedItems.Count > 1)
				{
					string strTemp = "";
					for(int i = 0; i < dgMain.SelectedItems.Count; ++i)
					{	
						if(dgMain.SelectedItems[i].GetRow().RowType == RowType.Record)
						{
							strTemp += "insuranceregisterid='" + Convert.ToString(dgMain.SelectedItems[i].GetRow().Cells["insuranceregisterid"].Value).Replace("'", "''") + "' or ";
						}
					}
					// If none of the selected items is a record row, the string stays empty and
					// nothing is deleted or reloaded.
					if(strTemp.Length != 0)
					{
						strTemp = strTemp.Remove(strTemp.Length-4,4);
						if(_insuranceregbi.DeleteByCondition(strTemp)) InitDataGrid();
					}
				}
				else
				{
					// With one row or none selected, the current row is used, but only if it is a
					// record row.
					if(dgMain.Row >= 0 && dgMain.GetRow().RowType == RowType.Record)
					{
						string strId = dgMain.GetValue("insuranceregisterid").ToString();
						_insuranceregbi.IDValue = strId;
						if(_insuranceregbi.Delete())
						{
							InitDataGrid();
						}
					}
				}
			}
		}

		private void ConfigInsurance()
		{
			InsuranceConfigForm form = new InsuranceConfigForm();
			if(form.ShowDialog() == DialogResult.OK)
			{
				InitDataGrid();
			}
		}

		private void SetCustomerColumn()
		{
			try
			{
				CustomerColumnConfigForm form = new CustomerColumnConfigForm();
				// The dialog gets a newly created custom-column business object, not the _custbi
				// field. Any exception from it is shown as a message instead of being passed on.
				form.CustomerColumnBI = BOFactory.GetInsuranceCustomerColumnBI();
				form.ShowDialog();
				if(form.IsUpdated) 
				{
					InitDataGrid();
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void BatchInput()
		{
			DataView dv = (DataView)dgMain.DataSource;
			// Nothing happens, and no message is shown, when no column is current.
			if(dgMain.CurrentColumn != null) 
			{
				string strKey = dgMain.CurrentColumn.Key;
				// Only Int32 and Decimal columns are accepted because the dialog returns a decimal
				// that is written straight into the column.
				if(dv.Table.Columns[strKey].DataType.Equals(typeof(System.Int32))
					|| dv.Table.Columns[strKey].DataType.Equals(typeof(System.Decimal)))
				{
					HumanResource.common.SetValueForm form = new HumanResource.common.SetValueForm();
					form.ItemName = dgMain.CurrentColumn.Caption;
					if(form.ShowDialog() == DialogResult.OK)
					{
						decimal value = form.GetValue();
						// SetValue and UpdateData commit the value to the current row first. The
						// loops below then write the same value into every row of the filtered
						// view, so rows hidden by the filters are left unchanged.
						dgMain.SetValue(strKey,value);
						dgMain.UpdateData();
						if(strKey == "defaultamount")
						{
							if(MessageBox.Show("默认投保基数已经批量修改，是否重新计算个人和单位的支付金额？","提示",MessageBoxButtons.YesNo)== DialogResult.Yes)
							{
								string tempName = "";
								for(int i = 0; i < dv.Count; ++i)
								{
									dv[i][strKey] = value;
									// Rates are looked up again only when insurancename differs
									// from the previous row, so only consecutive rows with the
									// same name share one lookup.
									if(tempName != dv[i]["insurancename"].ToString())
									{
										tempName = dv[i]["insurancename"].ToString();
										if(!_insurancebi.RetrieveByName(tempName))
										{
											// When the name lookup fails, COMPANYAMOUNT is
											// blanked. The length check below then skips
											// recalculation for any following consecutive rows
											// with the same name.
											_insurancebi.COMPANYAMOUNT = "";
											dv[i].EndEdit();
											continue;
										}
									}
									if(_insurancebi.COMPANYAMOUNT.Length>0 && _insurancebi.COMPANYRATE.Length>0 && _insurancebi.PERSONALAMOUNT.Length>0 && _insurancebi.PERSONALRATE.Length>0)
									{
										// Rates are percentages added to fixed amounts. For
										// example, a value of 5000 with COMPANYRATE "20" and
										// COMPANYAMOUNT "10" gives 5000*20/100+10 = 1010. A value
										// that is not numeric makes Decimal.Parse throw, and
										// SelectMenu's catch shows that error.
										dv[i]["companyamount"] = value*Decimal.Parse(_insurancebi.COMPANYRATE)/100 + Decimal.Parse(_insurancebi.COMPANYAMOUNT);
										dv[i]["personalamount"] = value*Decimal.Parse(_insurancebi.PERSONALRATE)/100 + Decimal.Parse(_insurancebi.PERSONALAMOUNT);
									}
									dv[i].EndEdit();
								}
							}
							else
							{
								for(int i = 0; i < dv.Count; ++i)
								{
									dv[i][strKey] = value;
									dv[i].EndEdit();
								}
							}
						}
						else
						{
							for(int i = 0; i < dv.Count; ++i)
							{
								dv[i][strKey] = value;
								dv[i].EndEdit();
							}
						}
						// The copy is taken after the edits, so it holds the new values. Its id
						// column is renamed to customercolumn_insuranceid before it goes to
						// _custbi, while the bound table keeps its own name. Custom columns are
						// saved only when the register save succeeds.
						DataView ds = dv.Table.Copy().DefaultView;
						if(_insuranceregbi.UpdateRows(dv))
						{
							ds.Table.Columns["insuranceregisterid"].ColumnName = "customercolumn_insuranceid";
							_custbi.UpdateRows(ds);
							InitDataGrid();
						}
					}
				}
				else
				{
					MessageBox.Show("只有数字类型的列才支持批量录入！","提示");
				}
			}
		}


		private void RegisterMainForm_Load(object sender, System.EventArgs e)
		{
			// The grid is not filled here; it is first loaded by a filter change or a query
			// button.
			xbCaption.SetParent(this);
			dgMain.ModuleName = "社保福利管理";
			dgMain.ReportModuleName = "保险登记管理";
			_employeebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			_insuranceregbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			// QueryName must be set before BindData, which loads the query tree for that name.
			treeQuery.QueryName = "保险登记查询";
			treeQuery.BindData();
		}

		private bool CanAccessFunction(string function)
		{
			// The button's Tag text is the function name checked against the logged-in role within
			// this module. Renaming a Tag therefore changes both the dispatch in SelectMenu and
			// the privilege that is looked up.
			if(!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "保险登记管理", function))
			{
				MessageBox.Show("你无权访问此功能，请联系管理员！");
				return false;
			}
			return true;
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            
			try
			{
				// The exit tag is compared in lowercase and closes the form before the privilege
				// check, so exiting never needs a privilege.
				if(e.Button.Tag.ToString().ToLower() == "exit")
				{
					Close();
					return;
				}
				if(!CanAccessFunction(e.Button.Tag.ToString())) return;
				switch(e.Button.Tag.ToString())
				{
					case "导入":
					{
						RegisterImportForm form = new RegisterImportForm();
						if(form.ShowDialog() == DialogResult.OK)
						{
							InitDataGrid();
						}
						break;
					}
					case "登记保险":
					{
						RegisterModifyForm form = new RegisterModifyForm();
						form.ShowDialog();
						if(form.IsUpdated)
						{
							InitDataGrid();
						}
						break;
					}
					case "组合登记":
					{
						MultiRegisterForm form = new MultiRegisterForm();
						form.ShowDialog();
						if(form.IsUpdated)
						{
							InitDataGrid();
						}
						break;
					}
					case "批量录入":
					{
						BatchInput();
						break;
					}
					case "修改登记":
					{
						EditDetails();
						break;
					}
					case "自定义列":
					{
						SetCustomerColumn();
						break;
					}
					case "重新计算":
					{
						if(_custbi.RecalculateByCondition(null))
						{
							MessageBox.Show("重新计算成功！","提示");
							InitDataGrid();
						}
						break;
					}
					case "投保处理":
					{
						EffectInsurance();
						break;
					}
					case "退保处理":
					{
						CancelInsurance();
						break;
					}
					case "撤销退保":
					{
						ReopenInsurance();
						break;
					}
					case "删除登记":
					{
						DeleteRecords();
						break;
					}
					case "保险配置":
					{
						ConfigInsurance();
						break;
					}
					case "打印":
					{
						Print();
						break;
					}
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}


		#region 数据库操作错误提示

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// The error text is used as both the message and the caption.
			MessageBox.Show(e.ErrMsg,e.ErrMsg);
		}

		#endregion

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
			// While treeDept reports IsChecking, check events do not requery; a reload happens
			// only on checks outside that state.
			if(!treeDept.IsChecking)
				InitDataGrid();
			return;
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
			InitDataGrid();
		}

		private void dgMain_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			// A blank value in any column whose key contains "amount" becomes 0 before the cell is
			// committed, so numeric columns and group sums never receive an empty string.
			if(e.Column.Key.IndexOf("amount") >= 0)
			{
				if(e.Value == null || e.Value.ToString().Length==0)
				{
					e.Value = 0;
				}
			}
		}

		private void btnQuery1_Click(object sender, System.EventArgs e)
		{
			InitDataGrid();		
		}

		private void dgMain_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click passes the same privilege check as the toolbar tag stored on toolStripButton2.
			if(!CanAccessFunction(toolStripButton2.Tag.ToString())) return;
			EditDetails();		
		}

		private void cmbTimePeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InitDataGrid();
		}

		private void chbIscancel_CheckedChanged(object sender, System.EventArgs e)
		{
			// Changes the cancelled/active filter, which has no effect while an employee number is
			// selected.
			InitDataGrid();
		}

		private void tbAddRegister_Click(object sender, System.EventArgs e)
		{
			// Every toolbar button shares this handler, so a button's Tag alone decides what runs.
			ToolStripButton btn = (ToolStripButton)sender;
			SelectMenu(btn.Tag.ToString());
		}

		/// <summary>
		/// Public entry point that runs an action by its tag text. The exit tag skips the privilege
		/// check, unknown tags do nothing, and any exception thrown by an action is shown in a
		/// message box instead of being passed on.
		/// </summary>
		public void SelectMenu(string tag)
		{
			try
			{
				if(tag == "exit")
				{
					Close();
					return;
				}
				if(!CanAccessFunction(tag)) return;
				switch(tag)
				{
					case "导入":
					{
						RegisterImportForm form = new RegisterImportForm();
						if(form.ShowDialog() == DialogResult.OK)
						{
							InitDataGrid();
						}
						break;
					}
					case "登记保险":
					{
						RegisterModifyForm form = new RegisterModifyForm();
						form.ShowDialog();
						if(form.IsUpdated)
						{
							InitDataGrid();
						}
						break;
					}
					case "组合登记":
					{
						MultiRegisterForm form = new MultiRegisterForm();
						form.ShowDialog();
						if(form.IsUpdated)
						{
							InitDataGrid();
						}
						break;
					}
					case "批量录入":
					{
						BatchInput();
						break;
					}
					case "修改登记":
					{
						EditDetails();
						break;
					}
					case "自定义列":
					{
						SetCustomerColumn();
						break;
					}
					case "重新计算":
					{
						// Recalculates with a null condition, and the grid is reloaded only when
						// the business object reports success.
						if(_custbi.RecalculateByCondition(null))
						{
							MessageBox.Show("重新计算成功！","提示");
							InitDataGrid();
						}
						break;
					}
					case "投保处理":
					{
						EffectInsurance();
						break;
					}
					case "退保处理":
					{
						CancelInsurance();
						break;
					}
					case "撤销退保":
					{
						ReopenInsurance();
						break;
					}
					case "删除登记":
					{
						DeleteRecords();
						break;
					}
					case "保险配置":
					{
						ConfigInsurance();
						break;
					}
					case "打印":
					{
						Print();
						break;
					}
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Requeries with the current tree, query, employee and cancelled filters, including
			// any conditions checked in the query tree.
			InitDataGrid();
		}
	}
}
