/*
 * The six lowercase English OperateLog names and a Columns array in the same order; operatedate is
 * Columns[4] and operateuser Columns[5], and modulename and processname reuse the strings in
 * ModuleEnColumn and ProcessEnColumn.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表OperateLog数据项的英文名称
    /// </summary>
    public struct OperateLogEnColumn
    {
        public const string OPERATELOGID = "operatelogid";
        public const string MODULENAME = "modulename";
        public const string PROCESSNAME = "processname";
        public const string IDVALUE = "idvalue";
        public const string OPERATEDATE = "operatedate";
        public const string OPERATEUSER = "operateuser";
         
        /// <summary>
        /// 表OperateLog的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "operatelogid","modulename","processname","idvalue","operatedate","operateuser"};
    }
}
