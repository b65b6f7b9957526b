/*
 * The three lowercase English Flow_File names; flowid and fileid equal FlowEnColumn.FLOWID and
 * FileEnColumn.FILEID, and Columns repeats all three in declaration order.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flow_File数据项的英文名称
    /// </summary>
    public struct Flow_FileEnColumn
    {
        public const string FLOW_FILEID = "flow_fileid";
        public const string FLOWID = "flowid";
        public const string FILEID = "fileid";
         
        /// <summary>
        /// 表Flow_File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "flow_fileid","flowid","fileid"};
    }
}
