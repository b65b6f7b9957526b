/*
 * Sets the Windows local clock from a `DateTime` by copying its fields into a `SYSTEMTIME` layout
 * and passing that to `kernel32` `SetLocalTime`. A value whose time is exactly 00:00:00 is taken
 * as a date only, so the current time of day is kept and only the date changes.
 */
namespace rennenex.util
{
    using System;
    using System.Runtime.InteropServices;

    public class SystemTime
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);
        public static void SetDateTime(DateTime dt)
        {
            SYSTEMTIME time;
            time.year = (short)dt.Year;
            time.month = (short)dt.Month;
            time.dayOfWeek = (short)((int)dt.DayOfWeek);
            time.day = (short)dt.Day;
            // Because of this test, an explicit midnight cannot be set: 00:00:00 on any date keeps
            // the current hour, minute and second. Milliseconds are not checked.
            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Second == 0))
            {
                time.hour = (short)DateTime.Now.Hour;
                time.minute = (short)DateTime.Now.Minute;
                time.second = (short)DateTime.Now.Second;
                time.milliseconds = (short)DateTime.Now.Millisecond;
            }
            else
            {
                time.hour = (short)dt.Hour;
                time.minute = (short)dt.Minute;
                time.second = (short)dt.Second;
                time.milliseconds = (short)dt.Millisecond;
            }
            // `SetDateTime` returns nothing whatever the bool result of `SetLocalTime` is, so
            // callers cannot tell whether the clock changed.
            SetLocalTime(ref time);
        }

        /// <summary>
        /// Field order and the 16-bit width mirror the Win32 `SYSTEMTIME` structure; the struct's
        /// default sequential layout is what the marshaller passes, so fields must stay in this
        /// order.
        /// </summary>
        private struct SYSTEMTIME
        {
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }
    }
}
