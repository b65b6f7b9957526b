/*
 * Two tree controls for the HR screens: QueryTreeView only adds container registration to its base
 * tree. PrivilegeDeptTreeView shows all departments and refuses to check those the current user
 * may not access. Setting UserID, or clearing it through ModuleID or ModuleName, reloads the
 * department list and the user's permitted departments. CanAccessNode then decides per node, and
 * the check handlers use it to cancel a check and show a tooltip. A node with children cascades
 * its check state to them.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;
using System.Security.Policy;
using humanresource.business;
using static humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using humanresource.business.security;
using rennenex.windows.ui;
using rennenex.windows.ui.janus;
using rennenex.druid.model.business;
using rennenex.util;
using rennenex.util.system;
using rennenex.business;
using rennenex.db;

namespace HumanResource.common
{
	/// <summary>
	/// Summary description for QueryTreeView.
	/// </summary>
	public class QueryTreeView : rennenex.windows.ui.rennenexQueryTreeView
	{
		public QueryTreeView(System.ComponentModel.IContainer container) 
		{
			container.Add(this);
		}
		public QueryTreeView() 
		{
		}
	}

	/// <summary>
	/// 特定角色可访问的部门的部门树
	/// </summary>
	public class PrivilegeDeptTreeView : rennenex.windows.ui.rennenexDeptTreeView
	{
		/// <summary>
		/// 初始化标志，当值为true时候，不改变内容，直接返回
		/// </summary>
		private bool _bInitializing = false;

		/// <summary>
		/// Raised from PrivilegeDeptTreeView_BeforeCheck when a check is refused outside a cascade.
		/// </summary>
		public event AccessFailedEventHandler FireAccessFailed;
		#region Component Designer generated code
		private System.Windows.Forms.ImageList ilDept;
		private System.ComponentModel.IContainer components;
		#endregion
		/// <summary>
		/// Grants access to every node when the user has no permitted-department list: true when
		/// the user record is missing or has no employee id.
		/// </summary>
		private bool _bSuper = false;

		private System.Data.DataView _privilegedeptdv = null;

		private string _userid;

		private string _roleid;

		public bool IsInitializing 
		{
			get { return _bInitializing;}
			set { _bInitializing = value; }
		}

		private PrivilegeBI _privilegebi = BusinessFactory.CreatePrivilegeBI();

		private rennenex.business.bi.DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();

		private UserInfoBI _userinfobi = humanresource.business.ABusinessFactory.BusinessFactory.CreateUserInfoBI();


		/// <summary>
		/// Only this constructor hooks the check and access-failed handlers; a tree built with the
		/// parameterless one has no cascading or access checks on checking.
		/// </summary>
		public PrivilegeDeptTreeView(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			this.ImageList = ilDept;
			this.AfterCheck+= new TreeViewEventHandler(PrivilegeDeptTreeView_AfterCheck);
			this.BeforeCheck+= new TreeViewCancelEventHandler(PrivilegeDeptTreeView_BeforeCheck);
			this.FireAccessFailed += new AccessFailedEventHandler(PrivilegeDeptTreeView_FireAccessFailed);
		}

		public PrivilegeDeptTreeView()
		{
			InitializeComponent();
			this.ImageList = ilDept;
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivilegeDeptTreeView));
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
			// 
			// PrivilegeDeptTreeView
			// 
			this.LineColor = System.Drawing.Color.Black;
			this.ResumeLayout(false);

		}
		#endregion

		#region public 属性定义
		/// <summary>
		/// Any assigned value is ignored; the setter only resets UserID to the logged-in user,
		/// reloading the tree if that changes the user.
		/// </summary>
		public string ModuleID 
		{
			set 
			{
				this.UserID = null;
			}
		}

		public string ModuleName 
		{
			set 
			{
				this.UserID = null;
			}
		}

		public string RoleID
		{
			get 
			{
				return _roleid;
			}
			set 
			{
				_roleid = value;
			}
		}

		public string UserID
		{
			get 
			{
				return _userid;
			}
			set 
			{
				// A null or empty value means the logged-in user; an unchanged id returns without
				// reloading the data source.
				if (value == null || value.Length == 0)
				{
					value = AppGlobalParams.loginBI.Userid;
				}
				if (_userid == value)
				{
					return ;
				}
				else
				{
					_userid = value;
					ResetDataSource();
				}
			}
		}
		#endregion

		#region public 方法
		public void ResetDataSource()
		{
			this.DataSource = _deptbi.QueryByCondition(null);
			_privilegedeptdv = _privilegebi.QueryDeptByUserID(_userid);
			// A user without an employee id, or with no user record, is treated as unrestricted
			// through _bSuper.
			if (_userinfobi.RetrieveByUserID(_userid))
			{
				if (_userinfobi.EMPLOYEEID == null || _userinfobi.EMPLOYEEID.Length == 0)
				{
					_bSuper = true;
				}
				else
				{
					_bSuper = false;
				}
			}
			else
			{
				_bSuper = true;
			}
		}

		public override bool CanAccessNode(TreeNode tn)
		{
			DBTreeNode node = tn as DBTreeNode;
			// A non-empty permitted list decides access by department id alone. Only an empty or
			// null list falls back to _bSuper.
			if (_privilegedeptdv != null && _privilegedeptdv.Count > 0)
			{
				if (_privilegedeptdv.Table.Select("deptid='"+node.IDValue+"'").Length>0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return _bSuper;
			}
		}
		#endregion


		#region 事件处理
		private void PrivilegeDeptTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (!_bInitializing)
			{
				// Cascades only for nodes with children in multi-check mode. IsChecking is set
				// during the cascade so BeforeCheck on the children cancels quietly, then it is
				// restored to its previous value.
				if (e.Node.Nodes.Count > 0 && !this.SingleChecked) 
				{
					bool bChecking = this.IsChecking ;
					this.IsChecking = true;
					if (e.Node.Checked ) 
					{
						(e.Node as DBTreeNode).CheckAll();
					}
					else 
					{
						(e.Node as DBTreeNode).UncheckAll();
					}
					this.IsChecking  = bChecking ;
				}
			}
		}

		private ToolTip _tooltip = new ToolTip();
		private void PrivilegeDeptTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			if (!_bInitializing)
			{
				if (!CanAccessNode(e.Node))
				{
					e.Cancel = true;
					// Suppresses the access-failed notice for cascaded checks, so it fires only
					// for a check the user made on one node directly.
					if (!this.IsChecking)
						FireAccessFailed(this, e.Node as DBTreeNode);
				}
			}
		}

		private void PrivilegeDeptTreeView_FireAccessFailed(object sender, DBTreeNode node)
		{
			if (!_bInitializing)
			{
				// The tooltip is set on the whole tree, not on a node, and names the refused
				// department.
				_tooltip.SetToolTip(this, "对不起，你无权访问部门："+node.Text+"!");
			}
		}
		#endregion
	}
}
