/*
 * Specializes ZKMachineControl for terminals that key users by integer enroll numbers, overriding
 * record, user and fingerprint transfers to use the integer-based _CZKEM calls. Bulk reads and
 * uploads call EnableDevice(MachineNumber, false) before the transfer and
 * EnableDevice(MachineNumber, true) afterwards. Single deletes and single template writes skip
 * that step. Enroll numbers given as strings are converted with int.Parse, so a non-numeric value
 * throws FormatException.
 */
using System;
using System.Data;
using att.business.dataset;
using att.util;

namespace att.business.function
{
	/// <summary>
	/// 中控考勤机旧接口(中控-A)：登记号为整数
	/// </summary>
	public class ZKOldMachineControl : ZKMachineControl
	{
		public ZKOldMachineControl()
			: base()
		{
		}

		public override string MachineControlType { get { return SDKType.ZKOLD; } }

		public override DataView DownloadAttRecords()
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = NewRecordTable();
			// The device is re-enabled after the if block, so it is turned back on whether or not
			// ReadGeneralLogData succeeds.
			_CZKEM.EnableDevice(MachineNumber, false);
			if (_CZKEM.ReadGeneralLogData(MachineNumber))
			{
				int tmachine = 0, enrollno = 0, emachine = 0, verify = 0, inout = 0, y = 0, m = 0, d = 0, h = 0, mi = 0;
				while (_CZKEM.GetGeneralLogData(MachineNumber, ref tmachine, ref enrollno, ref emachine, ref verify, ref inout, ref y, ref m, ref d, ref h, ref mi))
				{
					// The log supplies no seconds, so every time ends in :00. For example, hour 8
					// and minute 5 give 08:05:00.
					DateTime t = new DateTime(y, m, d, h, mi, 0);
					// An in/out flag of 1 maps to OUTMODE and any other value to INMODE, stored as
					// the row's fifth value.
					dt.Rows.Add(new object[] { enrollno.ToString(), t.ToString("yyyy-MM-dd"), t.ToString("HH:mm:ss"), GetCheckType(verify), inout == 1 ? CheckType.OUTMODE : CheckType.INMODE });
				}
			}
			_CZKEM.EnableDevice(MachineNumber, true);
			return dt.DefaultView;
		}

		public override DataView DownloadUserInfo()
		{
			if (!EnsureConnected())
				return null;
			DataTable dt = NewUserTable();
			_CZKEM.EnableDevice(MachineNumber, false);
			if (_CZKEM.ReadAllUserID(MachineNumber))
			{
				int enrollno = 0, privilege = 0; string name = null, password = null, cardno; bool enabled = false;
				while (_CZKEM.GetAllUserInfo(MachineNumber, ref enrollno, ref name, ref password, ref privilege, ref enabled))
				{
					// Called right after each GetAllUserInfo so that the card number pairs with
					// the user just returned.
					_CZKEM.GetStrCardNumber(out cardno);
					dt.Rows.Add(new object[] { enrollno.ToString(), name, cardno, password, privilege.ToString() });
				}
			}
			_CZKEM.EnableDevice(MachineNumber, true);
			return dt.DefaultView;
		}

		public override bool UploadUserInfo(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			bool result = true;
			_CZKEM.EnableDevice(MachineNumber, false);
			foreach (DataRowView drv in dv)
			{
				string privilege = GetString(drv, "privilege");
				// The card number is staged before SetUserInfo so that it goes out with that
				// user's data. The loop keeps going after a failed row, but the result becomes
				// false.
				_CZKEM.SetStrCardNumber(GetString(drv, "cardno"));
				result &= _CZKEM.SetUserInfo(MachineNumber, int.Parse(GetString(drv, "enrollno")), GetString(drv, "employeename"), GetString(drv, "password"),
					privilege.Length > 0 ? int.Parse(privilege) : 0, true);
			}
			_CZKEM.EnableDevice(MachineNumber, true);
			return result;
		}

		public override bool DeleteUserInfo(string enrollno)
		{
			return EnsureConnected() && _CZKEM.DeleteEnrollData(MachineNumber, int.Parse(enrollno), MachineNumber, 12);
		}

		public override DataView DownloadFingerStr(string enrollno, string employeeid)
		{
			if (!EnsureConnected())
				return null;
			DataView dv = new DSAttFingerPrint().t_attfingerprint.DefaultView;
			for (int fingerindex = 0; fingerindex < 10; fingerindex++)
			{
				string fingerstr = null; int fingerlen = 0;
				// Indices without a template are skipped, so only enrolled fingers produce rows.
				if (!_CZKEM.GetUserTmpStr(MachineNumber, int.Parse(enrollno), fingerindex, ref fingerstr, ref fingerlen))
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

		public override bool UploadFingerStr(DataView dv)
		{
			if (dv == null || !EnsureConnected())
				return false;
			// The device stays disabled for the whole batch. Per-row SetUserTmpStr results do not
			// affect the returned true.
			_CZKEM.EnableDevice(MachineNumber, false);
			for (int i = 0; i < dv.Count; i++)
				_CZKEM.SetUserTmpStr(MachineNumber, int.Parse(dv[i]["enrollno"].ToString()), Convert.ToInt32(dv[i]["fingerindex"]), dv[i]["TMPTMP"].ToString());
			_CZKEM.EnableDevice(MachineNumber, true);
			return true;
		}

		public override bool SetFingerStr(string enrollno, int fingerindex, string fingerstr)
		{
			// Unlike the bulk upload, this single write does not disable the device.
			return EnsureConnected() && _CZKEM.SetUserTmpStr(MachineNumber, int.Parse(enrollno), fingerindex, fingerstr);
		}
	}
}
