/*
 * A modal dialog that shows a DataView in a read-only grid with a record count. OK, Cancel or a
 * double-click on a row closes it, and on closing it stores the grid's current row index in
 * SelectRow, or -1 when the grid is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 显示查询结果，关闭时SelectRow为当前行的行号，没有数据时为-1
	/// </summary>
	public class rennenexQueryResultForm : System.Windows.Forms.Form
	{
		private rennenexDataGrid dgResult;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblCount;
		private DataView _datasource;
		private int _selectrow = -1;

		public rennenexQueryResultForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgResult = new rennenexDataGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgResult)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgResult
			// 
			this.dgResult.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgResult.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgResult.CaptionVisible = false;
			this.dgResult.DataMember = "";
			this.dgResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgResult.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgResult.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgResult.Name = "dgResult";
			this.dgResult.ReadOnly = true;
			this.dgResult.TabIndex = 0;
			this.dgResult.rennenexDataGridDoubleClick += new rennenexDataGrid.DataGridDoubleEventHandler(this.dgResult_DoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblCount);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Size = new System.Drawing.Size(560, 40);
			this.panel1.Name = "panel1";
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(8, 13);
			this.lblCount.Name = "lblCount";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(392, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "确定";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(472, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			// 
			// rennenexQueryResultForm
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.Controls.Add(this.dgResult);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.Name = "rennenexQueryResultForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询结果";
			this.Load += new System.EventHandler(this.rennenexQueryResultForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.rennenexQueryResultForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.dgResult)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 要显示的数据
		/// </summary>
		public DataView DataSource
		{
			get{return _datasource;}
			set
			{
				_datasource = value;
				dgResult.DataSource = value;
			}
		}

		/// <summary>
		/// 关闭时的当前行，没有数据时为-1
		/// </summary>
		public int SelectRow
		{
			get{return _selectrow;}
		}

		private void rennenexQueryResultForm_Load(object sender, EventArgs e)
		{
			// The count is taken once on load, so DataSource must be set before the form is shown.
			lblCount.Text = "共 " + dgResult.Count + " 条记录";
		}

		private void dgResult_DoubleClick(int rowId)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void rennenexQueryResultForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This also runs when the dialog is cancelled, so callers should check DialogResult
			// before using SelectRow.
			_selectrow = dgResult.Count > 0 ? dgResult.CurrentRowIndex : -1;
		}
	}
}
