using System;

namespace att.business.bi
{
    public struct HolidayCnColumn
    {
        public const String HOLIDAYID = "节假日编号";

        public const String HOLIDAYNAME = "节假日名称";

        public const String STARTTIME = "开始时间";

        public const String ENDTIME = "结束时间";

        public const String HOLIDAYTYPE = "假期类型";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"节假日编号","节假日名称","开始时间","结束时间","假期类型","备注"};
    }
}
