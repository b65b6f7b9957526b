/*
 * The three lowercase English OrgLevel names, orglevelid, orglevelname and description, and a
 * Columns array listing them in that order at indexes 0 to 2.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表OrgLevel数据项的英文名称
    /// </summary>
    public struct OrgLevelEnColumn
    {
        public const string ORGLEVELID = "orglevelid";
        public const string ORGLEVELNAME = "orglevelname";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表OrgLevel的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "orglevelid","orglevelname","description"};
    }
}
