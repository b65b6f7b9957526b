// Stand-in for the EastRiver attendance terminal SDK (a Windows device library that ships with the
// terminals; no registry serves it). AttDevice keeps one in-memory terminal per address: users,
// templates and settings that are uploaded are kept and handed back on download, and the punch
// log holds what AddPunch records.
using System;
using System.Collections.Generic;

namespace EastRiverSDK
{
	public class AttDevice
	{
		private static readonly Dictionary<string, AttDeviceState> terminals = new Dictionary<string, AttDeviceState>();

		private AttDeviceState state;
		private int recordIndex;
		private List<string> userList;
		private int userIndex;

		/// <summary>
		/// What a person punching at the terminal at this address adds to its log (stand-in only).
		/// </summary>
		public static void AddPunch(string address, string enrollno, DateTime time, int verifymode)
		{
			GetState(address).Records.Add(new object[] { enrollno, time, verifymode });
		}

		private static AttDeviceState GetState(string address)
		{
			lock (terminals)
			{
				AttDeviceState s;
				if (!terminals.TryGetValue(address, out s))
				{
					s = new AttDeviceState();
					s.Serial = "ER" + ((uint)address.GetHashCode()).ToString("D10");
					terminals[address] = s;
				}
				return s;
			}
		}

		public bool Connect(string address, int port, int machineno, string password)
		{
			if (address == null || address.Trim().Length == 0)
				return false;
			state = GetState(address.Trim());
			return true;
		}

		public void Disconnect()
		{
			state = null;
		}

		public bool IsOpen { get { return state != null; } }

		public string GetSerialNumber() { return state == null ? null : state.Serial; }

		public string GetModel() { return state == null ? null : "ER-STANDIN"; }

		public bool GetTime(out DateTime time)
		{
			time = state == null ? DateTime.MinValue : DateTime.Now + state.TimeOffset;
			return state != null;
		}

		public bool SetTime(DateTime time)
		{
			if (state == null) return false;
			state.TimeOffset = time - DateTime.Now;
			return true;
		}

		public bool Enable(bool flag)
		{
			if (state == null) return false;
			state.Enabled = flag;
			return true;
		}

		public bool GetSetting(int index, out int value)
		{
			value = 0;
			if (state == null) return false;
			state.Settings.TryGetValue(index, out value);
			return true;
		}

		public bool SetSetting(int index, int value)
		{
			if (state == null) return false;
			state.Settings[index] = value;
			return true;
		}

		public bool Restart()
		{
			bool open = state != null;
			state = null;
			return open;
		}

		// 打卡记录
		public bool ReadAllRecords()
		{
			recordIndex = 0;
			return state != null;
		}

		public bool GetNextRecord(out string enrollno, out DateTime time, out int verifymode)
		{
			enrollno = null; time = DateTime.MinValue; verifymode = 0;
			if (state == null || recordIndex >= state.Records.Count) return false;
			object[] r = state.Records[recordIndex++];
			enrollno = (string)r[0]; time = (DateTime)r[1]; verifymode = (int)r[2];
			return true;
		}

		public bool ClearRecords()
		{
			if (state == null) return false;
			state.Records.Clear();
			return true;
		}

		// 用户
		public bool ReadAllUsers()
		{
			if (state == null) return false;
			userList = new List<string>(state.Users.Keys);
			userIndex = 0;
			return true;
		}

		public bool GetNextUser(out string enrollno, out string name, out string cardno, out string password, out int privilege)
		{
			enrollno = name = cardno = password = null; privilege = 0;
			if (state == null || userList == null || userIndex >= userList.Count) return false;
			string[] u = state.Users[userList[userIndex++]];
			enrollno = u[0]; name = u[1]; cardno = u[2]; password = u[3]; privilege = int.Parse(u[4]);
			return true;
		}

		public bool SetUser(string enrollno, string name, string cardno, string password, int privilege)
		{
			if (state == null || enrollno == null || enrollno.Length == 0) return false;
			state.Users[enrollno] = new string[] { enrollno, name, cardno, password, privilege.ToString() };
			return true;
		}

		public bool DeleteUser(string enrollno)
		{
			if (state == null) return false;
			DeleteTemplates(enrollno);
			return state.Users.Remove(enrollno);
		}

		public bool ClearUsers()
		{
			if (state == null) return false;
			state.Users.Clear();
			state.Templates.Clear();
			return true;
		}

		public bool ClearAdministrators()
		{
			if (state == null) return false;
			foreach (string[] u in state.Users.Values)
				u[4] = "0";
			return true;
		}

		// 模板
		public bool GetTemplate(string enrollno, int index, out string data)
		{
			data = null;
			return state != null && state.Templates.TryGetValue(enrollno + "/" + index, out data);
		}

		public bool SetTemplate(string enrollno, int index, string data)
		{
			if (state == null || data == null || data.Length == 0) return false;
			state.Templates[enrollno + "/" + index] = data;
			return true;
		}

		public bool DeleteTemplate(string enrollno, int index)
		{
			return state != null && state.Templates.Remove(enrollno + "/" + index);
		}

		public bool DeleteTemplates(string enrollno)
		{
			if (state == null) return false;
			foreach (string key in new List<string>(state.Templates.Keys))
				if (key.StartsWith(enrollno + "/"))
					state.Templates.Remove(key);
			return true;
		}
	}

	internal class AttDeviceState
	{
		public string Serial;
		public bool Enabled = true;
		public TimeSpan TimeOffset = TimeSpan.Zero;
		public readonly Dictionary<string, string[]> Users = new Dictionary<string, string[]>();
		public readonly Dictionary<string, string> Templates = new Dictionary<string, string>();
		public readonly List<object[]> Records = new List<object[]>();
		public readonly Dictionary<int, int> Settings = new Dictionary<int, int>();
	}
}
