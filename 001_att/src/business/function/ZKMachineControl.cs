/*
 * Drives one attendance terminal through the zkemkeeper CZKEM object, over TCP/IP or a serial
 * port, and moves its users, punch records, fingerprint and face templates, messages and settings
 * between the device and DataTables. Every device method first calls EnsureConnected, which
 * connects lazily with the configured address, port, password and machine number, and then returns
 * a null, false or empty result when no connection is made. Connection failures go through
 * ProcessException to the FireBusinessError event, whose constructor-attached handler writes the
 * message to Log. The record and user downloads and the user and fingerprint uploads disable the
 * device before their loop and enable it again afterwards. Restart and power-off clear the
 * connected flag, so the next call connects again.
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
	/// 中控考勤机(zkemkeeper)控制，登记号为字符串的接口(中控-B)
	/// </summary>
	public class ZKMachineControl : IMachineControl
	{
		/// <summary>
		/// The one SDK object every method talks to; the card-number get and set calls take no user
		/// argument, so the code places them directly after or before the user call they belong
		/// with.
		/// </summary>
		protected zkemkeeper.CZKEM _CZKEM = new zkemkeeper.CZKEM();

		/// <summary>
		/// Passed as the device number to every SDK call.
		/// </summary>
		private int machinenumber = 1;
		/// <summary>
		/// Any value other than RS232 makes Connect use the network.
		/// </summary>
		private string connecttype = MachineConnType.TCPIP;
		/// <summary>
		/// Holds the IP address for TCP/IP, or a port name such as "COM3" for RS232.
		/// </summary>
		private string ipaddress;
		/// <summary>
		/// Parsed as an integer in Connect; null or empty means password 0, and a non-numeric value
		/// throws there and is reported as a failed connection.
		/// </summary>
		private string commpwd;
		/// <summary>
		/// Used only by the network connection.
		/// </summary>
		private int ipport = 4370;
		/// <summary>
		/// Reflects only this object's view of the link: Connect sets it, and Disconnect,
		/// RestartDevice and PoweroffDevice clear it.
		/// </summary>
		private bool isconnected = false;

		public event BusinessErrorEventHandler FireBusinessError;

		public ZKMachineControl()
		{
			// Attaching the logging handler here means the event always has a subscriber when
			// ProcessException raises it.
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
		public virtual string MachineControlType { get { return att.business.function.SDKType.ZKNEW; } }

		/// <summary>
		/// TCP/IP按IPAddress和IPPort连接，RS232按IPAddress中的串口号连接
		/// </summary>
		public virtual bool Connect()
		{
			// The password is set before either connect call, and any exception in parsing or
			// connecting leaves the flag false and is reported.
			try
			{
				int pwd = 0;
				if (commpwd != null && commpwd.Length > 0)
					pwd = int.Parse(commpwd);
				_CZKEM.SetCommPassword(pwd);
				if (connecttype == MachineConnType.RS232)
				{
					// Strips the port name down to its number, e.g. "com3" becomes "COM3" and then
					// "3"; a null address gives "", which int.Parse rejects and the catch reports.
					string port = ipaddress == null ? "" : ipaddress.ToUpper().Replace("COM", "");
					isconnected = _CZKEM.Connect_Com(int.Parse(port), machinenumber, 115200);
				}
				else
					isconnected = _CZKEM.Connect_Net(ipaddress, ipport);
				// A connect call that returns false is reported with the address, without
				// throwing.
				if (!isconnected)
					ProcessException("连接考勤机失败", "无法连接考勤机" + ipaddress);
			}
			catch (Exception ex)
			{
				isconnected = false;
				ProcessException("连接考勤机失败", ex.Message);
			}
			return isconnected;
		}

		public virtual void Disconnect()
		{
			_CZKEM.Disconnect();
			isconnected = false;
		}

		/// <summary>
		/// 未连接时先连接
		/// </summary>
		protected bool EnsureConnected()
		{
			// Tries to connect at most once per call; callers chain on its result with && so the
			// device is not touched after a failed connect.
			if (!isconnected)
				Connect();
			return isconnected;
		}

		public virtual string GetSerialNumber()
		{
			string serial = null;
			if (EnsureConnected())
				_CZKEM.GetSerialNumber(machinenumber, out serial);
			return serial;
		}

		public virtual string GetMachineTime()
		{
			if (!EnsureConnected())
				return null;
			int y = 0, m = 0, d = 0, h = 0, mi = 0, s = 0;
			// Returns null when the device time cannot be read; otherwise the six parts are
			// formatted as "yyyy-MM-dd HH:mm:ss".
			if (!_CZKEM.GetDeviceTime(machinenumber, ref y, ref m, ref d, ref h, ref mi, ref s))
				return null;
			return new DateTime(y, m, d, h, mi, s).ToString("yyyy-MM-dd HH:mm:ss");
		}

		public virtual bool SetMachineTime(DateTime dt)
		{
			return EnsureConnected() && _CZKEM.SetDeviceTime2(machinenumber, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
		}

		public virtual bool SetMachineIP(string ipaddress)
		{
			// The stored address changes only after the device accepts the new IP, so a later
			// reconnect uses the address the device now has.
			if (EnsureConnected() && _CZKEM.SetDeviceIP(machinenumber, ipaddress))
			{
				this.ipaddress = ipaddress;
				return true;
			}
			return false;
		}

		public virtual string GetMachineSpec()
		{
			string spec = null;
			if (EnsureConnected())
				_CZKEM.GetProductCode(machinenumber, out spec);
			return spec;
		}

		/// <summary>
		/// 考勤记录：cardno(登记号),checkdate,checktime,checktype,description
		/// </summary>
		protected static DataTable NewRecordTable()
		{
			DataTable dt = new DataTable("t_attrawrecord");
			dt.Columns.Add("cardno");
			dt.Columns.Add("checkdate");
			dt.Columns.Add("checktime");
			dt.Columns.Add("checktype");
			dt.Columns.Add("description");
			return dt;
		}

		/// <summary>
		/// 验证方式对应的签卡类型
		/// </summary>
		protected static string GetCheckType(int verifymode)
		{
			// Verify modes not listed fall back to FINGERPRINT.
			switch (verifymode)
			{
				case 0: return CheckType.PASSWORD;
				case 1: return CheckType.FINGERPRINT;
				case 2: return CheckType.IDCARD;
				case 15: return CheckType.FACIALFEATURE;
				default: return CheckType.FINGERPRINT;
			}
		}

		public virtual DataView DownloadAttRecords()
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = NewRecordTable();
			_CZKEM.EnableDevice(machinenumber, false);
			if (_CZKEM.ReadGeneralLogData(machinenumber))
			{
				string enrollno; int verify, inout, y, m, d, h, mi, s, workcode = 0;
				// Each call yields one record until the SDK returns false; workcode is passed by
				// reference and starts at 0.
				while (_CZKEM.SSR_GetGeneralLogData(machinenumber, out enrollno, out verify, out inout, out y, out m, out d, out h, out mi, out s, ref workcode))
				{
					DateTime t = new DateTime(y, m, d, h, mi, s);
					// The punch time is split into separate date and time strings; an in/out value
					// of 1 becomes OUTMODE and any other value INMODE.
					dt.Rows.Add(new object[] { enrollno, t.ToString("yyyy-MM-dd"), t.ToString("HH:mm:ss"), GetCheckType(verify), inout == 1 ? CheckType.OUTMODE : CheckType.INMODE });
				}
			}
			_CZKEM.EnableDevice(machinenumber, true);
			return dt.DefaultView;
		}

		public virtual bool DeleteAttRecords()
		{
			return EnsureConnected() && _CZKEM.ClearGLog(machinenumber);
		}

		/// <summary>
		/// 用户：enrollno,employeename,cardno,password,privilege
		/// </summary>
		protected static DataTable NewUserTable()
		{
			DataTable dt = new DataTable("t_attuserinfo");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("employeename");
			dt.Columns.Add("cardno");
			dt.Columns.Add("password");
			dt.Columns.Add("privilege");
			return dt;
		}

		protected static string GetString(DataRowView drv, string column)
		{
			// Returns "" for a column the view lacks, so the uploads accept views without optional
			// columns.
			return drv.DataView.Table.Columns.Contains(column) ? drv[column].ToString() : "";
		}

		public virtual DataView DownloadUserInfo()
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = NewUserTable();
			_CZKEM.EnableDevice(machinenumber, false);
			if (_CZKEM.ReadAllUserID(machinenumber))
			{
				string enrollno, name, password, cardno; int privilege; bool enabled;
				while (_CZKEM.SSR_GetAllUserInfo(machinenumber, out enrollno, out name, out password, out privilege, out enabled))
				{
					// Reads the card number belonging to the user just fetched.
					_CZKEM.GetStrCardNumber(out cardno);
					dt.Rows.Add(new object[] { enrollno, name, cardno, password, privilege.ToString() });
				}
			}
			_CZKEM.EnableDevice(machinenumber, true);
			return dt.DefaultView;
		}

		public virtual bool UploadUserInfo(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			_CZKEM.EnableDevice(machinenumber, false);
			foreach (DataRowView drv in dv)
			{
				// An empty privilege is sent as 0.
				string privilege = GetString(drv, "privilege");
				_CZKEM.SetStrCardNumber(GetString(drv, "cardno"));
				// Using &= keeps uploading after a failed row, and the method returns false if any
				// row failed.
				result &= _CZKEM.SSR_SetUserInfo(machinenumber, GetString(drv, "enrollno"), GetString(drv, "employeename"), GetString(drv, "password"),
					privilege.Length > 0 ? int.Parse(privilege) : 0, true);
			}
			_CZKEM.EnableDevice(machinenumber, true);
			return result;
		}

		public virtual bool DeleteUserInfo(string enrollno)
		{
			return EnsureConnected() && _CZKEM.SSR_DeleteEnrollData(machinenumber, enrollno, 12);
		}

		public virtual bool ClearAll()
		{
			return EnsureConnected() && _CZKEM.ClearData(machinenumber, 5) && _CZKEM.ClearGLog(machinenumber);
		}

		public virtual bool ClearAdmin()
		{
			return EnsureConnected() && _CZKEM.ClearAdministrators(machinenumber);
		}

		public virtual DataView DownloadFingerStr(string enrollno, string employeeid)
		{
			if (!EnsureConnected())
				return null;
			DataView dv = new DSAttFingerPrint().t_attfingerprint.DefaultView;
			// Tries finger indexes 0 to 9 and skips any the device does not return, so the view
			// holds one row per stored template.
			for (int fingerindex = 0; fingerindex < 10; fingerindex++)
			{
				string fingerstr; int fingerlen;
				if (!_CZKEM.SSR_GetUserTmpStr(machinenumber, enrollno, fingerindex, out fingerstr, out fingerlen))
					continue;
				DataRowView drv = dv.AddNew();
				drv["enrollno"] = enrollno;
				drv["fingerindex"] = fingerindex;
				drv["TMPTMP"] = fingerstr;
				drv["employeeid"] = employeeid;
				drv.EndEdit();
			}
			return dv;
		}

		public virtual bool UploadFingerStr(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			_CZKEM.EnableDevice(machinenumber, false);
			try
			{
				for (int i = 0; i < dv.Count; i++)
					result &= _CZKEM.SSR_SetUserTmpStr(machinenumber, dv[i]["enrollno"].ToString(), Convert.ToInt32(dv[i]["fingerindex"]), dv[i]["TMPTMP"].ToString());
			}
			finally
			{
				// The finally block re-enables the device even when a row's index cannot be
				// converted.
				_CZKEM.EnableDevice(machinenumber, true);
			}
			return result;
		}

		public virtual bool SetFingerStr(string enrollno, int fingerindex, string fingerstr)
		{
			return EnsureConnected() && _CZKEM.SSR_SetUserTmpStr(machinenumber, enrollno, fingerindex, fingerstr);
		}

		public virtual bool DeleteFingerStr(string enrollno)
		{
			if (!EnsureConnected())
				return false;
			// Deletes all ten indexes without checking each result, so it returns true whenever
			// the connection succeeds.
			for (int i = 0; i < 10; i++)
				_CZKEM.SSR_DelUserTmpExt(machinenumber, enrollno, i);
			return true;
		}

		public virtual bool DeleteFingerStr(string enrollno, int fingerindex)
		{
			return EnsureConnected() && _CZKEM.SSR_DelUserTmpExt(machinenumber, enrollno, fingerindex);
		}

		/// <summary>
		/// 脸部特征：enrollno,facialfeature
		/// </summary>
		public virtual bool UploadFacialFeature(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			foreach (DataRowView drv in dv)
			{
				string face = drv["facialfeature"].ToString();
				// The template string's length is passed as the size argument.
				result &= _CZKEM.SetUserFaceStr(machinenumber, drv["enrollno"].ToString(), 50, face, face.Length);
			}
			return result;
		}

		public virtual DataView DownloadFacialFeature(string enrollno, string employeeid)
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = new DataTable("t_attfacialfeature");
			dt.Columns.Add("employeeid");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("facialfeature");
			string face = null; int len = 0;
			// Yields at most one row, or an empty view when the user has no face template.
			if (_CZKEM.GetUserFaceStr(machinenumber, enrollno, 50, ref face, ref len))
				dt.Rows.Add(new object[] { employeeid, enrollno, face });
			return dt.DefaultView;
		}

		/// <summary>
		/// 管理员数、用户数、指纹数、记录数
		/// </summary>
		public virtual string GetDeviceStatus()
		{
			if (!EnsureConnected())
				return null;
			int admins = 0, users = 0, fingers = 0, records = 0;
			// Each count is read on its own; a failed read leaves that count at 0.
			_CZKEM.GetDeviceStatus(machinenumber, 1, ref admins);
			_CZKEM.GetDeviceStatus(machinenumber, 2, ref users);
			_CZKEM.GetDeviceStatus(machinenumber, 3, ref fingers);
			_CZKEM.GetDeviceStatus(machinenumber, 6, ref records);
			return "管理员数:" + admins + " 用户数:" + users + " 指纹数:" + fingers + " 记录数:" + records;
		}

		public virtual string GetMachineNo()
		{
			int no = 0;
			if (EnsureConnected() && _CZKEM.GetDeviceInfo(machinenumber, 2, ref no))
				return no.ToString();
			return null;
		}

		public virtual bool SetMachineNo(string machineno)
		{
			// The machine number text must parse as an integer.
			return EnsureConnected() && _CZKEM.SetDeviceInfo(machinenumber, 2, int.Parse(machineno));
		}

		/// <summary>
		/// 重复打卡间隔(分钟)
		/// </summary>
		public virtual int GetInterval()
		{
			int interval = 0;
			if (EnsureConnected())
				_CZKEM.GetDeviceInfo(machinenumber, 14, ref interval);
			return interval;
		}

		public virtual bool SetInterval(int interval)
		{
			return EnsureConnected() && _CZKEM.SetDeviceInfo(machinenumber, 14, interval);
		}

		public virtual bool RestartDevice()
		{
			// The flag is cleared whether or not the restart call succeeded, so the next operation
			// reconnects.
			bool result = EnsureConnected() && _CZKEM.RestartDevice(machinenumber);
			isconnected = false;
			return result;
		}

		public virtual bool PoweroffDevice()
		{
			bool result = EnsureConnected() && _CZKEM.PowerOffDevice(machinenumber);
			isconnected = false;
			return result;
		}

		/// <summary>
		/// 公共短消息放在编号1
		/// </summary>
		public virtual bool SendMSG(string strmsg)
		{
			// The current local time is sent as the message's start time.
			return EnsureConnected() && _CZKEM.SetSMS(machinenumber, 1, 253, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strmsg);
		}

		public virtual string GetMSG()
		{
			int tag = 0, minutes = 0; string start = null, content = null;
			if (EnsureConnected() && _CZKEM.GetSMS(machinenumber, 1, ref tag, ref minutes, ref start, ref content))
				return content;
			return null;
		}

		public virtual bool ClearMSG()
		{
			return EnsureConnected() && _CZKEM.ClearSMS(machinenumber);
		}

		/// <summary>
		/// 个人短消息：enrollno,smsid,content
		/// </summary>
		public virtual DataView GetUserMSG()
		{
			// Reuses DownloadUserInfo, which also ensures the connection, and then asks for each
			// user's message id and content; users lacking either are left out.
			DataView users = DownloadUserInfo();
			if (users == null)
				return null;
			DataTable dt = new DataTable("usermsg");
			dt.Columns.Add("enrollno");
			dt.Columns.Add("smsid", typeof(int));
			dt.Columns.Add("content");
			foreach (DataRowView drv in users)
			{
				int smsid; int tag = 0, minutes = 0; string start = null, content = null;
				if (_CZKEM.SSR_GetUserSMS(machinenumber, drv["enrollno"].ToString(), out smsid)
					&& _CZKEM.GetSMS(machinenumber, smsid, ref tag, ref minutes, ref start, ref content))
					dt.Rows.Add(new object[] { drv["enrollno"], smsid, content });
			}
			return dt.DefaultView;
		}

		public virtual bool UpdateUserMSG(DataView dvmsg)
		{
			if (dvmsg == null || !EnsureConnected())
				return false;
			bool result = true;
			for (int i = 0; i < dvmsg.Count; i++)
			{
				// Rows without an id get i + 2, e.g. row 0 gets 2 and row 1 gets 3, so generated
				// ids never collide with id 1, which SendMSG uses.
				int smsid = dvmsg[i]["smsid"].ToString().Length > 0 ? Convert.ToInt32(dvmsg[i]["smsid"]) : i + 2;
				result &= _CZKEM.SetSMS(machinenumber, smsid, 254, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), dvmsg[i]["content"].ToString())
					&& _CZKEM.SSR_SetUserSMS(machinenumber, dvmsg[i]["enrollno"].ToString(), smsid);
			}
			return result;
		}

		public virtual bool ClearUserMSG()
		{
			return EnsureConnected() && _CZKEM.ClearUserSMS(machinenumber);
		}

		public virtual bool DisableDevice()
		{
			return EnsureConnected() && _CZKEM.EnableDevice(machinenumber, false);
		}

		public virtual bool EnableDevice()
		{
			return EnsureConnected() && _CZKEM.EnableDevice(machinenumber, true);
		}

		/// <summary>
		/// Command.READALLTEMPLATE：读取所有用户的指纹模板数到状态
		/// </summary>
		public virtual bool SendCommand(string command)
		{
			if (!EnsureConnected())
				return false;
			// Only READALLTEMPLATE is handled; any other command returns false.
			if (command == Command.READALLTEMPLATE)
				return _CZKEM.ReadAllUserID(machinenumber);
			return false;
		}

		/// <summary>
		/// 黑名单卡：停用该登记号
		/// </summary>
		public virtual bool SetBlackCard(string enrollno)
		{
			// Blacklisting disables the user on the device rather than deleting it, and
			// DeleteBlackCard enables the user again.
			return EnsureConnected() && _CZKEM.SSR_EnableUser(machinenumber, enrollno, false);
		}

		public virtual bool DeleteBlackCard(string enrollno)
		{
			return EnsureConnected() && _CZKEM.SSR_EnableUser(machinenumber, enrollno, true);
		}
	}
}
