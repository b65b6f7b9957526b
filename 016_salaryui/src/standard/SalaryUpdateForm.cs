/*
 * Shows salary rows for the departments ticked in the tree, narrowed by an optional Condition from
 * the caller, and saves edits back through SalaryBI. Load does nothing, so the grid is filled only
 * when a tree check changes. Editing is limited per cell: a column allows editing only for
 * accounts listed in its extended properties. Save sets DialogResult to OK only when
 * UpdateAllSalary succeeds, so the caller can tell whether data changed; print and export act on
 * the grid as shown.
 */
namespace salaryui.standard
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using rennenex.windows.ui;
    using HumanResource.common;
    using salary.business.bi;
    using static salary.business.ABOFactory;

	/// <summary>
	/// SalaryUpdateForm 的摘要说明。
	/// </summary>
	public class SalaryUpdateForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private rennenex.windows.ui.janus.JanusDataGrid dgMain;
        private HumanResource.common.PrivilegeDeptTreeView treeDept;
        private System.Windows.Forms.Splitter splitter1;
       
        private System.ComponentModel.IContainer components = null;

        private SalaryBI _salarybi = BOFactory.GetSalaryBI();
        /// <summary>
        /// Null means no extra filter; otherwise it is joined ahead of the tree's query with " and
        /// ".
        /// </summary>
        private string _condition=null;
		public SalaryUpdateForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SalaryUpdateForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(219, 469);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 40);
            this.panel1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(96, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(16, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(525, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(445, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgMain
            // 
            this.dgMain.AlternatingColors = true;
            this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(237, 242, 250);
            this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
            this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(206, 205, 187);
            this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(241, 242, 240);
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(219, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.dgMain.RecordNavigator = true;
            this.dgMain.RecordNavigatorText = "记录:|到";
            this.dgMain.ReportFooter = "";
            this.dgMain.ReportHeader = "";
            this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgMain.Size = new System.Drawing.Size(613, 469);
            this.dgMain.TabIndex = 6;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.dgMain_EditingCell);
            // 
            // treeDept
            // 
            this.treeDept.AccessFieldName = null;
            this.treeDept.CheckBoxes = true;
            this.treeDept.DataSource = null;
            this.treeDept.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeDept.HideSelection = false;
            this.treeDept.IDFieldName = "deptid";
            this.treeDept.IsChecking = false;
            this.treeDept.IsInitializing = false;
            this.treeDept.Location = new System.Drawing.Point(0, 0);
            this.treeDept.ModuleID = null;
            this.treeDept.ModuleName = null;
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
            this.treeDept.Size = new System.Drawing.Size(216, 509);
            this.treeDept.TabIndex = 7;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = null;
            this.treeDept.UserID = null;
            this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(216, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 509);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // SalaryUpdateForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(832, 509);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeDept);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SalaryUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新工资";
            this.Load += new System.EventHandler(this.SalaryUpdateForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 设置工资查询条件，由外部赋值
        /// </summary>
        public string Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }

        private void InitDataGrid()
        {
            // Rows come from the departments ticked in the tree, within Condition when the caller set it;
            // RetrieveStructure rebuilds the columns for the new view.
            DataView dv = _salarybi.GetAllSalary((_condition == null ? "" : _condition + " and ") + treeDept.QueryString);
            dgMain.DataSource = dv;
            dgMain.RetrieveStructure();
        }

        /// <summary>
        /// Saves the whole grid view; on failure the dialog stays open with no result set.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            DataView dv = (DataView)dgMain.DataSource;
            if (_salarybi.UpdateAllSalary(dv))
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
        }

        private void SalaryUpdateForm_Load(object sender, System.EventArgs e)
        {
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            dgMain.Print();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            dgMain.ExportToExcel();
        }

        private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Reloads only when IsChecking is false, so checks made while the tree is in that
            // state do not each run a query.
            if (!treeDept.IsChecking)
                this.InitDataGrid();
        }

        private void dgMain_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            DataView dv = (DataView)dgMain.DataSource;
            // A record cell is editable only when its column's ExtendedProperties holds the row's
            // accountid as a key, e.g. a column with key "7" can be edited on rows whose accountid
            // is 7; total and group rows are not blocked.
            if (dgMain.GetRow().RowType == Janus.Windows.GridEX.RowType.Record
                  &&  !dv.Table.Columns[e.Column.Key].ExtendedProperties.ContainsKey(((DataRowView)dgMain.GetRow().DataRow)["accountid"].ToString() ))
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
