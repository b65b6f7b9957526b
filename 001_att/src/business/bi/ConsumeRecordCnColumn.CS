using System;

namespace att.business.bi
{
    public struct ConsumeRecordCnColumn
    {
        public const String CONSUMERECORDID = "消费记录编号";

        public const String EMPLOYEEID = "员工编号";

        public const String CARDNO = "卡号";

        public const String CONSUMEDATE = "消费日期";

        public const String CONSUMETIME = "消费时间";

        public const String CONSUMEAMOUNT = "消费金额";

        public const String BALANCE = "余额";

        public const String MACHINEID = "机器编号";

        public const String DESCRIPTION = "备注";

        public const String AUDITOR = "审核人";

        public static readonly String[] Columns = new String[]{"消费记录编号","员工编号","卡号","消费日期","消费时间","消费金额","余额","机器编号","备注","审核人"};
    }
}
