/*
 * The five lowercase English FlowObject field names and the Columns array in the same order;
 * flowid at index 1 and flowobjectkey at index 2 come before status and description.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表FlowObject数据项的英文名称
    /// </summary>
    public struct FlowObjectEnColumn
    {
        public const string FLOWOBJECTID = "flowobjectid";
        public const string FLOWID = "flowid";
        public const string FLOWOBJECTKEY = "flowobjectkey";
        public const string STATUS = "status";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表FlowObject的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "flowobjectid","flowid","flowobjectkey","status","description"};
    }
}
