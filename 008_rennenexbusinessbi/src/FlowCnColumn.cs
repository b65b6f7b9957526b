/*
 * Chinese labels of the four Flow fields; Columns repeats them in order, with DESCRIPTION third
 * and FLOWTYPE last, matching FlowEnColumn index by index.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flow数据项的中文名称
    /// </summary>
    public struct FlowCnColumn
    {
        public const string FLOWID = "流程编号";
        public const string FLOWNAME = "流程名称";
        public const string DESCRIPTION = "备注";
        public const string FLOWTYPE = "流程类型";
         
        /// <summary>
        /// 表Flow的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "流程编号","流程名称","备注","流程类型"};
    }
}
