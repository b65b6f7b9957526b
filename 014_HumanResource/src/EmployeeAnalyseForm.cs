/*
 * Builds grouped employee statistics on a form with a department tree on the left, a panel of
 * choices on top and a Janus grid filling the rest. On load it reads the statistic items named by
 * _statName and fills the grouping and numeric-field boxes from them. The query button sends the
 * chosen function, numeric field, table name, grouping fields and the tree's department filter to
 * the StatItemBI object, then shows the returned view. When the second and third groupings are
 * both checked, runs of columns whose keys look like "parent-child" are gathered into captioned
 * column sets, each with a computed subtotal column. The link button merges the columns of a fresh
 * query into the grid already shown instead of replacing it.
 */
namespace HumanResource
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Data;
    using rennenex.business;


	/// <summary>
	/// Carries the item table name from the Load handler to both query handlers, so Load must run
	/// before either query button is used.
	/// </summary>
	public class EmployeeAnalyseForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnQuery;
        private HumanResource.common.PrivilegeDeptTreeView treeDept;
        private System.Windows.Forms.ComboBox cmbItem1;
        private System.Windows.Forms.ComboBox cmbItem2;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbItem3;
        private System.Windows.Forms.ComboBox cmbNumber;
        private rennenex.windows.ui.janus.JanusDataGrid dgMain;
        private System.Windows.Forms.CheckBox chbItem3;
        private System.Windows.Forms.CheckBox chbItem2;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Supplies both the item list (QueryByStatName) and every result view (QueryHoriResult).
        /// </summary>
        private rennenex.business.bi.StatItemBI _statitembi = new rennenex.business.bo.StatItemBO();
        /// <summary>
        /// Read only in the Load handler, so StaticsticsName must be set before the form loads to
        /// change which items are offered.
        /// </summary>
        private string _statName = "员工信息统计";
        /// <summary>
        /// Taken from the tablename column of the first item row in Load and passed unchanged to
        /// every query; null until then.
        /// </summary>
        private string _tablename = null;
        private System.Windows.Forms.Button btnLinkQuery;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmployeeAnalyseForm()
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
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeAnalyseForm));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLinkQuery = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmbItem3 = new System.Windows.Forms.ComboBox();
            this.chbItem3 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.cmbItem2 = new System.Windows.Forms.ComboBox();
            this.chbItem2 = new System.Windows.Forms.CheckBox();
            this.cmbItem1 = new System.Windows.Forms.ComboBox();
            this.cmbNumber = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(192, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 541);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLinkQuery);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.cmbItem3);
            this.panel2.Controls.Add(this.chbItem3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbFunction);
            this.panel2.Controls.Add(this.cmbItem2);
            this.panel2.Controls.Add(this.chbItem2);
            this.panel2.Controls.Add(this.cmbItem1);
            this.panel2.Controls.Add(this.cmbNumber);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(195, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(637, 120);
            this.panel2.TabIndex = 7;
            // 
            // btnLinkQuery
            // 
            this.btnLinkQuery.Location = new System.Drawing.Point(392, 16);
            this.btnLinkQuery.Name = "btnLinkQuery";
            this.btnLinkQuery.Size = new System.Drawing.Size(75, 23);
            this.btnLinkQuery.TabIndex = 25;
            this.btnLinkQuery.Text = "连接统计";
            this.btnLinkQuery.Click += new System.EventHandler(this.btnLinkQuery_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 24;
            this.label2.Text = "分组一：";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(480, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmbItem3
            // 
            this.cmbItem3.Enabled = false;
            this.cmbItem3.Location = new System.Drawing.Point(104, 88);
            this.cmbItem3.Name = "cmbItem3";
            this.cmbItem3.Size = new System.Drawing.Size(184, 20);
            this.cmbItem3.TabIndex = 22;
            // 
            // chbItem3
            // 
            this.chbItem3.Location = new System.Drawing.Point(16, 88);
            this.chbItem3.Name = "chbItem3";
            this.chbItem3.Size = new System.Drawing.Size(88, 24);
            this.chbItem3.TabIndex = 21;
            this.chbItem3.Text = "分组三：";
            this.chbItem3.CheckedChanged += new System.EventHandler(this.chbItem3_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 20;
            this.label1.Text = "统计项目：";
            // 
            // cbFunction
            // 
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.Items.AddRange(new object[] {
            "记录数",
            "平均数",
            "合计数"});
            this.cbFunction.Location = new System.Drawing.Point(104, 16);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(80, 20);
            this.cbFunction.TabIndex = 19;
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
            // 
            // cmbItem2
            // 
            this.cmbItem2.Enabled = false;
            this.cmbItem2.Location = new System.Drawing.Point(104, 64);
            this.cmbItem2.Name = "cmbItem2";
            this.cmbItem2.Size = new System.Drawing.Size(184, 20);
            this.cmbItem2.TabIndex = 18;
            // 
            // chbItem2
            // 
            this.chbItem2.Location = new System.Drawing.Point(16, 64);
            this.chbItem2.Name = "chbItem2";
            this.chbItem2.Size = new System.Drawing.Size(88, 24);
            this.chbItem2.TabIndex = 17;
            this.chbItem2.Text = "分组二：";
            this.chbItem2.CheckedChanged += new System.EventHandler(this.chbItem2_CheckedChanged);
            // 
            // cmbItem1
            // 
            this.cmbItem1.Location = new System.Drawing.Point(104, 40);
            this.cmbItem1.Name = "cmbItem1";
            this.cmbItem1.Size = new System.Drawing.Size(184, 20);
            this.cmbItem1.TabIndex = 16;
            this.cmbItem1.SelectedIndexChanged += new System.EventHandler(this.cmbItem1_SelectedIndexChanged);
            // 
            // cmbNumber
            // 
            this.cmbNumber.Location = new System.Drawing.Point(192, 16);
            this.cmbNumber.Name = "cmbNumber";
            this.cmbNumber.Size = new System.Drawing.Size(96, 20);
            this.cmbNumber.TabIndex = 13;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(304, 16);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 12;
            this.btnQuery.Text = "重新统计";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // treeDept
            // 
            this.treeDept.AccessFieldName = null;
            this.treeDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDept.CheckBoxes = true;
            this.treeDept.DataSource = null;
            this.treeDept.Dock = System.Windows.Forms.DockStyle.Left;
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
            this.treeDept.Size = new System.Drawing.Size(192, 541);
            this.treeDept.TabIndex = 8;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = null;
            this.treeDept.UserID = null;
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
            this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(195, 120);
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
            this.dgMain.Size = new System.Drawing.Size(637, 421);
            this.dgMain.TabIndex = 9;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // EmployeeAnalyseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(832, 541);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeDept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeeAnalyseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "人事统计分析";
            this.Load += new System.EventHandler(this.EmployeeAnalyseForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The name of the statistic whose items the form loads (员工信息统计 unless set before the
        /// form is shown).
        /// </summary>
        public string StaticsticsName
        {
            get { return _statName; }
            set { _statName = value; }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
        }

        private void EmployeeAnalyseForm_Load(object sender, System.EventArgs e)
        {
            // Replaces the three designer items with two choices, so 平均数 is never offered; the
            // text of the chosen entry is passed as the first argument of QueryHoriResult.
            cbFunction.DataSource = new string[] { "记录数", "求和数" };
            // The view needs at least one row, since dv[0] throws on an empty view; only the first
            // row's tablename is read.
            DataView dv = _statitembi.QueryByStatName(_statName);
            _tablename = dv[0]["tablename"].ToString();
            // Only rows marked as grouping items reach the first grouping box.
            dv.RowFilter = "isgroup='是'";
            cmbItem1.ValueMember = "fieldname";
            cmbItem1.DisplayMember = "statitemname";
            cmbItem1.DataSource = dv;
            // Each box gets its own copy of the table, so each binds to a distinct list and
            // picking a value in one does not move the others; Copy takes every row regardless of
            // the filter, which is why the filter is set again.
            dv = dv.Table.Copy().DefaultView;
            dv.RowFilter = "isgroup='是'";
            cmbItem2.ValueMember = "fieldname";
            cmbItem2.DisplayMember = "statitemname";
            cmbItem2.DataSource = dv;
            dv = dv.Table.Copy().DefaultView;
            dv.RowFilter = "isgroup='是'";
            cmbItem3.ValueMember = "fieldname";
            cmbItem3.DisplayMember = "statitemname";
            cmbItem3.DataSource = dv;

            dv = dv.Table.Copy().DefaultView;
            // The numeric-field box lists items marked as numbers instead; its value is passed as
            // the second argument of QueryHoriResult.
            dv.RowFilter = "isnumber='是'";
            cmbNumber.ValueMember = "fieldname";
            cmbNumber.DisplayMember = "statitemname";
            cmbNumber.DataSource = dv;

        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            dgMain.Print();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Department filter text produced by the tree, passed through unchanged as the last
            // query argument.
            string strDeptID=treeDept.QueryString;
            DataView dvResult = null;
            string[] itemNames;
            string[] itemFields=null;
            // Picks one to three grouping fields, always starting with cmbItem1; the field list
            // gives the query columns and the name list the matching display texts. With both
            // boxes checked but cmbItem1 and cmbItem2 on the same field, no later branch matches,
            // so the final else sends cmbItem1 alone. Every branch needs a selection in the boxes
            // it reads, as SelectedValue.ToString() throws on null.
            if (chbItem2.Checked && chbItem3.Checked && cmbItem1.SelectedValue.ToString() != cmbItem2.SelectedValue.ToString())
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem2.SelectedValue.ToString(), cmbItem3.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem2.Text, cmbItem3.Text };
            }
            else if (chbItem2.Checked && !chbItem3.Checked)
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem2.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem2.Text };
            }
            else if (!chbItem2.Checked && chbItem3.Checked)
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem3.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem3.Text };
            }
            else
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text };
                
            }

            // Convert.ToString turns a missing numeric selection into an empty string, so a count
            // query can be sent with nothing chosen in cmbNumber.
            dvResult = _statitembi.QueryHoriResult(cbFunction.Text, Convert.ToString(cmbNumber.SelectedValue), _tablename, itemNames, itemFields, strDeptID);
            
            dgMain.DataSource = dvResult;
            
            // Rebuilds the grid columns from the new view, one per table column in table order,
            // which the index-based loops below rely on.
            dgMain.RetrieveStructure();
            if (dvResult != null)
            {
                // Both extra groupings checked: the flat column list is regrouped into one-row
                // column sets.
                if (chbItem2.Checked && chbItem3.Checked)
                {
                    dgMain.RootTable.CellLayoutMode = Janus.Windows.GridEX.CellLayoutMode.UseColumnSets;
                    dgMain.RootTable.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
                    string parent = null;
                    int childCount = 0;
                    dgMain.RootTable.ColumnSetRowCount = 1;
                    // Counted before any subtotal is added, so the loop visits only the columns
                    // the query returned and i - j - 1 still points at them; each subtotal is
                    // appended to both the table and the grid, keeping table column n and grid
                    // column n paired.
                    int cntTableColumns = dvResult.Table.Columns.Count;
                    string[] colNames;
                    for (int i = 0; i < cntTableColumns; i++)
                    {
                        string key = dgMain.RootTable.Columns[i].Key;
                        // A key such as "A-x" is split at its first '-' into parent "A" and child
                        // "x"; "A-x-y" gives child "x-y". Consecutive keys with the same parent
                        // form one run, counted by childCount.
                        if (key.IndexOf('-') >= 0)
                        {
                            colNames = new string[] { key.Substring(0, key.IndexOf('-')), key.Substring(key.IndexOf('-') + 1) };

                            // A new parent closes the finished run. Example: keys dept, A-x, A-y,
                            // B-x. At i=3 run A has childCount 2, so set "A" gets 3 columns: the
                            // subtotal at position 0, grid column 1 (A-x) at 1 and column 2 (A-y)
                            // at 2, and table column "A小计" gets the expression "[A-y]+[A-x]". The
                            // run then restarts with parent B and childCount 1.
                            if (parent != colNames[0])
                            {
                                if (childCount > 0)
                                {
                                    Janus.Windows.GridEX.GridEXColumnSet colSet = dgMain.RootTable.ColumnSets.Add();
                                    colSet.Caption = parent;
                                    colSet.ColumnCount = childCount + 1;
                                    string colSetSumExpression = "";
                                    for (int j = 0; j < childCount; j++)
                                    {
                                        colSetSumExpression += "[" + dgMain.RootTable.Columns[i - j - 1].Key + "]+";
                                        colSet.Add(dgMain.RootTable.Columns[i - j - 1], 0, childCount - j, 1, 1);
                                    }
                                    DataColumn dcSetSum = dvResult.Table.Columns.Add(parent + "小计", typeof(int));
                                    // Dropping the trailing '+' leaves a plain sum, so the table
                                    // itself computes each row's subtotal.
                                    dcSetSum.Expression = colSetSumExpression.Remove(colSetSumExpression.Length - 1, 1);
                                    Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(parent + "小计");
                                    gcSetSum.DataMember = parent + "小计";
                                    gcSetSum.Caption = "小计";
                                    // Sum lets the grid's total row add up the subtotals as well.
                                    gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                                    colSet.Add(dgMain.RootTable.Columns[parent + "小计"], 0, 0, 1, 1);
                                }
                                childCount = 1;
                                parent = colNames[0];
                            }
                            else
                            {
                                childCount++;
                            }
                            // The header keeps only the child part; the parent appears once, as
                            // the set caption.
                            dgMain.RootTable.Columns[i].Caption = colNames[1];
                            dgMain.RootTable.Columns[i].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        }
                        else
                        {
                            // A key without '-' ends any open run the same way, then gets a
                            // single-column set with an empty caption so it still shows under the
                            // column-set layout; childCount returns to 0 so that run is not closed
                            // again.
                            if (childCount > 0)
                            {
                                Janus.Windows.GridEX.GridEXColumnSet colSet1 = dgMain.RootTable.ColumnSets.Add();
                                colSet1.Caption = parent;
                                colSet1.ColumnCount = childCount + 1;
                                string colSetSumExpression = "";
                                for (int j = 0; j < childCount; j++)
                                {
                                    colSetSumExpression += "[" + dgMain.RootTable.Columns[i - j - 1].Key + "]+";
                                    colSet1.Add(dgMain.RootTable.Columns[i - j - 1], 0, childCount - j, 1, 1);
                                }
                                DataColumn dcSetSum = dvResult.Table.Columns.Add(parent + "小计", typeof(int));
                                dcSetSum.Expression = colSetSumExpression.Remove(colSetSumExpression.Length - 1, 1);
                                Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(parent + "小计");
                                gcSetSum.DataMember = parent + "小计";
                                gcSetSum.Caption = "小计";
                                gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                                colSet1.Add(dgMain.RootTable.Columns[parent + "小计"], 0, 0, 1, 1);
                                childCount = 0;
                            }
                            Janus.Windows.GridEX.GridEXColumnSet colSetFamily = dgMain.RootTable.ColumnSets.Add();
                            colSetFamily.Caption = "";
                            colSetFamily.ColumnCount = 1;
                            colSetFamily.Add(dgMain.RootTable.Columns[i], 0, 0, 1, 1);

                            // Only non-string columns are summed in the total row; text columns
                            // such as group values are left without a total.
                            if (!dgMain.RootTable.Columns[i].Type.Equals(typeof(string)))
                            {
                                dgMain.RootTable.Columns[i].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                            }
                        }
                    }
                    // The last run ends with the table: it is closed into its set here.
                    CloseLastColumnSet(dvResult.Table, parent, childCount, cntTableColumns);
                }
                else
                {
                    // Without column sets, every non-string column gets a Sum in the total row.
                    for (int i = 0; i < dgMain.RootTable.Columns.Count; i++)
                    {
                        if (!dgMain.RootTable.Columns[i].Type.Equals(typeof(string)))
                        {
                            dgMain.RootTable.Columns[i].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        }
                    }
                }
                // Resizes columns once all captions and sets are in place.
                dgMain.ReAutoSize();
            }
        }

        private void dgMain_DoubleClick(object sender, System.EventArgs e)
        {
        }

        private void cbFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A count needs no numeric field, so the box is disabled for 记录数 and enabled for any
            // other choice.
            cmbNumber.Enabled = (cbFunction.Text == "记录数") ? false : true;
        }



        private void chbItem2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The box is usable only while its check box is ticked; the query handlers read the
            // check boxes, not Enabled.
            cmbItem2.Enabled = chbItem2.Checked;

        }

        private void chbItem3_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbItem3.Enabled = chbItem3.Checked;
        }

        private void cmbItem1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the first grouping empties the grid and drops its table layout, so a result
            // built on another first group is never extended by the link button, which then falls
            // back to a full query. This also runs while Load binds the box.
            dgMain.DataSource=null;
            dgMain.RootTable = null;
        }

        /// <summary>
        /// 把表末最后一组"a-b"列并成一个列组，加上其小计列
        /// </summary>
        private void CloseLastColumnSet(DataTable table, string parent, int childCount, int cntTableColumns)
        {
            if (childCount == 0)
                return;
            // Closes the run that ends at the last returned column: the childCount columns just
            // below cntTableColumns go into one set in their table order, behind a subtotal at
            // position 0 whose DataColumn sums them. cntTableColumns must be the count taken
            // before any subtotal was added, or the indexes would land on subtotal columns.
            Janus.Windows.GridEX.GridEXColumnSet colSetLast = dgMain.RootTable.ColumnSets.Add();
            colSetLast.Caption = parent;
            colSetLast.ColumnCount = childCount + 1;
            string colSetSumExpression = "";
            for (int j = 0; j < childCount; j++)
            {
                colSetSumExpression += "[" + dgMain.RootTable.Columns[cntTableColumns - j - 1].Key + "]+";
                colSetLast.Add(dgMain.RootTable.Columns[cntTableColumns - j - 1], 0, childCount - j, 1, 1);
            }
            // The name parent + 小计 must not already exist in the table, as
            // DataColumnCollection.Add throws on a duplicate name.
            DataColumn dcSetSum = table.Columns.Add(parent + "小计", typeof(int));
            dcSetSum.Expression = colSetSumExpression.Remove(colSetSumExpression.Length - 1, 1);
            Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(parent + "小计");
            gcSetSum.DataMember = parent + "小计";
            gcSetSum.Caption = "小计";
            gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            colSetLast.Add(dgMain.RootTable.Columns[parent + "小计"], 0, 0, 1, 1);
        }

        private void btnLinkQuery_Click(object sender, System.EventArgs e)
        {
            // With nothing shown yet, or after cmbItem1 cleared the grid, the link button acts
            // like the query button.
            if (dgMain.DataSource == null || dgMain.RowCount == 0)
            {
                btnQuery_Click(null, null);
                return;
            }
            string strDeptID = treeDept.QueryString;
            DataView dvResult = null;
            string[] itemNames;
            string[] itemFields = null;
            // Same grouping choice as btnQuery_Click, so the second result reflects the current
            // selections.
            if (chbItem2.Checked && chbItem3.Checked && cmbItem1.SelectedValue.ToString() != cmbItem2.SelectedValue.ToString())
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem2.SelectedValue.ToString(), cmbItem3.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem2.Text, cmbItem3.Text };
            }
            else if (chbItem2.Checked && !chbItem3.Checked)
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem2.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem2.Text };
            }
            else if (!chbItem2.Checked && chbItem3.Checked)
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString(), cmbItem3.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text, cmbItem3.Text };
            }
            else
            {
                itemFields = new string[] { cmbItem1.SelectedValue.ToString() };
                itemNames = new string[] { cmbItem1.Text };

            }

            dvResult = _statitembi.QueryHoriResult(cbFunction.Text, Convert.ToString(cmbNumber.SelectedValue), _tablename, itemNames, itemFields, strDeptID);
            // An empty or null result leaves the grid as it is.
            if (dvResult!=null && dvResult.Count > 0)
            {
                DataView dv = (DataView)dgMain.DataSource;
                // Column count before merging; the regrouping below starts here so only newly
                // added columns get sets.
                int cntColommns=dv.Table.Columns.Count;
                // Columns are matched by name: one already in the shown table, such as a shared
                // grouping column, is skipped, and each new one is added to both table and grid as
                // an int column with a Sum total.
                foreach (DataColumn dc in dvResult.Table.Columns)
                {
                    if (dv.Table.Columns.IndexOf(dc.ColumnName) < 0)
                    {
                        dv.Table.Columns.Add(dc.ColumnName, typeof(int));
                        Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(dc.ColumnName);
                        gcSetSum.DataMember = dc.ColumnName;
                        gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        // Values are copied by row position, not by any key, so the new result
                        // must list its rows in the same order as the shown view and have no more
                        // rows than it, or dv[j] throws.
                        for (int j = 0; j < dvResult.Count; j++)
                        {
                            dv[j][dc.ColumnName] = dvResult[j][dc.ColumnName];
                            // Commits the row edit begun by the assignment above.
                            dv[j].EndEdit();
                        }
                    }
                }
                // Sets are appended to the layout the first query built; only columns from
                // cntColommns on are regrouped, with the same run logic as btnQuery_Click.
                if (chbItem2.Checked && chbItem3.Checked)
                {
                    
                    string parent = null;
                    int childCount = 0;
                    dgMain.RootTable.ColumnSetRowCount = 1;
                    // Counted after the new data columns but before their subtotals, giving the
                    // same table-to-grid index pairing as in btnQuery_Click.
                    int cntTableColumns = dv.Table.Columns.Count;
                    string[] colNames;
                    for (int i = cntColommns; i < cntTableColumns; i++)
                    {
                        string key = dgMain.RootTable.Columns[i].Key;
                        if (key.IndexOf('-') >= 0)
                        {
                            colNames = new string[] { key.Substring(0, key.IndexOf('-')), key.Substring(key.IndexOf('-') + 1) };

                            if (parent != colNames[0])
                            {
                                if (childCount > 0)
                                {
                                    Janus.Windows.GridEX.GridEXColumnSet colSet = dgMain.RootTable.ColumnSets.Add();
                                    colSet.Caption = parent;
                                    colSet.ColumnCount = childCount + 1;
                                    string colSetSumExpression = "";
                                    for (int j = 0; j < childCount; j++)
                                    {
                                        colSetSumExpression += "[" + dgMain.RootTable.Columns[i - j - 1].Key + "]+";
                                        colSet.Add(dgMain.RootTable.Columns[i - j - 1], 0, childCount - j, 1, 1);
                                    }
                                    DataColumn dcSetSum = dv.Table.Columns.Add(parent + "小计", typeof(int));
                                    dcSetSum.Expression = colSetSumExpression.Remove(colSetSumExpression.Length - 1, 1);
                                    Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(parent + "小计");
                                    gcSetSum.DataMember = parent + "小计";
                                    gcSetSum.Caption = "小计";
                                    gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                                    colSet.Add(dgMain.RootTable.Columns[parent + "小计"], 0, 0, 1, 1);
                                }
                                childCount = 1;
                                parent = colNames[0];
                            }
                            else
                            {
                                childCount++;
                            }
                            // These columns already got Sum when they were added above, so only
                            // the caption changes here.
                            dgMain.RootTable.Columns[i].Caption = colNames[1];
                        }
                        else
                        {
                            if (childCount > 0)
                            {
                                Janus.Windows.GridEX.GridEXColumnSet colSet1 = dgMain.RootTable.ColumnSets.Add();
                                colSet1.Caption = parent;
                                colSet1.ColumnCount = childCount + 1;
                                string colSetSumExpression = "";
                                for (int j = 0; j < childCount; j++)
                                {
                                    colSetSumExpression += "[" + dgMain.RootTable.Columns[i - j - 1].Key + "]+";
                                    colSet1.Add(dgMain.RootTable.Columns[i - j - 1], 0, childCount - j, 1, 1);
                                }
                                DataColumn dcSetSum = dv.Table.Columns.Add(parent + "小计", typeof(int));
                                dcSetSum.Expression = colSetSumExpression.Remove(colSetSumExpression.Length - 1, 1);
                                Janus.Windows.GridEX.GridEXColumn gcSetSum = dgMain.RootTable.Columns.Add(parent + "小计");
                                gcSetSum.DataMember = parent + "小计";
                                gcSetSum.Caption = "小计";
                                gcSetSum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                                colSet1.Add(dgMain.RootTable.Columns[parent + "小计"], 0, 0, 1, 1);
                                childCount = 0;
                            }
                            Janus.Windows.GridEX.GridEXColumnSet colSetFamily = dgMain.RootTable.ColumnSets.Add();
                            colSetFamily.Caption = "";
                            colSetFamily.ColumnCount = 1;
                            colSetFamily.Add(dgMain.RootTable.Columns[i], 0, 0, 1, 1);
                        }
                    }
                    // The last run ends with the table: it is closed into its set here.
                    CloseLastColumnSet(dv.Table, parent, childCount, cntTableColumns);
                }
                // Resizes columns after the merged columns and any new sets are in place.
                dgMain.ReAutoSize();
            }
        }

    }
}
