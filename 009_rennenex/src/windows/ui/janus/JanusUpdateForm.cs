/*
 * Loads every row a business object returns for a null condition into an editable Janus grid, and
 * sends all added, changed and deleted rows back in one call when Save is pressed.
 * BusinessInterface must be set before the form loads, because Load fills the DataView that Save
 * later hands to UpdateRows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using rennenex.business;

namespace rennenex.windows.ui.janus
{
	/// <summary>
	/// 在表格中直接增加、修改、删除一个业务对象的记录，保存时一起提交
	/// </summary>
	public class JanusUpdateForm : System.Windows.Forms.Form
	{
		private JanusDataGrid dgMain;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private BusinessInterface _bi;
		private DataView _dv;

		public JanusUpdateForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgMain = new JanusDataGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgMain
			// 
			this.dgMain.AllowAddNew = InheritableBoolean.True;
			this.dgMain.AllowDelete = InheritableBoolean.True;
			this.dgMain.AllowEdit = InheritableBoolean.True;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Name = "dgMain";
			this.dgMain.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Size = new System.Drawing.Size(640, 40);
			this.panel1.Name = "panel1";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.Location = new System.Drawing.Point(472, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(552, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "关闭";
			// 
			// JanusUpdateForm
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 440);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.Name = "JanusUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "编辑";
			this.Load += new System.EventHandler(this.JanusUpdateForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 要编辑的业务对象
		/// </summary>
		public BusinessInterface BusinessInterface
		{
			get{return _bi;}
			set{_bi = value;}
		}

		private void JanusUpdateForm_Load(object sender, EventArgs e)
		{
			if(_bi == null)
			{
				return;
			}
			// 提交时按英文列名写回
			_bi.IsShowChineseColumnName = false;
			_dv = _bi.QueryByCondition(null);
			dgMain.DataSource = _dv;
			dgMain.RetrieveStructure();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if(_bi == null || _dv == null)
			{
				return;
			}
			// Commits any cell edit still open in the grid to the DataView first, so the value
			// being typed is included in the save.
			dgMain.UpdateData();
			// When UpdateRows returns false no message is shown and the form stays open.
			if(_bi.UpdateRows(_dv))
			{
				MessageBox.Show("保存成功！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
