using System;

namespace att.business.bi
{
    public struct ConsumeRecordEnColumn
    {
        public const String CONSUMERECORDID = "consumerecordid";

        public const String EMPLOYEEID = "employeeid";

        public const String CARDNO = "cardno";

        public const String CONSUMEDATE = "consumedate";

        public const String CONSUMETIME = "consumetime";

        public const String CONSUMEAMOUNT = "consumeamount";

        public const String BALANCE = "balance";

        public const String MACHINEID = "machineid";

        public const String DESCRIPTION = "description";

        public const String AUDITOR = "auditor";

        public static readonly String[] Columns = new String[]{"consumerecordid","employeeid","cardno","consumedate","consumetime","consumeamount","balance","machineid","description","auditor"};
    }
}
