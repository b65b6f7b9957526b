/*
 * Declares the control contract for a consume device. It covers connection settings and state,
 * device commands, user and consume-record transfer through DataView, and queries for machine
 * number, time and serial number. Most of its operations report success as bool.
 */
using System;
using System.Data;
using rennenex.dataaccess;
using rennenex.business.common;

namespace att.business.function
{
	public interface IConsumeControl : BaseBI
	{
		int MachineNumber{set;get;}		
		string ConnectType{set;get;}
		string IPAddress{set;get;}
		int IPPort{set;get;}
		bool IsConnected{get;}
		string MachineControlType{get;}


		/// <summary>
		/// Connect returns a bool, while Disconnect returns nothing.
		/// </summary>
		bool Connect();
		void Disconnect();

		bool ClearAll();
		bool ClearAdmin();
		bool RestartDevice();
		bool PoweroffDevice();

		bool DisableDevice();
		bool EnableDevice();

		bool SendCommand(string command);

		DataView DownloadUserInfo();
		bool UploadUserInfo(DataView dv);
		/// <summary>
		/// Deletion takes both an enroll number and a card number, whereas
		/// IMachineControl.DeleteUserInfo takes only the enroll number.
		/// </summary>
		bool DeleteUserInfo(string strEnrollno , string cardno);

		DataView DownloadConsumeRecords();
		bool DeleteConsumeRecords();
		
		string GetDeviceStatus();	
		string GetMachineSpec();
		string GetMachineNo();
		bool SetMachineNo(string machineno);

		/// <summary>
		/// Machine time is a DateTime in both directions here, whereas
		/// IMachineControl.GetMachineTime returns a string.
		/// </summary>
		DateTime GetMachineTime();
		bool SetMachineTime(DateTime dt);
		string GetSerialNumber();
	}
}
