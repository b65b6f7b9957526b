/*
 * Four Chinese Location labels, area code through county name, and, unlike its neighbours, no
 * Columns array.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Location数据项的中文名称
    /// </summary>
    public struct LocationColumn
    {
        public const string CODE = "区域码";
        public const string PROVINCENAME = "省名称";
        public const string CITYNAME = "城市名称";
        public const string COUNTYNAME = "县名称";
    }
}
