/*
 * Adapts an FIRSSDK.FaceDevice face-recognition terminal to IMachineControl. Connection settings
 * are stored in fields, and Connect passes address, port, machine number and password to the
 * device. Most operations begin with EnsureConnected, which reconnects on demand and reports a
 * failure through FireBusinessError to the log. Records and users are pulled with a read-all call
 * followed by a GetNext loop and returned as DataViews of string columns. Uploads walk a DataView
 * and push one row at a time. Fingerprint, message and blacklist members return false or null
 * without contacting the device.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using att.business.dataset;
using att.util;

namespace att.business.function
{
	/// <summary>
	/// 辨脸通考勤机控制
	/// </summary>
	public class FIRSAttControl : IMachineControl
	{
		private FIRSSDK.FaceDevice device = new FIRSSDK.FaceDevice();

		private int machinenumber = 1;
		private string connecttype = MachineConnType.TCPIP;
		private string ipaddress;
		private string commpwd;
		private int ipport = 5010;
		private bool isconnected = false;

		public event BusinessErrorEventHandler FireBusinessError;

		public FIRSAttControl()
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
		public string CommPwd { set { commpwd = value; } get { return commpwd; } }
		public int IPPort { set { ipport = value; } get { return ipport; } }
		public bool IsConnected { get { return isconnected; } }
		public string MachineControlType { get { return SDKType.FIRSSDK; } }

		public bool Connect()
		{
			// Connect always overwrites the flag, so a failed reconnect after a working session
			// leaves the control marked disconnected.
			isconnected = device.Connect(ipaddress, ipport, machinenumber, commpwd);
			if (!isconnected)
				ProcessException("连接考勤机失败", "无法连接考勤机" + ipaddress);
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

		public string GetSerialNumber()
		{
			return EnsureConnected() ? device.GetSerialNumber() : null;
		}

		public string GetMachineTime()
		{
			DateTime time;
			// A time string is produced only when both the connection and the device read succeed.
			// If either fails, the result is null.
			if (EnsureConnected() && device.GetTime(out time))
				return time.ToString("yyyy-MM-dd HH:mm:ss");
			return null;
		}

		public bool SetMachineTime(DateTime dt)
		{
			return EnsureConnected() && device.SetTime(dt);
		}

		/// <summary>
		/// 不支持远程修改IP地址
		/// </summary>
		public bool SetMachineIP(string ipaddress)
		{
			return false;
		}

		public string GetMachineSpec()
		{
			return EnsureConnected() ? device.GetModel() : null;
		}

		public DataView DownloadAttRecords()
		{
			// Returns null rather than an empty view when the connection or ReadAllRecords fails.
			// A device with no punches still yields an empty view.
			if (!EnsureConnected() || !device.ReadAllRecords())
				return null;
			// Columns added by name alone are string columns, so every value lands as text. The
			// enroll number from the device is stored in the cardno column.
			DataTable dt = new DataTable("t_attrawrecord");
			foreach (string col in new string[] { "cardno", "checkdate", "checktime", "checktype", "description" })
				dt.Columns.Add(col);
			string enrollno; DateTime time; int verifymode;
			// The loop ends when GetNextRecord returns false. Each punch is split into a
			// yyyy-MM-dd date and an HH:mm:ss time, the check type is always facial feature, and
			// the description is left empty.
			while (device.GetNextRecord(out enrollno, out time, out verifymode))
				dt.Rows.Add(new object[] { enrollno, time.ToString("yyyy-MM-dd"), time.ToString("HH:mm:ss"), CheckType.FACIALFEATURE, "" });
			return dt.DefaultView;
		}

		public bool DeleteAttRecords()
		{
			return EnsureConnected() && device.ClearRecords();
		}

		public DataView DownloadUserInfo()
		{
			if (!EnsureConnected() || !device.ReadAllUsers())
				return null;
			DataTable dt = new DataTable("t_attuserinfo");
			foreach (string col in new string[] { "enrollno", "employeename", "cardno", "password", "privilege" })
				dt.Columns.Add(col);
			string enrollno, name, cardno, password; int privilege;
			while (device.GetNextUser(out enrollno, out name, out cardno, out password, out privilege))
				dt.Rows.Add(new object[] { enrollno, name, cardno, password, privilege.ToString() });
			return dt.DefaultView;
		}

		/// <summary>
		/// A column missing from the view reads as an empty string, and a DBNull value also becomes
		/// empty through ToString. This lets callers pass views with fewer columns.
		/// </summary>
		private static string GetString(DataRowView drv, string column)
		{
			return drv.DataView.Table.Columns.Contains(column) ? drv[column].ToString() : "";
		}

		public bool UploadUserInfo(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			// The non-short-circuit &= still sends every row after a failure. The result is true
			// only if every SetUser call succeeded, and it is also true for an empty view. An
			// empty privilege is sent as 0, while a non-numeric one makes int.Parse throw and ends
			// the loop.
			foreach (DataRowView drv in dv)
			{
				string privilege = GetString(drv, "privilege");
				result &= device.SetUser(GetString(drv, "enrollno"), GetString(drv, "employeename"), GetString(drv, "cardno"), GetString(drv, "password"),
					privilege.Length > 0 ? int.Parse(privilege) : 0);
			}
			return result;
		}

		public bool DeleteUserInfo(string enrollno)
		{
			return EnsureConnected() && device.DeleteUser(enrollno);
		}

		public bool ClearAll()
		{
			// Because && short-circuits, records are cleared only after clearing the users has
			// succeeded.
			return EnsureConnected() && device.ClearUsers() && device.ClearRecords();
		}

		public bool ClearAdmin()
		{
			return EnsureConnected() && device.ClearAdministrators();
		}

		/// <summary>
		/// 该机型只认脸部特征，没有指纹
		/// </summary>
		public DataView DownloadFingerStr(string enrollno, string employeeid) { return null; }
		public bool UploadFingerStr(DataView dv) { return false; }
		public bool SetFingerStr(string enrollno, int fingerindex, string fingerstr) { return false; }
		public bool DeleteFingerStr(string enrollno) { return false; }
		public bool DeleteFingerStr(string enrollno, int fingerindex) { return false; }

		/// <summary>
		/// 脸部特征：enrollno,facialfeature
		/// </summary>
		public bool UploadFacialFeature(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			foreach (DataRowView drv in dv)
				result &= device.SetTemplate(drv["enrollno"].ToString(), 0, drv["facialfeature"].ToString());
			return result;
		}

		public DataView DownloadFacialFeature(string enrollno, string employeeid)
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = new DataTable("t_attfacialfeature");
			dt.Columns.Add("employeeid");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("facialfeature");
			string face;
			// If no template is stored, the empty table is still returned. A null result means
			// only that the connection failed.
			if (device.GetTemplate(enrollno, 0, out face))
				dt.Rows.Add(new object[] { employeeid, enrollno, face });
			return dt.DefaultView;
		}


		public string GetDeviceStatus()
		{
			if (!EnsureConnected())
				return null;
			return device.IsOpen ? "已连接" : "未连接";
		}

		public string GetMachineNo()
		{
			// The number comes from the configured field, not from the device. The connection
			// check only decides between returning it and returning null.
			return EnsureConnected() ? machinenumber.ToString() : null;
		}

		/// <summary>
		/// 不支持远程修改机号
		/// </summary>
		public bool SetMachineNo(string machineno)
		{
			return false;
		}

		public int GetInterval()
		{
			int interval = 0;
			// Setting 14 is read into interval when connected. Without a connection the method
			// returns 0.
			if (EnsureConnected())
				device.GetSetting(14, out interval);
			return interval;
		}

		public bool SetInterval(int interval)
		{
			return EnsureConnected() && device.SetSetting(14, interval);
		}

		public bool RestartDevice()
		{
			bool result = EnsureConnected() && device.Restart();
			// The flag is cleared whatever the outcome, so the next call reconnects once the
			// device is back up.
			isconnected = false;
			return result;
		}

		public bool PoweroffDevice()
		{
			// Power-off is carried out as a restart and shares its connection reset.
			return RestartDevice();
		}

		// 该机型没有短消息和黑名单功能
		public bool SendMSG(string strmsg) { return false; }
		public string GetMSG() { return null; }
		public bool ClearMSG() { return false; }
		public DataView GetUserMSG() { return null; }
		public bool UpdateUserMSG(DataView dvmsg) { return false; }
		public bool ClearUserMSG() { return false; }
		public bool SetBlackCard(string enrollno) { return false; }
		public bool DeleteBlackCard(string enrollno) { return false; }

		public bool DisableDevice()
		{
			// DisableDevice and EnableDevice differ only in the flag passed to device.Enable.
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
	}
}
