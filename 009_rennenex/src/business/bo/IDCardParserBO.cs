/*
 * Parses a 15- or 18-character ID number taken from IDCardNo. Parse clears earlier results and
 * checks the format. It then derives Birthday and Sex from fixed positions and looks up the area
 * names through LocationConfigBO. When it returns false, ErrMsg holds the reason.
 */
using System;
using System.Globalization;

using rennenex.business.bi;

namespace rennenex.business.bo
{
	/// <summary>
	/// 身份证号（15 位或 18 位）的解析：前六位区域码得出省、市、县，另得出生日期和性别。
	/// </summary>
	public class IDCardParserBO : IDCardParserBI
	{
		private string idCardNo;
		private string provinceName;
		private string cityName;
		private string countyName;
		private string birthday;
		private string sex;
		private string errMsg;

		public string IDCardNo
		{
			get
			{
				return idCardNo;
			}
			set
			{
				idCardNo = value;
			}
		}

		public string ProvinceName
		{
			get
			{
				return provinceName;
			}
			set
			{
				provinceName = value;
			}
		}

		public string CityName
		{
			get
			{
				return cityName;
			}
			set
			{
				cityName = value;
			}
		}

		public string CountyName
		{
			get
			{
				return countyName;
			}
			set
			{
				countyName = value;
			}
		}

		/// <summary>
		/// 出生日期，yyyy-MM-dd。
		/// </summary>
		public string Birthday
		{
			get
			{
				return birthday;
			}
			set
			{
				birthday = value;
			}
		}

		/// <summary>
		/// 男或女。
		/// </summary>
		public string Sex
		{
			get
			{
				return sex;
			}
			set
			{
				sex = value;
			}
		}

		public string ErrMsg
		{
			get
			{
				return errMsg;
			}
			set
			{
				errMsg = value;
			}
		}

		public bool Parse()
		{
			// Results are cleared first, so a failed Parse never leaves values from an earlier
			// number.
			provinceName = cityName = countyName = birthday = sex = null;
			errMsg = null;
			string no = idCardNo == null ? "" : idCardNo.Trim();
			// For 18 characters only the first 17 must be digits; the last may also be X in either
			// case.
			string digits = no.Length == 18 ? no.Substring(0, 17) : no;
			if ((no.Length != 15 && no.Length != 18) || !IsDigits(digits) || (no.Length == 18 && !Char.IsDigit(no[17]) && Char.ToUpper(no[17]) != 'X'))
			{
				errMsg = "身份证号必须是15位或18位数字：" + idCardNo;
				return false;
			}
			// A 15-character number has a two-digit year that is always read as 19xx: "850312" at
			// positions 6–11 becomes "19850312". An 18-character number has all eight digits at
			// positions 6–13.
			string strDate = no.Length == 18 ? no.Substring(6, 8) : "19" + no.Substring(6, 6);
			DateTime date;
			// TryParseExact rejects impossible dates such as 19850231.
			if (!DateTime.TryParseExact(strDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
			{
				errMsg = "身份证号中的出生日期不正确：" + idCardNo;
				return false;
			}
			birthday = date.ToString("yyyy-MM-dd");
			// The sex digit is the 17th character of an 18-character number or the last character
			// of a 15-character one. Odd gives 男 and even gives 女.
			int sexDigit = no.Length == 18 ? no[16] - '0' : no[14] - '0';
			sex = sexDigit % 2 == 1 ? "男" : "女";
			LocationConfigBO location = new LocationConfigBO();
			location.LocationCode = no.Substring(0, 6);
			try
			{
				if (location.Retrieve())
				{
					provinceName = location.ProvinceName;
					cityName = location.CityName;
					countyName = location.CountyName;
				}
				else
				{
					// If the six-digit code has no county row, only the two-digit province is
					// tried, so CityName and CountyName stay null.
					location.LocationCode = no.Substring(0, 2);
					if (location.Retrieve())
					{
						provinceName = location.ProvinceName;
					}
				}
			}
			catch (Exception ex)
			{
				// A lookup error is kept in ErrMsg, but Parse still returns true because Birthday
				// and Sex are already valid.
				errMsg = ex.Message;
			}
			return true;
		}

		private static bool IsDigits(string str)
		{
			foreach (char c in str)
			{
				if (!Char.IsDigit(c))
				{
					return false;
				}
			}
			return true;
		}
	}
}
