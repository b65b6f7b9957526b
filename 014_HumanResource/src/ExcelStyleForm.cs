/*
 * Shows an empty grid whose column headers are the Chinese employee column names, as a template
 * for the Excel import layout. Load builds a DataTable from EmployeeCnColumn.Columns, skipping the
 * entry whose English name at the same index is employeeid. It then binds the table to the
 * read-only grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// Excel样式：导入用的Excel表单的样子——第一行为列名（系统属性的中文名），以下每行一个员工。
	/// </summary>
	public class ExcelStyleForm : System.Windows.Forms.Form
	{
		private Label lblNote;
		private DataGridView dgStyle;
		private Button btnClose;

		public ExcelStyleForm()
		{
			this.lblNote = new Label();
			this.dgStyle = new DataGridView();
			this.btnClose = new Button();
			this.lblNote.Dock = DockStyle.Top;
			this.lblNote.Height = 40;
			this.lblNote.Text = "Excel表单的第一行为列名，列名与下表中的系统属性名称相同时自动对应；以下每行为一个员工。\r\n部门可按“一级部门”、“二级部门”……分列填写。";
			this.dgStyle.Dock = DockStyle.Fill;
			this.dgStyle.ReadOnly = true;
			this.dgStyle.AllowUserToAddRows = false;
			this.btnClose.Text = "关闭";
			this.btnClose.Dock = DockStyle.Bottom;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.dgStyle);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.btnClose);
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(640, 200);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Excel样式";
			this.Load += new EventHandler(this.ExcelStyleForm_Load);
		}

		private void ExcelStyleForm_Load(object sender, EventArgs e)
		{
			DataTable dt = new DataTable("员工信息");
			for (int i = 0; i < EmployeeCnColumn.Columns.Length; i++)
			{
				// EmployeeEnColumn.Columns is read at the same index, so the two arrays must stay
				// in step. Contains skips repeated Chinese names, which DataTable.Columns.Add
				// would reject with an exception.
				if (EmployeeEnColumn.Columns[i] != "employeeid" && !dt.Columns.Contains(EmployeeCnColumn.Columns[i]))
					dt.Columns.Add(EmployeeCnColumn.Columns[i]);
			}
			this.dgStyle.DataSource = dt;
		}
	}
}
