/*
 * Edits adjustment reasons and amounts in a grid bound to the business object's DataView, and
 * saves them in one batch through UpdateRows. Instead of the grid's own new-row line, AddBlankRow
 * keeps one all-empty row at the end of the table. It adds that row after loading, after each cell
 * edit and on each click. Before saving, added rows left entirely empty are deleted, so the
 * placeholder is never written. The adjustpriceid key column is hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;
using salary.business.bi;

namespace salaryui.piecepay
{
	/// <summary>
	/// 调整原因和金额：在表格中新增、修改和删除，保存后生效
	/// </summary>
	public class AdjustPriceForm : System.Windows.Forms.Form
	{
		private AdjustPriceBI _bi = salary.business.ABOFactory.BOFactory.GetAdjustPriceBI();
		private System.Windows.Forms.DataGridView dgMain;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;

		public AdjustPriceForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgMain = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.dgMain.Dock = DockStyle.Fill;
			this.dgMain.Name = "dgMain";
			// Mono 的绑定表格在自带的新行中多加空行：不用自带的新行，表末留一行空行供填写
			this.dgMain.AllowUserToAddRows = false;
			this.dgMain.CellEndEdit += new DataGridViewCellEventHandler(this.AddBlankRow);
			this.dgMain.Click += new EventHandler(this.AddBlankRow);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			this.btnSave.Text = "保存";
			this.btnSave.SetBounds(420, 8, 80, 25);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.SetBounds(510, 8, 80, 25);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnClose);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "调整原因和金额";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		public void InitDataGrid()
		{
			DataView dv = _bi.QueryByCondition(null);
			this.dgMain.DataSource = dv;
			if (dv == null)
				return;
			// Runs after binding so the blank row goes into the loaded view. For an empty result
			// this gives a single blank row to type into.
			AddBlankRow(null, EventArgs.Empty);
			foreach (DataColumn column in dv.Table.Columns)
			{
				if (this.dgMain.Columns[column.ColumnName] != null)
					this.dgMain.Columns[column.ColumnName].HeaderText = column.Caption;
			}
			if (this.dgMain.Columns["adjustpriceid"] != null)
				this.dgMain.Columns["adjustpriceid"].Visible = false;
		}

		/// <summary>
		/// 表末没有空行时（末行已填写，或空行已删除后再点表格）再留一行空行
		/// </summary>
		private void AddBlankRow(object sender, EventArgs e)
		{
			DataView dv = this.dgMain.DataSource as DataView;
			// A row counts as blank only when every field is DBNull. If the last row has just a
			// reason typed in, a new blank row is added after it. An untouched last row stops a
			// second blank row from being added.
			if (dv != null && (dv.Count == 0 || !Array.TrueForAll(dv[dv.Count - 1].Row.ItemArray, delegate(object value) { return value is DBNull; })))
				dv.Table.Rows.Add(dv.Table.NewRow());
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			_bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			InitDataGrid();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DataView dv = this.dgMain.DataSource as DataView;
			if (dv == null)
				return;
			this.dgMain.EndEdit();
			this.BindingContext[dv].EndCurrentEdit();
			// 没有填写的新行不保存
			for (int i = dv.Count - 1; i >= 0; i--)
			{
				// The loop runs from the end because deleting an added row removes it from the
				// view at once, which would shift the indexes still to be visited. Only Added rows
				// are dropped; an existing row whose fields were all cleared is still passed to
				// UpdateRows.
				if (dv[i].Row.RowState == DataRowState.Added && Array.TrueForAll(dv[i].Row.ItemArray, delegate(object value) { return value is DBNull; }))
					dv[i].Row.Delete();
			}
			if (_bi.UpdateRows(dv))
			{
				MessageBox.Show("保存成功！", "提示");
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
