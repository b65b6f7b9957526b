/*
 * Window that runs SQL typed into the text box on the connection from DBAccessFactory. Query reads
 * rows into a DataView, binds them to the grid and shows a row count. Execute asks for
 * confirmation and then runs the text as a non-query. Errors from either path are shown in a
 * message box and leave the grid and label as they were.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;

namespace HumanResource
{
	/// <summary>
	/// 数据库查询：在当前数据库上执行输入的 SQL 语句，查询结果显示在表格中。
	/// </summary>
	public class DBQueryForm : System.Windows.Forms.Form
	{
		private TextBox txtSql;
		private Panel panel1;
		private Button btnQuery;
		private Button btnExecute;
		private Button btnClose;
		private Label lblResult;
		private DataGridView dgResult;

		public DBQueryForm()
		{
			this.txtSql = new TextBox();
			this.panel1 = new Panel();
			this.btnQuery = new Button();
			this.btnExecute = new Button();
			this.btnClose = new Button();
			this.lblResult = new Label();
			this.dgResult = new DataGridView();
			this.txtSql.Multiline = true;
			this.txtSql.ScrollBars = ScrollBars.Vertical;
			this.txtSql.Dock = DockStyle.Top;
			this.txtSql.Height = 100;
			this.txtSql.Name = "txtSql";
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Height = 36;
			this.btnQuery.Text = "查询";
			this.btnQuery.Location = new Point(8, 6);
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.btnExecute.Text = "执行";
			this.btnExecute.Location = new Point(96, 6);
			this.btnExecute.Click += new EventHandler(this.btnExecute_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(184, 6);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.lblResult.Location = new Point(272, 10);
			this.lblResult.Size = new Size(400, 20);
			this.panel1.Controls.AddRange(new Control[] { this.btnQuery, this.btnExecute, this.btnClose, this.lblResult });
			this.dgResult.Dock = DockStyle.Fill;
			this.dgResult.Name = "dgResult";
			this.dgResult.ReadOnly = true;
			this.dgResult.AllowUserToAddRows = false;
			this.Controls.Add(this.dgResult);
			// Docked controls are laid out in reverse order of adding. The text box, added last,
			// takes the top, the panel sits below it, and the grid fills the rest.
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtSql);
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(700, 480);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "数据库查询";
		}

		/// <summary>执行查询语句，显示返回的记录。</summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// Blank input is ignored, but the untrimmed text is what gets sent.
			if (this.txtSql.Text.Trim().Length == 0) return;
			try
			{
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(this.txtSql.Text, "result");
				this.dgResult.DataSource = dv;
				// A null DataView is bound as it is and reported as 0 records.
				this.lblResult.Text = "共 " + (dv == null ? 0 : dv.Count) + " 条记录";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "查询失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>执行更新语句。</summary>
		private void btnExecute_Click(object sender, EventArgs e)
		{
			if (this.txtSql.Text.Trim().Length == 0) return;
			// Only a Yes answer runs the statement.
			if (MessageBox.Show("确定执行此语句？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(this.txtSql.Text);
				// The grid keeps the last query result; only the label reports success.
				this.lblResult.Text = "执行成功";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "执行失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
