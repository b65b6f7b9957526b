/*
 * The four lowercase English Process names and a Columns array in the same order; processname at
 * index 2 is the same string OperateLogEnColumn.PROCESSNAME uses.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Process数据项的英文名称
    /// </summary>
    public struct ProcessEnColumn
    {
        public const string PROCESSID = "processid";
        public const string MODULEID = "moduleid";
        public const string PROCESSNAME = "processname";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表Process的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "processid","moduleid","processname","description"};
    }
}
