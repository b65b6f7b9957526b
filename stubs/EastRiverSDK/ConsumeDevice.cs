// Stand-in for the EastRiver consume terminal SDK (a Windows device library that ships with the
// terminals; no registry serves it). ConsumeDevice keeps one in-memory terminal per address: the
// card holders uploaded to it are kept and handed back on download, and Swipe takes an amount off a
// card's balance and logs the consumption as the terminal does.
using System;
using System.Collections.Generic;

namespace EastRiverSDK
{
	public class ConsumeDevice
	{
		private static readonly Dictionary<string, ConsumeState> terminals = new Dictionary<string, ConsumeState>();

		private ConsumeState state;
		private int recordIndex;
		private List<string> userList;
		private int userIndex;

		private static ConsumeState GetState(string address)
		{
			lock (terminals)
			{
				ConsumeState s;
				if (!terminals.TryGetValue(address, out s))
				{
					s = new ConsumeState();
					s.Serial = "EC" + ((uint)address.GetHashCode()).ToString("D10");
					terminals[address] = s;
				}
				return s;
			}
		}

		/// <summary>
		/// A card swiped at the terminal at this address for amount (stand-in only); false when the
		/// card is unknown or its balance is too low.
		/// </summary>
		public static bool Swipe(string address, string cardno, decimal amount, DateTime time)
		{
			ConsumeState s = GetState(address);
			foreach (object[] u in s.Users.Values)
			{
				if ((string)u[1] == cardno && (decimal)u[3] >= amount)
				{
					u[3] = (decimal)u[3] - amount;
					s.Records.Add(new object[] { u[0], cardno, time, amount, u[3] });
					return true;
				}
			}
			return false;
		}

		public bool Connect(string address, int port, int machineno)
		{
			if (address == null || address.Trim().Length == 0)
				return false;
			state = GetState(address.Trim());
			if (!state.Settings.ContainsKey(2))
				state.Settings[2] = machineno;
			return true;
		}

		public void Disconnect() { state = null; }

		public string GetSerialNumber() { return state == null ? null : state.Serial; }

		public string GetModel() { return state == null ? null : "EC-STANDIN"; }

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

		public int UserCount { get { return state == null ? 0 : state.Users.Count; } }

		public int RecordCount { get { return state == null ? 0 : state.Records.Count; } }

		public bool SetUser(string enrollno, string cardno, string name, decimal balance)
		{
			if (state == null || enrollno == null || enrollno.Length == 0) return false;
			state.Users[enrollno] = new object[] { enrollno, cardno, name, balance };
			return true;
		}

		public bool ReadAllUsers()
		{
			if (state == null) return false;
			userList = new List<string>(state.Users.Keys);
			userIndex = 0;
			return true;
		}

		public bool GetNextUser(out string enrollno, out string cardno, out string name, out decimal balance)
		{
			enrollno = cardno = name = null; balance = 0;
			if (state == null || userList == null || userIndex >= userList.Count) return false;
			object[] u = state.Users[userList[userIndex++]];
			enrollno = (string)u[0]; cardno = (string)u[1]; name = (string)u[2]; balance = (decimal)u[3];
			return true;
		}

		/// <summary>
		/// Removes the holder only when enroll number and card number belong together.
		/// </summary>
		public bool DeleteUser(string enrollno, string cardno)
		{
			object[] u;
			if (state == null || !state.Users.TryGetValue(enrollno, out u) || (string)u[1] != cardno) return false;
			return state.Users.Remove(enrollno);
		}

		public bool ClearUsers()
		{
			if (state == null) return false;
			state.Users.Clear();
			return true;
		}

		public bool ReadAllRecords()
		{
			recordIndex = 0;
			return state != null;
		}

		public bool GetNextRecord(out string enrollno, out string cardno, out DateTime time, out decimal amount, out decimal balance)
		{
			enrollno = cardno = null; time = DateTime.MinValue; amount = balance = 0;
			if (state == null || recordIndex >= state.Records.Count) return false;
			object[] r = state.Records[recordIndex++];
			enrollno = (string)r[0]; cardno = (string)r[1]; time = (DateTime)r[2]; amount = (decimal)r[3]; balance = (decimal)r[4];
			return true;
		}

		public bool ClearRecords()
		{
			if (state == null) return false;
			state.Records.Clear();
			return true;
		}
	}

	internal class ConsumeState
	{
		public string Serial;
		public bool Enabled = true;
		public TimeSpan TimeOffset = TimeSpan.Zero;
		public readonly Dictionary<string, object[]> Users = new Dictionary<string, object[]>();
		public readonly List<object[]> Records = new List<object[]>();
		public readonly Dictionary<int, int> Settings = new Dictionary<int, int>();
	}
}
