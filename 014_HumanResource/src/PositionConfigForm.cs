/*
 * Grid editor for the position entries stored as types under the kind named by KINDNAME, which
 * also works as a picker when IsSelect is set. LoadPositions fills _typedv from TypeBI. Add,
 * Delete and grid edits change that view in memory until Save passes it to TypeBI.UpdateRows and
 * reloads. In select mode, a double-click or the Select button returns the row's typeid in
 * PositionID and looks up PositionLevelID from the level name held in attr1, then closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 企业职务配置：维护类型大类"职务类型"下的职务；IsSelect 为真时双击或按"选择"返回所选职务。
	/// </summary>
	public class PositionConfigForm : System.Windows.Forms.Form
	{
		private const string KINDNAME = "职务类型";
		private DataGridView dgPosition;
		private Panel panel1;
		private Button btnSelect;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnSave;
		private Button btnClose;
		private TypeBI _typebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateTypeBI();
		private KindBI _kindbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateKindBI();
		private DataView _typedv;
		/// <summary>
		/// The Load handler and the double-click handler both read this, so it must be set before
		/// the form is shown for the Select button to appear.
		/// </summary>
		private bool _isselect = false;
		private string _positionid = null;
		private string _positionlevelid = null;

		public PositionConfigForm()
		{
			this.dgPosition = new DataGridView();
			this.panel1 = new Panel();
			this.btnSelect = new Button();
			this.btnAdd = new Button();
			this.btnDelete = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.dgPosition.Dock = DockStyle.Fill;
			this.dgPosition.Name = "dgPosition";
			this.dgPosition.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgPosition.MultiSelect = false;
			this.dgPosition.AllowUserToAddRows = false;
			this.dgPosition.CellDoubleClick += new DataGridViewCellEventHandler(this.dgPosition_CellDoubleClick);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			int x = 10;
			foreach (Button b in new Button[] { this.btnSelect, this.btnAdd, this.btnDelete, this.btnSave, this.btnClose })
			{
				b.Location = new Point(x, 8);
				x += 90;
				this.panel1.Controls.Add(b);
			}
			this.btnSelect.Text = "选择";
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			this.btnAdd.Text = "增加";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.dgPosition);
			this.Controls.Add(this.panel1);
			this.ClientSize = new Size(460, 360);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "企业职务配置";
			this.Load += new EventHandler(this.PositionConfigForm_Load);
			_typebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.typebi_FireBusinessError);
		}

		/// <summary>作为选择对话框打开</summary>
		public bool IsSelect
		{
			get { return _isselect; }
			set { _isselect = value; }
		}

		/// <summary>选中的职务（类型编号）</summary>
		public string PositionID
		{
			get { return _positionid; }
		}

		/// <summary>选中职务的岗级（岗级名称记在职务的 attr1 中）</summary>
		public string PositionLevelID
		{
			get { return _positionlevelid; }
		}

		private void LoadPositions()
		{
			_typedv = _typebi.QueryByKindName(KINDNAME);
			if (_typedv == null) return;
			// Looks up the id of the kind row named KINDNAME and makes it the default of the
			// loaded table's kindid column. With no matching kind row, the column keeps its
			// previous default.
			DataView kinddv = _kindbi.QueryByCondition("kindname='" + KINDNAME + "'");
			if (kinddv != null && kinddv.Count > 0)
				_typedv.Table.Columns["kindid"].DefaultValue = kinddv[0]["kindid"];
			_typedv.Sort = "typename";
			// 按名称排好序的副本不再排序：编辑中的行改名后不会在表格中移动
			_typedv = _typedv.ToTable().DefaultView;
			// AcceptChanges marks every row of the copy Unchanged, so only additions, edits and
			// deletions made after loading carry a changed RowState.
			_typedv.Table.AcceptChanges();
			this.dgPosition.DataSource = _typedv;
			// Only the name, level (attr1) and remark columns stay visible. The id columns remain
			// in the view for selecting and saving.
			foreach (DataGridViewColumn col in this.dgPosition.Columns)
			{
				col.Visible = col.Name == "typename" || col.Name == "attr1" || col.Name == "description";
			}
			if (this.dgPosition.Columns["attr1"] != null) this.dgPosition.Columns["attr1"].HeaderText = "岗级";
			if (this.dgPosition.Columns["typename"] != null) this.dgPosition.Columns["typename"].HeaderText = "职务名称";
			if (this.dgPosition.Columns["description"] != null) this.dgPosition.Columns["description"].HeaderText = "备注";
		}

		private void PositionConfigForm_Load(object sender, EventArgs e)
		{
			this.btnSelect.Visible = _isselect;
			LoadPositions();
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (this.dgPosition.CurrentRow == null || this.dgPosition.CurrentRow.IsNewRow) return;
			DataRowView drv = (DataRowView)this.dgPosition.CurrentRow.DataBoundItem;
			// A row created by Add but not yet saved has an empty typeid and cannot be chosen.
			if (drv["typeid"].ToString().Length == 0)
			{
				MessageBox.Show("请先保存新增的职务！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			_positionid = drv["typeid"].ToString();
			// The level is found by name, with the attr1 text passed as a parameter. If
			// QueryOneRecord returns null, PositionLevelID is null while PositionID is still set.
			IDataParameter param = rennenex.db.DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@positionlevelname";
			param.Value = drv["attr1"].ToString();
			object[] level = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT positionlevelid FROM t_positionlevel WHERE positionlevelname=@positionlevelname", new IDataParameter[] { param });
			_positionlevelid = level != null ? level[0].ToString() : null;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void dgPosition_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells have row index -1 and are ignored. Outside select mode this handler
			// does nothing.
			if (_isselect && e.RowIndex >= 0) btnSelect_Click(sender, e);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (_typedv == null) return;
			// AllowUserToAddRows is off, so new rows come only from this handler. EndEdit commits
			// the blank row into the view at once, where it keeps an empty typeid until saved.
			DataRowView drv = _typedv.AddNew();
			drv.EndEdit();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.dgPosition.CurrentRow == null || this.dgPosition.CurrentRow.IsNewRow) return;
			if (MessageBox.Show("确定删除选中的职务？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				((DataRowView)this.dgPosition.CurrentRow.DataBoundItem).Delete();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Both end-edit calls push a cell still being edited into its row before UpdateRows
			// reads the view. Without them, the last typed value could be left out.
			this.dgPosition.EndEdit();
			this.BindingContext[_typedv].EndCurrentEdit();
			if (_typebi.UpdateRows(_typedv))
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The reload runs whether UpdateRows returned true or false. After a failed save, the
			// grid again shows the stored data and the unsaved changes are dropped.
			LoadPositions();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void typebi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
