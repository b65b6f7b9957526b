/*
 * The three lowercase English FlowObject_File names; flowobjectid and fileid use the same strings
 * as FlowObjectEnColumn.FLOWOBJECTID and FileEnColumn.FILEID, and Columns keeps declaration order.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表FlowObject_File数据项的英文名称
    /// </summary>
    public struct FlowObject_FileEnColumn
    {
        public const string FLOWOBJECT_FILEID = "flowobject_fileid";
        public const string FLOWOBJECTID = "flowobjectid";
        public const string FILEID = "fileid";
         
        /// <summary>
        /// 表FlowObject_File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "flowobject_fileid","flowobjectid","fileid"};
    }
}
