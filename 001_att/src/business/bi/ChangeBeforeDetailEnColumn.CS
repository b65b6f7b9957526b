using System;

namespace att.business.bi
{
    public struct ChangeBeforeDetailEnColumn
    {
        public const String CHANGEBEFOREDETAILID = "changebeforedetailid";

        public const String ATTCHANGEBILLID = "attchangebillid";

        public const String STARTDATE = "startdate";

        public const String ENDDATE = "enddate";

        public const String ATTCLASSID = "attclassid";

        public const String COUNTOVERTIME = "countovertime";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"changebeforedetailid","attchangebillid","startdate","enddate","attclassid","countovertime","description"};
    }
}
