/*
 * Declares the control contract for an issue device. It has the same connection members as the
 * other control interfaces, plus card operations: issue, read, charge and clear. The amounts are
 * decimal.
 */
using rennenex.dataaccess;
using rennenex.business.common;

namespace att.business.function
{
	public interface IIssueControl : BaseBI
	{
		int MachineNumber{set;get;}		
		string ConnectType{set;get;}
		string IPAddress{set;get;}
		int IPPort{set;get;}
		bool IsConnected{get;}
		string MachineControlType{get;}


		bool Connect();
		void Disconnect();

		bool SendCommand(string command);

		bool Issue(string employeeno , string cardno , string employeename , decimal amount) ;
		/// <summary>
		/// Returns its results through ref parameters that match Issue's four arguments in order
		/// and type, and reports success as bool.
		/// </summary>
		bool ReadCard(ref string employeeno , ref string cardno , ref string employeename , ref decimal amount) ;
		string GetMachineSpec();
		bool Charge(decimal amount);
		bool ClearCard();
	}
}
