using System;

namespace att.business.bi
{
    public struct LostCardCnColumn
    {
        public const String LOSTCARDID = "挂失编号";

        public const String LOSTDATE = "挂失日期";

        public const String EMPLOYEEID = "员工编号";

        public const String LOSTCARDNO = "挂失卡号";

        public const String REPLACEDATE = "补卡日期";

        public const String MACHINEIDS = "机器编号";

        public const String NEWCARDNO = "新卡号";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"挂失编号","挂失日期","员工编号","挂失卡号","补卡日期","机器编号","新卡号","备注"};
    }
}
