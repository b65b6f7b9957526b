using System;

namespace att.business.bi
{
    public struct ChangeBeforeDetailCnColumn
    {
        public const String CHANGEBEFOREDETAILID = "明细编号";

        public const String ATTCHANGEBILLID = "调班登记编号";

        public const String STARTDATE = "开始日期";

        public const String ENDDATE = "结束日期";

        public const String ATTCLASSID = "时段编号";

        public const String COUNTOVERTIME = "加班分数";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"明细编号","调班登记编号","开始日期","结束日期","时段编号","加班分数","备注"};
    }
}
