// Stand-in for the EastRiver card-issuer SDK (a Windows device library that ships with the card
// readers; no registry serves it). IssueDevice keeps the card lying on the reader at each address in
// memory: what is written to it is handed back when it is read.
using System;
using System.Collections.Generic;

namespace EastRiverSDK
{
	public class IssueDevice
	{
		private static readonly Dictionary<string, object[]> cards = new Dictionary<string, object[]>();

		private string address;

		public bool Open(string address, int port)
		{
			if (address == null || address.Trim().Length == 0)
				return false;
			this.address = address.Trim();
			return true;
		}

		public void Close() { address = null; }

		public string GetModel() { return address == null ? null : "EI-STANDIN"; }

		public bool WriteCard(string employeeno, string cardno, string employeename, decimal amount)
		{
			if (address == null) return false;
			lock (cards)
				cards[address] = new object[] { employeeno, cardno, employeename, amount };
			return true;
		}

		public bool ReadCard(out string employeeno, out string cardno, out string employeename, out decimal amount)
		{
			employeeno = cardno = employeename = null; amount = 0;
			object[] c;
			lock (cards)
				if (address == null || !cards.TryGetValue(address, out c)) return false;
			employeeno = (string)c[0]; cardno = (string)c[1]; employeename = (string)c[2]; amount = (decimal)c[3];
			return true;
		}

		public bool AddAmount(decimal amount)
		{
			object[] c;
			lock (cards)
			{
				if (address == null || !cards.TryGetValue(address, out c)) return false;
				c[3] = (decimal)c[3] + amount;
			}
			return true;
		}

		public bool ClearCard()
		{
			lock (cards)
				return address != null && cards.Remove(address);
		}
	}
}
