/*
 * Chinese labels of the two County fields; Columns lists them in declaration order and lines up
 * index by index with CountyEnColumn.Columns.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表County数据项的中文名称
    /// </summary>
    public struct CountyCnColumn
    {
        public const string COUNTYID = "县市编号";
        public const string COUNTYNAME = "县市名称";
         
        /// <summary>
        /// 表County的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "县市编号","县市名称"};
    }
}
