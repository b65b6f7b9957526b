/*
 * Chinese labels of the three Flow_File fields, listed again in Columns in the same order and
 * matching Flow_FileEnColumn by position.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Flow_File数据项的中文名称
    /// </summary>
    public struct Flow_FileCnColumn
    {
        public const string FLOW_FILEID = "流程附件编号";
        public const string FLOWID = "流程编号";
        public const string FILEID = "文件编号";
         
        /// <summary>
        /// 表Flow_File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "流程附件编号","流程编号","文件编号"};
    }
}
