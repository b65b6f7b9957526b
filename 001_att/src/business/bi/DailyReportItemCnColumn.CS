using System;

namespace att.business.bi
{
    public struct DailyReportItemCnColumn
    {
        public const String DAYREPORTITEMID = "项目编号";

        public const String ITEMNAME = "项目名称";

        public const String DISPLAYFORMULAR = "显示公式";

        public const String DBFORMULAR = "数据库公式";

        public const String DESCRIPTION = "备注";

        public const String ORDERID = "序号";

        public const String DIGIT = "小数位数";

        public const String ITEMTYPE = "项目类型";

        public const String HASCOLOR = "异常提示";

        public const String COMPARATION = "比较符号";

        public const String COMPAREVALUE = "比较值";

        public static readonly String[] Columns = new String[]{"项目编号","项目名称","显示公式","数据库公式","备注","序号","小数位数","项目类型","异常提示","比较符号","比较值"};
    }
}
