/*
 * Grid of employees from the departments the logged-in user may view. Load and the query button
 * both rebuild the grid through InitDataGrid, and subclasses choose current or departed staff via
 * IsIncumbency. A search text narrows the list with a separate LIKE query on number or name, then
 * removes rows whose employeeid is not in that result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using humanresource.business.bi;
using rennenex.db;

namespace salaryui.emp
{
	/// <summary>
	/// 人员信息：当前用户有权查看的部门中的在职员工
	/// </summary>
	public class EmployeeInfoUI : System.Windows.Forms.Form
	{
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private System.Windows.Forms.DataGridView dgMain;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.Button btnClose;

		public EmployeeInfoUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 是否列出在职员工（离职档案为false）
		/// </summary>
		protected virtual bool IsIncumbency
		{
			get { return true; }
		}

		private void InitializeComponent()
		{
			this.dgMain = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnQuery = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.dgMain.Dock = DockStyle.Fill;
			this.dgMain.ReadOnly = true;
			this.dgMain.AllowUserToAddRows = false;
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Height = 36;
			Label label = new Label();
			label.Text = "工号或姓名：";
			label.SetBounds(8, 10, 80, 21);
			this.txtSearch.SetBounds(90, 7, 160, 21);
			this.btnQuery.Text = "查询";
			this.btnQuery.SetBounds(260, 6, 70, 24);
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.SetBounds(340, 6, 70, 24);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.panel1.Controls.AddRange(new Control[] { label, this.txtSearch, this.btnQuery, this.btnClose });
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Text = "人员信息";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		public void InitDataGrid()
		{
			// A department filter string for the current user, appended to both the current-staff
			// and the departed-staff queries.
			string condition = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(rennenex.util.system.AppGlobalParams.loginBI.Userid);
			string search = this.txtSearch.Text.Trim();
			DataView found = null;
			if (search.Length > 0)
			{
				IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
				param.ParameterName = "@search";
				// Wrapping the text in % makes LIKE match anywhere, so "12" finds employee number
				// "A1203".
				param.Value = "%" + search + "%";
				found = DBAccessFactory.GetDBAccess().QueryDataView("SELECT employeeid FROM t_employee WHERE employeeno LIKE @search OR employeename LIKE @search", new IDataParameter[] { param }, "t_employee");
				// Find works on the sort key, so the view must be sorted by employeeid before the
				// loop looks ids up.
				found.Sort = "employeeid";
			}
			// v_employeex 只含在职员工，离职员工从含全部员工的 v_employeeall 中取
			DataView dv = IsIncumbency ? _employeebi.QueryBYState(false, condition) : _employeebi.QueryAllByCondition("status='离职' and " + condition);
			this.dgMain.DataSource = dv;
			if (dv == null)
				return;
			// 只留下工号或姓名含查询文字的员工
			for (int i = dv.Count - 1; found != null && i >= 0; i--)
			{
				if (found.Find(dv[i]["employeeid"]) < 0)
					dv.Table.Rows.Remove(dv[i].Row);
			}
			// Copies column captions to headers only for columns the grid actually generated.
			foreach (DataColumn column in dv.Table.Columns)
			{
				if (this.dgMain.Columns[column.ColumnName] != null)
					this.dgMain.Columns[column.ColumnName].HeaderText = column.Caption;
			}
		}

		private void Form_Load(object sender, EventArgs e)
		{
			InitDataGrid();
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			InitDataGrid();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
