/*
 * Chinese labels of the five FlowObject fields, repeated in Columns in declaration order; FLOWID
 * carries the same text as FlowCnColumn.FLOWID, and positions match FlowObjectEnColumn.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表FlowObject数据项的中文名称
    /// </summary>
    public struct FlowObjectCnColumn
    {
        public const string FLOWOBJECTID = "流程对象编号";
        public const string FLOWID = "流程编号";
        public const string FLOWOBJECTKEY = "流程对象主键";
        public const string STATUS = "状态";
        public const string DESCRIPTION = "备注";
         
        /// <summary>
        /// 表FlowObject的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "流程对象编号","流程编号","流程对象主键","状态","备注"};
    }
}
