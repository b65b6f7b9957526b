/*
 * Form that exposes a settable array of rennenexQueryTreeNode through QueryTreeNodes; the array
 * stays null until a caller assigns it.
 */
using System;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 查询条件对话框的基类：确定后QueryTreeNodes中的节点加到查询树上
	/// </summary>
	public class QueryDialog : System.Windows.Forms.Form
	{
		private rennenexQueryTreeNode[] _querytreenodes;

		public QueryDialog()
		{
		}

		/// <summary>
		/// 对话框生成的查询节点
		/// </summary>
		public rennenexQueryTreeNode[] QueryTreeNodes
		{
			get{return _querytreenodes;}
			set{_querytreenodes = value;}
		}
	}
}
