/*
 * Chinese labels of the seven Flowlog fields, repeated in Columns in declaration order.
 * FLOWOBJECTID is declared last, so its label 流程对象编号 sits at Columns[6], after the activity date
 * at Columns[5].
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flowlog数据项的中文名称
    /// </summary>
    public struct FlowlogCnColumn
    {
        public const string FLOWLOGID = "流程日志编号";
        public const string FLOWID = "流程编号";
        public const string USERID = "用户编号";
        public const string ACTIVITYID = "动作编号";
        public const string STATUSID = "状态编号";
        public const string ACTIVITYDATE = "动作日期";
        public const string FLOWOBJECTID = "流程对象编号";
         
        /// <summary>
        /// 表Flowlog的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "流程日志编号","流程编号","用户编号","动作编号","状态编号","动作日期","流程对象编号"};
    }
}
