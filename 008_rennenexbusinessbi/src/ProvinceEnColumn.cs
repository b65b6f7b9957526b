/*
 * The two lowercase English Province names, provinceid and provincename, with Columns repeating
 * them in that order at indexes 0 and 1.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Province数据项的英文名称
    /// </summary>
    public struct ProvinceEnColumn
    {
        public const string PROVINCEID = "provinceid";
        public const string PROVINCENAME = "provincename";
         
        /// <summary>
        /// 表Province的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "provinceid","provincename"};
    }
}
