/*
 * Declares the control contract for a device. It covers connection settings, time and IP,
 * attendance-record and user transfer through DataView, finger and facial data, messages,
 * interval, power and black-card entries. Unlike IConsumeControl and IIssueControl, it also
 * carries a CommPwd.
 */
using System;
using System.Data;
using rennenex.dataaccess;
using rennenex.business.common;

namespace att.business.function
{
	public interface IMachineControl : BaseBI
	{
		int MachineNumber{set;get;}		
		string ConnectType{set;get;}
		string IPAddress{set;get;}
		string CommPwd{set;get;}
		int IPPort{set;get;}
		bool IsConnected{get;}
		string MachineControlType{get;}


		bool Connect();
		void Disconnect();

		string GetSerialNumber();

		/// <summary>
		/// Returns the machine time as a string, while SetMachineTime takes a DateTime.
		/// </summary>
		string GetMachineTime();
		bool SetMachineTime(DateTime dt);

		bool SetMachineIP(string ipaddress);

		string GetMachineSpec();

		DataView DownloadAttRecords();
		bool DeleteAttRecords();

		DataView DownloadUserInfo();
		bool UploadUserInfo(DataView dv);
		bool DeleteUserInfo(string enrollno);

		bool ClearAll();
		bool ClearAdmin();

		/// <summary>
		/// The downloads take both an enroll number and an employee id, while the matching uploads
		/// take only a DataView.
		/// </summary>
		DataView DownloadFingerStr(string enrollno , string employeeid);
		bool UploadFingerStr(DataView dv);
		bool SetFingerStr(string enrollno , int fingerindex , string fingerstr);
		/// <summary>
		/// One overload takes only the enroll number; the next one also takes a finger index.
		/// </summary>
		bool DeleteFingerStr(string enrollno);
		bool DeleteFingerStr(string enrollno , int fingerindex);

		bool UploadFacialFeature(DataView dv);
		DataView DownloadFacialFeature(string enrollno , string employeeid);

		string GetDeviceStatus();
		string GetMachineNo();
		bool SetMachineNo(string machineno);

		int GetInterval();
		bool SetInterval(int interval);

		bool RestartDevice();
		bool PoweroffDevice();

		bool SendMSG(string strmsg);
		string GetMSG();
		bool ClearMSG();
		DataView GetUserMSG();
		bool UpdateUserMSG(DataView dvmsg);
		bool ClearUserMSG();
		
		bool DisableDevice();
		bool EnableDevice();

		bool SendCommand(string command);

		/// <summary>
		/// Black-card entries are both set and deleted by enroll number alone.
		/// </summary>
		bool SetBlackCard(string enrollno);
		bool DeleteBlackCard(string enrollno);
	}
}
