/*
 * Builds a check-box tree of query fields from query-node rows and turns checked value nodes into
 * a filter string. BindData takes its rows from DataSource, or, when that is null, loads all query
 * nodes and filters them by QueryName. It skips hidden rows and fills each field's children from a
 * type list or from distinct values in ReferenceColumns; fields with a dialog get their children
 * on double-click. QueryString ORs the checked leaf conditions under each top-level node and ANDs
 * the groups. Setting ReferenceColumns refreshes the value children and keeps the checked ones.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using rennenex.business;
using rennenex.business.bi;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 查询树：每个查询节点是一个字段，其下的节点是该字段的取值（类别、查询结果中的值或查询对话框给出的条件），
	/// 同一字段选中的条件用OR连接，不同字段之间用AND连接
	/// </summary>
	public class rennenexQueryTreeView : System.Windows.Forms.TreeView
	{
		private string _queryname;
		private DataView _datasource;
		private DataView _referencecolumns;

		public rennenexQueryTreeView()
		{
			this.CheckBoxes = true;
			this.HideSelection = false;
		}

		#region 属性
		/// <summary>
		/// 查询名称，对应查询节点表的queryname
		/// </summary>
		public string QueryName
		{
			get{return _queryname;}
			set{_queryname = value;}
		}

		/// <summary>
		/// 查询节点，为空时按QueryName从数据库读取
		/// </summary>
		public DataView DataSource
		{
			get{return _datasource;}
			set{_datasource = value;}
		}

		/// <summary>
		/// 当前查询结果，没有类别和对话框的字段取其中的值作为条件
		/// </summary>
		public DataView ReferenceColumns
		{
			get{return _referencecolumns;}
			set
			{
				_referencecolumns = value;
				// Only top-level nodes are refreshed; FillReferenceValues itself skips fields that
				// have a kind name or a dialog.
				foreach(TreeNode node in this.Nodes)
				{
					FillReferenceValues(node);
				}
			}
		}

		/// <summary>
		/// 选中节点组成的查询条件，没有选中时为空字符串
		/// </summary>
		public string QueryString
		{
			get
			{
				string queryString = "";
				// Field A with a1 and a2 checked and field B with b1 checked gives "(A='a1' OR
				// A='a2') AND (B='b1')"; a field with nothing checked adds nothing.
				foreach(TreeNode node in this.Nodes)
				{
					string fieldString = GetCheckedString(node);
					if(fieldString.Length > 0)
					{
						if(queryString.Length > 0)
						{
							queryString += " AND ";
						}
						queryString += "(" + fieldString + ")";
					}
				}
				return queryString;
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 按查询节点生成树
		/// </summary>
		public void BindData()
		{
			DataView dv = _datasource;
			if(dv == null)
			{
				QueryNodeBI querynodebi = ABusinessFactory.BusinessFactory.CreateQueryNodeBI();
				querynodebi.IsShowChineseColumnName = false;
				dv = querynodebi.QueryByCondition(null);
				if(dv == null)
				{
					return;
				}
				// Single quotes in the name are doubled so the RowFilter literal stays intact; a
				// null name filters on the empty string.
				dv.RowFilter = QueryNodeEnColumn.QUERYNAME + "='" + (_queryname == null ? "" : _queryname.Replace("'", "''")) + "'";
			}
			this.BeginUpdate();
			this.Nodes.Clear();
			for(int i = 0; i < dv.Count; i++)
			{
				// Only the exact text "否" hides a node; any other value, including empty, shows
				// it.
				if(dv[i][QueryNodeEnColumn.ISVISIBLE].ToString() == "否")
				{
					continue;
				}
				rennenexQueryTreeNode node = new rennenexQueryTreeNode(dv[i][QueryNodeEnColumn.QUERYNODENAME].ToString());
				// The query-node row is kept in Tag; FieldName, FillReferenceValues and the
				// double-click handler read the field, kind and dialog names from it.
				node.Tag = dv[i].Row;
				this.Nodes.Add(node);
				string kindname = dv[i][QueryNodeEnColumn.KINDNAME].ToString();
				if(kindname.Length > 0)
				{
					FillTypes(node, kindname);
				}
				else
				{
					FillReferenceValues(node);
				}
			}
			this.EndUpdate();
		}
		#endregion

		#region 私有函数
		private static string FieldName(TreeNode node)
		{
			DataRow row = node.Tag as DataRow;
			// Nodes whose Tag is not a DataRow give an empty field name.
			return row == null ? "" : row[QueryNodeEnColumn.FIELDNAME].ToString();
		}

		private static string ValueString(string fieldname, string value)
		{
			// Quotes are doubled, so field f and value a'b give f='a''b'.
			return fieldname + "='" + value.Replace("'", "''") + "'";
		}

		private void FillTypes(TreeNode node, string kindname)
		{
			TypeBI typebi = ABusinessFactory.BusinessFactory.CreateTypeBI();
			DataView types = typebi.QueryByKindName(kindname);
			// When there is no type list, or it has no type-name column, the field node is left
			// without children.
			if(types == null || !types.Table.Columns.Contains(TypeEnColumn.TYPENAME))
			{
				return;
			}
			string fieldname = FieldName(node);
			for(int i = 0; i < types.Count; i++)
			{
				string typename = types[i][TypeEnColumn.TYPENAME].ToString();
				rennenexQueryTreeNode child = new rennenexQueryTreeNode(typename);
				child.IsLeaf = true;
				child.QueryString = ValueString(fieldname, typename);
				node.Nodes.Add(child);
			}
		}

		/// <summary>
		/// 用查询结果中的不同值作为条件节点，保留已选中的节点
		/// </summary>
		private void FillReferenceValues(TreeNode node)
		{
			DataRow row = node.Tag as DataRow;
			if(row == null || row[QueryNodeEnColumn.KINDNAME].ToString().Length > 0
				|| row[QueryNodeEnColumn.QUERYDIALOG].ToString().Length > 0)
			{
				return;
			}
			string fieldname = FieldName(node);
			if(_referencecolumns == null || !_referencecolumns.Table.Columns.Contains(fieldname))
			{
				return;
			}
			Hashtable htValues = new Hashtable();
			// The loop runs backwards so RemoveAt does not shift the nodes still to be visited.
			// Checked children are kept and their text is recorded so the same value is not added
			// again: with "x" checked and result values x, y, y and "", only y is added.
			for(int i = node.Nodes.Count - 1; i >= 0; i--)
			{
				if(node.Nodes[i].Checked)
				{
					htValues[node.Nodes[i].Text] = true;
				}
				else
				{
					node.Nodes.RemoveAt(i);
				}
			}
			for(int i = 0; i < _referencecolumns.Count; i++)
			{
				string value = _referencecolumns[i][fieldname].ToString();
				if(value.Length == 0 || htValues.ContainsKey(value))
				{
					continue;
				}
				htValues[value] = true;
				rennenexQueryTreeNode child = new rennenexQueryTreeNode(value);
				child.IsLeaf = true;
				child.QueryString = ValueString(fieldname, value);
				node.Nodes.Add(child);
			}
		}

		private static string GetCheckedString(TreeNode node)
		{
			string queryString = "";
			rennenexQueryTreeNode querynode = node as rennenexQueryTreeNode;
			// The recursion goes through every child whether or not its parent is checked, so a
			// checked leaf under an unchecked field still counts.
			if(querynode != null && querynode.Checked && querynode.IsLeaf
				&& querynode.QueryString != null && querynode.QueryString.Length > 0)
			{
				queryString = querynode.QueryString;
			}
			foreach(TreeNode child in node.Nodes)
			{
				string childString = GetCheckedString(child);
				if(childString.Length > 0)
				{
					queryString += (queryString.Length > 0 ? " OR " : "") + childString;
				}
			}
			return queryString;
		}

		/// <summary>
		/// 双击带查询对话框的节点时打开对话框，确定后把对话框给出的条件加到该节点下并选中
		/// </summary>
		protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseDoubleClick(e);
			// Value nodes made by FillTypes and FillReferenceValues have no Tag and stop here, as
			// do fields without a dialog name below.
			DataRow row = e.Node.Tag as DataRow;
			if(row == null)
			{
				return;
			}
			string dialogname = row[QueryNodeEnColumn.QUERYDIALOG].ToString();
			if(dialogname.Length == 0)
			{
				return;
			}
			// The dialog name is treated as a type name and resolved by reflection.
			Type dialogtype = FindType(dialogname);
			if(dialogtype == null)
			{
				MessageBox.Show("找不到查询对话框：" + dialogname, "查询");
				return;
			}
			// Activator needs a public parameterless constructor; an instance that is not a
			// QueryDialog ends the handler.
			QueryDialog dialog = Activator.CreateInstance(dialogtype) as QueryDialog;
			if(dialog == null)
			{
				return;
			}
			if(dialog.ShowDialog(this.FindForm()) == DialogResult.OK && dialog.QueryTreeNodes != null)
			{
				// Added nodes are checked so that QueryString picks them up, which also needs
				// their IsLeaf and QueryString to be set.
				foreach(rennenexQueryTreeNode node in dialog.QueryTreeNodes)
				{
					if(node != null)
					{
						e.Node.Nodes.Add(node);
						node.Checked = true;
					}
				}
				e.Node.Expand();
			}
			dialog.Dispose();
		}

		private static Type FindType(string typename)
		{
			// Type.GetType with a name that is not assembly-qualified searches only the calling
			// assembly and mscorlib, so the loop below tries every loaded assembly and returns the
			// first match.
			Type type = Type.GetType(typename);
			if(type != null)
			{
				return type;
			}
			foreach(System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(typename);
				if(type != null)
				{
					return type;
				}
			}
			return null;
		}
		#endregion
	}
}
