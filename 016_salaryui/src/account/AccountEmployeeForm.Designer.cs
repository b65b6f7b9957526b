namespace salaryui.account
{
    partial class AccountEmployeeForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountEmployeeForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbSelectAccout = new System.Windows.Forms.RadioButton();
            this.rbDisplayEmpty = new System.Windows.Forms.RadioButton();
            this.rbDisplayall = new System.Windows.Forms.RadioButton();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEditAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExit = new System.Windows.Forms.ToolStripButton();
            this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeDept);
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
            this.treeDept.Size = new System.Drawing.Size(184, 531);
            this.treeDept.TabIndex = 0;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = "只显示";
            this.treeDept.UserID = null;
            this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            this.treeDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.treeDept_FireCheckAll);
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
            this.dgMain.AcceptsEscape = false;
            this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgMain.AlternatingColors = true;
            this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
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
            this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroups;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(0, 48);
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
            this.dgMain.Size = new System.Drawing.Size(596, 481);
            this.dgMain.TabIndex = 7;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMain.FireItemDoubleClick += new rennenex.windows.ui.DataGridDoubleClickEventHandler(this.dgItem_rennenexDataGridDoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbSelectAccout);
            this.panel3.Controls.Add(this.rbDisplayEmpty);
            this.panel3.Controls.Add(this.rbDisplayall);
            this.panel3.Controls.Add(this.cmbAccount);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(596, 48);
            this.panel3.TabIndex = 4;
            // 
            // rbSelectAccout
            // 
            this.rbSelectAccout.Location = new System.Drawing.Point(224, 16);
            this.rbSelectAccout.Name = "rbSelectAccout";
            this.rbSelectAccout.Size = new System.Drawing.Size(104, 24);
            this.rbSelectAccout.TabIndex = 47;
            this.rbSelectAccout.Text = "按帐套查询:";
            this.rbSelectAccout.CheckedChanged += new System.EventHandler(this.tbDisplayall_CheckedChanged);
            // 
            // rbDisplayEmpty
            // 
            this.rbDisplayEmpty.Location = new System.Drawing.Point(104, 16);
            this.rbDisplayEmpty.Name = "rbDisplayEmpty";
            this.rbDisplayEmpty.Size = new System.Drawing.Size(112, 24);
            this.rbDisplayEmpty.TabIndex = 46;
            this.rbDisplayEmpty.Text = "未分配帐套员工";
            this.rbDisplayEmpty.CheckedChanged += new System.EventHandler(this.tbDisplayall_CheckedChanged);
            // 
            // rbDisplayall
            // 
            this.rbDisplayall.Checked = true;
            this.rbDisplayall.Location = new System.Drawing.Point(16, 16);
            this.rbDisplayall.Name = "rbDisplayall";
            this.rbDisplayall.Size = new System.Drawing.Size(104, 24);
            this.rbDisplayall.TabIndex = 45;
            this.rbDisplayall.TabStop = true;
            this.rbDisplayall.Text = "全部员工";
            this.rbDisplayall.CheckedChanged += new System.EventHandler(this.tbDisplayall_CheckedChanged);
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(328, 16);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(160, 20);
            this.cmbAccount.TabIndex = 44;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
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
            this.tbEditAccount,
            this.toolStripSeparator2,
            this.tbEdit,
            this.toolStripSeparator3,
            this.tbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEditAccount
            // 
            this.tbEditAccount.Image = global::salaryui.Properties.Resources.application_add;
            this.tbEditAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditAccount.Name = "tbEditAccount";
            this.tbEditAccount.Size = new System.Drawing.Size(73, 22);
            this.tbEditAccount.Tag = "修改员工帐套";
            this.tbEditAccount.Text = "选择帐套";
            this.tbEditAccount.Click += new System.EventHandler(this.tbEditAccount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEdit
            // 
            this.tbEdit.Image = global::salaryui.Properties.Resources.application_edit;
            this.tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(73, 22);
            this.tbEdit.Tag = "取消帐套";
            this.tbEdit.Text = "取消帐套";
            this.tbEdit.Click += new System.EventHandler(this.tbEditAccount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnExit
            // 
            this.tbtnExit.Image = global::salaryui.Properties.Resources.door_in;
            this.tbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExit.Name = "tbtnExit";
            this.tbtnExit.Size = new System.Drawing.Size(49, 22);
            this.tbtnExit.Tag = "exit";
            this.tbtnExit.Text = "退出";
            this.tbtnExit.Click += new System.EventHandler(this.tbEditAccount_Click);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(794, 19);
            this.xbCaption.TabIndex = 17;
            // 
            // AccountEmployeeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountEmployeeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员帐套配置";
            this.Load += new System.EventHandler(this.AccountEmployeeForm_Load);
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

        private System.Windows.Forms.Panel panel1;
        private rennenex.windows.ui.rennenexSplitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList ilTree;
        private System.Windows.Forms.RadioButton rbDisplayEmpty;
        private System.Windows.Forms.RadioButton rbSelectAccout;
        private System.Windows.Forms.ComboBox cmbAccount;
        private HumanResource.common.PrivilegeDeptTreeView treeDept;
        private rennenex.windows.ui.janus.JanusDataGrid dgMain;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbEditAccount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnExit;
        private rennenex.windows.ui.common.rennenexCaption xbCaption;
        private System.Windows.Forms.RadioButton rbDisplayall;
    }
}
