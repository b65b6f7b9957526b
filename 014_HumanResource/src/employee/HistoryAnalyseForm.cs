/*
 * Shows employee and department data as they stood at a chosen past start date. The start picker's
 * change handler undoes department change records since that date to rebuild the department tree,
 * and clears the three employee grids. The analyse button, or checking departments in the tree,
 * loads employees active in the date range and undoes their transfer records latest-first to
 * restore their earlier values. It also lists the transfers and new hires in the range. The tree's
 * QueryString limits each employee query to the checked departments.
 */
namespace HumanResource.employee
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Data;
	using humanresource;
	using humanresource.business;
	using static humanresource.business.ABusinessFactory;
	using humanresource.business.bi;
	using humanresource.util;
	using rennenex.windows.util;
	using rennenex.windows.ui;
	using HumanResource.common;

	public class HistoryAnalyseForm : rennenex.windows.DockContentEx
	{
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;
		private rennenex.windows.ui.janus.JanusDataGrid dgEmployee;
		private rennenex.windows.ui.janus.JanusDataGrid dgEmployeeAdded;
		private System.Windows.Forms.Button btnAnalyse;
		private System.Windows.Forms.TabControl tabcontrol1;
		private rennenex.windows.ui.janus.JanusDataGrid dgEmployeeTransfered;
		/// <summary>
		/// These business objects are created once per form instance and reused by every handler
		/// below.
		/// </summary>
		private EmployeeBI _employeebi = BusinessFactory.EmployeeBI;
		private TransferBI _transferbi = BusinessFactory.TransferBI;
		private rennenex.business.bi.DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
		private DeptChangeBI _deptchangebi = BusinessFactory.CreateDeptChangeBI();
		private rennenex.business.bi.ParentDeptsBI _parentdeptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateParentDeptsBI();
		private rennenex.business.bi.OrgLevelBI _orglevelbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
		private System.Windows.Forms.Panel pnlTransfer;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlRight;
		private HumanResource.common.PrivilegeDeptTreeView tvDept;
		private System.Windows.Forms.DateTimePicker dtpHistoryStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label txtToday;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.TabPage tabPage2;
		private rennenex.windows.ui.janus.JanusDataGrid dgDeptChange;
		private rennenex.business.bi.QueryNodeBI _querynodebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateQueryNodeBI();
		private System.Windows.Forms.Button btnReport;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		private System.Windows.Forms.DateTimePicker dtpEnddate;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;

		public HistoryAnalyseForm()
		{

			InitializeComponent();

		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryAnalyseForm));
			this.dtpHistoryStart = new System.Windows.Forms.DateTimePicker();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.dtpEnddate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.btnReport = new System.Windows.Forms.Button();
			this.txtToday = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnAnalyse = new System.Windows.Forms.Button();
			this.pnlTransfer = new System.Windows.Forms.Panel();
			this.tabcontrol1 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dgEmployeeAdded = new rennenex.windows.ui.janus.JanusDataGrid();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dgEmployeeTransfered = new rennenex.windows.ui.janus.JanusDataGrid();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dgDeptChange = new rennenex.windows.ui.janus.JanusDataGrid();
			this.dgEmployee = new rennenex.windows.ui.janus.JanusDataGrid();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			this.pnlTop.SuspendLayout();
			this.pnlTransfer.SuspendLayout();
			this.tabcontrol1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgEmployeeAdded)).BeginInit();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgEmployeeTransfered)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDeptChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).BeginInit();
			this.pnlLeft.SuspendLayout();
			this.pnlRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtpHistoryStart
			// 
			this.dtpHistoryStart.CustomFormat = "yyyy-MM-dd";
			this.dtpHistoryStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpHistoryStart.Location = new System.Drawing.Point(304, 16);
			this.dtpHistoryStart.Name = "dtpHistoryStart";
			this.dtpHistoryStart.Size = new System.Drawing.Size(104, 21);
			this.dtpHistoryStart.TabIndex = 2;
			this.dtpHistoryStart.ValueChanged += new System.EventHandler(this.dtpHistory_ValueChanged);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dtpEnddate,
				this.label2,
				this.btnReport,
				this.txtToday,
				this.label4,
				this.label1,
				this.btnAnalyse,
				this.dtpHistoryStart});
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 19);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(912, 56);
			this.pnlTop.TabIndex = 4;
			// 
			// dtpEnddate
			// 
			this.dtpEnddate.CustomFormat = "yyyy-MM-dd";
			this.dtpEnddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEnddate.Location = new System.Drawing.Point(440, 16);
			this.dtpEnddate.Name = "dtpEnddate";
			this.dtpEnddate.Size = new System.Drawing.Size(104, 21);
			this.dtpEnddate.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(408, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "到：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReport
			// 
			this.btnReport.Location = new System.Drawing.Point(648, 16);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 23);
			this.btnReport.TabIndex = 8;
			this.btnReport.Text = "人事分析表";
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// txtToday
			// 
			this.txtToday.ForeColor = System.Drawing.Color.Blue;
			this.txtToday.Location = new System.Drawing.Point(88, 16);
			this.txtToday.Name = "txtToday";
			this.txtToday.Size = new System.Drawing.Size(104, 23);
			this.txtToday.TabIndex = 7;
			this.txtToday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "今天：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(224, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 23);
			this.label1.TabIndex = 5;
			this.label1.Text = "历史日期从：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAnalyse
			// 
			this.btnAnalyse.Location = new System.Drawing.Point(560, 16);
			this.btnAnalyse.Name = "btnAnalyse";
			this.btnAnalyse.Size = new System.Drawing.Size(75, 23);
			this.btnAnalyse.TabIndex = 4;
			this.btnAnalyse.Text = "查看历史";
			this.btnAnalyse.Click += new System.EventHandler(this.btnAnalyse_Click);
			// 
			// pnlTransfer
			// 
			this.pnlTransfer.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabcontrol1});
			this.pnlTransfer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTransfer.Location = new System.Drawing.Point(0, 258);
			this.pnlTransfer.Name = "pnlTransfer";
			this.pnlTransfer.Size = new System.Drawing.Size(717, 224);
			this.pnlTransfer.TabIndex = 7;
			// 
			// tabcontrol1
			// 
			this.tabcontrol1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabPage3,
				this.tabPage1,
				this.tabPage2});
			this.tabcontrol1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabcontrol1.Location = new System.Drawing.Point(0, 0);
			this.tabcontrol1.Name = "tabcontrol1";
			this.tabcontrol1.SelectedIndex = 0;
			this.tabcontrol1.Size = new System.Drawing.Size(717, 224);
			this.tabcontrol1.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dgEmployeeAdded});
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(709, 198);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "新入人员记录";
			// 
			// dgEmployeeAdded
			// 
			this.dgEmployeeAdded.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgEmployeeAdded.AlternatingColors = true;
			this.dgEmployeeAdded.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgEmployeeAdded.BackColor = System.Drawing.Color.GhostWhite;
			this.dgEmployeeAdded.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.dgEmployeeAdded.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgEmployeeAdded.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgEmployeeAdded.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgEmployeeAdded.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgEmployeeAdded.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgEmployeeAdded.FilterText = "";
			this.dgEmployeeAdded.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgEmployeeAdded.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgEmployeeAdded.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgEmployeeAdded.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgEmployeeAdded.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgEmployeeAdded.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dgEmployeeAdded.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgEmployeeAdded.GroupTotals = Janus.Windows.GridEX.GroupTotals.Auto;
			this.dgEmployeeAdded.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgEmployeeAdded.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgEmployeeAdded.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgEmployeeAdded.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgEmployeeAdded.IsShowOrder = false;
			this.dgEmployeeAdded.Location = new System.Drawing.Point(0, 0);
			this.dgEmployeeAdded.ModuleName = "";
			this.dgEmployeeAdded.Name = "dgEmployeeAdded";
			this.dgEmployeeAdded.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgEmployeeAdded.RecordNavigator = true;
			this.dgEmployeeAdded.RecordNavigatorText = "记录:|到";
			this.dgEmployeeAdded.ReportFooter = "";
			this.dgEmployeeAdded.ReportHeader = "";
			this.dgEmployeeAdded.ReportModuleName = "";
			this.dgEmployeeAdded.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgEmployeeAdded.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgEmployeeAdded.Size = new System.Drawing.Size(709, 198);
			this.dgEmployeeAdded.TabIndex = 3;
			this.dgEmployeeAdded.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgEmployeeAdded.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dgEmployeeTransfered});
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(709, 198);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "人员异动记录";
			// 
			// dgEmployeeTransfered
			// 
			this.dgEmployeeTransfered.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgEmployeeTransfered.AlternatingColors = true;
			this.dgEmployeeTransfered.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgEmployeeTransfered.BackColor = System.Drawing.Color.GhostWhite;
			this.dgEmployeeTransfered.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.dgEmployeeTransfered.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgEmployeeTransfered.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgEmployeeTransfered.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgEmployeeTransfered.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgEmployeeTransfered.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgEmployeeTransfered.FilterText = "";
			this.dgEmployeeTransfered.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgEmployeeTransfered.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgEmployeeTransfered.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgEmployeeTransfered.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgEmployeeTransfered.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgEmployeeTransfered.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dgEmployeeTransfered.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgEmployeeTransfered.GroupTotals = Janus.Windows.GridEX.GroupTotals.Auto;
			this.dgEmployeeTransfered.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgEmployeeTransfered.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgEmployeeTransfered.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgEmployeeTransfered.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgEmployeeTransfered.IsShowOrder = false;
			this.dgEmployeeTransfered.Location = new System.Drawing.Point(0, 0);
			this.dgEmployeeTransfered.ModuleName = "";
			this.dgEmployeeTransfered.Name = "dgEmployeeTransfered";
			this.dgEmployeeTransfered.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgEmployeeTransfered.RecordNavigator = true;
			this.dgEmployeeTransfered.RecordNavigatorText = "记录:|到";
			this.dgEmployeeTransfered.ReportFooter = "";
			this.dgEmployeeTransfered.ReportHeader = "";
			this.dgEmployeeTransfered.ReportModuleName = "";
			this.dgEmployeeTransfered.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgEmployeeTransfered.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgEmployeeTransfered.Size = new System.Drawing.Size(709, 198);
			this.dgEmployeeTransfered.TabIndex = 2;
			this.dgEmployeeTransfered.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgEmployeeTransfered.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dgDeptChange});
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(709, 198);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "部门异动记录";
            // 
            // dgDeptChange
            // 
            this.dgDeptChange.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgDeptChange.AlternatingColors = true;
            this.dgDeptChange.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgDeptChange.BackColor = System.Drawing.Color.GhostWhite;
            this.dgDeptChange.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.dgDeptChange.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgDeptChange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgDeptChange.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgDeptChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDeptChange.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgDeptChange.FilterText = "";
            this.dgDeptChange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgDeptChange.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
            this.dgDeptChange.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgDeptChange.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgDeptChange.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgDeptChange.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgDeptChange.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgDeptChange.GroupTotals = Janus.Windows.GridEX.GroupTotals.Auto;
            this.dgDeptChange.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgDeptChange.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgDeptChange.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgDeptChange.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgDeptChange.IsShowOrder = false;
            this.dgDeptChange.Location = new System.Drawing.Point(0, 0);
            this.dgDeptChange.ModuleName = "";
            this.dgDeptChange.Name = "dgDeptChange";
            this.dgDeptChange.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgDeptChange.RecordNavigator = true;
            this.dgDeptChange.RecordNavigatorText = "记录:|到";
            this.dgDeptChange.ReportFooter = "";
            this.dgDeptChange.ReportHeader = "";
            this.dgDeptChange.ReportModuleName = "";
            this.dgDeptChange.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgDeptChange.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgDeptChange.Size = new System.Drawing.Size(709, 198);
            this.dgDeptChange.TabIndex = 4;
            this.dgDeptChange.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgDeptChange.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // dgEmployee
            // 
            this.dgEmployee.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgEmployee.AlternatingColors = true;
            this.dgEmployee.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgEmployee.BackColor = System.Drawing.Color.GhostWhite;
            this.dgEmployee.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.dgEmployee.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgEmployee.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgEmployee.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEmployee.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgEmployee.FilterText = "";
            this.dgEmployee.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgEmployee.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
            this.dgEmployee.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgEmployee.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgEmployee.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgEmployee.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgEmployee.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgEmployee.GroupTotals = Janus.Windows.GridEX.GroupTotals.Auto;
            this.dgEmployee.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgEmployee.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgEmployee.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgEmployee.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployee.IsShowOrder = false;
            this.dgEmployee.Location = new System.Drawing.Point(0, 0);
            this.dgEmployee.ModuleName = "";
            this.dgEmployee.Name = "dgEmployee";
            this.dgEmployee.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgEmployee.RecordNavigator = true;
            this.dgEmployee.RecordNavigatorText = "记录:|到";
            this.dgEmployee.ReportFooter = "";
            this.dgEmployee.ReportHeader = "";
            this.dgEmployee.ReportModuleName = "";
            this.dgEmployee.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployee.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgEmployee.Size = new System.Drawing.Size(717, 255);
            this.dgEmployee.TabIndex = 2;
            this.dgEmployee.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgEmployee.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tvDept});
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 75);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(192, 482);
            this.pnlLeft.TabIndex = 9;
            // 
            // tvDept
            // 
            this.tvDept.AccessFieldName = null;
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
            this.tvDept.Size = new System.Drawing.Size(192, 482);
            this.tvDept.TabIndex = 1;
            this.tvDept.TextFieldName = "deptname";
            this.tvDept.UncheckedAccessType = null;
            this.tvDept.UserID = null;
            this.tvDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            this.tvDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.treeDept_FireCheckAll);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(192, 75);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 482);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dgEmployee,
				this.splitter2,
				this.pnlTransfer});
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(195, 75);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(717, 482);
            this.pnlRight.TabIndex = 11;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 255);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(717, 3);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(912, 19);
            this.xbCaption.TabIndex = 12;
            // 
            // HistoryAnalyseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(912, 557);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pnlRight,
				this.splitter1,
				this.pnlLeft,
				this.pnlTop,
				this.xbCaption});
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HistoryAnalyseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "历史数据";
            this.Load += new System.EventHandler(this.HistoryAnalyseForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTransfer.ResumeLayout(false);
            this.tabcontrol1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeAdded)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeTransfered)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDeptChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void btnAnalyse_Click(object sender, System.EventArgs e)
		{
			//查询员工基本信息
			DataView dvAll=_employeebi.QueryAllByCondition("startdate<='"+dtpEnddate.Text+"' and (outdate>='"+this.dtpHistoryStart.Text+"' or outdate is null or outdate='') and "+tvDept.QueryString);
			//查询所有异动记录
			DataView dvChange=_transferbi.QueryAllByCondition("transferdate>='"+dtpHistoryStart.Text+"' and transferdate<='"+dtpEnddate.Text+"' and "+tvDept.QueryString);
			// Sorting ascending and then looping from the end undoes the latest transfer first, so
			// an employee's earliest transfer in the range is applied last and its old values win.
			dvChange.Sort="transferdate";
			//这里要注意，倒序往回调整——以免受到最近修改的影响
			for(int i=dvChange.Count-1;i>=0;i--)
			{
				//首先找到对应员工
				dvAll.RowFilter="employeeid='"+dvChange[i]["employeeid"]+"'";
				// A transfer whose employee is not in the active set (for example, one outside the
				// date range) is skipped.
				if(dvAll.Count>0)
				{
					dvAll[0].BeginEdit();

					//复职时修改入司时间
					if(dvChange[i]["transfertype"].ToString()=="复职")
					{
						// For a "复职" record, the trailing ten characters of the description are
						// taken as the start date, which matches the length of a yyyy-MM-dd
						// string. Shorter descriptions leave startdate unchanged.
						string text=dvChange[i]["description"].ToString();
						if(text.Length>=10)
						{
							dvAll[0]["startdate"]=text.Substring(text.Length-10,10);
						}
					}

					// Each field is reset to its old value only when that transfer changed it.
					// This lets an earlier transfer, processed later, restore the fields it
					// touched without wiping the others.
					if(!dvChange[i]["newdeptid"].Equals(dvChange[i]["olddeptid"]))
					{
						dvAll[0]["deptid"]=dvChange[i]["olddeptid"];
						dvAll[0]["deptname"]=dvChange[i]["olddeptname"];
					}
					if(!dvChange[i]["newemployeestatus"].Equals(dvChange[i]["oldemployeestatus"]))
					{
						dvAll[0]["status"]=dvChange[i]["oldemployeestatus"];
					}
					if(!dvChange[i]["newemployeetype"].Equals(dvChange[i]["oldemployeetype"]))
					{
						dvAll[0]["employeetype"]=dvChange[i]["oldemployeetype"];
					}
					if(!dvChange[i]["newposition"].Equals(dvChange[i]["oldposition"]))
					{
						dvAll[0]["positionname"]=dvChange[i]["oldposition"];
					}
					if(!dvChange[i]["newpositiontype"].Equals(dvChange[i]["oldpositiontype"]))
					{
						dvAll[0]["positiontype"]=dvChange[i]["oldpositiontype"];
					}
		
					dvAll[0].EndEdit();
				}
			}
			// The filter must be cleared, or the grid would show only the last employee matched in
			// the loop.
			dvAll.RowFilter=null;
			// The transfer grid shows every transfer in the range, not just those for employees
			// found in the active set.
			dgEmployeeTransfered.DataSource=dvChange;
			dgEmployeeTransfered.RetrieveStructure();

			//加上入职时间的筛选
			DataView dvAdd=_employeebi.QueryByCondition("startdate>='"+dtpHistoryStart.Text+"' and startdate<='"+dtpEnddate.Text+"' and "+tvDept.QueryString);
			dgEmployeeAdded.DataSource=dvAdd;
			dgEmployeeAdded.RetrieveStructure();

			//再次刷新页面
			dgEmployee.DataSource=dvAll;
			dgEmployee.RetrieveStructure();

		}

		/// <summary>
		/// Binds the caption bar to this form and shows today's date for comparison with the chosen
		/// history range.
		/// </summary>
		private void HistoryAnalyseForm_Load(object sender, System.EventArgs e)
		{
			xbCaption.SetParent(this);

			this.txtToday.Text=DateTime.Now.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Reruns the analysis after a single node is checked, but only when IsChecking is false.
		/// The check-all event below reruns it without that test.
		/// </summary>
		private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (tvDept.IsChecking == false)
			{
				btnAnalyse_Click(null, null);
			}
		}

		private void treeDept_FireCheckAll(object sender, bool bChecked)
		{
			btnAnalyse_Click(null, null);
		}

        /// <summary>
        /// Opens the analysis report modally. Nothing from this form's current grids is passed to
        /// it.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            HistoryReportForm histReport = new HistoryReportForm();
            histReport.ShowDialog();
        }

        /// <summary>
        /// Only the start picker is wired to this handler. Changing the end date alone rebuilds
        /// nothing until the analysis runs.
        /// </summary>
        private void dtpHistory_ValueChanged(object sender, EventArgs e)
        {
            //该事件触发之前应先将部门树重设
            if(dtpEnddate.Value < dtpHistoryStart.Value)
            {
                // The end date is clamped up to the start, so the range used by the queries is
                // never reversed.
                dtpEnddate.Value = dtpHistoryStart.Value;
            }

            // Loads the current department table and undoes each change record dated on or after
            // the start, giving the tree as it stood then.
            DataView dvDeptTreeView = _deptbi.QueryByCondition(null);
            string sCondition = "changedate>='" + dtpHistoryStart.Text + "'";
            DataView dvDeptChange = _deptchangebi.QueryByCondition(sCondition);
            // The view has no sort set, so the undo order follows the order the query returns.
            // Each row is reversed by type: "新增" deletes the department, "删除" re-adds it from the
            // record, and "修改" overwrites the row with the record's values.
            for (int i = dvDeptChange.Count - 1; i >= 0; i--)//这里从后往前是为了让最早的变动最后显现
            {
                //对中间变动记录中过于历史的【新增】进行删除
                if (dvDeptChange[i]["changetype"].ToString() == "新增")
                {
                    dvDeptTreeView.RowFilter = "deptid='" + dvDeptChange[i]["deptid"] + "'";
                    if (dvDeptTreeView.Count > 0)
                    {
                        dvDeptTreeView.Delete(0);
                    }
                }
                else if(dvDeptChange[i]["changetype"].ToString() == "删除")
                {
                    // AddNew adds a row outside the current deptid filter from an earlier
                    // iteration. Clearing the filter afterwards makes it visible in the tree.
                    DataRowView newRow = dvDeptTreeView.AddNew();
                    newRow["deptid"] = dvDeptChange[i]["deptid"];
                    newRow["deptname"] = dvDeptChange[i]["deptname"];
                    newRow["description"] = dvDeptChange[i]["description"];
                    newRow["manager"] = dvDeptChange[i]["manager"];
                    newRow["parentdeptid"] = dvDeptChange[i]["parentdeptid"];
                    newRow["parentmanager"] = dvDeptChange[i]["parentmanager"];
                    newRow["status"] = dvDeptChange[i]["status"];
                    newRow["telephone"] = dvDeptChange[i]["telephone"];
                    newRow.EndEdit();
                }
                else if(dvDeptChange[i]["changetype"].ToString() == "修改")
                {
                    dvDeptTreeView.RowFilter = "deptid='" + dvDeptChange[i]["deptid"] + "'";
                    if (dvDeptTreeView.Count > 0)
                    {
                        DataRowView newRow = dvDeptTreeView[0];
                        newRow["deptid"] = dvDeptChange[i]["deptid"];
                        newRow["deptname"] = dvDeptChange[i]["deptname"];
                        newRow["description"] = dvDeptChange[i]["description"];
                        newRow["manager"] = dvDeptChange[i]["manager"];
                        newRow["parentdeptid"] = dvDeptChange[i]["parentdeptid"];
                        newRow["parentmanager"] = dvDeptChange[i]["parentmanager"];
                        newRow["status"] = dvDeptChange[i]["status"];
                        newRow["telephone"] = dvDeptChange[i]["telephone"];
                        newRow.EndEdit();
                    }
                }
            }
            // The filter is cleared so the tree receives every department, not just the last one
            // matched.
            dvDeptTreeView.RowFilter = null;
            this.tvDept.DataSource = dvDeptTreeView;
            this.dgDeptChange.DataSource = dvDeptChange;
            this.dgDeptChange.RetrieveStructure();
            // The employee grids are emptied because their data was built from the previous tree
            // and start date. They stay empty until the analysis is run again.
            this.dgEmployee.DataSource = null;
            this.dgEmployeeAdded.DataSource = null;
            this.dgEmployeeTransfered.DataSource = null;
        }
    }
}
