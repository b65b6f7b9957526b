/*
 * Chinese labels of the three OrgLevel fields, id, name and remark, repeated in Columns and
 * matching OrgLevelEnColumn by position.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表OrgLevel数据项的中文名称
    /// </summary>
    public struct OrgLevelCnColumn
    {
        public const string ORGLEVELID = "组织级别编号";
        public const string ORGLEVELNAME = "组织级别名称";
        public const string DESCRIPTION = "备注";
         
        /// <summary>
        /// 表OrgLevel的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "组织级别编号","组织级别名称","备注"};
    }
}
