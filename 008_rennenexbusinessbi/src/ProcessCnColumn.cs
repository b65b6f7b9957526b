/*
 * Chinese labels of the four Process fields, repeated in Columns in declaration order; MODULEID
 * shares its text with ModuleCnColumn.MODULEID and DBObjectCnColumn.MODULEID.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Process数据项的中文名称
    /// </summary>
    public struct ProcessCnColumn
    {
        public const string PROCESSID = "操作编号";
        public const string MODULEID = "模块编号";
        public const string PROCESSNAME = "操作名称";
        public const string DESCRIPTION = "备注";
         
        /// <summary>
        /// 表Process的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "操作编号","模块编号","操作名称","备注"};
    }
}
