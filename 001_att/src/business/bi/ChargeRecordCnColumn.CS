using System;

namespace att.business.bi
{
    public struct ChargeRecordCnColumn
    {
        public const String CHARGERECORDID = "充值编号";

        public const String CHARGEDATE = "充值日期";

        public const String EMPLOYEEID = "员工编号";

        public const String CARDNO = "卡号";

        public const String CHARGETYPE = "充值类型";

        public const String OLDBALANCE = "充值前金额";

        public const String CHARGEAMOUNT = "充值额";

        public const String NEWBALANCE = "充值后金额";

        public const String MACHINEID = "消费机编号";

        public const String DESCRIPTION = "备注";

        public static readonly String[] Columns = new String[]{"充值编号","充值日期","员工编号","卡号","充值类型","充值前金额","充值额","充值后金额","消费机编号","备注"};
    }
}
