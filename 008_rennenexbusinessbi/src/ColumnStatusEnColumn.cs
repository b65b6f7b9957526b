/*
 * The six ColumnStatus column names are kept here as lowercase English constants, and Columns
 * repeats the same six strings in declaration order, so Columns[0] is columnstatusid and
 * Columns[5] is columnwidth.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表ColumnStatus数据项的英文名称
    /// </summary>
    public struct ColumnStatusEnColumn
    {
        public const string COLUMNSTATUSID = "columnstatusid";
        public const string TABLENAME = "tablename";
        public const string USERID = "userid";
        public const string COLUMNINDEX = "columnindex";
        public const string COLUMNSTATUS = "columnstatus";
        public const string COLUMNWIDTH = "columnwidth";
         
        /// <summary>
        /// 表ColumnStatus的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "columnstatusid","tablename","userid","columnindex","columnstatus","columnwidth"};
    }
}
