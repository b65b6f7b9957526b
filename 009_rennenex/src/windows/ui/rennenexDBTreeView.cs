/*
 * Builds a TreeView from the rows of a DataView using an id column, an optional parent-id column
 * and a text column. Checked nodes are turned into a filter of id='x' terms joined by OR. Setting
 * DataSource rebuilds the tree at once, so the field names and RootID need to be set before it.
 * BindData saves the checked ids and the selected id, creates one node per distinct id, and
 * attaches each node under its parent, the root node or the top level. It then restores the checks
 * and the selection. IsChecking marks bulk check changes, and SingleChecked unchecks the other
 * nodes when a node is checked outside such a change.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 按编号、上级编号和名称字段把一个DataView显示为树
	/// </summary>
	public class rennenexDBTreeView : System.Windows.Forms.TreeView
	{
		/// <summary>
		/// 选中无权访问的节点时触发
		/// </summary>
		public delegate void AccessFailedEventHandler(object sender, DBTreeNode node);

		private DataView _datasource;
		private string _idfieldname;
		private string _parentfieldname;
		private string _textfieldname;
		private string _orderfieldname;
		private string _accessfieldname;
		private string _uncheckedaccesstype;
		private string _rootid;
		/// <summary>
		/// Set by RootID whenever a non-empty value is given; it can also be set on its own.
		/// </summary>
		private bool _bHasSetRootID = false;
		private int _rootimageindex = 0;
		private bool _bSingleChecked = false;
		/// <summary>
		/// True during bulk check changes; OnAfterCheck skips its single-check sweep while it is
		/// set.
		/// </summary>
		private bool _bChecking = false;

		/// <summary>
		/// 全选或全不选完成后触发
		/// </summary>
		public event CheckAllEventHandler FireCheckAll;

		public rennenexDBTreeView()
		{
			this.HideSelection = false;
		}

		#region 属性
		public DataView DataSource
		{
			get{return _datasource;}
			set
			{
				_datasource = value;
				BindData();
			}
		}

		public string IDFieldName
		{
			get{return _idfieldname;}
			set{_idfieldname = value;}
		}

		public string ParentFieldName
		{
			get{return _parentfieldname;}
			set{_parentfieldname = value;}
		}

		public string TextFieldName
		{
			get{return _textfieldname;}
			set{_textfieldname = value;}
		}

		/// <summary>
		/// 同级节点的排序字段
		/// </summary>
		public string OrderFieldName
		{
			get{return _orderfieldname;}
			set{_orderfieldname = value;}
		}

		public string AccessFieldName
		{
			get{return _accessfieldname;}
			set{_accessfieldname = value;}
		}

		/// <summary>
		/// 无权访问的节点的处理方式，如"只显示"
		/// </summary>
		public string UncheckedAccessType
		{
			get{return _uncheckedaccesstype;}
			set{_uncheckedaccesstype = value;}
		}

		/// <summary>
		/// 根节点的编号
		/// </summary>
		public string RootID
		{
			get{return _rootid;}
			set
			{
				_rootid = value;
				_bHasSetRootID = (value != null && value.Length > 0);
			}
		}

		public bool HasSetRootID
		{
			get{return _bHasSetRootID;}
			set{_bHasSetRootID = value;}
		}

		public int RootImageIndex
		{
			get{return _rootimageindex;}
			set{_rootimageindex = value;}
		}

		/// <summary>
		/// 是否只能选中一个节点
		/// </summary>
		public bool SingleChecked
		{
			get{return _bSingleChecked;}
			set{_bSingleChecked = value;}
		}

		/// <summary>
		/// 正在成批改变节点的选中状态
		/// </summary>
		public bool IsChecking
		{
			get{return _bChecking;}
			set{_bChecking = value;}
		}

		/// <summary>
		/// 当前节点的编号
		/// </summary>
		public string SelectedID
		{
			get
			{
				DBTreeNode node = this.SelectedNode as DBTreeNode;
				return node == null ? null : node.IDValue;
			}
			set
			{
				if(value == null)
				{
					return;
				}
				// The search is depth-first over the whole tree, and the first node with the id
				// wins.
				DBTreeNode node = FindNode(this.Nodes, value);
				if(node != null)
				{
					this.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// 当前节点的名称
		/// </summary>
		public string SelectedText
		{
			get
			{
				return this.SelectedNode == null ? null : this.SelectedNode.Text;
			}
			set
			{
				if(value == null)
				{
					return;
				}
				TreeNode node = FindNodeByText(this.Nodes, value);
				if(node != null)
				{
					this.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// 选中节点组成的查询条件，如 (deptid='1' OR deptid='2')，没有选中时为 (1=1)
		/// </summary>
		public string QueryString
		{
			get
			{
				string queryString = "";
				// Example: with IDFieldName deptid and nodes 1 and 2 checked under an unchecked
				// parent, the result is (deptid='1' OR deptid='2').
				foreach(TreeNode node in this.Nodes)
				{
					queryString = JoinOr(queryString, BuildQueryString(node, true));
				}
				// With no checked node there is no filter: 1=1 matches every row.
				if(queryString.Length == 0)
				{
					queryString = "1=1";
				}
				return "(" + queryString + ")";
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 节点及其下级节点组成的查询条件
		/// </summary>
		/// <param name="node">节点</param>
		/// <param name="bOnlyChecked">是否只取选中的节点</param>
		public string GetQueryString(DBTreeNode node, bool bOnlyChecked)
		{
			string queryString = BuildQueryString(node, bOnlyChecked);
			if(queryString.Length == 0)
			{
				// Unlike QueryString, an empty result here becomes 1=0, which matches no row.
				queryString = "1=0";
			}
			return "(" + queryString + ")";
		}

		/// <summary>
		/// 是否有权访问该节点，派生类按权限重写
		/// </summary>
		public virtual bool CanAccessNode(TreeNode tn)
		{
			return true;
		}

		/// <summary>
		/// 选中所有节点
		/// </summary>
		public void CheckAll()
		{
			SetAllChecked(true);
		}

		/// <summary>
		/// 取消所有节点的选中
		/// </summary>
		public void UncheckAll()
		{
			SetAllChecked(false);
		}

		/// <summary>
		/// 按数据源重建节点，保留原来选中的节点和当前节点
		/// </summary>
		public void BindData()
		{
			// Checked ids and the selected id are read from the old nodes before they are cleared,
			// and applied to the new nodes after EndUpdate.
			Hashtable htChecked = new Hashtable();
			CollectChecked(this.Nodes, htChecked);
			string selectedid = this.SelectedID;

			this.BeginUpdate();
			this.Nodes.Clear();
			// Without a data source, id field or text field, the tree is left empty.
			if(_datasource != null && _idfieldname != null && _textfieldname != null)
			{
				DataTable table = _datasource.Table;
				bool hasParent = _parentfieldname != null && table.Columns.Contains(_parentfieldname);
				DataRowView[] rows = SortRows(_datasource);

				Hashtable htNodes = new Hashtable();
				// The first pass makes one node per distinct id. Later rows with a repeated id are
				// ignored, so the first row in sorted order supplies the text.
				foreach(DataRowView row in rows)
				{
					string id = row[_idfieldname].ToString();
					if(!htNodes.ContainsKey(id))
					{
						DBTreeNode node = new DBTreeNode(row[_textfieldname].ToString(), id);
						htNodes[id] = node;
					}
				}

				DBTreeNode rootNode = null;
				if(_bHasSetRootID && _rootid != null)
				{
					rootNode = htNodes[_rootid] as DBTreeNode;
				}
				if(rootNode != null)
				{
					this.Nodes.Add(rootNode);
				}
				foreach(DataRowView row in rows)
				{
					DBTreeNode node = (DBTreeNode)htNodes[row[_idfieldname].ToString()];
					// Skips the root and any node already placed, which also covers rows that
					// repeat an id.
					if(node == rootNode || node.TreeView != null || node.Parent != null)
					{
						continue;
					}
					string parentid = hasParent ? row[_parentfieldname].ToString() : "";
					// A row whose parent id is its own id, or matches no node, is treated as
					// having no parent.
					DBTreeNode parentNode = parentid == node.IDValue ? null : htNodes[parentid] as DBTreeNode;
					// Stops parent cycles. If A names B as parent and B names A, A goes under B
					// first. B's parent A is then a descendant of B, so B falls back to the root
					// or the top level.
					if(parentNode != null && !IsDescendant(parentNode, node))
					{
						parentNode.Nodes.Add(node);
					}
					else if(rootNode != null)
					{
						rootNode.Nodes.Add(node);
					}
					else
					{
						this.Nodes.Add(node);
					}
				}
				// Top-level nodes get RootImageIndex, and deeper nodes get image 1 only when the
				// ImageList holds more than one image.
				SetImages(this.Nodes, true);
				if(rootNode != null)
				{
					// Expands the root, or the single top-level node when there is exactly one.
					rootNode.Expand();
				}
				else if(this.Nodes.Count == 1)
				{
					this.Nodes[0].Expand();
				}
			}
			this.EndUpdate();

			if(htChecked.Count > 0)
			{
				RestoreChecked(this.Nodes, htChecked);
			}
			// Reselects by id; if that id no longer exists, the selection stays as the rebuild
			// left it.
			this.SelectedID = selectedid;
		}
		#endregion

		#region 私有函数
		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			// The sweep runs only for a node newly checked outside a bulk change, and the flag
			// marks the sweep itself as one.
			if(_bSingleChecked && e.Node.Checked && !_bChecking)
			{
				bool bChecking = _bChecking;
				_bChecking = true;
				UncheckOthers(this.Nodes, e.Node);
				_bChecking = bChecking;
			}
			base.OnAfterCheck(e);
		}

		private void SetAllChecked(bool bChecked)
		{
			// The previous flag is saved and restored rather than cleared, so a call nested in
			// another bulk change leaves it set; FireCheckAll is raised after that.
			bool bChecking = _bChecking;
			_bChecking = true;
			foreach(TreeNode node in this.Nodes)
			{
				if(node.Checked != bChecked)
				{
					node.Checked = bChecked;
				}
				DBTreeNode dbnode = node as DBTreeNode;
				if(dbnode != null)
				{
					if(bChecked)
					{
						dbnode.CheckAll();
					}
					else
					{
						dbnode.UncheckAll();
					}
				}
			}
			_bChecking = bChecking;
			if(FireCheckAll != null)
			{
				FireCheckAll(this, bChecked);
			}
		}

		private void UncheckOthers(TreeNodeCollection nodes, TreeNode checkedNode)
		{
			foreach(TreeNode node in nodes)
			{
				if(node != checkedNode && node.Checked)
				{
					node.Checked = false;
				}
				UncheckOthers(node.Nodes, checkedNode);
			}
		}

		private string BuildQueryString(TreeNode node, bool bOnlyChecked)
		{
			string queryString = "";
			DBTreeNode dbnode = node as DBTreeNode;
			// A node adds its own term when it is checked, or always when bOnlyChecked is false.
			// Children are visited in both cases, so a checked child under an unchecked parent
			// still counts.
			if(dbnode != null && (node.Checked || !bOnlyChecked)
				&& dbnode.IDValue != null && dbnode.IDValue.Length > 0)
			{
				// Single quotes are doubled so the id stays one literal: a'b becomes 'a''b'.
				queryString = _idfieldname + "='" + dbnode.IDValue.Replace("'", "''") + "'";
			}
			foreach(TreeNode child in node.Nodes)
			{
				queryString = JoinOr(queryString, BuildQueryString(child, bOnlyChecked));
			}
			return queryString;
		}

		private static string JoinOr(string left, string right)
		{
			// Empty sides are dropped so no stray OR appears: ("", x) gives x.
			if(right.Length == 0)
			{
				return left;
			}
			if(left.Length == 0)
			{
				return right;
			}
			return left + " OR " + right;
		}

		private DataRowView[] SortRows(DataView dv)
		{
			DataRowView[] rows = new DataRowView[dv.Count];
			for(int i = 0; i < dv.Count; i++)
			{
				rows[i] = dv[i];
			}
			if(_orderfieldname != null && dv.Table.Columns.Contains(_orderfieldname))
			{
				string orderfield = _orderfieldname;
				// Sorts an index array and breaks ties by original position, which makes the order
				// stable because Array.Sort is not.
				int[] index = new int[rows.Length];
				for(int i = 0; i < index.Length; i++)
				{
					index[i] = i;
				}
				// 按排序字段稳定排序，数字按数值比较
				Array.Sort(index, delegate(int a, int b)
				{
					int result = CompareOrder(rows[a][orderfield], rows[b][orderfield]);
					return result != 0 ? result : a.CompareTo(b);
				});
				DataRowView[] sorted = new DataRowView[rows.Length];
				for(int i = 0; i < index.Length; i++)
				{
					sorted[i] = rows[index[i]];
				}
				rows = sorted;
			}
			return rows;
		}

		private static int CompareOrder(object a, object b)
		{
			double da, db;
			string sa = a == null ? "" : a.ToString();
			string sb = b == null ? "" : b.ToString();
			// When both values parse as numbers they are compared numerically, so 10 follows 9.
			// Otherwise ordinal string order applies, where "10" comes before "9". Null becomes
			// "", which does not parse.
			if(double.TryParse(sa, out da) && double.TryParse(sb, out db))
			{
				return da.CompareTo(db);
			}
			return string.Compare(sa, sb, StringComparison.Ordinal);
		}

		private static bool IsDescendant(TreeNode node, TreeNode ancestor)
		{
			// Walks up from node through its parents and returns true if ancestor is met,
			// including node itself.
			for(TreeNode n = node; n != null; n = n.Parent)
			{
				if(n == ancestor)
				{
					return true;
				}
			}
			return false;
		}

		private void SetImages(TreeNodeCollection nodes, bool bTop)
		{
			int count = this.ImageList == null ? 0 : this.ImageList.Images.Count;
			foreach(TreeNode node in nodes)
			{
				if(bTop)
				{
					node.ImageIndex = _rootimageindex;
				}
				else if(count > 1)
				{
					node.ImageIndex = 1;
				}
				node.SelectedImageIndex = this.SelectedImageIndex;
				SetImages(node.Nodes, false);
			}
		}

		private static void CollectChecked(TreeNodeCollection nodes, Hashtable ht)
		{
			foreach(TreeNode node in nodes)
			{
				DBTreeNode dbnode = node as DBTreeNode;
				if(node.Checked && dbnode != null && dbnode.IDValue != null)
				{
					ht[dbnode.IDValue] = true;
				}
				CollectChecked(node.Nodes, ht);
			}
		}

		private static void RestoreChecked(TreeNodeCollection nodes, Hashtable ht)
		{
			foreach(TreeNode node in nodes)
			{
				DBTreeNode dbnode = node as DBTreeNode;
				if(dbnode != null && dbnode.IDValue != null && ht.ContainsKey(dbnode.IDValue) && !node.Checked)
				{
					node.Checked = true;
				}
				RestoreChecked(node.Nodes, ht);
			}
		}

		private static DBTreeNode FindNode(TreeNodeCollection nodes, string id)
		{
			foreach(TreeNode node in nodes)
			{
				DBTreeNode dbnode = node as DBTreeNode;
				// Ids are matched with case-sensitive string equality.
				if(dbnode != null && dbnode.IDValue == id)
				{
					return dbnode;
				}
				DBTreeNode found = FindNode(node.Nodes, id);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static TreeNode FindNodeByText(TreeNodeCollection nodes, string text)
		{
			foreach(TreeNode node in nodes)
			{
				if(node.Text == text)
				{
					return node;
				}
				TreeNode found = FindNodeByText(node.Nodes, text);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}
		#endregion
	}
}
