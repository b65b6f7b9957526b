using System;

namespace att.business.bi
{
    public struct ChargeRecordEnColumn
    {
        public const String CHARGERECORDID = "chargerecordid";

        public const String CHARGEDATE = "chargedate";

        public const String EMPLOYEEID = "employeeid";

        public const String CARDNO = "cardno";

        public const String CHARGETYPE = "chargetype";

        public const String OLDBALANCE = "oldbalance";

        public const String CHARGEAMOUNT = "chargeamount";

        public const String NEWBALANCE = "newbalance";

        public const String MACHINEID = "machineid";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"chargerecordid","chargedate","employeeid","cardno","chargetype","oldbalance","chargeamount","newbalance","machineid","description"};
    }
}
