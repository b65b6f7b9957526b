/*
 * Wraps an EastRiverSDK.IssueDevice card issuer behind IIssueControl. The properties store
 * connection settings, and Connect opens the device with the stored address and port. Every card
 * operation first calls EnsureConnected, so a link that was never opened or was closed is reopened
 * on demand. A failed connection is reported through FireBusinessError, whose default subscriber
 * writes the message to Log, and the operation then returns false or null.
 */
using rennenex.business;
using rennenex.business.common;
using att.util;

namespace att.business.function
{
	/// <summary>
	/// 依时利发卡机控制
	/// </summary>
	public class EastRiverIssueControl : IIssueControl
	{
		/// <summary>
		/// One device object lives as long as the control, and Connect and Disconnect open and
		/// close this same instance.
		/// </summary>
		private EastRiverSDK.IssueDevice device = new EastRiverSDK.IssueDevice();

		private int machinenumber = 1;
		private string connecttype = MachineConnType.RS232;
		private string ipaddress;
		private int ipport = 4001;
		/// <summary>
		/// Holds only the outcome of the last Connect or Disconnect call. It is not a live check of
		/// the device.
		/// </summary>
		private bool isconnected = false;

		public event BusinessErrorEventHandler FireBusinessError;

		public EastRiverIssueControl()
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
		public string MachineControlType { get { return SDKType.EASTRIVERISSUESDK; } }

		public bool Connect()
		{
			isconnected = device.Open(ipaddress, ipport);
			if (!isconnected)
				ProcessException("连接发卡机失败", "无法连接发卡机" + ipaddress);
			return isconnected;
		}

		public void Disconnect()
		{
			device.Close();
			isconnected = false;
		}

		/// <summary>
		/// Reconnects lazily. When the flag is false it calls Connect once, which also logs any
		/// failure, and then returns the fresh flag to the caller.
		/// </summary>
		private bool EnsureConnected()
		{
			if (!isconnected)
				Connect();
			return isconnected;
		}

		public bool SendCommand(string command)
		{
			return false;
		}

		public bool Issue(string employeeno, string cardno, string employeename, decimal amount)
		{
			return EnsureConnected() && device.WriteCard(employeeno, cardno, employeename, amount);
		}

		public bool ReadCard(ref string employeeno, ref string cardno, ref string employeename, ref decimal amount)
		{
			string no, card, name; decimal money;
			// The out values are copied into the ref parameters only after a successful read. On
			// failure the caller's variables keep their previous contents.
			if (!EnsureConnected() || !device.ReadCard(out no, out card, out name, out money))
				return false;
			employeeno = no; cardno = card; employeename = name; amount = money;
			return true;
		}

		public string GetMachineSpec()
		{
			return EnsureConnected() ? device.GetModel() : null;
		}

		public bool Charge(decimal amount)
		{
			return EnsureConnected() && device.AddAmount(amount);
		}

		public bool ClearCard()
		{
			return EnsureConnected() && device.ClearCard();
		}
	}
}
