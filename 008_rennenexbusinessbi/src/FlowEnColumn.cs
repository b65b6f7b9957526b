/*
 * The four lowercase English Flow field names; Columns lists them in declaration order, so
 * flowtype is Columns[3] and description is Columns[2], not the last entry.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flow数据项的英文名称
    /// </summary>
    public struct FlowEnColumn
    {
        public const string FLOWID = "flowid";
        public const string FLOWNAME = "flowname";
        public const string DESCRIPTION = "description";
        public const string FLOWTYPE = "flowtype";
         
        /// <summary>
        /// 表Flow的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "flowid","flowname","description","flowtype"};
    }
}
