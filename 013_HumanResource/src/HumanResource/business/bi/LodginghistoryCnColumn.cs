/*
 * Maps English-style identifiers for lodging-history fields to Chinese column headings. Callers
 * can use the readable constant name while the string value is the heading shown or matched
 * against a table.
 */
namespace humanresource.business.bi
{
    public struct LodginghistoryCnColumn
    {
        public const string LODGINGHISTORYID = "历史编号";
        public const string DORMITORYNAME = "宿舍名称";
        public const string DORMITORYADDRESS = "宿舍地址";
        public const string ROOMNO = "房号";
        public const string BEDNO = "床号";
        public const string STARTDATE = "开始日期";
        public const string ENDDATE = "结束日期";
        public const string EMPLOYEEID = "员工编号";
        public const string EMPLOYEENO = "员工工号";
        public const string EMPLOYEENAME = "员工姓名";
        public const string DESCRIPTION = "描述";
        public const string ROOMID = "房间编号";
        public const string BEDID = "床编号";
        public const string DEDUCTWATERFEE = "水费扣款";
        public const string DEDUCTELECPRICE = "电费扣款";
        public const string COMPENSATE = "赔偿";
        /// <summary>
        /// Holds all sixteen headings in declaration order, so a caller can walk every
        /// lodging-history column or build a header row in a fixed sequence.
        /// </summary>
        public static readonly string[] Columns = new string[] {LODGINGHISTORYID,DORMITORYNAME,DORMITORYADDRESS,ROOMNO,BEDNO,STARTDATE,ENDDATE,EMPLOYEEID,EMPLOYEENO,EMPLOYEENAME,DESCRIPTION,ROOMID,BEDID,DEDUCTWATERFEE,DEDUCTELECPRICE,COMPENSATE};
    }
}
