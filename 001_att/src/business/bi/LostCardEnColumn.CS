using System;

namespace att.business.bi
{
    public struct LostCardEnColumn
    {
        public const String LOSTCARDID = "lostcardid";

        public const String LOSTDATE = "lostdate";

        public const String EMPLOYEEID = "employeeid";

        public const String LOSTCARDNO = "lostcardno";

        public const String REPLACEDATE = "replacedate";

        public const String MACHINEIDS = "machineids";

        public const String NEWCARDNO = "newcardno";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"lostcardid","lostdate","employeeid","lostcardno","replacedate","machineids","newcardno","description"};
    }
}
