using System;

namespace att.business.bi
{
    public struct AttRawRecordCnColumn
    {
        public const String ATTRAWRECORDID = "attrawrecordid";

        public const String ATTMACHINEID = "attmachineid";

        public const String CARDNO = "cardno";

        public const String CHECKDATE = "checkdate";

        public const String CHECKTIME = "checktime";

        public const String CHECKTYPE = "checktype";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"attrawrecordid","attmachineid","cardno","checkdate","checktime","checktype","description"};
    }
}
