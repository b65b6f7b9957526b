/*
 * Two dialogs for choosing employees and for entering item-borrowing slips, backed by the
 * business-layer objects from the factory. EmployeeQueryForm shows nothing of its own: on load it
 * opens SelectEmployeeForm, turns the chosen IDs into an "employeeid in(...)" filter on a single
 * leaf query node, and closes with OK or Cancel. ResBorrowForm edits a slip's header fields, an
 * employee checklist and a detail grid. Edit must run before the form loads, because it is the
 * only place that assigns the detail view that Load binds and the detail buttons use. On confirm,
 * a disabled checklist means an existing slip is updated; otherwise one slip per checked employee
 * is inserted, each with a copy of the detail rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace HumanResource
{
	public class EmployeeQueryForm : rennenex.windows.ui.QueryDialog
	{		// 必要な設計者変数です。
		private System.ComponentModel.IContainer components = null;

		public EmployeeQueryForm()
		{	InitializeComponent();	}
		
		/// <summary> 使用されているすべてのリソースをクリーンアップします。</summary>
		protected override void Dispose( bool disposing )
		{	if( disposing )
			{
				if(components != null)
				{	components.Dispose();	}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(130, 39);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmployeeQueryForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "按员工查询";
			this.Load += new System.EventHandler(this.EmployeeQueryForm_Load);

		}
		#endregion

        /// <summary>
        /// Setting DialogResult here ends the modal dialog right after it loads, so the caller only
        /// sees OK with a filled node or Cancel.
        /// </summary>
        private void EmployeeQueryForm_Load(object sender, System.EventArgs e)
        {
            // The query dialog gets exactly one leaf node, which carries the whole employee
            // filter.
            this.QueryTreeNodes = new rennenex.windows.ui.rennenexQueryTreeNode[1];
            this.QueryTreeNodes[0] = new rennenex.windows.ui.rennenexQueryTreeNode();
            this.QueryTreeNodes[0].IsLeaf = true;
            SelectEmployeeForm frm = new SelectEmployeeForm();
            frm.ShowDialog();
            // Cancel is returned if the picker reports no change, returns null, or returns an
            // empty ID array.
            if (frm.IsUpdated && frm.SelectIDs != null && frm.SelectIDs.Length > 0)
            {
                string strEmployeeNo = frm.SelectIDs[0];
                // Single quotes are doubled and a null ID becomes ''. For example, IDs
                // {"E1","O'B"} give employeeid in('E1','O''B'), while the node text shows the raw
                // list "员工编号：E1,O'B".
                string strQueryString = "employeeid in('" + (frm.SelectIDs[0] ?? "").Replace("'", "''") + "'";
                for (int i = 1; i < frm.SelectIDs.Length; i++)
                {   strEmployeeNo = strEmployeeNo + "," + frm.SelectIDs[i];
                    strQueryString = strQueryString + ",'" + (frm.SelectIDs[i] ?? "").Replace("'", "''") + "'";
                }
                strQueryString = strQueryString + ")";
                this.QueryTreeNodes[0].QueryString = strQueryString;
                this.QueryTreeNodes[0].Text = "员工编号：" + strEmployeeNo;
                this.QueryTreeNodes[0].RangeNumber = null;
                this.DialogResult = DialogResult.OK;
            }
            else
            {   this.DialogResult = DialogResult.Cancel;   }
        }
	}

    public class ResBorrowForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grporder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtResBorrowid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboWarehouSeman;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butDetel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;
        private rennenex.windows.ui.rennenexDataGrid dgDetails;
        private System.Data.DataView borrowDetaildv;
        /// <summary>
        /// borrowBI holds the one slip header this form works on: Edit fills it through IDValue and
        /// Retrieve, Load checks IDValue to tell a new slip from an existing one, and butOk updates
        /// it.
        /// </summary>
        private humanresource.business.bi.BorrowBI borrowBI = humanresource.business.ABusinessFactory.BusinessFactory.BorrowBI;
        private humanresource.business.bi.BorrowDetailBI borrowDetailBI = humanresource.business.ABusinessFactory.BusinessFactory.BorrowDetailBI;
        private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
        /// <summary>是否进行修改</summary>	
        private bool _isUpdated = false;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox clbEmployee;
        private System.Windows.Forms.Button btnSelectEmployee;
        private System.Windows.Forms.ContextMenu cmSelectAllEmployees;
        private System.Windows.Forms.MenuItem miSelectAll;
        private System.Windows.Forms.MenuItem miClearSelect;
        private System.Windows.Forms.TextBox txtAuditor;

        public ResBorrowForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Business errors raised by the two BI objects are shown as message boxes rather than
            // being returned to these handlers.
            this.borrowBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.borrowBI_FireBusinessError);
            this.borrowDetailBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.borrowDetailBI_FireBusinessError);
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grporder = new System.Windows.Forms.GroupBox();
            this.txtAuditor = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboWarehouSeman = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtResBorrowid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.dgDetails = new rennenex.windows.ui.rennenexDataGrid();
            this.butAdd = new System.Windows.Forms.Button();
            this.butDetel = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clbEmployee = new System.Windows.Forms.CheckedListBox();
            this.cmSelectAllEmployees = new System.Windows.Forms.ContextMenu();
            this.miSelectAll = new System.Windows.Forms.MenuItem();
            this.miClearSelect = new System.Windows.Forms.MenuItem();
            this.btnSelectEmployee = new System.Windows.Forms.Button();
            this.grporder.SuspendLayout();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grporder
            // 
            this.grporder.Controls.Add(this.txtAuditor);
            this.grporder.Controls.Add(this.txtDescription);
            this.grporder.Controls.Add(this.label7);
            this.grporder.Controls.Add(this.label6);
            this.grporder.Controls.Add(this.cboWarehouSeman);
            this.grporder.Controls.Add(this.label5);
            this.grporder.Controls.Add(this.dtpDate);
            this.grporder.Controls.Add(this.label2);
            this.grporder.Controls.Add(this.txtResBorrowid);
            this.grporder.Controls.Add(this.label1);
            this.grporder.Location = new System.Drawing.Point(184, 16);
            this.grporder.Name = "grporder";
            this.grporder.Size = new System.Drawing.Size(400, 120);
            this.grporder.TabIndex = 0;
            this.grporder.TabStop = false;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Location = new System.Drawing.Point(72, 88);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(312, 21);
            this.txtDescription.TabIndex = 7;
            this.txtDescription.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 17);
            this.label7.TabIndex = 12;
            this.label7.Text = "备注：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "审核人：";
            // 
            // cboWarehouSeman
            // 
            this.cboWarehouSeman.Location = new System.Drawing.Point(72, 56);
            this.cboWarehouSeman.Name = "cboWarehouSeman";
            this.cboWarehouSeman.Size = new System.Drawing.Size(121, 20);
            this.cboWarehouSeman.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cboWarehouSeman, "请输入仓管员");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "仓管员：";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy-MM-dd";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(264, 24);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 21);
            this.dtpDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "时间：";
            // 
            // txtResBorrowid
            // 
            this.txtResBorrowid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResBorrowid.Location = new System.Drawing.Point(72, 24);
            this.txtResBorrowid.Name = "txtResBorrowid";
            this.txtResBorrowid.ReadOnly = true;
            this.txtResBorrowid.Size = new System.Drawing.Size(120, 21);
            this.txtResBorrowid.TabIndex = 0;
            this.txtResBorrowid.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "单号：";
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.dgDetails);
            this.grpDetails.Controls.Add(this.butAdd);
            this.grpDetails.Controls.Add(this.butDetel);
            this.grpDetails.Location = new System.Drawing.Point(184, 152);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(400, 216);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.TabStop = false;
            // 
            // dgDetails
            // 
            this.dgDetails.AlternatingBackColor = System.Drawing.Color.GhostWhite;
            this.dgDetails.BackColor = System.Drawing.Color.GhostWhite;
            this.dgDetails.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dgDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgDetails.CaptionForeColor = System.Drawing.Color.Black;
            this.dgDetails.DataMember = "";
            this.dgDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgDetails.FlatMode = false;
            this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
            this.dgDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.dgDetails.HeaderForeColor = System.Drawing.Color.Lavender;
            this.dgDetails.LinkColor = System.Drawing.Color.Teal;
            this.dgDetails.Location = new System.Drawing.Point(3, 17);
            this.dgDetails.Name = "dgDetails";
            this.dgDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
            this.dgDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.dgDetails.ReadOnly = true;
            this.dgDetails.ReportTitle = "";
            this.dgDetails.RowHeaderColor = System.Drawing.Color.Black;
            this.dgDetails.RowHeaderColumnIndex = -1;
            this.dgDetails.SelectionBackColor = System.Drawing.Color.Teal;
            this.dgDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
            this.dgDetails.Size = new System.Drawing.Size(394, 160);
            this.dgDetails.TabIndex = 6;
            this.dgDetails.TableStyle = null;
            this.dgDetails.UseToolTip = false;
            // 
            // butAdd
            // 
            this.butAdd.BackColor = System.Drawing.SystemColors.Control;
            this.butAdd.Location = new System.Drawing.Point(8, 184);
            this.butAdd.Name = "butAdd";
            this.butAdd.TabIndex = 0;
            this.butAdd.Text = "添加明细";
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butDetel
            // 
            this.butDetel.BackColor = System.Drawing.SystemColors.Control;
            this.butDetel.Location = new System.Drawing.Point(96, 184);
            this.butDetel.Name = "butDetel";
            this.butDetel.TabIndex = 1;
            this.butDetel.Text = "删除明细";
            this.butDetel.Click += new System.EventHandler(this.butDetel_Click);
            // 
            // butExit
            // 
            this.butExit.BackColor = System.Drawing.SystemColors.Control;
            this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butExit.Location = new System.Drawing.Point(496, 384);
            this.butExit.Name = "butExit";
            this.butExit.TabIndex = 1;
            this.butExit.Text = "关闭";
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butOk
            // 
            this.butOk.BackColor = System.Drawing.SystemColors.Control;
            this.butOk.Location = new System.Drawing.Point(408, 384);
            this.butOk.Name = "butOk";
            this.butOk.TabIndex = 0;
            this.butOk.Text = "确定";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbEmployee);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 352);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择的员工";
            // 
            // clbEmployee
            // 
            this.clbEmployee.ColumnWidth = 80;
            this.clbEmployee.ContextMenu = this.cmSelectAllEmployees;
            this.clbEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbEmployee.Location = new System.Drawing.Point(3, 17);
            this.clbEmployee.MultiColumn = true;
            this.clbEmployee.Name = "clbEmployee";
            this.clbEmployee.Size = new System.Drawing.Size(162, 324);
            this.clbEmployee.TabIndex = 82;
            // 
            // cmSelectAllEmployees
            // 
            this.cmSelectAllEmployees.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miSelectAll,
            this.miClearSelect});
            // 
            // miSelectAll
            // 
            this.miSelectAll.Index = 0;
            this.miSelectAll.Text = "全选";
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            // 
            // miClearSelect
            // 
            this.miClearSelect.Index = 1;
            this.miClearSelect.Text = "全不选";
            this.miClearSelect.Click += new System.EventHandler(this.miClearSelect_Click);
            // 
            // btnSelectEmployee
            // 
            this.btnSelectEmployee.Location = new System.Drawing.Point(8, 384);
            this.btnSelectEmployee.Name = "btnSelectEmployee";
            this.btnSelectEmployee.Size = new System.Drawing.Size(96, 23);
            this.btnSelectEmployee.TabIndex = 86;
            this.btnSelectEmployee.Text = "重新选择员工";
            this.btnSelectEmployee.Click += new System.EventHandler(this.btnSelectEmployee_Click);
            // 
            // txtAuditor
            // 
            this.txtAuditor.Location = new System.Drawing.Point(264, 56);
            this.txtAuditor.Name = "txtAuditor";
            this.txtAuditor.ReadOnly = true;
            this.txtAuditor.Size = new System.Drawing.Size(120, 21);
            this.txtAuditor.TabIndex = 13;
            this.txtAuditor.Text = "";
            // 
            // ResBorrowForm
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.butExit;
            this.ClientSize = new System.Drawing.Size(594, 423);
            this.Controls.Add(this.btnSelectEmployee);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.grporder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResBorrowForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "物品领用单";
            this.Load += new System.EventHandler(this.ResBorrowForm_Load);
            this.grporder.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 是否进行了修改
        /// </summary>
        public bool IsSave
        {
            get { return _isUpdated; }
        }

        /// <summary>
        /// 输入验证
        /// </summary>
        private bool ValidateValues()
        {
            // The only input rule is that at least one employee is checked; the warehouseman, date
            // and remark are not checked.
            if (this.clbEmployee.CheckedItems.Count<=0)
            {
                MessageBox.Show("请选择员工！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加明细
        /// </summary>
        private void butAdd_Click(object sender, System.EventArgs e)
        {
            // A new row is appended to the detail view and its row view is passed to the detail
            // dialog for filling. For a new slip the ID box is still empty, so the dialog gets an
            // empty BorrowID.
            ResBorrowDetailsForm resBorrowDetailsForm = new ResBorrowDetailsForm();
            this.borrowDetaildv.AddNew();
            // description is seeded with 0 before the row is handed over.
            this.borrowDetaildv[this.borrowDetaildv.Count-1]["description"] = 0;
            resBorrowDetailsForm.dv = this.borrowDetaildv[this.borrowDetaildv.Count-1];
            resBorrowDetailsForm.BorrowID = this.txtResBorrowid.Text;
            resBorrowDetailsForm.ShowDialog();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void butExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 编辑（显示）
        /// </summary>
        /// <param name="Borrowid">领用单号</param>
        public void Edit(string Borrowid)
        {
            try
            {
                // With an empty ID the header retrieval is skipped, but the detail query below
                // still runs, so borrowDetaildv is assigned in both cases.
                if (Borrowid.Length != 0)
                {
                    this.borrowBI.IDValue = Borrowid;
                    if (this.borrowBI.Retrieve())
                    {
                        this.txtResBorrowid.Text = Borrowid;
                        // Only the slip's own employee is listed and checked, and the list and
                        // reselect button are disabled. butOk treats the disabled list as the sign
                        // that this is an existing slip.
                        DataView dvAllemployee = _employeebi.QuerySimpleByCondition("employeeid='" + (borrowBI.EMPLOYEEID ?? "").Replace("'", "''") + "'");
                        this.clbEmployee.DataSource = dvAllemployee;
                        this.clbEmployee.ValueMember = "employeeid";
                        this.clbEmployee.DisplayMember = "employeename";
                        this.miSelectAll_Click(null, null);
                        this.clbEmployee.Enabled = false;
                        this.btnSelectEmployee.Enabled = false;

                        this.cboWarehouSeman.Text = this.borrowBI.WAREHOUSEMAN;
                        // The date goes in through the picker's Text, so BORROWDATE must be a
                        // string the picker can parse.
                        this.dtpDate.Text = this.borrowBI.BORROWDATE;
                        this.txtDescription.Text = this.borrowBI.DESCRIPTION;
                        this.txtAuditor.Text = this.borrowBI.ASSESSOR;
                    }
                }
                // Loads the detail rows whose borrowid matches the slip; the ID is escaped by
                // doubling quotes.
                this.borrowDetaildv = this.borrowDetailBI.QueryByCondition("borrowid='" + Borrowid.Replace("'", "''") + "'");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ResBorrowForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // For a new slip (no IDValue) with an empty list, the employee picker opens
                // straight away.
                if(this.borrowBI.IDValue==null || this.borrowBI.IDValue.Length==0)
                {
                    if (this.clbEmployee.Items.Count == 0)
                    {
                        this.btnSelectEmployee_Click(null, null);
                    }
                }
                // The warehouseman combo binds only DisplayMember, so its Text, not a value
                // member, is what gets saved.
                DataView dvWarehouseman = borrowBI.GetAllWareHouseMen();
                this.cboWarehouSeman.DataSource = dvWarehouseman;
                this.cboWarehouSeman.DisplayMember = "warehouseman";
                // Binds the grid to the view prepared by Edit; the grid is read-only, so edits
                // happen through the detail dialog.
                this.dgDetails.DataSource = this.borrowDetaildv;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void borrowBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void borrowDetailBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        private void butDetel_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is -1 when the grid has no current row; the delete then goes to the
            // view at that same index.
            if (this.dgDetails.CurrentRowIndex > -1)
            {
                this.borrowDetaildv.Delete(this.dgDetails.CurrentRowIndex);
            }            
        }

        /// <summary>
        /// 确定（保存）
        /// </summary>
        private void butOk_Click(object sender, System.EventArgs e)
        {
            // Existing slip path, which is chosen because Edit disabled the checklist.
            if (!clbEmployee.Enabled)
            {
                // A slip whose STATUS is "已审核" is refused before any field is copied.
                if (this.borrowBI.STATUS == "已审核")
                {
                    MessageBox.Show("已经审核的领用单据不能修改！", "提示");
                    return;
                }                
                this.borrowBI.DESCRIPTION = this.txtDescription.Text;
                this.borrowBI.WAREHOUSEMAN = this.cboWarehouSeman.Text;
                this.borrowBI.BORROWDATE = this.dtpDate.Text;                                                    
                // The detail rows are saved only if the header update succeeds.
                if (this.borrowBI.Update())
                {
                    for (int i = 0; i < this.borrowDetaildv.Count; i++)
                    {
                        // Rows added with butAdd on this slip have no borrowid, so they are given
                        // the header's BORROWID before saving. Rows already loaded keep theirs.
                        if (this.borrowDetaildv[i]["borrowid"].ToString().Length == 0)
                        {
                            this.borrowDetaildv[i]["borrowid"] = this.borrowBI.BORROWID;
                        }                            
                    }
                    this.borrowDetailBI.UpdateRows(this.borrowDetaildv);
                    MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this._isUpdated = true;
                    this.Close();        	
                }
            }
            else
            {
                if (ValidateValues())
                {
                    // The always-false condition "1=2" returns an empty view with the slip table's
                    // columns, which is used as a template for the new rows.
                    DataView dvSaveBorrow = this.borrowBI.QueryByCondition("1=2");
                    for(int i=0;i<this.clbEmployee.CheckedItems.Count;i++)
                    {
                        // One slip row per checked employee, copying that employee's id, name and
                        // number plus the shared header fields.
                        DataRowView drvNewBorrow=dvSaveBorrow.AddNew();
                        drvNewBorrow["employeeid"] = ((DataRowView)this.clbEmployee.CheckedItems[i])["employeeid"];
                        drvNewBorrow["warehouseman"] = this.cboWarehouSeman.Text;
                        drvNewBorrow["borrowdate"] = this.dtpDate.Text;
                        drvNewBorrow["description"] = this.txtDescription.Text;
                        drvNewBorrow["employeename"] = ((DataRowView)this.clbEmployee.CheckedItems[i])["employeename"];
                        drvNewBorrow["employeeno"] = ((DataRowView)this.clbEmployee.CheckedItems[i])["employeeno"];
                        drvNewBorrow.EndEdit();
                    }       
                    // The detail rows are written only when the slip insert succeeds.
                    if (this.borrowBI.InsertRows(dvSaveBorrow))
                    {
                        for (int i = 0; i < dvSaveBorrow.Count; i++)
                        {
                            // For each inserted slip, every detail row has its id cleared and its
                            // borrowid pointed at that slip, and then the whole view is inserted.
                            // For example, 3 employees and 2 details give 3 slips and 6 detail
                            // inserts.
                            for (int j = 0; j < this.borrowDetaildv.Count; j++)
                            {
                                this.borrowDetaildv[j]["borrowdetailsid"] = DBNull.Value;
                                this.borrowDetaildv[j]["borrowid"] = dvSaveBorrow[i]["borrowid"];
                                this.borrowDetaildv[j].EndEdit();
                            }

                            this.borrowDetailBI.InsertRows(this.borrowDetaildv);
                        }    
                        MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this._isUpdated = true;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// A selection with IDs replaces the checklist's data and checks every item. A null or
        /// empty selection leaves the current list unchanged.
        /// </summary>
        private void btnSelectEmployee_Click(object sender, System.EventArgs e)
        {
            SelectEmployeeForm selectEmployeeForm = new SelectEmployeeForm();
            selectEmployeeForm.ShowDialog();
            if (selectEmployeeForm.SelectIDs != null && selectEmployeeForm.SelectIDs.Length > 0)
            {
                // The filter is built the same way as in EmployeeQueryForm: quotes doubled and
                // null IDs turned into ''.
                string strWhere = "employeeid in('" + (selectEmployeeForm.SelectIDs[0] ?? "").Replace("'", "''") + "'";
                for (int i = 1; i < selectEmployeeForm.SelectIDs.Length; i++)
                {
                    strWhere = strWhere + ",'" + (selectEmployeeForm.SelectIDs[i] ?? "").Replace("'", "''") + "'";
                }
                strWhere = strWhere + ")";
                DataView dvAllemployee = this._employeebi.QuerySimpleByCondition(strWhere);
                this.clbEmployee.DataSource = dvAllemployee;
                this.clbEmployee.ValueMember = "employeeid";
                this.clbEmployee.DisplayMember = "employeename";
                this.miSelectAll_Click(null, null);
            }
        }

        private void miClearSelect_Click(object sender, System.EventArgs e)
        {
            // Context-menu action that unchecks every item by index; the list's data is left
            // unchanged.
            for (int i = 0; i < this.clbEmployee.Items.Count; i++)
            {
                this.clbEmployee.SetItemChecked(i, false);                
            }
        }

        private void miSelectAll_Click(object sender, System.EventArgs e)
        {
            // Also called after each rebinding, so every newly listed employee starts out checked.
            for (int i = 0; i < this.clbEmployee.Items.Count; i++)
            {
                this.clbEmployee.SetItemChecked(i, true);                
            }
        }
    }
}
