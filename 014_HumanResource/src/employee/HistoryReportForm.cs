/*
 * A WinForms report of staff movement by department: the user checks departments in the tree,
 * picks a month or year period type and a period in the date picker, and the main grid is filled
 * from EmployeeBI.QueryHistoryReport using the tree's query string, the period type text and the
 * picker text. Selecting a row in the main grid fills the two tabbed grids below it with that
 * department's hires and leavers inside the chosen period. The formula button edits a stored
 * system parameter and then reruns the report, and the print button prints the main grid with the
 * period in its header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using rennenex.windows.ui;
using HumanResource.Util;
using static humanresource.business.ABusinessFactory;


namespace HumanResource.employee
{
	public class HistoryReportForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;
		private rennenex.windows.ui.janus.JanusDataGrid dgEmployeeAdded;
		/// <summary>
		/// Business objects taken from the factories, used by the handlers below for every query.
		/// </summary>
		private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
        private humanresource.business.bi.TransferBI _transferbi = humanresource.business.ABusinessFactory.BusinessFactory.TransferBI;
        private rennenex.business.bi.DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();

		private System.Windows.Forms.DateTimePicker dtpHistory;
		private System.Windows.Forms.TabControl tabcontrol1;
		private System.Windows.Forms.Panel pnlTransfer;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlTop;


		public HistoryReportForm()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HistoryReportForm));
            this.dtpHistory = new System.Windows.Forms.DateTimePicker();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.txtToday = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTransfer = new System.Windows.Forms.Panel();
            this.tabcontrol1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgEmployeeAdded = new rennenex.windows.ui.janus.JanusDataGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgEmployeeLeave = new rennenex.windows.ui.janus.JanusDataGrid();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.dgEmployee = new rennenex.windows.ui.janus.JanusDataGrid();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.btnConfigRate = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.pnlTransfer.SuspendLayout();
            this.tabcontrol1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeAdded)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeLeave)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpHistory
            // 
            this.dtpHistory.CustomFormat = "yyyy-MM";
            this.dtpHistory.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHistory.Location = new System.Drawing.Point(408, 16);
            this.dtpHistory.Name = "dtpHistory";
            this.dtpHistory.Size = new System.Drawing.Size(104, 21);
            this.dtpHistory.TabIndex = 2;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnConfigRate);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.comboBox1);
            this.pnlTop.Controls.Add(this.btnReport);
            this.pnlTop.Controls.Add(this.txtToday);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.dtpHistory);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(912, 56);
            this.pnlTop.TabIndex = 4;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(616, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "月份",
            "年度"});
            this.comboBox1.Location = new System.Drawing.Point(304, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(96, 20);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(528, 16);
            this.btnReport.Name = "btnReport";
            this.btnReport.TabIndex = 8;
            this.btnReport.Text = "统计";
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
            this.label1.Text = "统计周期：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTransfer
            // 
            this.pnlTransfer.Controls.Add(this.tabcontrol1);
            this.pnlTransfer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTransfer.Location = new System.Drawing.Point(0, 277);
            this.pnlTransfer.Name = "pnlTransfer";
            this.pnlTransfer.Size = new System.Drawing.Size(717, 224);
            this.pnlTransfer.TabIndex = 7;
            // 
            // tabcontrol1
            // 
            this.tabcontrol1.Controls.Add(this.tabPage3);
            this.tabcontrol1.Controls.Add(this.tabPage1);
            this.tabcontrol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcontrol1.Location = new System.Drawing.Point(0, 0);
            this.tabcontrol1.Name = "tabcontrol1";
            this.tabcontrol1.SelectedIndex = 0;
            this.tabcontrol1.Size = new System.Drawing.Size(717, 224);
            this.tabcontrol1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgEmployeeAdded);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(709, 199);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "入职人员记录";
            // 
            // dgEmployeeAdded
            // 
            this.dgEmployeeAdded.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgEmployeeAdded.AlternatingColors = true;
            this.dgEmployeeAdded.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgEmployeeAdded.BackColor = System.Drawing.Color.GhostWhite;
            this.dgEmployeeAdded.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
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
            this.dgEmployeeAdded.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this.dgEmployeeAdded.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgEmployeeAdded.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgEmployeeAdded.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgEmployeeAdded.IsShowOrder = false;
            this.dgEmployeeAdded.Location = new System.Drawing.Point(0, 0);
            this.dgEmployeeAdded.Name = "dgEmployeeAdded";
            this.dgEmployeeAdded.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgEmployeeAdded.RecordNavigator = true;
            this.dgEmployeeAdded.RecordNavigatorText = "记录:|到";
            this.dgEmployeeAdded.ReportFooter = "";
            this.dgEmployeeAdded.ReportHeader = "";
            this.dgEmployeeAdded.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployeeAdded.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgEmployeeAdded.Size = new System.Drawing.Size(709, 199);
            this.dgEmployeeAdded.TabIndex = 3;
            this.dgEmployeeAdded.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgEmployeeAdded.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgEmployeeLeave);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(709, 199);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "离职人员记录";
            // 
            // dgEmployeeLeave
            // 
            this.dgEmployeeLeave.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgEmployeeLeave.AlternatingColors = true;
            this.dgEmployeeLeave.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgEmployeeLeave.BackColor = System.Drawing.Color.GhostWhite;
            this.dgEmployeeLeave.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dgEmployeeLeave.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgEmployeeLeave.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgEmployeeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgEmployeeLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEmployeeLeave.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgEmployeeLeave.FilterText = "";
            this.dgEmployeeLeave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgEmployeeLeave.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
            this.dgEmployeeLeave.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgEmployeeLeave.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgEmployeeLeave.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgEmployeeLeave.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgEmployeeLeave.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgEmployeeLeave.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this.dgEmployeeLeave.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgEmployeeLeave.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgEmployeeLeave.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgEmployeeLeave.IsShowOrder = false;
            this.dgEmployeeLeave.Location = new System.Drawing.Point(0, 0);
            this.dgEmployeeLeave.Name = "dgEmployeeLeave";
            this.dgEmployeeLeave.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgEmployeeLeave.RecordNavigator = true;
            this.dgEmployeeLeave.RecordNavigatorText = "记录:|到";
            this.dgEmployeeLeave.ReportFooter = "";
            this.dgEmployeeLeave.ReportHeader = "";
            this.dgEmployeeLeave.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployeeLeave.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgEmployeeLeave.Size = new System.Drawing.Size(709, 199);
            this.dgEmployeeLeave.TabIndex = 2;
            this.dgEmployeeLeave.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgEmployeeLeave.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tvDept);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 56);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(192, 501);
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
            this.tvDept.Size = new System.Drawing.Size(192, 501);
            this.tvDept.TabIndex = 1;
            this.tvDept.TextFieldName = "deptname";
            this.tvDept.UncheckedAccessType = null;
            this.tvDept.UserID = null;
            this.tvDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            this.tvDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.treeDept_FireCheckAll);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(192, 56);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 501);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.dgEmployee);
            this.pnlRight.Controls.Add(this.splitter2);
            this.pnlRight.Controls.Add(this.pnlTransfer);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(195, 56);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(717, 501);
            this.pnlRight.TabIndex = 11;
            // 
            // dgEmployee
            // 
            this.dgEmployee.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgEmployee.AlternatingColors = true;
            this.dgEmployee.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgEmployee.BackColor = System.Drawing.Color.GhostWhite;
            this.dgEmployee.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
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
            this.dgEmployee.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this.dgEmployee.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgEmployee.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgEmployee.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgEmployee.IsShowOrder = false;
            this.dgEmployee.Location = new System.Drawing.Point(0, 0);
            this.dgEmployee.Name = "dgEmployee";
            this.dgEmployee.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgEmployee.RecordNavigator = true;
            this.dgEmployee.RecordNavigatorText = "记录:|到";
            this.dgEmployee.ReportFooter = "";
            this.dgEmployee.ReportHeader = "";
            this.dgEmployee.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployee.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgEmployee.Size = new System.Drawing.Size(717, 274);
            this.dgEmployee.TabIndex = 2;
            this.dgEmployee.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgEmployee.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgEmployee.CurrentCellChanged += new System.EventHandler(this.dgEmployee_CurrentCellChanged);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 274);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(717, 3);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            // 
            // btnConfigRate
            // 
            this.btnConfigRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigRate.Location = new System.Drawing.Point(824, 16);
            this.btnConfigRate.Name = "btnConfigRate";
            this.btnConfigRate.TabIndex = 11;
            this.btnConfigRate.Text = "离职率公式";
            this.btnConfigRate.Click += new System.EventHandler(this.btnConfigRate_Click);
            // 
            // HistoryReportForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(912, 557);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HistoryReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人事异动历史分析";
            this.Load += new System.EventHandler(this.HistoryReportForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTransfer.ResumeLayout(false);
            this.tabcontrol1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeAdded)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeLeave)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtToday;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Button btnReport;
        private HumanResource.common.PrivilegeDeptTreeView tvDept;
        private System.Windows.Forms.Panel pnlRight;
        private rennenex.windows.ui.janus.JanusDataGrid dgEmployee;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.ComboBox comboBox1;
        private rennenex.windows.ui.janus.JanusDataGrid dgEmployeeLeave;
        private System.Windows.Forms.Button btnPrint;
        private rennenex.business.bi.SystemParamBI _systemparambi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
        private System.Windows.Forms.Button btnConfigRate;
        private System.ComponentModel.IContainer components;

        #region 自定义函数

        /// <summary>
        /// 初始化
        /// </summary>
        private void HistoryReportForm_Load(object sender, System.EventArgs e)
        {
            // Shows today's date for reference only; the report itself uses the picker value.
            this.txtToday.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            this.comboBox1.DataSource = HistoryPeriodType.Types;
            this.comboBox1.SelectedIndex = 0;
        }

        #endregion


        #region 事件处理
        private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // While the tree reports IsChecking, single check changes do not rerun the report;
            // bulk checking goes through treeDept_FireCheckAll instead.
            if (!this.tvDept.IsChecking)
            {
                this.btnReport_Click(null,null);
            }
        }

        private void treeDept_FireCheckAll(object sender, bool bChecked)
        {
            // Runs the same query as the report button but does not set the percent format on the
            // rate column.
            this.dgEmployee.DataSource = this._employeebi.QueryHistoryReport(tvDept.QueryString, 
                comboBox1.Text,
                this.dtpHistory.Text);
            this.dgEmployee.RetrieveStructure();
        }

        private void btnReport_Click(object sender, System.EventArgs e)
        {
            this.dgEmployee.DataSource = this._employeebi.QueryHistoryReport(tvDept.QueryString, 
                comboBox1.Text, 
                this.dtpHistory.Text);
            this.dgEmployee.RetrieveStructure();

            // Percent format, so a stored rate of 0.05 displays as 5 percent.
            this.dgEmployee.RootTable.Columns["离职率"].FormatString = "p";
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The picker text is therefore "yyyy-MM" or "yyyy", and the detail query below builds
            // its bounds from that exact text.
            if (comboBox1.Text == "月份")
            {
                this.dtpHistory.CustomFormat = "yyyy-MM";
            }
            else
            {
                this.dtpHistory.CustomFormat = "yyyy";
            }
        }

        private void dgEmployee_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // A negative Row means no data row is current, so both detail grids are emptied rather
            // than left showing another department.
            if( dgEmployee.Row < 0)
            {
                this.dgEmployeeAdded.DataSource = null;
                this.dgEmployeeLeave.DataSource = null;
                return;
            }
            DateTime dt;
            string enddate = null;
            if (comboBox1.Text == "月份")
            {
                // Appending "-01" makes the picker text parseable as the first day of the month;
                // adding one month gives the next period, and a December value rolls into January
                // of the next year.
                dt = System.DateTime.Parse(this.dtpHistory.Text + "-01");
                dt = dt.AddMonths(1);
                // Formatted like the picker text so both bounds compare alike as strings.
                enddate = dt.ToString("yyyy-MM");
            }
            else
            {
                dt = System.DateTime.Parse(this.dtpHistory.Text + "-01-01");
                dt = dt.AddYears(1);
                enddate = dt.ToString("yyyy");
            }

            // Doubling single quotes keeps the department id inside the quoted literal of the
            // condition string.
            string deptid = System.Convert.ToString(dgEmployee.GetValue("deptid")).Replace("'", "''");

            string sql;
            // Both bounds are strict, so the condition selects start dates after the period text
            // and before the next period's text.
            sql ="deptid='" + deptid 
                +"' and startdate>'" + this.dtpHistory.Text + "' and startdate<'" + enddate + "'";

            this.dgEmployeeAdded.DataSource = this._employeebi.QueryAllByCondition(sql);
            this.dgEmployeeAdded.RetrieveStructure();

            // The same window applied to the leaving date fills the leavers tab.
            sql ="deptid='" + deptid 
                +"' and outdate>'" + this.dtpHistory.Text + "' and outdate<'" + enddate + "'";

            this.dgEmployeeLeave.DataSource = this._employeebi.QueryAllByCondition(sql);
            this.dgEmployeeLeave.RetrieveStructure();
        }


        #endregion

        #region 按钮事件处理

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            Janus.Windows.GridEX.GridEXPrintDocument gpd = this.dgEmployee.PrintDocument;
            // The leading line break pushes the period and its type label down one line in the
            // page header.
            gpd.PageHeaderLeft = "\r\n统计期间：" + this.dtpHistory.Text + this.comboBox1.Text;
            gpd.PageHeaderCenter = "人员动态周报表";
            this.dgEmployee.Print();
        }

        private void btnConfigRate_Click(object sender, System.EventArgs e)
        {
            rennenex.windows.ui.rennenexSetTextForm frm = new rennenex.windows.ui.rennenexSetTextForm();
            frm.Text = "设置离职率公式";
            string strTmp = this._systemparambi.QueryValueByName("离职率公式");
            // A null or empty stored value falls back to a default formula that yields 0 when the
            // opening headcount is 0, so the rate never divides by zero.
            if (strTmp == null || strTmp.Length == 0)
            {
                frm.TextValue = "iif(期初人数>0,离职人数/期初人数,0)";
            }
            else
            {
                frm.TextValue = strTmp;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Saves the edited text under the same parameter name it was read from, then
                // requeries the main grid.
                this._systemparambi.UpdateValue("离职率公式",frm.TextValue);
                this.btnReport_Click(null,null);
            }
        }

        #endregion

    }
}
