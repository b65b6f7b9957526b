/*
 * Windows Forms screen for managing evaluation accounts and their items. Accounts appear in
 * tvAccount, grouped by cycle type; choosing one builds the item hierarchy in tvItem and fills
 * dgMain with that account's item rows. Selecting a tree item narrows the grid to that item's
 * children, and the three radio buttons filter the grid view by item type. Toolbar buttons
 * dispatch by their Tag string to the add, edit, delete, import and export routines, which reload
 * the trees when something changed. The move buttons reorder sibling nodes in memory only, and
 * btnSaveOrder writes each node's sibling position back through the item business object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using rennenex.business.bi;
using rennenex.business;


namespace salaryui.evaluation
{
	public class EvaluationItemMainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton tbtnExit;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexSplitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.Splitter splitter2;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TreeView tvItem;
		private System.Windows.Forms.RadioButton rbNormalItem;
		private System.Windows.Forms.RadioButton rbRewardDetail;
		private System.Windows.Forms.RadioButton rbEvaluationStandard;
		private System.Windows.Forms.ToolBarButton tbbEditAccount;
		private System.Windows.Forms.ToolBarButton tbbDeleteAccount;
		private System.Windows.Forms.ToolBarButton tbbNewAccount;
		private System.Windows.Forms.ToolBarButton tbbAddItem;
		private System.Windows.Forms.ToolBarButton tbbEditItem;
		private System.Windows.Forms.ToolBarButton tbbDeleteItem;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.TreeView tvAccount;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnSaveOrder;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnMoveup;
		private System.Windows.Forms.ToolBarButton tbbImport;
		private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton tbbExport;
		private System.Windows.Forms.ToolBarButton toolBarButton11;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Business objects created once per form instance; _evaluationaccountbi also holds
		/// IDValue, which DeleteAccount sets just before calling Delete.
		/// </summary>
		salary.business.bi.EvaluationAccountBI _evaluationaccountbi=salary.business.ABOFactory.BOFactory.GetEvaluationAccountBI();
		salary.business.bi.EvaluationItemBI _evaluationitembi=salary.business.ABOFactory.BOFactory.GetEvaluationItemBI();
		rennenex.business.bi.TypeBI typeBI=rennenex.business.ABusinessFactory.BusinessFactory.CreateTypeBI();
		rennenex.business.bi.DepartmentBI _departmentBI=humanresource.business.ABusinessFactory.BusinessFactory.DepartmentBI;

		public EvaluationItemMainForm()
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EvaluationItemMainForm));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbNewAccount = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tbbEditAccount = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tbbDeleteAccount = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbbAddItem = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.tbbEditItem = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.tbbDeleteItem = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tbtnExit = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.tvItem = new System.Windows.Forms.TreeView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnSaveOrder = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveup = new System.Windows.Forms.Button();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.tvAccount = new System.Windows.Forms.TreeView();
			this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rbEvaluationStandard = new System.Windows.Forms.RadioButton();
			this.rbRewardDetail = new System.Windows.Forms.RadioButton();
			this.rbNormalItem = new System.Windows.Forms.RadioButton();
			this.tbbImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.tbbExport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbNewAccount,
																						this.toolBarButton3,
																						this.tbbEditAccount,
																						this.toolBarButton9,
																						this.tbbImport,
																						this.toolBarButton11,
																						this.tbbExport,
																						this.toolBarButton5,
																						this.tbbDeleteAccount,
																						this.toolBarButton2,
																						this.tbbAddItem,
																						this.toolBarButton6,
																						this.tbbEditItem,
																						this.toolBarButton7,
																						this.tbbDeleteItem,
																						this.toolBarButton4,
																						this.tbtnExit,
																						this.toolBarButton8});
			this.toolBar1.ButtonSize = new System.Drawing.Size(39, 35);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(824, 28);
			this.toolBar1.TabIndex = 7;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tbbNewAccount
			// 
			this.tbbNewAccount.ImageIndex = 0;
			this.tbbNewAccount.Tag = "新增帐套";
			this.tbbNewAccount.Text = "新增帐套";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbEditAccount
			// 
			this.tbbEditAccount.ImageIndex = 1;
			this.tbbEditAccount.Tag = "编辑帐套";
			this.tbbEditAccount.Text = "编辑帐套";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbDeleteAccount
			// 
			this.tbbDeleteAccount.ImageIndex = 2;
			this.tbbDeleteAccount.Tag = "删除帐套";
			this.tbbDeleteAccount.Text = "删除帐套";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbAddItem
			// 
			this.tbbAddItem.ImageIndex = 0;
			this.tbbAddItem.Tag = "新增项目";
			this.tbbAddItem.Text = "新增项目";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbEditItem
			// 
			this.tbbEditItem.ImageIndex = 1;
			this.tbbEditItem.Tag = "编辑项目";
			this.tbbEditItem.Text = "编辑项目";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbDeleteItem
			// 
			this.tbbDeleteItem.ImageIndex = 2;
			this.tbbDeleteItem.Tag = "删除项目";
			this.tbbDeleteItem.Text = "删除项目";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbtnExit
			// 
			this.tbtnExit.ImageIndex = 3;
			this.tbtnExit.Tag = "exit";
			this.tbtnExit.Text = "退出";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton8.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tvItem);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.splitter2);
			this.panel1.Controls.Add(this.tvAccount);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(192, 521);
			this.panel1.TabIndex = 8;
			// 
			// tvItem
			// 
			this.tvItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvItem.ImageIndex = 6;
			this.tvItem.ImageList = this.imageList1;
			this.tvItem.Location = new System.Drawing.Point(0, 219);
			this.tvItem.Name = "tvItem";
			this.tvItem.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																			   new System.Windows.Forms.TreeNode("所有项目", 6, 7)});
			this.tvItem.SelectedImageIndex = 7;
			this.tvItem.Size = new System.Drawing.Size(192, 246);
			this.tvItem.TabIndex = 0;
			this.tvItem.DoubleClick += new System.EventHandler(this.tvItem_DoubleClick);
			this.tvItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvItem_AfterSelect);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnSaveOrder);
			this.panel3.Controls.Add(this.btnMoveDown);
			this.panel3.Controls.Add(this.btnMoveup);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 465);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(192, 56);
			this.panel3.TabIndex = 7;
			// 
			// btnSaveOrder
			// 
			this.btnSaveOrder.Location = new System.Drawing.Point(128, 16);
			this.btnSaveOrder.Name = "btnSaveOrder";
			this.btnSaveOrder.Size = new System.Drawing.Size(40, 23);
			this.btnSaveOrder.TabIndex = 2;
			this.btnSaveOrder.Text = "保存";
			this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Location = new System.Drawing.Point(64, 16);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(56, 23);
			this.btnMoveDown.TabIndex = 1;
			this.btnMoveDown.Text = "下移(&D)";
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveup
			// 
			this.btnMoveup.Location = new System.Drawing.Point(8, 16);
			this.btnMoveup.Name = "btnMoveup";
			this.btnMoveup.Size = new System.Drawing.Size(56, 23);
			this.btnMoveup.TabIndex = 0;
			this.btnMoveup.Text = "上移(&U)";
			this.btnMoveup.Click += new System.EventHandler(this.btnMoveup_Click);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 216);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(192, 3);
			this.splitter2.TabIndex = 6;
			this.splitter2.TabStop = false;
			// 
			// tvAccount
			// 
			this.tvAccount.Dock = System.Windows.Forms.DockStyle.Top;
			this.tvAccount.HideSelection = false;
			this.tvAccount.ImageIndex = 6;
			this.tvAccount.ImageList = this.imageList1;
			this.tvAccount.Location = new System.Drawing.Point(0, 0);
			this.tvAccount.Name = "tvAccount";
			this.tvAccount.SelectedImageIndex = 7;
			this.tvAccount.Size = new System.Drawing.Size(192, 216);
			this.tvAccount.TabIndex = 5;
			this.tvAccount.DoubleClick += new System.EventHandler(this.tvAccount_DoubleClick);
			this.tvAccount.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAccount_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.BindingControl = this.panel1;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.IsControlOnLeft = true;
			this.splitter1.IsControlOnTop = true;
			this.splitter1.IsControlVisible = true;
			this.splitter1.Location = new System.Drawing.Point(192, 28);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 521);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dgMain);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(204, 28);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(620, 521);
			this.panel2.TabIndex = 10;
			// 
			// dgMain
			// 
			this.dgMain.AcceptsEscape = false;
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Dotted;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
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
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 48);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(620, 473);
			this.dgMain.TabIndex = 5;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rbEvaluationStandard);
			this.panel4.Controls.Add(this.rbRewardDetail);
			this.panel4.Controls.Add(this.rbNormalItem);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(620, 48);
			this.panel4.TabIndex = 6;
			// 
			// rbEvaluationStandard
			// 
			this.rbEvaluationStandard.Location = new System.Drawing.Point(264, 16);
			this.rbEvaluationStandard.Name = "rbEvaluationStandard";
			this.rbEvaluationStandard.TabIndex = 2;
			this.rbEvaluationStandard.Text = "考核标准";
			this.rbEvaluationStandard.CheckedChanged += new System.EventHandler(this.rbNormalItem_CheckedChanged);
			// 
			// rbRewardDetail
			// 
			this.rbRewardDetail.Location = new System.Drawing.Point(144, 16);
			this.rbRewardDetail.Name = "rbRewardDetail";
			this.rbRewardDetail.TabIndex = 1;
			this.rbRewardDetail.Text = "奖罚明细";
			this.rbRewardDetail.CheckedChanged += new System.EventHandler(this.rbNormalItem_CheckedChanged);
			// 
			// rbNormalItem
			// 
			this.rbNormalItem.Checked = true;
			this.rbNormalItem.Location = new System.Drawing.Point(24, 16);
			this.rbNormalItem.Name = "rbNormalItem";
			this.rbNormalItem.TabIndex = 0;
			this.rbNormalItem.TabStop = true;
			this.rbNormalItem.Text = "考核项目";
			this.rbNormalItem.CheckedChanged += new System.EventHandler(this.rbNormalItem_CheckedChanged);
			// 
			// tbbImport
			// 
			this.tbbImport.ImageIndex = 1;
			this.tbbImport.Tag = "导入帐套";
			this.tbbImport.Text = "导入帐套";
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbExport
			// 
			this.tbbExport.ImageIndex = 1;
			this.tbbExport.Tag = "导出帐套";
			this.tbbExport.Text = "导出帐套";
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// EvaluationItemMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(824, 549);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EvaluationItemMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "考核帐套管理";
			this.Load += new System.EventHandler(this.EvaluationItemMainForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region action methord
		/// <summary>
		/// Rebuilds the account tree from scratch: one unselectable group node per cycle type, with
		/// that type's accounts beneath it; accounts whose cycletype matches no entry in the type
		/// list are not shown.
		/// </summary>
		private void LoadAccountTree()
		{
			tvAccount.Nodes.Clear();

			DataView dv=_evaluationaccountbi.QueryByCondition(null);
			if(dv!=null)
			{
				for(int i=0;i<salary.util.EvaluationCycleType.Types.Length;i++)
				{
					TreeNode tn=new TreeNode(salary.util.EvaluationCycleType.Types[i]);
					// The same view is refiltered on every pass, so dv.Count and dv[j] refer only
					// to rows of the current cycle type.
					dv.RowFilter="cycletype='"+salary.util.EvaluationCycleType.Types[i]+"'";
					for(int j=0;j<dv.Count;j++)
					{
						TreeNode subtn=new TreeNode(dv[j]["accountname"].ToString());
						// The account id in Tag is what marks a node as a real account; group
						// nodes keep a null Tag, which the selection handlers use to ignore them.
						subtn.Tag=dv[j]["evaluationaccountid"];
						subtn.ImageIndex=0;
						subtn.SelectedImageIndex=1;
						tn.Nodes.Add(subtn);
					}
					tvAccount.Nodes.Add(tn);
				}
			}
		}

		/// <summary>
		/// Expects a selected account node with a non-null Tag, which tvAccount_AfterSelect checks
		/// before calling. Top-level items are rows with an empty parentitemname, and LoadSubItem
		/// attaches their descendants.
		/// </summary>
		private void LoadItem()
		{
			// Only the children of the designer-built root node are cleared, so the root stays at
			// Nodes[0] for later code that uses it.
			tvItem.Nodes[0].Nodes.Clear();
			string condition=tvAccount.SelectedNode.Tag.ToString();

			DataView dv=_evaluationitembi.QueryItemByAccountID(condition);
			if(dv!=null)
			{
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["parentitemname"].ToString().Length==0)
					{
						TreeNode tn=new TreeNode(dv[i]["itemname"].ToString());
						tn.Tag=dv[i]["evaluationitemid"];
						tn.ImageIndex=0;
						tn.SelectedImageIndex=1;
						tvItem.Nodes[0].Nodes.Add(tn);
						LoadSubItem(tn,dv);
					}
				}
			}
			tvItem.ExpandAll();
			// Refreshes the grid after the tree is rebuilt, since the previous item selection no
			// longer exists.
			InitDataGrid();
		}

		/// <summary>
		/// Children are linked by parent name rather than id: a row becomes a child of tn when its
		/// parentitemname equals tn.Text, so two items with the same name both receive the same
		/// children.
		/// </summary>
		private void LoadSubItem(TreeNode tn,DataView dv)
		{
			for(int i=0;i<dv.Count;i++)
			{
				if(dv[i]["parentitemname"].ToString()==tn.Text && !IsOnPath(tn,dv[i]["evaluationitemid"]))
				{
					TreeNode subtn=new TreeNode(dv[i]["itemname"].ToString());
					subtn.Tag=dv[i]["evaluationitemid"];
					subtn.ImageIndex=0;
					subtn.SelectedImageIndex=1;
					tn.Nodes.Add(subtn);
					// Recursion stops when no row names this node as parent; a row already on
					// the path to this node is skipped, so an item is never nested under itself.
					LoadSubItem(subtn,dv);
				}
			}
		}

		/// <summary>
		/// Walks from tn up to the root comparing Tag strings with id; the root node has no Tag and
		/// never matches.
		/// </summary>
		private bool IsOnPath(TreeNode tn,object id)
		{
			for(TreeNode n=tn;n!=null;n=n.Parent)
			{
				if(n.Tag!=null && n.Tag.ToString()==id.ToString()) return true;
			}
			return false;
		}

		/// <summary>
		/// With no account chosen the grid is emptied. Otherwise it shows every item of the
		/// account, or, when a real item node is selected, only the rows whose parentitemname
		/// equals that node's text; single quotes are doubled so names containing them stay inside
		/// the SQL literal.
		/// </summary>
		private void InitDataGrid()
		{
			if(tvAccount.SelectedNode==null || tvAccount.SelectedNode.Tag==null)
			{
				dgMain.DataSource=null;
			}
			else
			{
				DataView dv = null;
				if(tvItem.SelectedNode==null || tvItem.SelectedNode.Tag==null)
				{
					dv=_evaluationitembi.QueryByCondition("evaluationaccountid='"+tvAccount.SelectedNode.Tag.ToString().Replace("'","''")+"'");
				}
				else
				{
					dv =_evaluationitembi.QueryByCondition("evaluationaccountid='"+tvAccount.SelectedNode.Tag.ToString().Replace("'","''")+"' and parentitemname='"+tvItem.SelectedNode.Text.Replace("'","''")+"'");
				}
				dgMain.DataSource=dv;
				// The grid columns are regenerated from the new view, then the radio-button filter
				// is applied again because the fresh view has no RowFilter yet.
				dgMain.RetrieveStructure();
				rbNormalItem_CheckedChanged(null,null);
			}
		}

		/// <summary>
		/// isnew opens an empty dialog; editing requires a selected account node with a non-empty
		/// Tag, which becomes the dialog's ID. The account tree is reloaded only if the dialog
		/// reports IsUpdated.
		/// </summary>
		private void EditAccount(bool isnew)
		{
			try
			{
				EvaluationAccountEditForm form=new EvaluationAccountEditForm();
				if(!isnew)
				{
					if(tvAccount.SelectedNode!=null && tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length>0)
					{
						form.ID = tvAccount.SelectedNode.Tag.ToString();
					}
					else
					{
						MessageBox.Show("请选中一个考核帐套!","修改",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
				}
				form.ShowDialog();
				if(form.IsUpdated)
				{
					LoadAccountTree();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Asks for confirmation first, then deletes by the selected node's Tag; a group node or no
		/// selection does nothing. On success the node is removed locally instead of reloading the
		/// tree.
		/// </summary>
		private void DeleteAccount()
		{
			if(MessageBox.Show("您确定要删除选中考核帐套？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				if(tvAccount.SelectedNode!=null && tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length>0)
				{
					_evaluationaccountbi.IDValue=tvAccount.SelectedNode.Tag.ToString();
					if(_evaluationaccountbi.Delete())
					{
						tvAccount.SelectedNode.Remove();
					}
				}
			}
		}

		/// <summary>
		/// Editing takes the id from tvItem when the tree has focus, otherwise from the current
		/// grid row, which must be a data record and not a group or total row. A new item needs an
		/// account; in the standard and reward modes it also gets that item type and, when an item
		/// node is selected, its name as parent.
		/// </summary>
		private void EditItem(bool isnew)
		{
			EvaluationItemEditForm form=new EvaluationItemEditForm();
			if(!isnew)
			{
				if(tvItem.Focused && tvItem.SelectedNode!=null)
				{
					if(tvItem.SelectedNode.Tag == null || tvItem.SelectedNode.Tag.ToString().Length==0)
					{
						MessageBox.Show("请选中一个有效的考核项目!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					form.ID=tvItem.SelectedNode.Tag.ToString();
				}
				else
				{
					if(dgMain.Row<0 || dgMain.GetRow().RowType != Janus.Windows.GridEX.RowType.Record)
					{
						MessageBox.Show("请选中列表中一行记录!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					form.ID=dgMain.GetValue("evaluationitemid").ToString();
				}
			}
			else
			{
				if(tvAccount.SelectedNode!=null && tvAccount.SelectedNode.Tag != null)
				{
					form.AccountID=tvAccount.SelectedNode.Tag.ToString();
					if(rbEvaluationStandard.Checked)
					{
						form.ItemType="考核标准";
						if(tvItem.SelectedNode!=null && tvItem.SelectedNode.Tag!=null)
						{
							form.ParentItemName=tvItem.SelectedNode.Text;
						}
					}
					else if(rbRewardDetail.Checked)
					{
						form.ItemType="奖罚细则";
						if(tvItem.SelectedNode!=null && tvItem.SelectedNode.Tag!=null)
						{
							form.ParentItemName=tvItem.SelectedNode.Text;
						}
					}
				}
				else
				{
					MessageBox.Show("请选中项目所属的考核帐套!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
			}

			form.ShowDialog();
			if(form.IsUpdated)
			{
				// Only items in the normal mode appear in the item tree, so the tree is rebuilt
				// for that mode; the other modes just refresh the grid.
				if(rbNormalItem.Checked)
				{
					LoadItem();
				}
				else
				{
					InitDataGrid();
				}
			}
		}

		/// <summary>
		/// Collects the ids of all selected grid rows into a comma list, e.g. rows 12 and 15 give
		/// "12,15," trimmed to "12,15", then deletes them with one "evaluationitemid in (12,15)"
		/// condition after confirmation.
		/// </summary>
		private void DeleteSelectedItems()
		{
			try
			{
				string ids="";

				for(int i=0;i<dgMain.SelectedItems.Count;i++)
				{
					ids+=dgMain.SelectedItems[i].GetRow().Cells["evaluationitemid"].Text+",";
				}

				if(ids.Length>0)
				{
					if(MessageBox.Show("您确定要删除选中考核项目？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
					{
						ids=ids.Remove(ids.Length-1,1).ToString();
						string condition="evaluationitemid in ("+ids+")";
						if(_evaluationitembi.DeleteByCondition(condition))
						{
							MessageBox.Show("删除成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							LoadItem();
						}
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// The "1=2" condition returns empty views that still carry the table schemas, so ReadXml
		/// can fill both tables from the file by table name. Only the first account row is
		/// inserted, and every item is relinked to it.
		/// </summary>
		private void Import()
		{
			string fn=GetRestorePath();
			if(fn != null)
			{
				DataView dv_account=_evaluationaccountbi.QueryByCondition("1=2");
				DataView dv_item=_evaluationitembi.QueryByCondition("1=2");

				DataSet ds=new DataSet();
				ds.Tables.Add(dv_account.Table);
				ds.Tables.Add(dv_item.Table);
				
				ds.ReadXml(fn);
				
				// The account id is cleared before insert; the items are then assigned whatever
				// value the row holds after InsertRows, and their own ids are cleared as well.
				dv_account[0]["evaluationaccountid"]=System.DBNull.Value;
				_evaluationaccountbi.InsertRows(dv_account);

				for(int i=0;i<dv_item.Count;i++)
				{
					dv_item[i]["evaluationaccountid"]=dv_account[0]["evaluationaccountid"];
					dv_item[i]["evaluationitemid"]=System.DBNull.Value;
				}
				if(_evaluationitembi.InsertRows(dv_item))
				{
					MessageBox.Show("导入成功！","提示");
					LoadAccountTree();
				}
			}
		}

		/// <summary>
		/// Writes the selected account row and all its items into one XML file in the two-table
		/// layout Import reads back. Nothing happens when the account has no items or the dialog is
		/// cancelled.
		/// </summary>
		private void Export()
		{
			if(tvAccount.SelectedNode!=null && tvAccount.SelectedNode.Tag != null && tvAccount.SelectedNode.Tag.ToString().Length>0)
			{
				DataView dv_account=_evaluationaccountbi.QueryByCondition("evaluationaccountid='"+tvAccount.SelectedNode.Tag.ToString().Replace("'","''")+"'");
				DataView dv_item=_evaluationitembi.QueryByCondition("evaluationaccountid='"+tvAccount.SelectedNode.Tag.ToString().Replace("'","''")+"'");
				if(dv_account!=null && dv_account.Count>0 && dv_item!=null && dv_item.Count>0)
				{
					string fn=GetBackupPath();
					if(fn!=null && fn.Length>0)
					{
						DataSet ds=new DataSet();
						ds.Tables.Add(dv_account.Table);
						ds.Tables.Add(dv_item.Table);

						ds.WriteXml(fn);
						MessageBox.Show("导出成功！","提示");
					}
				}
			}
		}

		/// <summary>
		/// Returns the chosen file path, or null when the user cancels or the dialog throws, after
		/// showing the error message.
		/// </summary>
		private string GetRestorePath()
		{
			try
			{
				OpenFileDialog fd = new OpenFileDialog();
				fd.Title="选择导入文件";
				fd.Filter = "数据文件(*.xml)|*.xml|所有文件 (*.*)|*.*" ;
				fd.FilterIndex = 1 ;
				fd.RestoreDirectory = true ;
				fd.Multiselect=false;
				fd.RestoreDirectory = true ;
				fd.CheckFileExists=true;
				fd.CheckPathExists=true;

				if (fd.ShowDialog() == DialogResult.OK)
				{
					return fd.FileName;
				}
				else
				{
					return null;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return null;
			}		
		}

		/// <summary>
		/// Proposes the selected account's name plus ".xml" as the file name; returns null on
		/// cancel or error, like GetRestorePath.
		/// </summary>
		private string GetBackupPath()
		{
			try
			{
				SaveFileDialog fd = new SaveFileDialog();
				fd.Title="导出到...";
				fd.Filter = "数据文件(*.xml)|*.xml|所有文件 (*.*)|*.*" ;
				fd.FilterIndex = 1 ;
				fd.RestoreDirectory = true ;
				fd.CheckPathExists=true;
				fd.FileName=tvAccount.SelectedNode.Text+".xml";

				if (fd.ShowDialog() == DialogResult.OK)
				{
					return fd.FileName ;
				}
				else
				{
					return null;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return null;
			}		
		}


		#endregion

		#region form event 
		private void EvaluationItemMainForm_Load(object sender, System.EventArgs e)
		{
			LoadAccountTree();
		}

		/// <summary>
		/// The exit Tag is handled before the switch; all other buttons are matched by Tag text,
		/// and separators carry no Tag.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Tag.ToString()=="exit")
			{
				this.Close();
				return;
			}
			switch(e.Button.Tag.ToString())
			{
				case "新增帐套":
					EditAccount(true);
					break;
				case "编辑帐套":
					EditAccount(false);
					break;
				case "删除帐套":
					DeleteAccount();
					break;
				case "新增项目":
					EditItem(true);
					break;
				case "编辑项目":
					EditItem(false);
					break;
				case "删除项目":
					DeleteSelectedItems();
					break;
				case "导出帐套":
					Export();
					break;
				case "导入帐套":
					Import();
					break;
			}
		}

		private void dgMain_DoubleClick(object sender, System.EventArgs e)
		{
			EditItem(false);
		}

		/// <summary>
		/// Group nodes have a null Tag, so selecting a cycle-type node leaves the item tree and
		/// grid as they were.
		/// </summary>
		private void tvAccount_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tvAccount.SelectedNode!=null && tvAccount.SelectedNode.Tag!=null)
			{
				LoadItem();
			}
		}

		#endregion

		/// <summary>
		/// Shared CheckedChanged handler for all three radio buttons, also called by InitDataGrid
		/// with null arguments; it only sets RowFilter on the grid's current view, so it does
		/// nothing before data is loaded. Normal mode shows two item types, and the other two modes
		/// show one each.
		/// </summary>
		private void rbNormalItem_CheckedChanged(object sender, System.EventArgs e)
		{
			DataView dv=(DataView)dgMain.DataSource;
			if(dv==null) return;
			if(rbNormalItem.Checked)
			{
				dv.RowFilter="itemtype='基本项' or itemtype='计算项'";
			}
			else if(rbEvaluationStandard.Checked)
			{
				dv.RowFilter="itemtype='考核标准'";
			}
			else
			{
				dv.RowFilter="itemtype='奖罚细则'";
			}
		}

		private void tvItem_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.InitDataGrid();
		}

		/// <summary>
		/// Guards skip the root node, which has no Tag, and a node that is already first. The node
		/// is removed and reinserted one position earlier within the same parent, e.g. index 2
		/// becomes 1; the change stays in the tree until btnSaveOrder runs.
		/// </summary>
		private void btnMoveup_Click(object sender, System.EventArgs e)
		{
			if(tvItem.SelectedNode==null || tvItem.SelectedNode.Tag==null || tvItem.SelectedNode.Tag.ToString().Length==0 
				|| tvItem.SelectedNode.Index==0) 
			{
				return;
			}

			TreeNode tn=tvItem.SelectedNode;
			int index=tn.Index;
			TreeNode pn=tn.Parent;
			pn.Nodes.Remove(tn);

			pn.Nodes.Insert(index-1,tn);

			tvItem.SelectedNode=tn;

		}

		/// <summary>
		/// Same as moving up, but refused when the node is already its parent's last child; the
		/// root is stopped by the Tag check before its Parent is read.
		/// </summary>
		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			if(tvItem.SelectedNode==null || tvItem.SelectedNode.Tag==null || tvItem.SelectedNode.Tag.ToString().Length==0 
				|| tvItem.SelectedNode.Index==tvItem.SelectedNode.Parent.Nodes.Count-1) 
			{
				return;
			}

			TreeNode tn=tvItem.SelectedNode;
			int index=tn.Index;
			TreeNode pn=tn.Parent;
			pn.Nodes.Remove(tn);

			pn.Nodes.Insert(index+1,tn);

			tvItem.SelectedNode=tn;
		}

		/// <summary>
		/// Builds one row per item node holding its id and its position among its siblings, so
		/// numbering restarts at 0 under each parent: root children A, B get 0, 1 and A's child C
		/// gets 0.
		/// </summary>
		private void btnSaveOrder_Click(object sender, System.EventArgs e)
		{
			TreeNode root=tvItem.Nodes[0];
			DataTable dt=new DataTable();
			dt.Columns.Add("evaluationitemid");
			dt.Columns.Add("orderid");
			
			for(int i=0;i<root.Nodes.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dt.Rows.Add(dr);

				// AcceptChanges marks the newly added row Unchanged, so the assignments that
				// follow leave it Modified and UpdateRows sees update rows rather than inserts.
				dr.AcceptChanges();
				dr[0]=root.Nodes[i].Tag;
				dr[1]=i;
				dr.EndEdit();

				GetNodeOrder(dt,root.Nodes[i]);
			}
			
			DataView dv=dt.DefaultView;

			_evaluationitembi.UpdateRows(dv);

		}


		/// <summary>
		/// Recursive depth-first step of btnSaveOrder, adding rows for each child of tn and then
		/// for that child's own children.
		/// </summary>
		private void GetNodeOrder(DataTable dt,TreeNode tn)
		{
			for(int i=0;i<tn.Nodes.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dt.Rows.Add(dr);

				dr.AcceptChanges();
				dr[0]=tn.Nodes[i].Tag;
				dr[1]=i;
				dr.EndEdit();
				
				GetNodeOrder(dt,tn.Nodes[i]);
			}
		}

		private void tvAccount_DoubleClick(object sender, System.EventArgs e)
		{
			EditAccount(false);
		}

		private void tvItem_DoubleClick(object sender, System.EventArgs e)
		{
			EditItem(false);
		}
	}
}
