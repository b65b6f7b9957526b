/*
 * English names of the two County fields, countyid and countyname; Columns repeats them in the
 * same order, matching CountyCnColumn.Columns by position.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表County数据项的英文名称
    /// </summary>
    public struct CountyEnColumn
    {
        public const string COUNTYID = "countyid";
        public const string COUNTYNAME = "countyname";
         
        /// <summary>
        /// 表County的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "countyid","countyname"};
    }
}
