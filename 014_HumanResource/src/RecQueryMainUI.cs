/*
 * Shows item-borrowing detail records in a grid, filtered by the checked departments in one tree
 * and an optional condition from a second query tree. Each time the window becomes visible, the
 * department tree is rebound and the grid reloaded. Checking departments, the department tree's
 * check-all event and the query button also reload through ResetDataSource. Toolstrip buttons are
 * routed by their Tag into SelectMenu, which checks the role's privilege before printing or
 * opening employee details. A static property hands out one shared instance and recreates it after
 * it has been disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using rennenex.business;
using rennenex.privilege;
using rennenex.util;
using rennenex.util.text;
using rennenex.util.system;
using rennenex.util.collections;

using humanresource.business.bi;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;
using rennenex.util.datasource;

namespace HumanResource {
	public class RecQueryMainUI : rennenex.windows.DockContentEx
	{
		#region form components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelLeft;
		private rennenex.windows.ui.rennenexSplitter splitterTopBottom;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.ImageList imageList1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tbbEmployeeInfo;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbtnExit;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		private rennenex.windows.ui.rennenexSplitter rennenexSplitter1;
		private System.Windows.Forms.Panel panel3;
		private HumanResource.common.QueryTreeView treeQuery;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnQuery;
		private HumanResource.common.PrivilegeDeptTreeView treeDept;
		/// <summary>
		/// Business object taken from the factory when the form is constructed; ResetDataSource
		/// uses it to run every grid query.
		/// </summary>
		private humanresource.business.bi.BorrowDetailBI borrowDetailBI = ABusinessFactory.BusinessFactory.BorrowDetailBI;
		#endregion

		public RecQueryMainUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The check-all event always reloads the grid, unlike AfterCheck, which is gated by
            // bInitialized and IsChecking.
            treeDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(treeDept_FireCheckAll);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region windows controls

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecQueryMainUI));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.splitterTopBottom = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panelRight = new System.Windows.Forms.Panel();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbEmployeeInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnExit = new System.Windows.Forms.ToolStripButton();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			this.rennenexSplitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.treeQuery = new HumanResource.common.QueryTreeView(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnQuery = new System.Windows.Forms.Button();
			this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.panelLeft.SuspendLayout();
			this.panelRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.treeDept);
			this.panelLeft.Controls.Add(this.rennenexSplitter1);
			this.panelLeft.Controls.Add(this.panel3);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panelLeft.Location = new System.Drawing.Point(0, 44);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(184, 531);
			this.panelLeft.TabIndex = 1;
			// 
			// splitterTopBottom
			// 
			this.splitterTopBottom.BackColor = System.Drawing.SystemColors.Control;
			this.splitterTopBottom.BindingControl = this.panelLeft;
			this.splitterTopBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitterTopBottom.IsControlOnLeft = true;
			this.splitterTopBottom.IsControlOnTop = true;
			this.splitterTopBottom.IsControlVisible = true;
			this.splitterTopBottom.Location = new System.Drawing.Point(184, 44);
			this.splitterTopBottom.Name = "splitterTopBottom";
			this.splitterTopBottom.Size = new System.Drawing.Size(12, 531);
			this.splitterTopBottom.TabIndex = 2;
			this.splitterTopBottom.TabStop = false;
			// 
			// panelRight
			// 
			this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelRight.Controls.Add(this.dgMain);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(196, 44);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(598, 531);
			this.panelRight.TabIndex = 4;
			// 
			// dgMain
			// 
			this.dgMain.AcceptsEscape = false;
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
			this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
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
			this.dgMain.Size = new System.Drawing.Size(596, 529);
			this.dgMain.TabIndex = 9;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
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
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.toolStripSeparator7,
																						this.tbbEmployeeInfo,
																						this.toolStripSeparator2,
																						this.tbPrint,
																						this.toolStripSeparator4,
																						this.tbtnExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 19);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(794, 25);
			this.toolStrip1.TabIndex = 193;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbEmployeeInfo
			// 
			this.tbbEmployeeInfo.Image = global::HumanResource.Properties.Resources.group;
			this.tbbEmployeeInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbEmployeeInfo.Name = "tbbEmployeeInfo";
			this.tbbEmployeeInfo.Size = new System.Drawing.Size(73, 22);
			this.tbbEmployeeInfo.Tag = "员工信息";
			this.tbbEmployeeInfo.Text = "员工信息";
			this.tbbEmployeeInfo.Click += new System.EventHandler(this.tbbEmployeeInfo_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbPrint
			// 
			this.tbPrint.Image = global::HumanResource.Properties.Resources.printer_color;
			this.tbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbPrint.Name = "tbPrint";
			this.tbPrint.Size = new System.Drawing.Size(49, 22);
			this.tbPrint.Tag = "打印";
			this.tbPrint.Text = "打印";
			this.tbPrint.Click += new System.EventHandler(this.tbbEmployeeInfo_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tbtnExit
			// 
			this.tbtnExit.Image = global::HumanResource.Properties.Resources.door_in;
			this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnExit.Name = "tbtnExit";
			this.tbtnExit.Size = new System.Drawing.Size(49, 22);
			this.tbtnExit.Tag = "exit";
			this.tbtnExit.Text = "退出";
			this.tbtnExit.Click += new System.EventHandler(this.tbbEmployeeInfo_Click);
			// 
			// xbCaption
			// 
			this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.xbCaption.Location = new System.Drawing.Point(0, 0);
			this.xbCaption.Name = "xbCaption";
			this.xbCaption.Size = new System.Drawing.Size(794, 19);
			this.xbCaption.TabIndex = 194;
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
			this.panel3.Controls.Add(this.treeQuery);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panel3.Location = new System.Drawing.Point(0, 212);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(184, 319);
			this.panel3.TabIndex = 10;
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
			this.treeDept.TabIndex = 12;
			this.treeDept.TextFieldName = "deptname";
			this.treeDept.UncheckedAccessType = "只显示";
			this.treeDept.UserID = null;
			this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
			// 
			// RecQueryMainUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(794, 575);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.splitterTopBottom);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.xbCaption);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RecQueryMainUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "领用记录";
			this.Load += new System.EventHandler(this.RecQueryMainUI_Load);
			this.VisibleChanged += new System.EventHandler(this.RecQueryMainUI_VisibleChanged);
			this.panelLeft.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Sets the module names the grid uses for its reports, and binds the condition tree by its
		/// query name so that its QueryString is available to ResetDataSource.
		/// </summary>
		private void RecQueryMainUI_Load(object sender, System.EventArgs e)
		{
			xbCaption.SetParent(this);
			dgMain.ModuleName = "后勤管理";
			dgMain.ReportModuleName = "物品领用";

			treeQuery.QueryName = "物品领用明细查询";
			treeQuery.BindData();

            SetControlsVisible(true);
		}
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            ResetDataSource();
        }


		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			EditByIDValue("");
		}

        private void RecQueryMainUI_VisibleChanged(object sender, System.EventArgs e)
		{
            if (this.Visible)
			{
				// Cleared while the department tree rebinds, so check events raised during binding
				// do not each reload the grid; a single reload follows instead.
				bInitialized = false;
                treeDept.BindData();
				ResetDataSource();
				bInitialized = true;
			}
		}
		private bool bInitialized = false;

        private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // IsChecking suppresses reloads while the tree is propagating checks itself, so one
            // user click produces one query rather than one per affected node.
            if (bInitialized && !treeDept.IsChecking)  ResetDataSource();
        }

        private void treeDept_FireCheckAll(object sender, bool bChecked)
        {
            ResetDataSource();
        }
		private static RecQueryMainUI recqueryform;
		/// <summary>
		/// Returns the shared window, creating a new one if none exists or the old one is disposed;
		/// on each access it also restores a minimized window and activates it.
		/// </summary>
		public static RecQueryMainUI RecQueryForm
		{
			get
			{
				if (recqueryform == null || recqueryform.IsDisposed)
				{
					recqueryform = new RecQueryMainUI();
				}
				if (recqueryform.WindowState == FormWindowState.Minimized)
				{
					recqueryform.WindowState = FormWindowState.Normal;
				}
				recqueryform.Activate();
				return recqueryform;
			}
		}

        private void EditByIDValue(string strId)
        {
            SetControlsVisible(false);
            SetControlsVisible(true);
        }
        private void ResetDataSource()
        {
            // Disabled during the load and re-enabled only after the grid has been rebuilt.
            btnQuery.Enabled = false;
            string currentValue = treeDept.QueryString;
            // Detaching the old source first lets RetrieveStructure build columns fresh from the
            // new result.
            dgMain.DataSource = null;
            if (treeQuery.QueryString != null && treeQuery.QueryString.Length > 0)
            {
                // Example: a department filter "A" and a condition "B" yield "A and B"; with an
                // empty condition, only the department filter is sent.
                currentValue = currentValue + " and " +treeQuery.QueryString ;
            }
            dgMain.DataSource = borrowDetailBI.QueryByCondition(currentValue);
            // Columns are regenerated from the returned data, so the names indexed below must
            // match fields produced by QueryByCondition.
            dgMain.RetrieveStructure();
            Janus.Windows.GridEX.GridEXTable table = dgMain.RootTable;
            if (table!=null)
            {
                table.Columns["employeename"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;//统计个数
                // Because TotalRow is on and GroupTotals is ExpandedGroup, these sums appear in
                // the total row and in each expanded group.
                table.Columns["total"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                table.Columns["amount"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            }
            btnQuery.Enabled = true;
        }
        #region other functions 
        public void SetControlsVisible(bool bVisible)
        {

        }
        /// <summary>
        /// 显示选中人员的员工信息
        /// </summary>
        private void EmployeeInfo()
        {
            string employeeId;
            try
            {
                // A negative Row means no current row; group and total rows are rejected because
                // they are not Record rows.
                if (dgMain.Row < 0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record)
                {
                    MessageBox.Show("请选中一行", "员工信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Requires an employeeid field in the result; any failure is reported by the catch
                // below.
                employeeId = dgMain.GetValue("employeeid").ToString();

                EmployeeInfoModifyForm e = new EmployeeInfoModifyForm();
                e.employeeId = employeeId;
                // Modal; the grid is not reloaded when the dialog closes.
                e.ShowDialog();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Applies the same tag dispatch as SelectMenu, but to ToolBarButton tags.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
			{
				if (e.Button.Tag.ToString() == "exit")
				{
					Close();
					return;
				}
                if (!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID, "物品领用", e.Button.Tag.ToString()))
				{
					MessageBox.Show("你无权访问此功能，请联系管理员！");
					return;
				}
                switch (e.Button.Tag.ToString())
                {
                    case "打印":
                        PrintDG();
                        break;
                    case "员工信息":
                        EmployeeInfo();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void PrintDG()
        {
            try
            {
                // Prints only when data is bound; the header combines the current company name
                // with the report title.
                if (dgMain != null && dgMain.DataSource != null)
                {
                    dgMain.ReportHeader = ABusinessParams.BusinessParams.CurrentCompany + "物品领用查询报表";
                    dgMain.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #region toolstrip
        private void tbbEmployeeInfo_Click(object sender, System.EventArgs e)
        {
            // Shared by all three toolstrip buttons; the Tag, not the Text, picks the action, and
            // the exit button's Tag "exit" differs from its Text.
            ToolStripButton tsbutton = (ToolStripButton)sender;
            
            SelectMenu(tsbutton.Tag.ToString());
        }
        public void SelectMenu(string tag)
        {
            try
            {
                // Checked before the privilege test, so closing never requires a permission.
                if (tag == "exit")
                {
                    Close();
                    return;
                }
                // The role, the process name and the tag together decide access; a permitted tag
                // with no matching case does nothing.
                if (!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID, "物品领用", tag))
                {
                    MessageBox.Show("你无权访问此功能，请联系管理员！");
                    return;
                }
                switch (tag)
                {
                    case "打印":
                        PrintDG();
                        break;
                    case "员工信息":
                        EmployeeInfo();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

	}
}
