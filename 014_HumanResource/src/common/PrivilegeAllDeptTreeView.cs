/*
 * A department tree control that restricts which department nodes can be checked to those the
 * logged-in user may access, and adds a branch listing deleted departments. Setting ModuleName
 * loads all departments as the data source, caches the user's privileged departments and builds
 * the deleted-department branch. BeforeCheck asks CanAccessNode and cancels refused checks,
 * raising FireAccessFailed, which shows a tooltip. AfterCheck carries a parent's check state down
 * to its children when several nodes may be checked. Only the container-taking constructor
 * subscribes these handlers, and IsInitializing turns them off while data loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace HumanResource.common
{
	public class PrivilegeAllDeptTreeView : rennenex.windows.ui.rennenexDeptTreeView
	{
		private System.Windows.Forms.ImageList ilDept;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region 构造函数
		//用于初始化状态，即获取控健所有的数据之前
		private bool _bInitializing=false;
		private string _userid;
		/// <summary>
		/// Cached departments the user may access, filled by the ModuleName or UserID setter, and
		/// null before either runs.
		/// </summary>
		private System.Data.DataView _privilegedeptdv=null;
		private string _modulename;
		private string _moduleid;
		private string _roleid;
		private humanresource.business.bi.PrivilegeBI _privilegebi
			= humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI();
		private rennenex.business.bi.DepartmentBI _deptbi
			= rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
		public event AccessFailedEventHandler FireAccessFailed;
		private System.Windows.Forms.ToolTip _tooltip=new System.Windows.Forms.ToolTip();
		public PrivilegeAllDeptTreeView(System.ComponentModel.IContainer container) 
		{
			container.Add(this);

			InitializeComponent();
			this.ImageList=ilDept;

			this.AfterCheck +=new TreeViewEventHandler(PrivilegeAllDeptTreeView_AfterCheck);
			this.BeforeCheck +=new TreeViewCancelEventHandler(PrivilegeAllDeptTreeView_BeforeCheck);
			FireAccessFailed +=new AccessFailedEventHandler(this.PrivilegeAllDeptTreeView_FireAccessFailed);
		}

		public PrivilegeAllDeptTreeView()
		{
			InitializeComponent();
			this.ImageList=ilDept;
		}
		#endregion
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
	
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivilegeAllDeptTreeView));
			this.ilDept = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// ilDept
			// 
			this.ilDept.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDept.ImageStream")));
			this.ilDept.TransparentColor = System.Drawing.Color.Transparent;
			this.ilDept.Images.SetKeyName(0, "house.png");
			this.ilDept.Images.SetKeyName(1, "Folder.gif");
			this.ilDept.Images.SetKeyName(2, "user_go.png");
			this.ResumeLayout(false);

		}
		#endregion
		#region 类常量声明
		public bool IsInitializing{
			get{
				return _bInitializing;
			}
			set{
				_bInitializing =value;
			}
		}
		#endregion
		
		#region 属性
		public string ModuleID{
			get{
				return _moduleid;
			}
			set{
				_moduleid=value;
			}
		}
		public string ModuleName{
			get{
				return _modulename;
			}
			set{
				this.DataSource=_deptbi.QueryByCondition(null);
				_modulename=value;
				_userid = rennenex.util.system.AppGlobalParams.loginBI.Userid;
				_privilegedeptdv = this._privilegebi.QueryDeptByUserID(_userid);
				rennenex.windows.ui.DBTreeNode DeletedNode = new rennenex.windows.ui.DBTreeNode();
				DeletedNode.Text = "[所有已删除的部门]";
				this.Nodes.Add(DeletedNode);
				// Each deleted row gives its ancestry in PARENT1NAME to PARENT6NAME, outermost
				// first, and the nested loops turn it into a path of nodes under DeletedNode.
				System.Data.DataView DeletedView = rennenex.business.ABusinessFactory.BusinessFactory.CreateParentDeptsBI().QueryDeletedDepts();
				for(int i=0;i<DeletedView.Count;i++)
				{
					rennenex.windows.ui.DBTreeNode CurrentNode = DeletedNode;
					// Each level reuses a child whose text matches or adds a folder node with
					// image 1. For example, names "A", "B", "" build DeletedNode > A > B, and at
					// j=3 node B takes the row's deptid.
					for(int j=1;j<=6;j++)
					{
						string CurrentLayer = DeletedView[i]["PARENT"+j+"NAME"].ToString();
						if(CurrentLayer.Length>0)
						{
							int counts = CurrentNode.Nodes.Count;
							int k = 0;
							for(k=0;k<counts;k++)
							{
								if(CurrentLayer==CurrentNode.Nodes[k].Text)
								{
									CurrentNode = (rennenex.windows.ui.DBTreeNode) CurrentNode.Nodes[k];
									break;
								}
							}
							if(k>=counts)
							{
								rennenex.windows.ui.DBTreeNode CurrentTree = new rennenex.windows.ui.DBTreeNode();
								CurrentTree.Text = CurrentLayer;
								CurrentTree.ImageIndex = 1;
								CurrentNode.Nodes.Add(CurrentTree);
								CurrentNode = CurrentTree;
							}
						}
						else
						{
							// An empty first name means the row has no path, so it adds nothing.
							if(j==1)
								break;
							// The first department ending at a node stores its id there. A later
							// one with the same path gets a sibling node such as "B(17)". If all
							// six names are filled, no node receives the id.
							if(CurrentNode.IDValue == null || CurrentNode.IDValue.Length == 0)
								CurrentNode.IDValue = DeletedView[i]["deptid"].ToString();
							else
							{
								if(CurrentNode.Parent != null)
								{
									rennenex.windows.ui.DBTreeNode CurrentTree = new rennenex.windows.ui.DBTreeNode();
									CurrentTree.Text = CurrentNode.Text+"("+DeletedView[i]["deptid"].ToString()+")";
									CurrentTree.IDValue = DeletedView[i]["deptid"].ToString();
									CurrentTree.ImageIndex = 1;
									CurrentNode.Parent.Nodes.Add(CurrentTree);
								}
							}
							break;
						}
					}
				}
			}
		}
		public string RoleID{
			get{
				return _roleid;
			}
			set{
				_roleid=value;
			}
		}
		public string UserID{
			get{
				return _userid;
			}
			set{
				// A null or empty value falls back to the login user, and the privilege cache is
				// reloaded for whichever id results.
				if (value==null || value.Length==0)
				{
					value=rennenex.util.system.AppGlobalParams.loginBI.Userid;
				}
				_userid=value;
				_privilegedeptdv=_privilegebi.QueryDeptByUserID(_userid);
			}
		}
		#endregion

		/// <summary>
		/// Nodes without an id, such as the deleted-branch folders, always pass. A non-empty cache
		/// that lacks the id refuses at once. Otherwise the server decides, so an empty cache
		/// leaves every decision to it. Single quotes are doubled so the id stays a literal inside
		/// the Select filter.
		/// </summary>
		public override bool CanAccessNode(TreeNode tn){
			rennenex.windows.ui.DBTreeNode dtn=(rennenex.windows.ui.DBTreeNode)tn;
			//a node without a department id can always be accessed
			if (dtn.IDValue==null || dtn.IDValue.Length==0) return true;
			//we compare into the privilege datatable first
			if ((_privilegedeptdv!=null) && (_privilegedeptdv.Count>0)
				&& (_privilegedeptdv.Table.Select("deptid='"+dtn.IDValue.Replace("'","''")+"'").Length==0))
				return false;
			//if whatever ,we compare the data from the server to assure that it is right
			return _privilegebi.CanAccessByUserid(_userid,dtn.IDValue);
		}
		#region 私有函数
		private void PrivilegeAllDeptTreeView_AfterCheck(object sender,TreeViewEventArgs e){
			//Adjust all nodes that are under the selected node
			if (!_bInitializing){
				//只有多选模式下且当前的节点下有孩子时，子节点才进行调整
				//如果当前的节点是叶子节点，则不需要这个过程
				if ((e.Node.Nodes.Count>0) && !this.SingleChecked){
					// IsChecking stays true during the cascade so refused children are cancelled
					// quietly instead of each raising FireAccessFailed. The previous value is then
					// restored.
					bool oldchecking=this.IsChecking;
					this.IsChecking=true;
					if (e.Node.Checked)
						((rennenex.windows.ui.DBTreeNode)e.Node).CheckAll();
					else 
						((rennenex.windows.ui.DBTreeNode)e.Node).UncheckAll();
					this.IsChecking=oldchecking;
				}
			}
		}

		private void PrivilegeAllDeptTreeView_BeforeCheck(object sender,TreeViewCancelEventArgs e){
			if (!_bInitializing){
				if (!CanAccessNode(e.Node)){
					e.Cancel=true;
					// Only checks made directly by the user report a failure.
					if (!this.IsChecking && FireAccessFailed!=null)
						FireAccessFailed(this,(rennenex.windows.ui.DBTreeNode)e.Node);
				}
			}
		}

		private void PrivilegeAllDeptTreeView_FireAccessFailed(object sender, rennenex.windows.ui.DBTreeNode node)
		{
			if (!_bInitializing){
				// The tooltip names the refused department.
				_tooltip.SetToolTip(this,"对不起，你无权访问部门："+node.Text+"!");
			}
		}

		#endregion
	}
}
