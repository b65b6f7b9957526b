using System;

namespace att.business.bi
{
    public struct DailyReportItemEnColumn
    {
        public const String DAYREPORTITEMID = "dayreportitemid";

        public const String ITEMNAME = "itemname";

        public const String DISPLAYFORMULAR = "displayformular";

        public const String DBFORMULAR = "dbformular";

        public const String DESCRIPTION = "description";

        public const String ORDERID = "orderid";

        public const String DIGIT = "digit";

        public const String ITEMTYPE = "itemtype";

        public const String HASCOLOR = "hascolor";

        public const String COMPARATION = "comparation";

        public const String COMPAREVALUE = "comparevalue";

        public static readonly String[] Columns = new String[]{"dayreportitemid","itemname","displayformular","dbformular","description","orderid","digit","itemtype","hascolor","comparation","comparevalue"};
    }
}
