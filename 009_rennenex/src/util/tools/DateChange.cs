/*
 * Converts yyyy-MM-dd strings between Gregorian and Chinese lunisolar dates through one shared
 * ChineseLunisolarCalendar; the lunar side uses months 1 to 12, so a leap month is written under
 * the number of the month before it.
 */
using System;
using System.Globalization;

namespace rennenex.util.tools
{
	/// <summary>
	/// 阳历（公历）与农历日期的互相转换，日期都写成 yyyy-MM-dd（农历日期的月份不区分闰月）。
	/// </summary>
	public class DateChange
	{
		/// <summary>
		/// 转换方式（阳转阴即阳历转农历，阴转阳即农历转阳历）。
		/// </summary>
		public enum 转换方式
		{
			阳历转农历,
			农历转阳历,
			阳转阴 = 阳历转农历,
			阴转阳 = 农历转阳历
		}

		private static ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();

		public static string GetCalendarDate(string strDate, 转换方式 type)
		{
			if (type == 转换方式.阳历转农历)
			{
				DateTime date = DateTime.Parse(strDate);
				int year = calendar.GetYear(date);
				int month = calendar.GetMonth(date);
				int day = calendar.GetDayOfMonth(date);
				int leap = calendar.GetLeapMonth(year);
				// The calendar numbers the leap month and later months one higher; with leap 5,
				// month 5 (the leap month) and month 6 print as 04 and 05.
				if (leap > 0 && month >= leap)
				{
					month--;
				}
				return year.ToString("0000") + "-" + month.ToString("00") + "-" + day.ToString("00");
			}
			else
			{
				string[] parts = strDate.Trim().Split('-', '/', ' ');
				int year = int.Parse(parts[0]);
				int month = int.Parse(parts[1]);
				int leap = calendar.GetLeapMonth(year);
				if (leap > 0 && month >= leap)
				{
					month++;
				}
				// The day is capped at the month's length, so 30 becomes 29 in a 29-day month.
				int day = Math.Min(int.Parse(parts[2]), calendar.GetDaysInMonth(year, month));
				return calendar.ToDateTime(year, month, day, 0, 0, 0, 0).ToString("yyyy-MM-dd");
			}
		}
	}
}
