using System;

namespace att.business.bi
{
    public struct HolidayEnColumn
    {
        public const String HOLIDAYID = "holidayid";

        public const String HOLIDAYNAME = "holidayname";

        public const String STARTTIME = "starttime";

        public const String ENDTIME = "endtime";

        public const String HOLIDAYTYPE = "holidaytype";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"holidayid","holidayname","starttime","endtime","holidaytype","description"};
    }
}
