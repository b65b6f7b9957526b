/*
 * Manages assessment rules on a single form. A top-left tree lists rules in an audited group and
 * an unaudited group. The tree below it shows the selected rule's items, grouped by item class.
 * The right side lists the employees assigned to the rule, filtered by the departments checked in
 * tvDept. Toolbar actions pass a privilege check, call the business objects, then rebuild the rule
 * tree. Selecting a rule rebuilds the item tree and the employee grid, unless _isloading is set,
 * which happens while the rule tree is being repopulated.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business;
using Comm = salary.util.PEItemType;
using salaryui.account;
using HumanResource;
using salary.business.bi;
using static salary.business.ABOFactory;
namespace salaryui.performance
{
	/// <summary>
	/// PERuleMainForm 的摘要说明。
	/// </summary>
	public class PERuleMainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexSplitter splitter1;
		private System.Windows.Forms.Panel panel2;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region BI

		private salary.business.bi.PEItemBI _peitembi = BOFactory.GetPEItemBI();
		private salary.business.bi.PESubItemBI _pesubitembi = BOFactory.GetPESubItemBI();
		private salary.business.bi.PERule_PEItemBI _perule_peitembi = BOFactory.GetPERule_PEItemBI();
		private salary.business.bi.PERuleBI _perule = BOFactory.GetPERuleBI();
		private salary.business.bi.PERule_EmployeeBI _perule_employeebi = BOFactory.GetPERule_EmployeeBI();

		/// <summary>
		/// Starts true, so InitItemTree and InitDataGrid do nothing until the first InitRuleTree
		/// call clears it. The selection made during that call therefore does not load items or
		/// employees.
		/// </summary>
		private bool _isloading = true;

		#endregion

		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbtnExit;
		private System.Windows.Forms.TreeView tvItem;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ToolBarButton tbbAddRule;
		private System.Windows.Forms.ToolBarButton tbbEditRule;
		private System.Windows.Forms.ToolBarButton tbbCopyRule;
		private System.Windows.Forms.ToolBarButton tbbAuditRule;
		private System.Windows.Forms.ToolBarButton tbbDeleteRule;
		private System.Windows.Forms.TreeView tvPERule;
		private rennenex.windows.ui.rennenexDataGrid dgEmployee;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.Button btnRemoveItem;
		private System.Windows.Forms.Button btnAddItem;
		private HumanResource.common.PrivilegeDeptTreeView tvDept;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Button btnRemoveEmployee;
		private System.Windows.Forms.Button btnAddEmployee;
		private System.Windows.Forms.Panel pnlSelectItem;
		private System.Windows.Forms.Panel pnlSelectEmployee;
		private System.Windows.Forms.ImageList ilTree;


		public PERuleMainForm()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PERuleMainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.tvItem = new System.Windows.Forms.TreeView();
			this.ilTree = new System.Windows.Forms.ImageList(this.components);
			this.pnlSelectItem = new System.Windows.Forms.Panel();
			this.btnRemoveItem = new System.Windows.Forms.Button();
			this.btnAddItem = new System.Windows.Forms.Button();
			this.tvPERule = new System.Windows.Forms.TreeView();
			this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgEmployee = new rennenex.windows.ui.rennenexDataGrid();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.pnlSelectEmployee = new System.Windows.Forms.Panel();
			this.btnRemoveEmployee = new System.Windows.Forms.Button();
			this.btnAddEmployee = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbAddRule = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tbbEditRule = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tbbCopyRule = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbbAuditRule = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tbbDeleteRule = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tbtnExit = new System.Windows.Forms.ToolBarButton();
			this.panel1.SuspendLayout();
			this.pnlSelectItem.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).BeginInit();
			this.pnlSelectEmployee.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tvItem);
			this.panel1.Controls.Add(this.splitter2);
			this.panel1.Controls.Add(this.pnlSelectItem);
			this.panel1.Controls.Add(this.tvPERule);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.panel1.Location = new System.Drawing.Point(0, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 547);
			this.panel1.TabIndex = 1;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 232);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(184, 3);
			this.splitter2.TabIndex = 8;
			this.splitter2.TabStop = false;
			// 
			// tvItem
			// 
			this.tvItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvItem.HideSelection = false;
			this.tvItem.ImageList = this.ilTree;
			this.tvItem.Location = new System.Drawing.Point(0, 235);
			this.tvItem.Name = "tvItem";
			this.tvItem.SelectedImageIndex = 2;
			this.tvItem.Size = new System.Drawing.Size(184, 256);
			this.tvItem.TabIndex = 5;
			// 
			// ilTree
			// 
			this.ilTree.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
			this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlSelectItem
			// 
			this.pnlSelectItem.Controls.Add(this.btnRemoveItem);
			this.pnlSelectItem.Controls.Add(this.btnAddItem);
			this.pnlSelectItem.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSelectItem.Enabled = false;
			this.pnlSelectItem.Location = new System.Drawing.Point(0, 491);
			this.pnlSelectItem.Name = "pnlSelectItem";
			this.pnlSelectItem.Size = new System.Drawing.Size(184, 56);
			this.pnlSelectItem.TabIndex = 6;
			// 
			// btnRemoveItem
			// 
			this.btnRemoveItem.Location = new System.Drawing.Point(88, 16);
			this.btnRemoveItem.Name = "btnRemoveItem";
			this.btnRemoveItem.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveItem.TabIndex = 1;
			this.btnRemoveItem.Text = "删除项目";
			this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
			// 
			// btnAddItem
			// 
			this.btnAddItem.Location = new System.Drawing.Point(8, 16);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(72, 23);
			this.btnAddItem.TabIndex = 0;
			this.btnAddItem.Text = "新增项目";
			this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
			// 
			// tvPERule
			// 
			this.tvPERule.Dock = System.Windows.Forms.DockStyle.Top;
			this.tvPERule.HideSelection = false;
			this.tvPERule.ImageList = this.ilTree;
			this.tvPERule.Location = new System.Drawing.Point(0, 0);
			this.tvPERule.Name = "tvPERule";
			this.tvPERule.SelectedImageIndex = 2;
			this.tvPERule.Size = new System.Drawing.Size(184, 232);
			this.tvPERule.TabIndex = 7;
			this.tvPERule.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPERule_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.BindingControl = this.panel1;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.IsControlOnLeft = true;
			this.splitter1.IsControlOnTop = true;
			this.splitter1.IsControlVisible = true;
			this.splitter1.Location = new System.Drawing.Point(184, 28);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 547);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.dgEmployee);
			this.panel2.Controls.Add(this.splitter3);
			this.panel2.Controls.Add(this.tvDept);
			this.panel2.Controls.Add(this.pnlSelectEmployee);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(196, 28);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(598, 547);
			this.panel2.TabIndex = 4;
			// 
			// dgEmployee
			// 
			this.dgEmployee.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgEmployee.BackColor = System.Drawing.Color.GhostWhite;
			this.dgEmployee.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgEmployee.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgEmployee.CaptionForeColor = System.Drawing.Color.Black;
			this.dgEmployee.DataMember = "";
			this.dgEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgEmployee.FlatMode = false;
			this.dgEmployee.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgEmployee.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgEmployee.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgEmployee.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgEmployee.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgEmployee.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgEmployee.LinkColor = System.Drawing.Color.Teal;
			this.dgEmployee.Location = new System.Drawing.Point(187, 0);
			this.dgEmployee.Name = "dgEmployee";
			this.dgEmployee.ReadOnly = true;
			this.dgEmployee.ReportTitle = "";
			this.dgEmployee.RowHeaderColor = System.Drawing.Color.Black;
			this.dgEmployee.RowHeaderColumnIndex = -1;
			this.dgEmployee.Size = new System.Drawing.Size(409, 489);
			this.dgEmployee.TabIndex = 1;
			this.dgEmployee.TableStyle = null;
			this.dgEmployee.UseToolTip = false;
			// 
			// splitter3
			// 
			this.splitter3.Location = new System.Drawing.Point(184, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(3, 489);
			this.splitter3.TabIndex = 3;
			this.splitter3.TabStop = false;
			// 
			// tvDept
			// 
			this.tvDept.AccessFieldName = null;
			this.tvDept.CheckBoxes = true;
			this.tvDept.DataSource = null;
			this.tvDept.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvDept.HideSelection = false;
			this.tvDept.IDFieldName = "deptid";
			this.tvDept.IsChecking = false;
			this.tvDept.IsInitializing = false;
			this.tvDept.Location = new System.Drawing.Point(0, 0);
			this.tvDept.ModuleID = null;
			this.tvDept.ModuleName = null;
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
			this.tvDept.Size = new System.Drawing.Size(184, 489);
			this.tvDept.TabIndex = 2;
			this.tvDept.TextFieldName = "deptname";
			this.tvDept.UncheckedAccessType = null;
			this.tvDept.UserID = null;
			this.tvDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDept_AfterCheck);
			// 
			// pnlSelectEmployee
			// 
			this.pnlSelectEmployee.Controls.Add(this.btnRemoveEmployee);
			this.pnlSelectEmployee.Controls.Add(this.btnAddEmployee);
			this.pnlSelectEmployee.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSelectEmployee.Enabled = false;
			this.pnlSelectEmployee.Location = new System.Drawing.Point(0, 489);
			this.pnlSelectEmployee.Name = "pnlSelectEmployee";
			this.pnlSelectEmployee.Size = new System.Drawing.Size(596, 56);
			this.pnlSelectEmployee.TabIndex = 0;
			// 
			// btnRemoveEmployee
			// 
			this.btnRemoveEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveEmployee.Location = new System.Drawing.Point(504, 16);
			this.btnRemoveEmployee.Name = "btnRemoveEmployee";
			this.btnRemoveEmployee.TabIndex = 1;
			this.btnRemoveEmployee.Text = "取消员工";
			this.btnRemoveEmployee.Click += new System.EventHandler(this.btnRemoveEmployee_Click);
			// 
			// btnAddEmployee
			// 
			this.btnAddEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddEmployee.Location = new System.Drawing.Point(416, 16);
			this.btnAddEmployee.Name = "btnAddEmployee";
			this.btnAddEmployee.TabIndex = 0;
			this.btnAddEmployee.Text = "选择员工";
			this.btnAddEmployee.Click += new System.EventHandler(this.btnAddEmployee_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbAddRule,
																						this.toolBarButton4,
																						this.tbbEditRule,
																						this.toolBarButton1,
																						this.tbbCopyRule,
																						this.toolBarButton2,
																						this.tbbAuditRule,
																						this.toolBarButton3,
																						this.tbbDeleteRule,
																						this.toolBarButton5,
																						this.tbtnExit});
			this.toolBar1.ButtonSize = new System.Drawing.Size(39, 30);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList2;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(794, 28);
			this.toolBar1.TabIndex = 7;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tbbAddRule
			// 
			this.tbbAddRule.ImageIndex = 0;
			this.tbbAddRule.Tag = "新增规则";
			this.tbbAddRule.Text = "新增规则";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbEditRule
			// 
			this.tbbEditRule.ImageIndex = 1;
			this.tbbEditRule.Tag = "编辑规则";
			this.tbbEditRule.Text = "编辑规则";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbCopyRule
			// 
			this.tbbCopyRule.ImageIndex = 7;
			this.tbbCopyRule.Tag = "复制规则";
			this.tbbCopyRule.Text = "复制规则";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbAuditRule
			// 
			this.tbbAuditRule.ImageIndex = 1;
			this.tbbAuditRule.Tag = "审核规则";
			this.tbbAuditRule.Text = "审核规则";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbDeleteRule
			// 
			this.tbbDeleteRule.ImageIndex = 2;
			this.tbbDeleteRule.Tag = "删除规则";
			this.tbbDeleteRule.Text = "删除规则";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbtnExit
			// 
			this.tbtnExit.ImageIndex = 4;
			this.tbtnExit.Tag = "exit";
			this.tbtnExit.Text = "退出";
			// 
			// PERuleMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(794, 575);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PERuleMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "考核规则管理";
			this.Load += new System.EventHandler(this.PERuleMainForm_Load);
			this.panel1.ResumeLayout(false);
			this.pnlSelectItem.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgEmployee)).EndInit();
			this.pnlSelectEmployee.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 方法段

		private void AddNewRule()
		{
			// After a save, the rule tree is rebuilt with the new rule selected and the item
			// picker opens for it at once. InitItemTree runs afterwards so the items show even if
			// the picker was cancelled.
			PERuleEditForm frm = new PERuleEditForm();
			frm.ShowDialog();
			if (frm.IsUpdated)
			{
				//重新加载树
				InitRuleTree(frm.ID);
				// The sender and event arguments are unused by the handler, so nulls are
				// acceptable here.
				btnAddItem_Click(null, null);
				
				InitItemTree();
			}
		}
		
		private void EditCurrentRule()
		{
			// Only rule nodes carry a non-empty Tag (the rule ID); the two group nodes have a null
			// Tag, so they are ignored.
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				PERuleEditForm frm = new PERuleEditForm();
				frm.ID = tvPERule.SelectedNode.Tag.ToString();
				frm.ShowDialog();
				if (frm.IsUpdated)
				{
					InitRuleTree(frm.ID);
				}
			}
		}

		private void CopyRule()
		{
			PERuleNameForm frm = new PERuleNameForm();
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				// The name dialog is prefilled with the current rule's name.
				frm.PERuleName = tvPERule.SelectedNode.Text;
				if (frm.ShowDialog()==DialogResult.OK)
				{
					if (_perule_peitembi.CopyRule(tvPERule.SelectedNode.Tag.ToString(),frm.PERuleName))
					{
						// The copy's new ID is read from the concrete business object. If the cast
						// fails, the exception reaches the toolbar handler's catch block and is
						// shown to the user.
						InitRuleTree(	 ((DefaultPERule_PEItemBI)_perule_peitembi).PERULEID );
					}
				}
			}
		}

		private void AuditCurrentRule()
		{
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				// This is true only when no item node sits below the category nodes of tvItem.
				if (tvItem.GetNodeCount(true)==tvItem.Nodes.Count*(1+Comm.Types.Length))
				{
					MessageBox.Show("考核规则中的考核项目为空！","审核失败");
					return;
				}
				SelectStatusForm frm = new SelectStatusForm();
				if (frm.ShowDialog()==DialogResult.OK)
				{
					// The status picked in the dialog is written to the selected rule and
					// persisted by Update. The rebuilt tree then places the rule under the group
					// that matches its new status.
					_perule.IDValue = tvPERule.SelectedNode.Tag.ToString();
					((DefaultPERuleBI)_perule).RULESTATUS = frm.AccountStatus;
					if (_perule.Update())
					{
						InitRuleTree(_perule.IDValue);
					}
				}
			}
		}

		private void InitRuleTree(string selectruleid)
		{
			// Setting SelectedNode below raises AfterSelect. The flag stops that handler from
			// reloading items and employees, but the panels' Enabled state is still updated.
			_isloading = true;
			tvPERule.Nodes.Clear();
			DataView ruletable = _perule.QueryByCondition(null);

			tvPERule.Nodes.Add(new TreeNode("已审核"));
			tvPERule.Nodes.Add(new TreeNode("未审核"));
                    
			TreeNode selectnode = null;
			if (ruletable != null)
			{
				for (int i=0; i<ruletable.Count; i++)
				{
					TreeNode node = new TreeNode(ruletable[i]["rulename"].ToString());
					node.Tag = ruletable[i]["peruleid"].ToString();
					node.ImageIndex=1;
				
					// Only the exact status "已审核" goes to the first group; any other value,
					// including empty, goes to the second.
					if (ruletable[i]["rulestatus"].ToString() == "已审核" )
					{
						tvPERule.Nodes[0].Nodes.Add(node);
					}
					else
					{
						tvPERule.Nodes[1].Nodes.Add(node);
					}
					if (selectruleid != null && ruletable[i]["peruleid"].ToString() == selectruleid ) 
					{
						selectnode = node;
					}
				}
				if (selectnode != null)
				{
					tvPERule.SelectedNode = selectnode;
				}
				else
				{
					// If the requested ID is null or not found, the first group node is selected.
					// When the query returns null, no selection is made.
					tvPERule.SelectedNode = tvPERule.Nodes[0];
				}
			}
			tvPERule.ExpandAll();
			_isloading = false;
		}

		private void InitItemTree()
		{
			if (_isloading) return;

			tvItem.Nodes.Clear();
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				TreeNode root = new TreeNode("考核项目");
				// Root and category nodes get an empty Tag. btnRemoveItem_Click relies on this to
				// refuse deleting them.
				root.Tag = "";
				root.ImageIndex = 0;

				DataView itemtable = _perule_peitembi.GetItemsByRuleID(tvPERule.SelectedNode.Tag.ToString());

				for (int i=0;i<Comm.Types.Length;i++)
				{
					//增加显示类别名称
					TreeNode node = new TreeNode(Comm.Types[i]);
					node.Tag = "";
					node.ImageIndex = 1;

					if (itemtable!=null)
					{
						//设置筛选条件
						itemtable.RowFilter = "itemclass='"+Comm.Types[i]+"'";
						for (int j=0;j<itemtable.Count;j++)
						{
							TreeNode childnode = new TreeNode(itemtable[j]["itemname"].ToString());
							childnode.Tag = itemtable[j]["perule_peitemid"].ToString();
							childnode.ImageIndex = 1;
							node.Nodes.Add(childnode);
						}
					}
					root.Nodes.Add(node);
					
				}
				tvItem.Nodes.Add(root);
				tvItem.ExpandAll();
				tvItem.SelectedNode = root;
			}
		}

		private void InitDataGrid()
		{
			if (_isloading) return;
			// The grid is cleared first, so it stays empty when a group node is selected.
			dgEmployee.DataSource = null;

			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				// For a rule ID of 12 this builds "peruleid=12 and " followed by the department
				// tree's QueryString.
				string querycondition="peruleid="+tvPERule.SelectedNode.Tag.ToString();
				querycondition+=" and "+this.tvDept.QueryString;
				dgEmployee.DataSource = _perule_employeebi.QueryByCondition(querycondition);
			}
		}
		
		#endregion

		#region 事件处理
		private void PERuleMainForm_Load(object sender, System.EventArgs e)
		{
			// Only the item and sub-item business objects report errors through
			// bi_FireBusinessError.
			_peitembi.FireBusinessError +=new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			_pesubitembi.FireBusinessError +=new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			InitRuleTree(null);
		}


		private bool CanAccessFunction(string function)
		{
			// The button Tag serves both as the privilege function name checked for the logged-in
			// role and as the switch key below.
			if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID,"考核规则管理",function))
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
				// Exit is handled before the privilege check, so closing never requires access
				// rights.
				if (e.Button.Tag.ToString().ToLower() == "exit")
				{
					this.Close();
					return;
				}

				if (!CanAccessFunction(e.Button.Tag.ToString())) return;

				switch (e.Button.Tag.ToString())
				{
					case "新增规则":
					{
						AddNewRule();
						break;
					}
					case "编辑规则":
					{
						EditCurrentRule();
						break;
					}
					case "审核规则":
					{
						AuditCurrentRule();
						break;
					}
					case "复制规则":
					{
						CopyRule();
						break;
					}
					case "删除规则":
					{
						if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
						{
							if (MessageBox.Show("删除的规则将不能恢复，是否删除？","删除规则",MessageBoxButtons.YesNo)==DialogResult.Yes)
							{
								_perule.IDValue = tvPERule.SelectedNode.Tag.ToString();
								if (_perule.Delete())
								{
									// Reloading with null selects the first group node.
									InitRuleTree(null);
								}
							}
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the actions above is shown as an information box instead of
				// propagating.
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// The error text is used as both the message and the caption.
			System.Windows.Forms.MessageBox.Show(e.ErrMsg,e.ErrMsg);
		}


		private void btnRemoveItem_Click(object sender, System.EventArgs e)
		{
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				// Only item nodes have a non-empty Tag, so selecting the root or a category
				// deletes nothing.
				if (tvItem.SelectedNode.Tag != null && tvItem.SelectedNode.Tag.ToString().Length>0)
				{
					_perule_peitembi.IDValue = tvItem.SelectedNode.Tag.ToString();
					if (_perule_peitembi.Delete())
					{
						InitItemTree();
					}
				}
			}
		}

		private void btnAddItem_Click(object sender, System.EventArgs e)
		{
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				rennenex.windows.ui.rennenexSelectDialog frm = new rennenex.windows.ui.rennenexSelectDialog();
				// The selection dialog lists items supplied by the item business object; the
				// chosen IDs are attached to the selected rule.
				frm.BusinessInterface = _peitembi;
				if (frm.ShowDialog()==DialogResult.OK)
				{
					if (_perule_peitembi.SetRuleItem(frm.SelectIDs,tvPERule.SelectedNode.Tag.ToString()))
					{
						InitItemTree();
					}
				}
			}
		}

		private void btnRemoveEmployee_Click(object sender, System.EventArgs e)
		{
			// An empty or unbound grid makes the button do nothing.
			DataView dv =(DataView)dgEmployee.DataSource;
			if (dv!=null && dv.Count>0)
			{
				ArrayList _list = new ArrayList();
				for (int i=0;i<dv.Count;i++)
				{
					if (dgEmployee.IsSelected(i))
					{
						// Selected rows with an empty perule_employeeid are skipped. If every
						// selected row is skipped, the warning below is shown instead.
						if (dv[i]["perule_employeeid"].ToString().Length>0)
						{
							_list.Add(dv[i]["perule_employeeid"].ToString());
						}
					}
				}
				
				string[] ids=(string[])_list.ToArray(typeof(string));
				if (ids.Length>0)
				{
					if (_perule_employeebi.CancelEmployeeRule(ids))
					{
						InitDataGrid();
					}
				}
				else
				{
					MessageBox.Show("请选择已经取消规则的员工！","取消规则失败");
				}
			}
		}

		private void btnAddEmployee_Click(object sender, System.EventArgs e)
		{
			if (tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				SelectEmployeeForm frm = new SelectEmployeeForm();
				frm.ShowDialog();
				// Assignment happens only when the employee dialog reports a change; a cancelled
				// dialog leaves the grid as it is.
				if (frm.IsUpdated)
				{
					if (_perule_employeebi.SetEmployeeRule(frm.SelectIDs,tvPERule.SelectedNode.Tag.ToString()))
					{
						InitDataGrid();
					}
				}
			}
			else
			{
				MessageBox.Show("请选中考核规则！");
			}
		}

		private void tvDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The grid is requeried only while tvDept reports IsChecking as false.
			if (!this.tvDept.IsChecking)
			{		
				InitDataGrid();
			}
		}

		private void tvPERule_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (!_isloading && tvPERule.SelectedNode.Tag!=null && tvPERule.SelectedNode.Tag.ToString().Length>0)
			{
				InitItemTree();
				InitDataGrid();
			}
			if (tvPERule.SelectedNode.Parent!=null)
			{
				// Items can be edited only under unaudited rules and employees assigned only under
				// audited rules. A group node, which has no parent, disables both panels.
				pnlSelectItem.Enabled = tvPERule.SelectedNode.Parent.Text=="未审核";
				pnlSelectEmployee.Enabled = tvPERule.SelectedNode.Parent.Text=="已审核";
			}
			else
			{
				pnlSelectItem.Enabled = false;
				pnlSelectEmployee.Enabled = false;
			}
		}
		#endregion
	}
}
