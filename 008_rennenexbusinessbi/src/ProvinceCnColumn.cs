/*
 * Chinese labels of the two Province fields, id and name, listed again in Columns and matching
 * ProvinceEnColumn by position.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Province数据项的中文名称
    /// </summary>
    public struct ProvinceCnColumn
    {
        public const string PROVINCEID = "省份编号";
        public const string PROVINCENAME = "省份名称";
         
        /// <summary>
        /// 表Province的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "省份编号","省份名称"};
    }
}
