// Stand-in for zkemkeeper, the attendance terminal SDK (a Windows COM library that ships with the
// devices; no registry serves it). CZKEM keeps one in-memory device per address: what is uploaded
// (users, cards, fingerprint and face templates, messages, settings) is kept and handed back on
// download, and the punch log holds what AddPunch records.
using System;
using System.Collections.Generic;

namespace zkemkeeper
{
	public class CZKEM
	{
		private static readonly Dictionary<string, ZKDevice> devices = new Dictionary<string, ZKDevice>();

		private ZKDevice device;
		private string cardnumber = "";
		private int lastError;
		private int logIndex;
		private List<string> userIds;
		private int userIndex;

		/// <summary>
		/// What a person punching at the terminal at this address adds to its log (stand-in only).
		/// </summary>
		public static void AddPunch(string address, string enrollnumber, DateTime time, int verifymode, int inoutmode)
		{
			GetDevice(address).Logs.Add(new ZKLog(enrollnumber, time, verifymode, inoutmode));
		}

		private static ZKDevice GetDevice(string address)
		{
			lock (devices)
			{
				ZKDevice d;
				if (!devices.TryGetValue(address, out d))
				{
					d = new ZKDevice(address);
					devices[address] = d;
				}
				return d;
			}
		}

		private bool Ready()
		{
			lastError = device == null ? -1 : 0;
			return device != null;
		}

		/// <summary>
		/// The port is ignored, and any non-blank address finds or creates an in-memory device, so
		/// the connection fails only on a communication key mismatch. The SDK contacts a terminal
		/// at that address and port and fails when none answers.
		/// </summary>
		public bool Connect_Net(string IPAdd, int Portl)
		{
			if (IPAdd == null || IPAdd.Trim().Length == 0)
			{
				lastError = -1;
				return false;
			}
			device = GetDevice(IPAdd.Trim());
			return device.CheckKey(commKey) || Fail();
		}

		/// <summary>
		/// The baud rate is ignored, and the port and machine number only name the in-memory
		/// device. No serial line is opened.
		/// </summary>
		public bool Connect_Com(int ComPort, int MachineNumber, int BaudRate)
		{
			device = GetDevice("COM" + ComPort + ":" + MachineNumber);
			return device.CheckKey(commKey) || Fail();
		}

		private bool Fail()
		{
			device = null;
			lastError = -1;
			return false;
		}

		private int commKey;

		public bool SetCommPassword(int CommKey)
		{
			commKey = CommKey;
			return true;
		}

		public void Disconnect()
		{
			device = null;
		}

		/// <summary>
		/// This stub only ever reports -1 (no connection, blank address or key mismatch) or 0. A
		/// failed lookup of a user, template or message while connected leaves 0 here, whereas the
		/// SDK reports distinct codes for different failures.
		/// </summary>
		public void GetLastError(ref int dwErrorCode)
		{
			dwErrorCode = lastError;
		}

		/// <summary>
		/// The flag is only stored, and AddPunch still records punches while disabled, unlike a
		/// disabled terminal, which takes no input at its keypad or sensor.
		/// </summary>
		public bool EnableDevice(int dwMachineNumber, bool bFlag)
		{
			if (!Ready()) return false;
			device.Enabled = bFlag;
			return true;
		}

		public bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber)
		{
			dwSerialNumber = Ready() ? device.SerialNumber : null;
			return device != null;
		}

		public bool GetProductCode(int dwMachineNumber, out string lpszProductCode)
		{
			lpszProductCode = Ready() ? device.ProductCode : null;
			return device != null;
		}

		public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
		{
			if (!Ready()) return false;
			DateTime t = DateTime.Now + device.TimeOffset;
			dwYear = t.Year; dwMonth = t.Month; dwDay = t.Day; dwHour = t.Hour; dwMinute = t.Minute; dwSecond = t.Second;
			return true;
		}

		public bool SetDeviceTime2(int dwMachineNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond)
		{
			if (!Ready()) return false;
			device.TimeOffset = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond) - DateTime.Now;
			return true;
		}

		public bool SetDeviceIP(int dwMachineNumber, string IPAddr)
		{
			if (!Ready()) return false;
			lock (devices)
			{
				devices.Remove(device.Address);
				device.Address = IPAddr;
				devices[IPAddr] = device;
			}
			return true;
		}

		public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue)
		{
			if (!Ready()) return false;
			device.Info.TryGetValue(dwInfo, out dwValue);
			return true;
		}

		public bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue)
		{
			if (!Ready()) return false;
			device.Info[dwInfo] = dwValue;
			return true;
		}

		/// <summary>
		/// dwStatus: 1 administrators, 2 users, 3 fingerprint templates, 6 punch records.
		/// </summary>
		public bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue)
		{
			// Any other status code yields 0 here, while the SDK reports further counts for other
			// codes.
			if (!Ready()) return false;
			switch (dwStatus)
			{
				case 1: dwValue = 0; foreach (ZKUser u in device.Users.Values) if (u.Privilege > 0) dwValue++; break;
				case 2: dwValue = device.Users.Count; break;
				case 3: dwValue = device.Templates.Count; break;
				case 6: dwValue = device.Logs.Count; break;
				default: dwValue = 0; break;
			}
			return true;
		}

		/// <summary>
		/// This only drops the connection and keeps every stored user, template and log entry. The
		/// SDK reboots the terminal.
		/// </summary>
		public bool RestartDevice(int dwMachineNumber)
		{
			if (!Ready()) return false;
			device = null;
			return true;
		}

		/// <summary>
		/// Powering off behaves exactly like a restart here. The SDK switches the terminal off.
		/// </summary>
		public bool PowerOffDevice(int dwMachineNumber)
		{
			return RestartDevice(dwMachineNumber);
		}

		// 打卡记录
		public bool ReadGeneralLogData(int dwMachineNumber)
		{
			logIndex = 0;
			return Ready();
		}

		public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
			out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
		{
			dwEnrollNumber = null; dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
			if (!Ready() || logIndex >= device.Logs.Count) return false;
			ZKLog l = device.Logs[logIndex++];
			dwEnrollNumber = l.EnrollNumber; dwVerifyMode = l.VerifyMode; dwInOutMode = l.InOutMode;
			dwYear = l.Time.Year; dwMonth = l.Time.Month; dwDay = l.Time.Day; dwHour = l.Time.Hour; dwMinute = l.Time.Minute; dwSecond = l.Time.Second;
			return true;
		}

		public bool GetGeneralLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber,
			ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute)
		{
			string enroll; int second; int workcode = 0;
			if (!SSR_GetGeneralLogData(dwMachineNumber, out enroll, out dwVerifyMode, out dwInOutMode, out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out second, ref workcode))
				return false;
			int.TryParse(enroll, out dwEnrollNumber);
			dwTMachineNumber = dwEMachineNumber = dwMachineNumber;
			return true;
		}

		public bool ClearGLog(int dwMachineNumber)
		{
			if (!Ready()) return false;
			device.Logs.Clear();
			return true;
		}

		// 用户
		public bool ReadAllUserID(int dwMachineNumber)
		{
			if (!Ready()) return false;
			userIds = new List<string>(device.Users.Keys);
			userIndex = 0;
			return true;
		}

		public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
		{
			dwEnrollNumber = Name = Password = null; Privilege = 0; Enabled = false;
			if (!Ready() || userIds == null || userIndex >= userIds.Count) return false;
			ZKUser u = device.Users[userIds[userIndex++]];
			dwEnrollNumber = u.EnrollNumber; Name = u.Name; Password = u.Password; Privilege = u.Privilege; Enabled = u.Enabled;
			cardnumber = u.CardNumber;
			return true;
		}

		public bool GetAllUserInfo(int dwMachineNumber, ref int dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled)
		{
			string enroll;
			if (!SSR_GetAllUserInfo(dwMachineNumber, out enroll, out Name, out Password, out Privilege, out Enabled))
				return false;
			int.TryParse(enroll, out dwEnrollNumber);
			return true;
		}

		public bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
		{
			Name = Password = null; Privilege = 0; Enabled = false;
			ZKUser u;
			if (!Ready() || !device.Users.TryGetValue(dwEnrollNumber, out u)) return false;
			Name = u.Name; Password = u.Password; Privilege = u.Privilege; Enabled = u.Enabled;
			cardnumber = u.CardNumber;
			return true;
		}

		/// <summary>
		/// Takes the card number last given to SetStrCardNumber.
		/// </summary>
		public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
		{
			if (!Ready() || dwEnrollNumber == null || dwEnrollNumber.Length == 0) return false;
			ZKUser u = new ZKUser();
			u.EnrollNumber = dwEnrollNumber; u.Name = Name; u.Password = Password; u.Privilege = Privilege; u.Enabled = Enabled;
			u.CardNumber = cardnumber;
			device.Users[dwEnrollNumber] = u;
			return true;
		}

		public bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
		{
			return SSR_SetUserInfo(dwMachineNumber, dwEnrollNumber.ToString(), Name, Password, Privilege, Enabled);
		}

		public bool SSR_EnableUser(int dwMachineNumber, string dwEnrollNumber, bool bFlag)
		{
			ZKUser u;
			if (!Ready() || !device.Users.TryGetValue(dwEnrollNumber, out u)) return false;
			u.Enabled = bFlag;
			return true;
		}

		public bool GetStrCardNumber(out string ACardNumber)
		{
			ACardNumber = cardnumber;
			return true;
		}

		public bool SetStrCardNumber(string ACardNumber)
		{
			cardnumber = ACardNumber ?? "";
			return true;
		}

		/// <summary>
		/// dwBackupNumber 12 removes the user with all templates, 0-9 one finger template.
		/// </summary>
		public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
		{
			if (!Ready()) return false;
			if (dwBackupNumber >= 0 && dwBackupNumber <= 9)
				return device.Templates.Remove(dwEnrollNumber + "/" + dwBackupNumber);
			bool removed = device.Users.Remove(dwEnrollNumber);
			for (int i = 0; i < 10; i++)
				device.Templates.Remove(dwEnrollNumber + "/" + i);
			device.Faces.Remove(dwEnrollNumber);
			return removed;
		}

		public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
		{
			return SSR_DeleteEnrollData(dwMachineNumber, dwEnrollNumber.ToString(), dwBackupNumber);
		}

		/// <summary>
		/// DataFlag: 1 punch records, 2 fingerprint templates, 5 users with their templates.
		/// </summary>
		public bool ClearData(int dwMachineNumber, int DataFlag)
		{
			if (!Ready()) return false;
			if (DataFlag == 1) device.Logs.Clear();
			if (DataFlag == 2 || DataFlag == 5) device.Templates.Clear();
			if (DataFlag == 5) { device.Users.Clear(); device.Faces.Clear(); }
			return true;
		}

		public bool ClearAdministrators(int dwMachineNumber)
		{
			if (!Ready()) return false;
			foreach (ZKUser u in device.Users.Values)
				u.Privilege = 0;
			return true;
		}

		// 指纹与脸部模板
		public bool GetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out int Flag, out string TmpData, out int TmpLength)
		{
			Flag = 0; TmpData = null; TmpLength = 0;
			string[] t;
			if (!Ready() || !device.Templates.TryGetValue(dwEnrollNumber + "/" + dwFingerIndex, out t)) return false;
			Flag = int.Parse(t[0]); TmpData = t[1]; TmpLength = t[1].Length;
			return true;
		}

		public bool SetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, int Flag, string TmpData)
		{
			if (!Ready() || TmpData == null || TmpData.Length == 0) return false;
			device.Templates[dwEnrollNumber + "/" + dwFingerIndex] = new string[] { Flag.ToString(), TmpData };
			return true;
		}

		public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string TmpData, out int TmpLength)
		{
			int flag;
			return GetUserTmpExStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, out flag, out TmpData, out TmpLength);
		}

		public bool SSR_SetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, string TmpData)
		{
			return SetUserTmpExStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, 1, TmpData);
		}

		public bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength)
		{
			return SSR_GetUserTmpStr(dwMachineNumber, dwEnrollNumber.ToString(), dwFingerIndex, out TmpData, out TmpLength);
		}

		public bool SetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, string TmpData)
		{
			return SSR_SetUserTmpStr(dwMachineNumber, dwEnrollNumber.ToString(), dwFingerIndex, TmpData);
		}

		public bool SSR_DelUserTmpExt(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex)
		{
			return Ready() && device.Templates.Remove(dwEnrollNumber + "/" + dwFingerIndex);
		}

		/// <summary>
		/// The face index is ignored, so each user holds one face template in this stub.
		/// </summary>
		public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength)
		{
			string face;
			if (!Ready() || !device.Faces.TryGetValue(dwEnrollNumber, out face)) return false;
			TmpData = face; TmpLength = face.Length;
			return true;
		}

		public bool SetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, string TmpData, int TmpLength)
		{
			if (!Ready() || TmpData == null || TmpData.Length == 0) return false;
			device.Faces[dwEnrollNumber] = TmpData;
			return true;
		}

		// 短消息
		public bool SetSMS(int dwMachineNumber, int ID, int Tag, int ValidMinutes, string StartTime, string Content)
		{
			if (!Ready()) return false;
			device.Messages[ID] = Content;
			return true;
		}

		public bool GetSMS(int dwMachineNumber, int ID, ref int Tag, ref int ValidMinutes, ref string StartTime, ref string Content)
		{
			string msg;
			if (!Ready() || !device.Messages.TryGetValue(ID, out msg)) return false;
			Content = msg;
			return true;
		}

		public bool ClearSMS(int dwMachineNumber)
		{
			if (!Ready()) return false;
			device.Messages.Clear();
			device.UserMessages.Clear();
			return true;
		}

		public bool SSR_SetUserSMS(int dwMachineNumber, string dwEnrollNumber, int SMSID)
		{
			if (!Ready() || !device.Messages.ContainsKey(SMSID)) return false;
			device.UserMessages[dwEnrollNumber] = SMSID;
			return true;
		}

		public bool SSR_GetUserSMS(int dwMachineNumber, string dwEnrollNumber, out int SMSID)
		{
			SMSID = 0;
			return Ready() && device.UserMessages.TryGetValue(dwEnrollNumber, out SMSID);
		}

		public bool ClearUserSMS(int dwMachineNumber)
		{
			if (!Ready()) return false;
			device.UserMessages.Clear();
			return true;
		}
	}

	internal class ZKDevice
	{
		public string Address;
		public bool Enabled = true;
		public TimeSpan TimeOffset = TimeSpan.Zero;
		public readonly Dictionary<string, ZKUser> Users = new Dictionary<string, ZKUser>();
		public readonly Dictionary<string, string[]> Templates = new Dictionary<string, string[]>();
		public readonly Dictionary<string, string> Faces = new Dictionary<string, string>();
		public readonly List<ZKLog> Logs = new List<ZKLog>();
		public readonly Dictionary<int, int> Info = new Dictionary<int, int>();
		public readonly Dictionary<int, string> Messages = new Dictionary<int, string>();
		public readonly Dictionary<string, int> UserMessages = new Dictionary<string, int>();
		public readonly string SerialNumber;
		public readonly string ProductCode = "ZK-STANDIN";

		public ZKDevice(string address)
		{
			Address = address;
			SerialNumber = "ZK" + ((uint)address.GetHashCode()).ToString("D10");
			Info[2] = 1;
		}

		/// <summary>
		/// The communication key set on the device (Info 0, default 0) must match.
		/// </summary>
		public bool CheckKey(int key)
		{
			int k;
			Info.TryGetValue(0, out k);
			return k == key;
		}
	}

	internal class ZKUser
	{
		public string EnrollNumber, Name, Password, CardNumber = "";
		public int Privilege;
		public bool Enabled;
	}

	internal class ZKLog
	{
		public readonly string EnrollNumber;
		public readonly DateTime Time;
		public readonly int VerifyMode, InOutMode;

		public ZKLog(string enrollnumber, DateTime time, int verifymode, int inoutmode)
		{
			EnrollNumber = enrollnumber; Time = time; VerifyMode = verifymode; InOutMode = inoutmode;
		}
	}
}
