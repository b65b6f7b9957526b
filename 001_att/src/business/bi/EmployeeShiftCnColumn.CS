using System;

namespace att.business.bi
{
    public struct EmployeeShiftCnColumn
    {
        public const String EMPLOYEESHIFTID = "员工排班编号";

        public const String EMPLOYEEID = "员工编号";

        public const String SHIFTID = "班次编号";

        public const String STARTDATE = "开始日期";

        public const String ENDDATE = "结束日期";

        public const String SHIFTTYPE = "排班类型";

        public static readonly String[] Columns = new String[]{"员工排班编号","员工编号","班次编号","开始日期","结束日期","排班类型"};
    }
}
