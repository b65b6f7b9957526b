using System;

namespace att.business.bi
{
    public struct ChangeAfterDetailEnColumn
    {
        public const String CHANGEAFTERDETAILID = "changeafterdetailid";

        public const String ATTCHANGEBILLID = "attchangebillid";

        public const String STARTDATE = "startdate";

        public const String ENDDATE = "enddate";

        public const String ATTCLASSID = "attclassid";

        public const String COUNTOVERTIME = "countovertime";

        public const String DESCRIPTION = "description";

        public static readonly String[] Columns = new String[]{"changeafterdetailid","attchangebillid","startdate","enddate","attclassid","countovertime","description"};
    }
}
