/*
 * Exercises the dormitory screens from room setup to fee audit. The constructor inserts a fresh
 * dormitory through DormitoryBI and creates an employee, and every test builds on that pair. Room
 * adds room 101 through the room form. RoomWithApplication extends that with a bed and a move-in
 * application for the employee. Tests then audit the move-in, enter and audit water and
 * electricity fees, and print the statistics. Modal dialogs the forms open are answered through
 * Screens.OnDialog, which each test sets before the handler that opens them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using humanresource.business.bi;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Dormitory management as the dormitory screen drives it: rooms, beds, move-in and its audit, fees.</summary>
	public class LodgingTests
	{
		private readonly string dormitoryid;
		private readonly EmployeeBI employee;

		public LodgingTests()
		{
			Screens.Reset();
			DormitoryBI dormitory = Screens.F.DormitoryBI;
			// DORMITORYID is cleared before Update, and the id Update leaves on the object
			// afterwards is kept as this test's dormitory.
			dormitory.DORMITORYID = null;
			dormitory.DORMITORYNAME = Screens.Unique("宿舍");
			Assert.True(dormitory.Update());
			dormitoryid = dormitory.DORMITORYID;
			employee = Screens.Employee(Screens.Dept(), Screens.Unique("住宿"));
		}

		/// <summary>配置房间 adds a room 101, its bed number and allowances not entered.</summary>
		private string Room()
		{
			RoomConfigForm rooms = new RoomConfigForm() { DormitoryID = dormitoryid, DormitoryName = "宿舍" };
			rooms.Show();
			// The form's private DataView is edited directly; the row btnAdd_Click adds is the
			// last one, and it gets room number 101.
			DataView roomdv = Screens.Field<DataView>(rooms, "_roomdv");
			Screens.Handler(rooms, "btnAdd_Click");
			roomdv[roomdv.Count - 1]["roomno"] = "101";
			Screens.Handler(rooms, "btnSave_Click");
			rooms.Close();
			// The dormitory is new and gets only this one room, so querying by dormitoryid finds
			// it.
			return Screens.Scalar("select roomid from t_room where dormitoryid='" + dormitoryid + "'").ToString();
		}

		/// <summary>配置房间 → 保存 with a later cell current, as Tab leaves it: the unbound grid is not painted while the save's message box is up.</summary>
		[Fact]
		public void RoomConfigSavesWithALaterCellCurrent()
		{
			RoomConfigForm rooms = new RoomConfigForm() { DormitoryID = dormitoryid, DormitoryName = "宿舍" };
			rooms.Show();
			Screens.Handler(rooms, "btnAdd_Click");
			DataGridView grid = Screens.Field<DataGridView>(rooms, "dgRooms");
			grid.Rows[0].Cells["roomno"].Value = "101";
			// Moving the current cell to honor leaves the roomno edit as Tab would. DoEvents lets
			// the grid process pending messages before saving.
			grid.CurrentCell = grid.Rows[0].Cells["honor"];
			Application.DoEvents();
			Exception painted = null;
			// Exceptions thrown while the grid paints on the UI thread go to
			// Application.ThreadException, not to the test, so the handler records them for the
			// assertion. It is removed in finally so it does not stay attached for later tests.
			System.Threading.ThreadExceptionEventHandler caught = delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { painted = e.Exception; };
			Application.ThreadException += caught;
			try
			{
				Screens.Handler(rooms, "btnSave_Click");
			}
			finally
			{
				Application.ThreadException -= caught;
				rooms.Close();
			}
			Assert.Null(painted);
			Assert.Equal("101", Screens.Scalar("select roomno from t_room where dormitoryid='" + dormitoryid + "'"));
		}

		/// <summary>配置房间 adds a room; 设置床位 adds a bed and files a move-in for a picked employee.</summary>
		private string RoomWithApplication(string month)
		{
			string roomid = Room();
			SetBedFrom beds = new SetBedFrom() { RoomID = roomid, RoomNo = "101", DormitoryName = "宿舍" };
			beds.Show();
			Screens.Handler(beds, "btnAddBed_Click");
			// Adding a bed must leave exactly one bed row in the room.
			Assert.Equal(1, Convert.ToInt32(Screens.Scalar("select count(*) from t_bed where roomid='" + roomid + "'")));
			// The move-in asks for an employee in a dialog, answered with this test's employee.
			Screens.OnDialog = f => Screens.PickEmployee(f, employee.EMPLOYEEID);
			Screens.Handler(beds, "btnMoveIn_Click");
			beds.Close();
			// Before any audit the bed is in 申请状态 and already holds the employee's id.
			Assert.Equal("申请状态", Screens.Scalar("select bedstatus from t_bed where roomid='" + roomid + "'"));
			Assert.Equal(employee.EMPLOYEEID, Screens.Scalar("select employeeid from t_bed where roomid='" + roomid + "'"));
			return roomid;
		}

		[Fact]
		public void RoomsBedsAndMoveInAudit()
		{
			string roomid = RoomWithApplication(null);
			string bedid = Screens.Scalar("select bedid from t_bed where roomid='" + roomid + "'").ToString();
			DormitoryEmployeeForm form = new DormitoryEmployeeForm();
			// Any dialog that opens while the form is shown is closed unanswered.
			Screens.OnDialog = f => f.Close();
			form.Show();
			// The audit opens two dialogs, a bed query result and then a date picker, told apart
			// by type. The bed row is picked by bedid, then the chosen date is confirmed.
			Screens.OnDialog = f =>
			{
				if (f is rennenex.windows.ui.rennenexQueryResultForm)
				{
					Screens.PickRow(Screens.Field<DataGrid>(f, "dgResult"), 0, bedid);
					Screens.Field<Button>(f, "btnOk").PerformClick();
				}
				else
				{
					((SimpleSelectDateForm)f).SelectedDate = "2030-05-02";
					Screens.Field<Button>(f, "btnOK").PerformClick();
				}
			};
			Screens.Field<Button>(form, "btnAuditMove").PerformClick();
			form.Close();
			// The audit turns the bed to 已占, and its start date is the one entered in the date
			// dialog.
			Assert.Equal("已占", Screens.Scalar("select bedstatus from t_bed where bedid='" + bedid + "'"));
			Assert.Equal("2030-05-02", Screens.Scalar("select startdate from t_bed where bedid='" + bedid + "'"));
		}

		[Fact]
		public void LodgingStatisticsListDormitories()
		{
			LodgingStatForm form = new LodgingStatForm();
			form.Show();
			CheckedListBox list = Screens.Field<CheckedListBox>(form, "checkedListBox1");
			// Cast, from ListExtensions below, turns the non-generic item collection into
			// IEnumerable<object> for Assert.Contains.
			Assert.Contains(Screens.Scalar("select dormitoryname from t_dormitory where dormitoryid='" + dormitoryid + "'"), list.Items.Cast());
			Assert.NotNull(Screens.Field<DataGrid>(form, "rennenexDataGrid1").DataSource);
			// 打印: OK in the print dialog prints to the default printer (CUPS-PDF writes ~/PDF)
			string pdf = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// Files already in the folder are counted first, so the check afterwards needs a new
			// one.
			int before = System.IO.Directory.Exists(pdf) ? System.IO.Directory.GetFiles(pdf).Length : 0;
			// The print dialog is accepted through its AcceptButton.
			Screens.OnDialog = f => f.AcceptButton.PerformClick();
			Screens.Handler(form, "btnPrint_Click");
			form.Close();
			// Polls for up to 50 × 200 ms = 10 s, since the PDF can appear after the handler
			// returns.
			for (int i = 0; i < 50 && (!System.IO.Directory.Exists(pdf) || System.IO.Directory.GetFiles(pdf).Length == before); i++)
				System.Threading.Thread.Sleep(200);
			Assert.True(System.IO.Directory.GetFiles(pdf).Length > before);
		}

		[Fact]
		public void RoomFeesThenWaterElectricityAudit()
		{
			string roomid = RoomWithApplication(null);
			// The move-in is audited through LodgingBI directly, so the employee occupies the bed
			// before fees are entered.
			Screens.F.LodgingBI.AuditMoveIn(Screens.Scalar("select bedid from t_bed where roomid='" + roomid + "'").ToString(), "2020-01-01");
			// Next(1, 9) excludes 9, so the month string ends in -01 through -08.
			string month = "2031-0" + new Random().Next(1, 9);
			// Each string joins a table and its month column, giving e.g. "delete from t_roomfees
			// where roomfeesmonth='…'". This clears that month from all three fee tables so a
			// month picked by an earlier run does not collide.
			foreach (string t in new string[] { "t_roomfees where roomfeesmonth", "t_waterelecfees where monthname", "t_employeefees where employeefeesmonth" })
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("delete from " + t + "='" + month + "'");

			lodging.RoomFeesAddFrom fees = new lodging.RoomFeesAddFrom();
			fees.Show();
			Screens.Field<DateTimePicker>(fees, "dtpMonth").Value = DateTime.Parse(month + "-01");
			Screens.Handler(fees, "btnOk_Click");
			// The grid's source is a DataView. It is filtered to this room to edit its one row,
			// and the filter is cleared again before saving.
			DataView rows = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(fees, "dgMain").DataSource;
			rows.RowFilter = "roomid='" + roomid + "'";
			Assert.Equal(1, rows.Count);
			// Water use 10 at price 3 gives the waterfees of 10 × 3 = 30 asserted below.
			// Electricity use 100 at 0.5 is entered too but not asserted.
			rows[0]["watermeterend"] = Convert.ToDecimal(rows[0]["watermeterstart"]) + 10;
			rows[0]["danWaterPricee"] = 3;
			rows[0]["elecmeterend"] = Convert.ToDecimal(rows[0]["elecmeterstart"]) + 100;
			rows[0]["danElecPrice"] = 0.5;
			rows.RowFilter = "";
			// The picker is moved a month ahead before saving, yet the row is asserted under the
			// original month.
			Screens.Field<DateTimePicker>(fees, "dtpMonth").Value = DateTime.Parse(month + "-01").AddMonths(1);
			Screens.Handler(fees, "button1_Click");
			Assert.Equal(30m, Convert.ToDecimal(Screens.Scalar("select waterfees from t_roomfees where roomid='" + roomid + "' and roomfeesmonth='" + month + "'")));

			WaterfeesElecfees audit = new WaterfeesElecfees();
			audit.Show();
			Screens.Field<DateTimePicker>(audit, "dtpMonth").Value = DateTime.Parse(month + "-01");
			// Auditing the month writes a t_waterelecfees row carrying the occupant's staff
			// number, and one t_employeefees row for the employee.
			Screens.Handler(audit, "button1_Click");
			audit.Close();
			Assert.Equal(employee.EMPLOYEENO, Screens.Scalar("select employeeno from t_waterelecfees where roomid='" + roomid + "' and monthname='" + month + "'"));
			Assert.Equal(1, Convert.ToInt32(Screens.Scalar("select count(*) from t_employeefees where employeeid='" + employee.EMPLOYEEID + "' and employeefeesmonth='" + month + "'")));
		}

		[Fact]
		public void RoomFeeEnteredForOneRoom()
		{
			string roomid = Room();
			RoomFeesEditForm form = new RoomFeesEditForm();
			form.Show();
			Screens.Field<DateTimePicker>(form, "dtpMonth").Value = new DateTime(2032, 3, 1);
			// The room dialog is answered by picking this room's row.
			Screens.OnDialog = f =>
			{
				Screens.PickRow(Screens.Field<DataGrid>(f, "dataGrid"), 0, roomid);
				Screens.Handler(f, "btnSelect_Click");
			};
			Screens.Handler(form, "btnSelect_Click");
			Assert.Equal("101", form.RoomName);
			// Water end = start + 10 at price 2 gives waterfees 10 × 2 = 20. The Leave handlers
			// run as focus leaving the start boxes would. Electricity end equals start, so
			// electricity use is zero.
			Screens.Field<TextBox>(form, "txtWaterEnd").Text = (decimal.Parse(Screens.Field<TextBox>(form, "txtWaterStart").Text) + 10).ToString();
			Screens.Field<TextBox>(form, "txtWaterPrice").Text = "2";
			Screens.Handler(form, "txtWaterStart_Leave");
			Screens.Field<TextBox>(form, "txtElecEnd").Text = Screens.Field<TextBox>(form, "txtElecStart").Text;
			Screens.Handler(form, "txtElecStart_Leave");
			Screens.Handler(form, "btnOk_Click_1");
			Assert.True(form.IsUpdated);
			Assert.Equal(20m, Convert.ToDecimal(Screens.Scalar("select waterfees from t_roomfees where roomid='" + roomid + "' and roomfeesmonth='2032-03'")));
		}
	}

	/// <summary>
	/// Cast yields each item of a CheckedListBox item collection as object, so the collection can
	/// be passed where IEnumerable&lt;object&gt; is expected.
	/// </summary>
	static class ListExtensions
	{
		public static System.Collections.Generic.IEnumerable<object> Cast(this CheckedListBox.ObjectCollection items)
		{
			foreach (object o in items) yield return o;
		}
	}
}
