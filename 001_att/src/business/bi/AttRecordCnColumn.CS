using System;

namespace att.business.bi
{
    public struct AttRecordCnColumn
    {
        public const String ATTRECORDID = "打卡编号";

        public const String ATTMACHINEID = "考勤机编号";

        public const String EMPLOYEEID = "员工编号";

        public const String CARDNO = "打卡登记号";

        public const String CHECKDATE = "打卡日期";

        public const String CHECKTIME = "打卡时间";

        public const String CHECKTYPE = "打卡类型";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"打卡编号","考勤机编号","员工编号","打卡登记号","打卡日期","打卡时间","打卡类型","备注"};
    }
}
