/*
 * Bed list for one room. The caller sets RoomID, RoomNo and DormitoryName, and Load shows them and
 * reads the room's beds from v_lodging. Each button acts on the current row's bedid through BedBI
 * or LodgingBI, then reloads the list. Errors from both business objects go to one message
 * handler.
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
	/// 设置床位：一个房间的床位，增加、删除床位，申请入住和搬出。
	/// </summary>
	public class SetBedFrom : System.Windows.Forms.Form
	{
		private DataGridView dgBeds;
		private Panel panel1;
		private Label lblRoom;
		private Button btnAddBed;
		private Button btnDeleteBed;
		private Button btnMoveIn;
		private Button btnMoveOut;
		private Button btnClose;
		private BedBI _bedbi = humanresource.business.ABusinessFactory.BusinessFactory.BedBI;
		private LodgingBI _lodgingbi = humanresource.business.ABusinessFactory.BusinessFactory.LodgingBI;
		private DataView _beddv;
		private string _roomid = "";
		private string _roomno = "";
		private string _dormitoryname = "";

		public SetBedFrom()
		{
			InitializeComponent();
			_bedbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
			_lodgingbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.bi_FireBusinessError);
		}

		/// <summary>
		/// Builds the read-only grid, the room label on top, and five buttons spaced 90 pixels
		/// apart starting at x 10.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgBeds = new DataGridView();
			this.panel1 = new Panel();
			this.lblRoom = new Label();
			this.btnAddBed = new Button();
			this.btnDeleteBed = new Button();
			this.btnMoveIn = new Button();
			this.btnMoveOut = new Button();
			this.btnClose = new Button();
			this.lblRoom.Dock = DockStyle.Top;
			this.lblRoom.Height = 24;
			this.lblRoom.TextAlign = ContentAlignment.MiddleLeft;
			this.dgBeds.Dock = DockStyle.Fill;
			this.dgBeds.Name = "dgBeds";
			this.dgBeds.ReadOnly = true;
			this.dgBeds.AllowUserToAddRows = false;
			this.dgBeds.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgBeds.MultiSelect = false;
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			int x = 10;
			foreach (Button b in new Button[] { this.btnAddBed, this.btnDeleteBed, this.btnMoveIn, this.btnMoveOut, this.btnClose })
			{
				b.Location = new Point(x, 8);
				x += 90;
				this.panel1.Controls.Add(b);
			}
			this.btnAddBed.Text = "增加床位";
			this.btnAddBed.Click += new EventHandler(this.btnAddBed_Click);
			this.btnDeleteBed.Text = "删除床位";
			this.btnDeleteBed.Click += new EventHandler(this.btnDeleteBed_Click);
			this.btnMoveIn.Text = "申请入住";
			this.btnMoveIn.Click += new EventHandler(this.btnMoveIn_Click);
			this.btnMoveOut.Text = "搬出";
			this.btnMoveOut.Click += new EventHandler(this.btnMoveOut_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.dgBeds);
			this.Controls.Add(this.lblRoom);
			this.Controls.Add(this.panel1);
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(560, 340);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "设置床位";
			this.Load += new EventHandler(this.SetBedFrom_Load);
		}

		public string RoomID { get { return _roomid; } set { _roomid = value; } }
		public string RoomNo { get { return _roomno; } set { _roomno = value; } }
		public string DormitoryName { get { return _dormitoryname; } set { _dormitoryname = value; } }

		private void LoadBeds()
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@roomid";
			param.Value = _roomid;
			_beddv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT bedid,deptname AS 部门名称,dormitoryname,dormitoryaddress,telephone,roomid,roomno,bedno,bedstatus,startdate,employeeid,employeeno,employeename,description FROM v_lodging WHERE roomid=@roomid", new IDataParameter[] { param }, "v_lodging");
			if (_beddv == null) return;
			_beddv.Sort = "bedno";
			this.dgBeds.DataSource = _beddv;
		}

		private string SelectedBedID
		{
			get
			{
				// Returns null when the grid has no current row, as in an empty room. Each handler
				// then returns without acting.
				if (this.dgBeds.CurrentRow == null) return null;
				return ((DataRowView)this.dgBeds.CurrentRow.DataBoundItem)["bedid"].ToString();
			}
		}

		private void SetBedFrom_Load(object sender, EventArgs e)
		{
			this.lblRoom.Text = "宿舍：" + _dormitoryname + "    房间：" + _roomno;
			LoadBeds();
		}

		private void btnAddBed_Click(object sender, EventArgs e)
		{
			// _bedbi is shared by all the handlers, so every field is reset here and no value from
			// an earlier call carries over.
			_bedbi.BEDID = null;
			_bedbi.ROOMID = _roomid;
			// The new number is the listed count plus one: with three beds shown it is "4", and
			// with none, or no view, it is "1".
			_bedbi.BEDNO = (_beddv == null ? 1 : _beddv.Count + 1).ToString();
			_bedbi.BEDSTATUS = "";
			_bedbi.EMPLOYEEID = "";
			_bedbi.STARTDATE = "";
			_bedbi.DESCRIPTION = "";
			_bedbi.Update();
			LoadBeds();
		}

		private void btnDeleteBed_Click(object sender, EventArgs e)
		{
			string bedid = SelectedBedID;
			if (bedid == null) return;
			// A bed with an employeeid is occupied, so it is refused before any delete call.
			if (((DataRowView)this.dgBeds.CurrentRow.DataBoundItem)["employeeid"].ToString().Length > 0)
			{
				MessageBox.Show("该床位已有员工入住，不能删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			_bedbi.IDValue = bedid;
			_bedbi.Delete();
			LoadBeds();
		}

		private void btnMoveIn_Click(object sender, EventArgs e)
		{
			string bedid = SelectedBedID;
			if (bedid == null) return;
			SelectEmployeeForm frm = new SelectEmployeeForm();
			frm.ShowDialog(this);
			// Only the first selected employee moves in, dated today in yyyy-MM-dd form.
			if (frm.IsUpdated && frm.SelectIDs != null && frm.SelectIDs.Length > 0)
			{
				_lodgingbi.ApplyMoveIn(bedid, frm.SelectIDs[0], DateTime.Now.ToString("yyyy-MM-dd"));
				LoadBeds();
			}
		}

		private void btnMoveOut_Click(object sender, EventArgs e)
		{
			string bedid = SelectedBedID;
			if (bedid == null) return;
			SimpleSelectDateForm sf = new SimpleSelectDateForm();
			if (sf.ShowDialog(this) == DialogResult.OK)
			{
				// The bed id goes into IDValue, and the date picked in SimpleSelectDateForm is
				// passed to MoveOut. Cancelling that dialog changes nothing.
				_lodgingbi.IDValue = bedid;
				_lodgingbi.MoveOut(sf.SelectedDate, "搬出");
				LoadBeds();
			}
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
