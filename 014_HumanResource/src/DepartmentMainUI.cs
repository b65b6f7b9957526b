/*
 * Maintains the department hierarchy. A tree on the left is built from all DepartmentBI rows, and
 * an edit panel on the right shows the selected node. Each node's Tag holds its deptid, and
 * selecting a node retrieves that row into the panel. Add-child, save and delete all write through
 * the single _deptbi object, then rebuild the whole tree with LoadTree, passing the ID to
 * reselect. Business errors raised by _deptbi are shown in a message box by the handler attached
 * in the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 部门结构信息：部门树，增加下级部门，修改和删除部门。
	/// </summary>
	public class DepartmentMainUI : System.Windows.Forms.Form
	{
		private TreeView tvDept;
		private Panel panel1;
		private TextBox txtDeptName;
		private HumanResource.common.SelectEmployeeUC ucManager;
		private TextBox txtTelephone;
		private TextBox txtOrder;
		private Button btnAddChild;
		private Button btnSave;
		private Button btnDelete;
		private Button btnClose;
		private DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();

		public DepartmentMainUI()
		{
			this.tvDept = new TreeView();
			this.panel1 = new Panel();
			this.txtDeptName = new TextBox();
			this.ucManager = new HumanResource.common.SelectEmployeeUC();
			this.txtTelephone = new TextBox();
			this.txtOrder = new TextBox();
			this.btnAddChild = new Button();
			this.btnSave = new Button();
			this.btnDelete = new Button();
			this.btnClose = new Button();
			this.tvDept.Dock = DockStyle.Left;
			this.tvDept.Width = 240;
			// Keeps the selected node highlighted while focus is in the edit panel.
			this.tvDept.HideSelection = false;
			this.tvDept.Name = "tvDept";
			this.tvDept.AfterSelect += new TreeViewEventHandler(this.tvDept_AfterSelect);
			this.panel1.Dock = DockStyle.Fill;
			string[] captions = new string[] { "部门名称", "负责人", "电话", "排序号" };
			Control[] boxes = new Control[] { this.txtDeptName, this.ucManager, this.txtTelephone, this.txtOrder };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.Text = captions[i];
				label.AutoSize = true;
				label.Location = new Point(12, 20 + i * 30);
				boxes[i].Location = new Point(80, 16 + i * 30);
				boxes[i].Width = 180;
				this.panel1.Controls.Add(label);
				this.panel1.Controls.Add(boxes[i]);
			}
			// Set after the loop so the employee picker gets more room than the 180 pixels given
			// to the text boxes.
			this.ucManager.Width = 320;
			int x = 12;
			// Buttons run left to right 76 pixels apart from x 12: 12, 88, 164 and 240.
			foreach (Button b in new Button[] { this.btnAddChild, this.btnSave, this.btnDelete, this.btnClose })
			{
				b.Location = new Point(x, 140);
				b.Width = 70;
				x += 76;
				this.panel1.Controls.Add(b);
			}
			this.btnAddChild.Text = "新增下级";
			this.btnAddChild.Click += new EventHandler(this.btnAddChild_Click);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tvDept);
			this.ClientSize = new Size(660, 400);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "部门结构信息";
			this.Load += new EventHandler(this.DepartmentMainUI_Load);
			_deptbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.deptbi_FireBusinessError);
		}

		/// <summary>
		/// Rebuilds the tree from scratch. selectid names the node to reselect; if it matches
		/// nothing, the first root is selected.
		/// </summary>
		private void LoadTree(string selectid)
		{
			this.tvDept.Nodes.Clear();
			DataView dv = _deptbi.QueryByCondition(null);
			if (dv == null) return;
			// AddChildren adds rows in view order, so sorting by ordernumber and then deptid fixes
			// the sibling order.
			dv.Sort = "ordernumber,deptid";
			// Roots are rows whose parentdeptid is "-1". If there are none, the rows with "0" are
			// used instead.
			AddChildren(this.tvDept.Nodes, dv, "-1", selectid);
			if (this.tvDept.Nodes.Count == 0)
				AddChildren(this.tvDept.Nodes, dv, "0", selectid);
			this.tvDept.ExpandAll();
			// Setting SelectedNode raises AfterSelect, which loads that row into the panel.
			if (this.tvDept.SelectedNode == null && this.tvDept.Nodes.Count > 0)
				this.tvDept.SelectedNode = this.tvDept.Nodes[0];
		}

		/// <summary>
		/// Adds every row of dv whose parent is parentid under nodes, then recurses into each new
		/// node. Each call scans the whole view, so the work grows with rows times nodes.
		/// </summary>
		private void AddChildren(TreeNodeCollection nodes, DataView dv, string parentid, string selectid)
		{
			for (int i = 0; i < dv.Count; i++)
			{
				if (dv[i]["parentdeptid"].ToString() != parentid) continue;
				string deptid = dv[i]["deptid"].ToString();
				TreeNode node = new TreeNode(dv[i]["deptname"].ToString());
				node.Tag = deptid;
				nodes.Add(node);
				if (deptid == selectid) this.tvDept.SelectedNode = node;
				// Skipping a row that names itself as its parent keeps this call from recursing
				// into the same ID forever.
				if (deptid != parentid) AddChildren(node.Nodes, dv, deptid, selectid);
			}
		}

		private void DepartmentMainUI_Load(object sender, EventArgs e)
		{
			LoadTree(null);
		}

		private void tvDept_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// AddChildren sets Tag to the deptid for every node, so it holds an ID here.
			_deptbi.IDValue = e.Node.Tag.ToString();
			if (_deptbi.Retrieve())
			{
				this.txtDeptName.Text = _deptbi.DEPTNAME;
				// 负责人记员工编号，显示其工号和姓名
				this.ucManager.EmployeeNO = "";
				this.ucManager.EmployeeName = "";
				this.ucManager.EmployeeID = _deptbi.MANAGER;
				this.txtTelephone.Text = _deptbi.TELEPHONE;
				this.txtOrder.Text = _deptbi.ORDERNUMBER;
			}
		}

		private void btnAddChild_Click(object sender, EventArgs e)
		{
			if (this.tvDept.SelectedNode == null) return;
			string parentid = this.tvDept.SelectedNode.Tag.ToString();
			// The object still holds the last selected department, so both IDs are cleared before
			// the new values are set.
			_deptbi.DEPTID = null;
			_deptbi.IDValue = null;
			_deptbi.DEPTNAME = "新部门";
			_deptbi.PARENTDEPTID = parentid;
			_deptbi.MANAGER = "";
			_deptbi.TELEPHONE = "";
			_deptbi.STATUS = "正常";
			// The new child goes after its siblings. For example, a node with 3 children gives
			// order number 4.
			_deptbi.ORDERNUMBER = (this.tvDept.SelectedNode.Nodes.Count + 1).ToString();
			if (_deptbi.Update())
			{
				// DEPTID is read back after a successful Update, both for UpdateParentDepts and
				// for reselecting the new department in the rebuilt tree.
				_deptbi.UpdateParentDepts(_deptbi.DEPTID);
				LoadTree(_deptbi.DEPTID);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.tvDept.SelectedNode == null) return;
			string deptid = this.tvDept.SelectedNode.Tag.ToString();
			_deptbi.IDValue = deptid;
			// The row is retrieved again before editing, so columns not on the panel keep their
			// stored values when Update writes it.
			if (!_deptbi.Retrieve()) return;
			_deptbi.DEPTNAME = this.txtDeptName.Text.Trim();
			_deptbi.MANAGER = this.ucManager.EmployeeID;
			_deptbi.TELEPHONE = this.txtTelephone.Text.Trim();
			_deptbi.ORDERNUMBER = this.txtOrder.Text.Trim();
			if (_deptbi.Update())
			{
				// Saving calls UpdateAllParentDepts, while adding a child calls UpdateParentDepts
				// for the new ID only.
				_deptbi.UpdateAllParentDepts();
				LoadTree(deptid);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.tvDept.SelectedNode == null) return;
			// A root node is refused too, even without children, under the same message.
			if (this.tvDept.SelectedNode.Nodes.Count > 0 || this.tvDept.SelectedNode.Parent == null)
			{
				MessageBox.Show("不能删除有下级部门的部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (MessageBox.Show("确定删除部门“" + this.tvDept.SelectedNode.Text + "”？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			_deptbi.IDValue = this.tvDept.SelectedNode.Tag.ToString();
			// SelectedNode is still the deleted node here because LoadTree has not yet run, so its
			// Parent gives the node to reselect.
			if (_deptbi.Delete())
				LoadTree(this.tvDept.SelectedNode.Parent.Tag.ToString());
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows errors raised by _deptbi, with its operation text as the title.
		/// </summary>
		private void deptbi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
