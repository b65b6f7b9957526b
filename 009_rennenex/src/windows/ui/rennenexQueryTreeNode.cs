/*
 * A tree node that carries a leaf flag, a condition string and a range number; the query tree
 * collects QueryString only from nodes that are checked, marked as leaves and have a non-empty
 * condition.
 */
using System;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 查询树的节点：叶子节点带一个查询条件
	/// </summary>
	public class rennenexQueryTreeNode : System.Windows.Forms.TreeNode
	{
		private bool _bLeaf = false;
		private string _querystring;
		private string _rangenumber;

		public rennenexQueryTreeNode()
		{
		}

		public rennenexQueryTreeNode(string text) : base(text)
		{
		}

		/// <summary>
		/// 是否为带查询条件的叶子节点
		/// </summary>
		public bool IsLeaf
		{
			get{return _bLeaf;}
			set{_bLeaf = value;}
		}

		/// <summary>
		/// 节点的查询条件
		/// </summary>
		public string QueryString
		{
			get{return _querystring;}
			set{_querystring = value;}
		}

		/// <summary>
		/// 范围条件的编号
		/// </summary>
		public string RangeNumber
		{
			get{return _rangenumber;}
			set{_rangenumber = value;}
		}
	}
}
