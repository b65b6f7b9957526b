/*
 * Drives a consume device from EastRiverSDK through IConsumeControl. It uses the same lazy-connect
 * pattern as the attendance control: device operations call EnsureConnected first and return
 * false, null or DateTime.MinValue when no connection can be made. Card holders and consume
 * records are downloaded into DataViews with decimal money columns. Card holders are uploaded back
 * from a DataView. The machine number is read and written through a device setting.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using att.util;

namespace att.business.function
{
	/// <summary>
	/// 依时利消费机控制
	/// </summary>
	public class EastRiverConsumeControl : IConsumeControl
	{
		/// <summary>
		/// The one device object every operation uses. Connect passes no password to it.
		/// </summary>
		private EastRiverSDK.ConsumeDevice device = new EastRiverSDK.ConsumeDevice();

		private int machinenumber = 1;
		private string connecttype = MachineConnType.TCPIP;
		private string ipaddress;
		private int ipport = 4001;
		private bool isconnected = false;

		public event BusinessErrorEventHandler FireBusinessError;

		public EastRiverConsumeControl()
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		public int MachineNumber { set { machinenumber = value; } get { return machinenumber; } }
		public string ConnectType { set { connecttype = value; } get { return connecttype; } }
		public string IPAddress { set { ipaddress = value; } get { return ipaddress; } }
		public int IPPort { set { ipport = value; } get { return ipport; } }
		public bool IsConnected { get { return isconnected; } }
		public string MachineControlType { get { return SDKType.EASTRIVERCONSUMESDK; } }

		public bool Connect()
		{
			// On failure the message is logged through ProcessException and isconnected stays
			// false.
			isconnected = device.Connect(ipaddress, ipport, machinenumber);
			if (!isconnected)
				ProcessException("连接消费机失败", "无法连接消费机" + ipaddress);
			return isconnected;
		}

		public void Disconnect()
		{
			device.Disconnect();
			isconnected = false;
		}

		private bool EnsureConnected()
		{
			if (!isconnected)
				Connect();
			return isconnected;
		}

		public bool ClearAll()
		{
			return EnsureConnected() && device.ClearUsers() && device.ClearRecords();
		}

		/// <summary>
		/// 消费机没有管理员
		/// </summary>
		public bool ClearAdmin()
		{
			// Returns true whenever a connection exists, without calling the device.
			return EnsureConnected();
		}

		public bool RestartDevice()
		{
			bool result = EnsureConnected() && device.Restart();
			// Cleared whatever the outcome, so the next operation reconnects.
			isconnected = false;
			return result;
		}

		public bool PoweroffDevice()
		{
			return RestartDevice();
		}

		public bool DisableDevice()
		{
			return EnsureConnected() && device.Enable(false);
		}

		public bool EnableDevice()
		{
			return EnsureConnected() && device.Enable(true);
		}

		public bool SendCommand(string command)
		{
			return false;
		}

		/// <summary>
		/// 卡户：enrollno,cardno,employeename,amount
		/// </summary>
		public DataView DownloadUserInfo()
		{
			if (!EnsureConnected() || !device.ReadAllUsers())
				return null;
			DataTable dt = new DataTable("t_attuserinfo");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("cardno");
			dt.Columns.Add("employeename");
			dt.Columns.Add("amount", typeof(decimal));
			string enrollno, cardno, name; decimal balance;
			// The balance the device reports fills the amount column.
			while (device.GetNextUser(out enrollno, out cardno, out name, out balance))
				dt.Rows.Add(new object[] { enrollno, cardno, name, balance });
			return dt.DefaultView;
		}

		public bool UploadUserInfo(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			foreach (DataRowView drv in dv)
			{
				// amount and employeename are optional, with an empty amount sent as 0. enrollno
				// and cardno must exist. &= attempts every row, and the result is false if any one
				// fails.
				string amount = dv.Table.Columns.Contains("amount") ? drv["amount"].ToString() : "";
				string name = dv.Table.Columns.Contains("employeename") ? drv["employeename"].ToString() : "";
				result &= device.SetUser(drv["enrollno"].ToString(), drv["cardno"].ToString(), name, amount.Length > 0 ? decimal.Parse(amount) : 0);
			}
			return result;
		}

		public bool DeleteUserInfo(string strEnrollno, string cardno)
		{
			return EnsureConnected() && device.DeleteUser(strEnrollno, cardno);
		}

		/// <summary>
		/// 消费记录：enrollno,cardno,consumedate,consumetime,consumeamount,balance
		/// </summary>
		public DataView DownloadConsumeRecords()
		{
			if (!EnsureConnected() || !device.ReadAllRecords())
				return null;
			DataTable dt = new DataTable("t_consumerecord");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("cardno");
			dt.Columns.Add("consumedate");
			dt.Columns.Add("consumetime");
			dt.Columns.Add("consumeamount", typeof(decimal));
			dt.Columns.Add("balance", typeof(decimal));
			string enrollno, cardno; DateTime time; decimal amount, balance;
			while (device.GetNextRecord(out enrollno, out cardno, out time, out amount, out balance))
				dt.Rows.Add(new object[] { enrollno, cardno, time.ToString("yyyy-MM-dd"), time.ToString("HH:mm:ss"), amount, balance });
			return dt.DefaultView;
		}

		public bool DeleteConsumeRecords()
		{
			return EnsureConnected() && device.ClearRecords();
		}

		public string GetDeviceStatus()
		{
			if (!EnsureConnected())
				return null;
			// Builds a text with the device's card-holder and record counts.
			return "卡户数:" + device.UserCount + " 记录数:" + device.RecordCount;
		}

		public string GetMachineSpec()
		{
			return EnsureConnected() ? device.GetModel() : null;
		}

		public string GetMachineNo()
		{
			int no;
			// Reads the same setting slot that SetMachineNo writes, and returns null if not
			// connected or if the read fails.
			if (EnsureConnected() && device.GetSetting(2, out no))
				return no.ToString();
			return null;
		}

		public bool SetMachineNo(string machineno)
		{
			// machineno must be numeric, otherwise int.Parse throws here.
			return EnsureConnected() && device.SetSetting(2, int.Parse(machineno));
		}

		public DateTime GetMachineTime()
		{
			DateTime time;
			if (EnsureConnected() && device.GetTime(out time))
				return time;
			// Since the result is a DateTime, DateTime.MinValue marks a failure.
			return DateTime.MinValue;
		}

		public bool SetMachineTime(DateTime dt)
		{
			return EnsureConnected() && device.SetTime(dt);
		}

		public string GetSerialNumber()
		{
			return EnsureConnected() ? device.GetSerialNumber() : null;
		}
	}
}
