/*
 * Shows types of one kind as a checkable tree loaded from the type business object, and turns the
 * checked nodes into one query string. Setting KindName queries the types of that kind and adds a
 * root row before binding, and checking a parent checks or unchecks its whole subtree. QueryString
 * walks the tree depth-first, builds one term per checked node from either its ID or its text,
 * joins the terms with one fixed separator and wraps the result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using rennenex.business;
using rennenex.business.bi;
using rennenex.util;

namespace rennenex.windows.ui
{
	/// <summary>
	/// Summary description for rennenexTypeTreeView.
	/// </summary>
	public class rennenexTypeTreeView : rennenexDBTreeView
	{
		#region
		private System.Windows.Forms.ContextMenu cmSelectAll;
		private System.Windows.Forms.ImageList ilType;
		private rennenexXPMenu checkAllItem;
		private rennenexXPMenu uncheckAllItem;
		private System.ComponentModel.IContainer components;
		private string _kindname;
		/// <summary>
		/// Created when the control is constructed and used by every KindName assignment.
		/// </summary>
		private rennenex.business.bi.TypeBI _typebi = ABusinessFactory.BusinessFactory.CreateTypeBI();
		
		#endregion 
		#region
		private bool _bQueryByID = true;
		private string _queryField;
		#endregion 
		#region
		public rennenexTypeTreeView()
		{
			InitializeComponent();
			this.ImageList = this.ilType;
			this.SelectedImageIndex = 2;
			this.MouseDown+=new MouseEventHandler(DeptTreeView_MouseDown);
			this.AfterCheck += new TreeViewEventHandler(rennenexTypeTreeView_AfterCheck);		
		}
		#endregion

		#region
		private void checkAllItem_Click(object sender, System.EventArgs e)
		{
			CheckAll();
		}
		/// <summary>
		/// A left double click toggles the check on the node under the cursor and expands it;
		/// clicks on empty space are ignored.
		/// </summary>
		private void DeptTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DBTreeNode node = (DBTreeNode)GetNodeAt(e.X, e.Y); 
				if(node != null)
				{
					node.Checked = !node.Checked;
					node.Expand();
				}
			}					
		}
		/// <summary>
		/// Leaves cascade nothing; in single-check mode children are left alone. IsChecking is
		/// restored to its earlier value rather than to false, so a cascade nested in another keeps
		/// the outer setting.
		/// </summary>
		private void rennenexTypeTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if(e.Node.Nodes.Count > 0 && ! this.SingleChecked)
			{
				bool bChecking = this.IsChecking;
				this.IsChecking = true;
				if(e.Node.Checked)
				{
					((DBTreeNode)e.Node).CheckAll();
				}
				else
				{
					((DBTreeNode)e.Node).UncheckAll(); 
				}
				this.IsChecking = bChecking;	
			}
		}

		/// <summary>
		/// Pre-order: a checked node's own term comes before its descendants' terms, and unchecked
		/// nodes still pass on their children's terms, so an empty string means nothing checked in
		/// this subtree.
		/// </summary>
		private string GetQueryString(DBTreeNode dbTreeNode)
		{
			string queryString = "";
			if(dbTreeNode != null)
			{
				if(dbTreeNode.Checked)
				{
					if(this._bQueryByID)
					{
						queryString += this._queryField + j.ah("PQAnAA==") + dbTreeNode.IDValue + j.ah("JwA=");
					}
					else
					{
						// Node text has single quotes doubled to stay inside the quoted value; IDs
						// are inserted as they are.
						queryString += this._queryField + j.ah("PQAnAA==") + dbTreeNode.Text.Replace("'", "''") + j.ah("JwA=");
					}
				}
				if(dbTreeNode.Nodes == null || dbTreeNode.Nodes.Count == 0)
				{
					return queryString;
				}
				else
				{
					for(int i=0; i<dbTreeNode.Nodes.Count; i++)
					{
						DBTreeNode tn = (DBTreeNode)dbTreeNode.Nodes[i];
						string childString = GetQueryString(tn);
						if(childString.Length != 0)
						{
							if(queryString.Length != 0)
							{
								queryString += j.ah("IABPAFIAIAA=");
							}
							queryString += childString;
						}
					}
				}
			}
			return queryString;
		}

		#endregion
		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rennenexTypeTreeView));
			this.checkAllItem = new rennenexXPMenu();
			this.uncheckAllItem = new rennenexXPMenu();
			this.cmSelectAll = new ContextMenu();
			this.ilType = new ImageList(components);
			// 
			// checkAllItem
			// 
			this.checkAllItem.Index = 0;
			this.checkAllItem.MenuItemIcon = null;
			this.checkAllItem.OwnerDraw = true;
			this.checkAllItem.Text = j.ah("aFHokAmQLU4=");
			this.checkAllItem.Click += new EventHandler(this.checkAllItem_Click);
			// 
			// uncheckAllItem
			// 
			this.uncheckAllItem.Index = 1;
			this.uncheckAllItem.MenuItemIcon = null;
			this.uncheckAllItem.OwnerDraw = true;
			this.uncheckAllItem.Text = j.ah("aFHokA1OCZA=");
			this.uncheckAllItem.Click += new EventHandler(this.uncheckAllItem_Click);
			// 
			// cmSelectAll
			// 
			this.cmSelectAll.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.checkAllItem,
																						 this.uncheckAllItem});
			// 
			// ilType
			// 
			this.ilType.ImageSize = new System.Drawing.Size(16, 16);
			this.ilType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(j.ah(""))));
			this.ilType.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// rennenexTypeTreeView
			// 
			this.ContextMenu = this.cmSelectAll;
			this.IDFieldName = j.ah("dAB5AHAAZQBpAGQA"); 
			this.ParentFieldName = j.ah("cABhAHIAZQBuAHQAdAB5AHAAZQBpAGQA");
			this.RootID = j.ah("LQAxAA==");
			this.TextFieldName = j.ah("dAB5AHAAZQBuAGEAbQBlAA==");
		}
		#endregion
		private void uncheckAllItem_Click(object sender, System.EventArgs e)
		{
			UncheckAll();
		}

		#region
		public	bool IsQueryByID
		{
			get{return this._bQueryByID;}
			set{this._bQueryByID = value;}
		}
		/// <summary>
		/// The column keys used here are the same strings given to TextFieldName and IDFieldName,
		/// and the ID set is the one given to RootID. A null value is stored but the data source is
		/// left unchanged.
		/// </summary>
		public string KindName
		{
			get{return _kindname;}
			set
			{
				_kindname = value;
				if(value != null)
				{
					DataView typeView = _typebi.QueryByKindName(_kindname);
					DataRowView rootRowView = typeView.AddNew();
					rootRowView[j.ah("dAB5AHAAZQBuAGEAbQBlAA==")] = _kindname;
					rootRowView[j.ah("dAB5AHAAZQBpAGQA")] = j.ah("LQAxAA==");
					rootRowView.EndEdit();
					DataSource = typeView;
				}
			}
		}
		public string QueryField
		{
			get { return this._queryField; }
			set { this._queryField = value; }
		}
		/// <summary>
		/// When QueryField is empty it is filled from IDFieldName or TextFieldName and kept, so a
		/// later change to IsQueryByID no longer changes the field.
		/// </summary>
		public string QueryString
		{
			get
			{
				if(this._queryField == null || this._queryField.Length == 0)
				{
					if(this._bQueryByID)
					{
						this._queryField = this.IDFieldName;
					}
					else
					{
						this._queryField = this.TextFieldName;
					}
				}
				string queryString = "";

				for(int i=0; i<Nodes.Count; i++)
				{
					DBTreeNode node = (DBTreeNode)Nodes[i];
					string childString = GetQueryString(node);
					if(childString.Length != 0)
					{
						if(queryString.Length != 0)
						{
							queryString += j.ah("IABPAFIAIAA=");
						}
						queryString += childString;
					}
				}
				// With nothing checked a fixed string stands in, so the wrapped result is never
				// empty.
				if(queryString.Length == 0)
				{
					queryString = j.ah("MQA9ADEA");
				}
				return j.ah("KAA=") + queryString + j.ah("KQA=");
			}
		}
		#endregion
		
	}

}
