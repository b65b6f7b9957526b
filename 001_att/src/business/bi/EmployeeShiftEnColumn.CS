using System;

namespace att.business.bi
{
    public struct EmployeeShiftEnColumn
    {
        public const String EMPLOYEESHIFTID = "employeeshiftid";

        public const String EMPLOYEEID = "employeeid";

        public const String SHIFTID = "shiftid";

        public const String STARTDATE = "startdate";

        public const String ENDDATE = "enddate";

        public const String SHIFTTYPE = "shifttype";

        public static readonly String[] Columns = new String[]{"employeeshiftid","employeeid","shiftid","startdate","enddate","shifttype"};
    }
}
