/*
 * Shows a tree of items grouped by class, with a grid of the selected node's sub-items or items,
 * and runs add, edit, delete, reorder and import actions through two business objects.
 * InitItemTree builds the tree, where the root and class nodes carry an empty Tag and item nodes
 * carry their peitemid. Each handler uses that Tag to tell item nodes from the rest. Selecting a
 * node fills the grid through tvItem_AfterSelect, and most actions first pass CanAccessFunction, a
 * role privilege check. After a dialog reports an update, the tree or grid is rebuilt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using salary.business;
using salary.business.bi;
using salary.util;
using salary;
using salary.hrinterface;
using rennenex.business;

namespace salaryui.performance
{
	/// <summary>
	/// PEItemMainForm 的摘要说明。
	/// </summary>
	public class PEItemMainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexSplitter splitter1;
		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton tbtnExit;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton tbAddItem;
		private System.Windows.Forms.ToolBarButton tbDeleteItem;
		private System.Windows.Forms.ToolBarButton tbEditItem;
		/// <summary>
		/// The two business objects are created once per form and shared by every handler;
		/// PEItemMainForm_Load attaches their error events.
		/// </summary>
		private PEItemBI _peitembi=salary.business.ABOFactory.BOFactory.GetPEItemBI();
		private System.Windows.Forms.TreeView tvItem;
		private PESubItemBI _pesubitembi=salary.business.ABOFactory.BOFactory.GetPESubItemBI();
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tbLevelDefine;
		private System.Windows.Forms.Button EditSubItem;
		private System.Windows.Forms.Button btnAddSubItem;
		private System.Windows.Forms.Button DeleteSubItem;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnMoveup;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnSaveOrder;
		private rennenex.windows.ui.rennenexDataGrid dgSubItem;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.ImageList ilTree;

		public PEItemMainForm()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PEItemMainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvItem = new System.Windows.Forms.TreeView();
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSaveOrder = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveup = new System.Windows.Forms.Button();
            this.splitter1 = new rennenex.windows.ui.rennenexSplitter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgSubItem = new rennenex.windows.ui.rennenexDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.DeleteSubItem = new System.Windows.Forms.Button();
            this.EditSubItem = new System.Windows.Forms.Button();
            this.btnAddSubItem = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.tbAddItem = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.tbEditItem = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
            this.tbDeleteItem = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tbLevelDefine = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.tbtnExit = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSubItem)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvItem);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 547);
            this.panel1.TabIndex = 1;
            // 
            // tvItem
            // 
            this.tvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvItem.HideSelection = false;
            this.tvItem.ImageList = this.ilTree;
            this.tvItem.Location = new System.Drawing.Point(0, 0);
            this.tvItem.Name = "tvItem";
            this.tvItem.SelectedImageIndex = 2;
            this.tvItem.Size = new System.Drawing.Size(184, 491);
            this.tvItem.TabIndex = 5;
            this.tvItem.DoubleClick += new System.EventHandler(this.tvItem_DoubleClick);
            this.tvItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvItem_AfterSelect);
            // 
            // ilTree
            // 
            this.ilTree.ImageSize = new System.Drawing.Size(16, 16);
            this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
            this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSaveOrder);
            this.panel4.Controls.Add(this.btnMoveDown);
            this.panel4.Controls.Add(this.btnMoveup);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 491);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(184, 56);
            this.panel4.TabIndex = 6;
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
            this.panel2.Controls.Add(this.dgSubItem);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(598, 547);
            this.panel2.TabIndex = 4;
            // 
            // dgSubItem
            // 
            this.dgSubItem.AlternatingBackColor = System.Drawing.Color.GhostWhite;
            this.dgSubItem.BackColor = System.Drawing.Color.GhostWhite;
            this.dgSubItem.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dgSubItem.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgSubItem.CaptionForeColor = System.Drawing.Color.Black;
            this.dgSubItem.DataMember = "";
            this.dgSubItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSubItem.FlatMode = false;
            this.dgSubItem.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgSubItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgSubItem.GridLineColor = System.Drawing.Color.RoyalBlue;
            this.dgSubItem.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgSubItem.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.dgSubItem.HeaderForeColor = System.Drawing.Color.Lavender;
            this.dgSubItem.LinkColor = System.Drawing.Color.Teal;
            this.dgSubItem.Location = new System.Drawing.Point(0, 0);
            this.dgSubItem.Name = "dgSubItem";
            this.dgSubItem.ReadOnly = true;
            this.dgSubItem.ReportTitle = "";
            this.dgSubItem.RowHeaderColor = System.Drawing.Color.Black;
            this.dgSubItem.RowHeaderColumnIndex = -1;
            this.dgSubItem.Size = new System.Drawing.Size(596, 489);
            this.dgSubItem.TabIndex = 1;
            this.dgSubItem.TableStyle = null;
            this.dgSubItem.UseToolTip = false;
            this.dgSubItem.DoubleClick += new System.EventHandler(this.dgSubItem_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnImport);
            this.panel3.Controls.Add(this.DeleteSubItem);
            this.panel3.Controls.Add(this.EditSubItem);
            this.panel3.Controls.Add(this.btnAddSubItem);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 489);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(596, 56);
            this.panel3.TabIndex = 0;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(280, 17);
            this.btnImport.Name = "btnImport";
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "导入子项目";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // DeleteSubItem
            // 
            this.DeleteSubItem.Location = new System.Drawing.Point(192, 16);
            this.DeleteSubItem.Name = "DeleteSubItem";
            this.DeleteSubItem.TabIndex = 2;
            this.DeleteSubItem.Text = "删除子项目";
            this.DeleteSubItem.Click += new System.EventHandler(this.DeleteSubItem_Click);
            // 
            // EditSubItem
            // 
            this.EditSubItem.Location = new System.Drawing.Point(104, 16);
            this.EditSubItem.Name = "EditSubItem";
            this.EditSubItem.TabIndex = 1;
            this.EditSubItem.Text = "编辑子项目";
            this.EditSubItem.Click += new System.EventHandler(this.EditSubItem_Click);
            // 
            // btnAddSubItem
            // 
            this.btnAddSubItem.Location = new System.Drawing.Point(16, 16);
            this.btnAddSubItem.Name = "btnAddSubItem";
            this.btnAddSubItem.TabIndex = 0;
            this.btnAddSubItem.Text = "增加子项目";
            this.btnAddSubItem.Click += new System.EventHandler(this.btnAddSubItem_Click);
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
            this.toolBarButton2,
            this.tbAddItem,
            this.toolBarButton4,
            this.tbEditItem,
            this.toolBarButton7,
            this.tbDeleteItem,
            this.toolBarButton1,
            this.tbLevelDefine,
            this.toolBarButton5,
            this.tbtnExit,
            this.toolBarButton8});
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
            // toolBarButton2
            // 
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbAddItem
            // 
            this.tbAddItem.ImageIndex = 0;
            this.tbAddItem.Tag = "新增项目";
            this.tbAddItem.Text = "添加项目";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbEditItem
            // 
            this.tbEditItem.ImageIndex = 1;
            this.tbEditItem.Tag = "编辑项目";
            this.tbEditItem.Text = "编辑项目";
            // 
            // toolBarButton7
            // 
            this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButton7.Visible = false;
            // 
            // tbDeleteItem
            // 
            this.tbDeleteItem.ImageIndex = 2;
            this.tbDeleteItem.Tag = "删除项目";
            this.tbDeleteItem.Text = "删除项目";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbLevelDefine
            // 
            this.tbLevelDefine.Tag = "级别定义";
            this.tbLevelDefine.Text = "级别定义";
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
            // toolBarButton8
            // 
            this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // PEItemMainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PEItemMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "考核项目管理";
            this.Load += new System.EventHandler(this.PEItemMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSubItem)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Rebuilds the whole tree from scratch: a root node, one child per entry of
		/// PEItemType.Types, and under each class one node per row returned for that class. Any
		/// earlier selection is lost.
		/// </summary>
		private void InitItemTree()
		{
			tvItem.Nodes.Clear();
			TreeNode rootNode = new TreeNode("考核项目");
			rootNode.Tag="";
			rootNode.ImageIndex=0;
			for(int i=0;i<PEItemType.Types.Length;i++)
			{
				TreeNode classNode=new TreeNode(PEItemType.Types[i]);
				classNode.Tag="";
				classNode.ImageIndex=1;
				DataView dv=_peitembi.QueryByItemClass(PEItemType.Types[i]);
				// A null view leaves that class node with no children rather than failing.
				if(dv!=null)
				{
					for(int j=0;j<dv.Count;j++)
					{
						TreeNode node=new TreeNode(dv[j]["itemname"].ToString());
						node.Tag=dv[j]["peitemid"].ToString();
						node.ImageIndex=1;
						classNode.Nodes.Add(node);
					}
				}
				rootNode.Nodes.Add(classNode);
			}
			tvItem.Nodes.Add(rootNode);
			tvItem.ExpandAll();
			// Setting the selection raises AfterSelect, so the grid is filled with all items as
			// soon as the tree is built.
			tvItem.SelectedNode=rootNode;
		}
		private void InitDataGrid()
		{
			// Only meaningful when an item node is selected; on root or class nodes the Tag is
			// empty.
			dgSubItem.DataSource=_pesubitembi.QueryByPEItemID(tvItem.SelectedNode.Tag.ToString());
		}

		/// <summary>
		/// Does nothing on root or class nodes. Because a rebuild selects the root again, the
		/// edited item loses its selection.
		/// </summary>
		private void EditCurrentPEItem()
		{
			string peitemid=tvItem.SelectedNode.Tag.ToString();
			if(peitemid.Length>0)
			{
				PEItemEditForm form=new PEItemEditForm();
				form.ID=peitemid;
				form.ShowDialog();
				if(form.IsUpdated)
				{
					InitItemTree();
				}
			}
		}

		private void PEItemMainForm_Load(object sender, System.EventArgs e)
		{
			// Subscribing before InitItemTree lets errors raised while loading the tree reach
			// bi_FireBusinessError.
			_peitembi.FireBusinessError += new BusinessErrorEventHandler(this.bi_FireBusinessError);
			_pesubitembi.FireBusinessError += new BusinessErrorEventHandler(this.bi_FireBusinessError);
			InitItemTree();
		}

		/// <summary>
		/// The function name passed is the same string used as the toolbar button Tag. A denied
		/// check shows a message and returns false.
		/// </summary>
		private bool CanAccessFunction(string function)
		{
			if(!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID,"考核模板管理",function))
			{
				MessageBox.Show("你无权访问此功能，请联系管理员！");
				return false;
			}
			else
			{
				return true;
			}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// Exit is handled before the privilege check, so closing never needs a privilege.
				if(e.Button.Tag.ToString().ToLower()=="exit")
				{
					this.Close();
					return;
				}
				if(!CanAccessFunction(e.Button.Tag.ToString()))return;
				string tag=e.Button.Tag.ToString();
				switch(tag)
				{
					case "新增项目":
						PEItemEditForm peitemui=new PEItemEditForm();
						peitemui.ShowDialog();
						if(peitemui.IsUpdated)
						{
							InitItemTree();
						}
						break;
					case "编辑项目":
						EditCurrentPEItem();
						break;
					case "删除项目":
						// Deletion applies only to item nodes; root and class nodes have an empty
						// Tag and are skipped.
						if(tvItem.SelectedNode.Tag!=null && tvItem.SelectedNode.Tag.ToString().Length>0)
						{
							if(MessageBox.Show("是否删除选中的项目？","删除考核项目",MessageBoxButtons.YesNo)==DialogResult.Yes)
							{
								string itemname=tvItem.SelectedNode.Text.ToString();
								// In a LIKE pattern "[[]" matches a literal "[" and single quotes
								// are doubled. For the name A'B the condition is displayformular
								// like '%[[]A''B]%', which matches formulas containing "[A'B]".
								string condition = "displayformular like '%[[]"+itemname.Replace("'","''")+"]%'";
								int count = _peitembi.GetCountByCondition(condition);
								if(count>0)
								{
									MessageBox.Show("此项目被其它计算项目在计算公式中引用！","删除项目失败");
								}
								else
								{
									_peitembi.IDValue=tvItem.SelectedNode.Tag.ToString();
									if(_peitembi.Delete())
									{
										InitItemTree();
									}
									// UpdateFormular runs after the delete attempt whether Delete
									// returned true or false.
									_peitembi.UpdateFormular();
								}
							}
						}
						break;
					case "级别定义":
						PELevelForm level=new PELevelForm();
						level.ShowDialog();
						break;
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e) 
		{
			// The error message is used as both text and caption.
			MessageBox.Show(e.ErrMsg,e.ErrMsg);
		}

		private void tvItem_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// For an item node the sub-item buttons are enabled and its sub-items loaded.
			// Otherwise the buttons are disabled and the grid shows items: those of the class for
			// a class node, all of them for the root.
			if(e.Node.Tag!=null && e.Node.Tag.ToString().Length>0)
			{
				panel3.Enabled=true;
				InitDataGrid();
			}
			else
			{
				panel3.Enabled=false;
				if(e.Node!=tvItem.Nodes[0])
				{
					dgSubItem.DataSource=_peitembi.QueryByItemClass(e.Node.Text);
				}
				else
				{
					dgSubItem.DataSource=_peitembi.QueryByCondition(null);
				}
			}
		}

		private void tvItem_DoubleClick(object sender, System.EventArgs e)
		{
			// The privilege is checked only for item nodes; on other nodes EditCurrentPEItem
			// returns without opening anything.
			if(tvItem.SelectedNode.Tag.ToString().Length>0 && !CanAccessFunction("编辑项目"))return;
			EditCurrentPEItem();
		}

		private void dgSubItem_rennenexDataGridDoubleClick(int rowId)
		{
			if(!CanAccessFunction("编辑项目"))return;
			EditCurrentPEItem();
		}

		/// <summary>
		/// Swaps Text and Tag with the previous sibling instead of moving nodes, then selects that
		/// sibling so the selection follows the item. The first child has no PrevNode and stays
		/// put. The change lives only in the tree until btnSaveOrder_Click.
		/// </summary>
		private void btnMoveup_Click(object sender, System.EventArgs e)
		{
			if(tvItem.SelectedNode==null || tvItem.SelectedNode.Tag.ToString().Length==0)
			{
				return;
			}
			TreeNode current=tvItem.SelectedNode;
			TreeNode prev=current.PrevNode;
			if(prev!=null)
			{
				string text=current.Text;
				string tag=current.Tag.ToString();
				current.Text=prev.Text;
				current.Tag=prev.Tag;
				prev.Tag=tag;
				prev.Text=text;
				tvItem.SelectedNode=prev;
			}
		}

		/// <summary>
		/// Mirror of btnMoveup_Click using the next sibling; the last child stays put.
		/// </summary>
		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			if(tvItem.SelectedNode==null || tvItem.SelectedNode.Tag.ToString().Length==0)
			{
				return;
			}
			TreeNode current=tvItem.SelectedNode;
			TreeNode next=current.NextNode;
			if(next!=null)
			{
				string text=current.Text;
				string tag=current.Tag.ToString();
				current.Text=next.Text;
				current.Tag=next.Tag;
				next.Tag=tag;
				next.Text=text;
				tvItem.SelectedNode=next;
			}
		}

		/// <summary>
		/// Writes an itemcode for each item from its class index and position. For example, the
		/// second item (i=1) under the third class gets "2" + "01" = "201". Only the first three
		/// class nodes are read.
		/// </summary>
		private void btnSaveOrder_Click(object sender, System.EventArgs e)
		{
			TreeNode tn1=tvItem.Nodes[0].Nodes[0];
			DataTable dt=new DataTable();
			dt.Columns.Add("peitemid");
			dt.Columns.Add("itemcode");
			int i;
			for(i=0;i<tn1.Nodes.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dt.Rows.Add(dr);
				// AcceptChanges right after Add makes the row Unchanged, so the following
				// assignments leave it Modified rather than Added.
				dr.AcceptChanges();
				dr[0]=tn1.Nodes[i].Tag;
				dr[1]="0"+i.ToString("00");
			}
			TreeNode tn2=tvItem.Nodes[0].Nodes[1];
			for(i=0;i<tn2.Nodes.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dt.Rows.Add(dr);
				dr.AcceptChanges();
				dr[0]=tn2.Nodes[i].Tag;
				dr[1]="1"+i.ToString("00");
			}
			TreeNode tn3=tvItem.Nodes[0].Nodes[2];
			for(i=0;i<tn3.Nodes.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dt.Rows.Add(dr);
				dr.AcceptChanges();
				dr[0]=tn3.Nodes[i].Tag;
				dr[1]="2"+i.ToString("00");
			}
			DataView dv=dt.DefaultView;
			_peitembi.UpdateRows(dv);
		}

		private void btnAddSubItem_Click(object sender, System.EventArgs e)
		{
			if(!CanAccessFunction("新增子项目"))return;
			// panel3 is only enabled while an item node is selected, and this check repeats that
			// rule.
			if(tvItem.SelectedNode.Tag!=null && tvItem.SelectedNode.Tag.ToString().Length>0)
			{
					PESubItemEditForm form=new PESubItemEditForm();
					form.PEItemID=tvItem.SelectedNode.Tag.ToString();
					form.PEItemName=tvItem.SelectedNode.Text;
					form.ShowDialog();
					if(form.IsUpdated)
					{
						InitDataGrid();
					}
			}
			else
			{
				MessageBox.Show("请选择考核项目!");
			}
		}

		private void EditSubItem_Click(object sender, System.EventArgs e)
		{
			if(!CanAccessFunction("编辑子项目"))return;
			if(dgSubItem.CurrentRowIndex>=0 && tvItem.SelectedNode.Tag!=null && tvItem.SelectedNode.Tag.ToString().Length>0)
			{
					PESubItemEditForm form=new PESubItemEditForm();
					form.PEItemID=tvItem.SelectedNode.Tag.ToString();
					form.PEItemName=tvItem.SelectedNode.Text;
					// Column 0 of the current grid row is taken as the sub-item ID.
					form.ID=dgSubItem[dgSubItem.CurrentRowIndex,0].ToString();
					form.ShowDialog();
					if(form.IsUpdated)
					{
						InitDataGrid();
					}
			}
			else
			{
				MessageBox.Show("请选择考核项目!");
			}
		}

		private void DeleteSubItem_Click(object sender, System.EventArgs e)
		{
			if(!CanAccessFunction("删除子项目"))return;
			if(dgSubItem.CurrentRowIndex>=0)
			{
				// Deletes the sub-item whose ID is in column 0 of the current row, then reloads
				// the grid for the selected item.
				_pesubitembi.IDValue=dgSubItem[dgSubItem.CurrentRowIndex,0].ToString();
				if(_pesubitembi.Delete())
				{
					InitDataGrid();
				}
			}
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			if(!CanAccessFunction("导入子项目"))return;
			PESubItemImportForm form=new PESubItemImportForm();
			form.ShowDialog();
		}

		private void dgSubItem_DoubleClick(object sender, System.EventArgs e)
		{
            // Reuses the edit handler, which ignores its arguments. On root or class nodes the
            // grid holds items and the handler shows its selection message instead.
            EditSubItem_Click(null, null);
		}
	}
}
