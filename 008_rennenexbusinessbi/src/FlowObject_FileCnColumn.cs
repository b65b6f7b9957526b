/*
 * Chinese labels of the three FlowObject_File fields, its own id, the flow object id and the file
 * id, listed again in Columns in the same order.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表FlowObject_File数据项的中文名称
    /// </summary>
    public struct FlowObject_FileCnColumn
    {
        public const string FLOWOBJECT_FILEID = "流程对象附件编号";
        public const string FLOWOBJECTID = "流程对象编号";
        public const string FILEID = "文件编号";
         
        /// <summary>
        /// 表FlowObject_File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "流程对象附件编号","流程对象编号","文件编号"};
    }
}
