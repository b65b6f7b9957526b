/*
 * Grid editor for the rooms of one dormitory. The caller sets DormitoryID and DormitoryName, and
 * Load titles the form and reads that dormitory's t_room rows. Add, Delete and cell edits work on
 * the in-memory view until Save hands it to RoomBI.UpdateRows and reloads. A successful save also
 * sets DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;
using rennenex.db;

namespace HumanResource
{
	/// <summary>
	/// 配置房间：增加、修改、删除一栋宿舍的房间。
	/// </summary>
	public class RoomConfigForm : System.Windows.Forms.Form
	{
		private DataGridView dgRooms;
		private Panel panel1;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnSave;
		private Button btnClose;
		private RoomBI _roombi = humanresource.business.ABusinessFactory.BusinessFactory.RoomBI;
		private DataView _roomdv;
		private string _dormitoryid = "";
		private string _dormitoryname = "";

		public RoomConfigForm()
		{
			InitializeComponent();
			_roombi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.roombi_FireBusinessError);
		}

		/// <summary>
		/// Builds the grid and the bottom button row. Close serves as the cancel button and carries
		/// DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgRooms = new DataGridView();
			this.panel1 = new Panel();
			this.btnAdd = new Button();
			this.btnDelete = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.dgRooms.Dock = DockStyle.Fill;
			this.dgRooms.Name = "dgRooms";
			this.dgRooms.AllowUserToAddRows = false;
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			this.btnAdd.Text = "增加";
			this.btnAdd.Location = new Point(210, 8);
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Text = "删除";
			this.btnDelete.Location = new Point(300, 8);
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(390, 8);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(480, 8);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.panel1.Controls.AddRange(new Control[] { this.btnAdd, this.btnDelete, this.btnSave, this.btnClose });
			this.Controls.Add(this.dgRooms);
			this.Controls.Add(this.panel1);
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(580, 360);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "配置房间";
			this.Load += new EventHandler(this.RoomConfigForm_Load);
		}

		public string DormitoryID
		{
			get { return _dormitoryid; }
			set { _dormitoryid = value; }
		}

		public string DormitoryName
		{
			get { return _dormitoryname; }
			set { _dormitoryname = value; }
		}

		private void LoadRooms()
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@dormitoryid";
			param.Value = _dormitoryid;
			_roomdv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT roomid,dormitoryid,roomno,status,bednumber,honor,equipment,description,deptid,WATERFEESallowance,ELECPRICESallowance FROM t_room WHERE dormitoryid=@dormitoryid", new IDataParameter[] { param }, "t_room");
			if (_roomdv == null) return;
			// New rows default to the current dormitory, so added rooms belong to it without the
			// hidden column being edited.
			_roomdv.Table.Columns["dormitoryid"].DefaultValue = _dormitoryid;
			this.dgRooms.DataSource = _roomdv;
			foreach (string col in new string[] { "roomid", "dormitoryid" })
			{
				if (this.dgRooms.Columns[col] != null) this.dgRooms.Columns[col].Visible = false;
			}
		}

		private void RoomConfigForm_Load(object sender, EventArgs e)
		{
			this.Text = _dormitoryname + " 配置房间";
			LoadRooms();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (_roomdv == null) return;
			// EndEdit commits the blank row at once, since the grid itself offers no new-row line.
			DataRowView drv = _roomdv.AddNew();
			drv.EndEdit();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.dgRooms.CurrentRow == null || this.dgRooms.CurrentRow.IsNewRow) return;
			if (MessageBox.Show("确定删除选中的房间？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Removing a row of the bound grid deletes it from _roomdv. The database changes
				// only on Save.
				this.dgRooms.Rows.Remove(this.dgRooms.CurrentRow);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.dgRooms.EndEdit();
			this.BindingContext[_roomdv].EndCurrentEdit();
			// Deleted rows are outside the view. For the remaining rows, blank bed-count and
			// allowance cells are set to 0, so "" or "  " is stored as 0.
			foreach (DataRowView drv in _roomdv)
			{
				foreach (string col in new string[] { "bednumber", "WATERFEESallowance", "ELECPRICESallowance" })
				{
					if (drv[col].ToString().Trim().Length == 0) drv[col] = 0;
				}
			}
			// 解除绑定会清空列，Mono 仍按原来的首列重画：解绑到重新载入期间不显示表格
			this.dgRooms.Visible = false;
			this.dgRooms.DataSource = null;
			if (_roombi.UpdateRows(_roomdv))
			{
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// On a form shown with ShowDialog, this ends the dialog once the handler returns,
				// after the reload below.
				this.DialogResult = DialogResult.OK;
			}
			LoadRooms();
			this.dgRooms.Visible = true;
		}

		private void roombi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
