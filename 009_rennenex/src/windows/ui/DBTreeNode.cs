/*
 * TreeNode that stores a string record id in IDValue and can check or uncheck every descendant,
 * but not itself, through a recursive walk.
 */
using System;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 数据树的节点，保存记录的编号
	/// </summary>
	public class DBTreeNode : System.Windows.Forms.TreeNode
	{
		private string _idvalue;

		public DBTreeNode()
		{
		}

		public DBTreeNode(string text, string idvalue) : base(text)
		{
			_idvalue = idvalue;
		}

		/// <summary>
		/// 节点对应记录的编号
		/// </summary>
		public string IDValue
		{
			get{return _idvalue;}
			set{_idvalue = value;}
		}

		/// <summary>
		/// 选中所有下级节点
		/// </summary>
		public void CheckAll()
		{
			SetChecked(this, true);
		}

		/// <summary>
		/// 取消选中所有下级节点
		/// </summary>
		public void UncheckAll()
		{
			SetChecked(this, false);
		}

		private static void SetChecked(TreeNode node, bool bChecked)
		{
			foreach(TreeNode child in node.Nodes)
			{
				if(child.Checked != bChecked)
				{
					child.Checked = bChecked;
				}
				// Recursion continues even when a child already has the wanted state, so deeper
				// nodes are still set; Checked is assigned only where it changes.
				SetChecked(child, bChecked);
			}
		}
	}
}
