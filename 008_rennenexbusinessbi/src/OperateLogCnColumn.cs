/*
 * Chinese labels of the six OperateLog fields, repeated in Columns in declaration order. The
 * OPERATELOGID label ends in the Latin letters logid, so any lookup by label must use that exact
 * text.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表OperateLog数据项的中文名称
    /// </summary>
    public struct OperateLogCnColumn
    {
        public const string OPERATELOGID = "操作日志编号logid";
        public const string MODULENAME = "模块名称";
        public const string PROCESSNAME = "操作名称";
        public const string IDVALUE = "操作主键";
        public const string OPERATEDATE = "操作日期";
        public const string OPERATEUSER = "用户";
         
        /// <summary>
        /// 表OperateLog的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "操作日志编号logid","模块名称","操作名称","操作主键","操作日期","用户"};
    }
}
