using System;

namespace att.business.bi
{
    public struct AttRecordEnColumn
    {
        public const String ATTRECORDID = "attrecordid";

        public const String ATTMACHINEID = "attmachineid";

        public const String EMPLOYEEID = "employeeid";

        public const String CARDNO = "cardno";

        public const String CHECKDATE = "checkdate";

        public const String CHECKTIME = "checktime";

        public const String CHECKTYPE = "checktype";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"attrecordid","attmachineid","employeeid","cardno","checkdate","checktime","checktype","description"};
    }
}
