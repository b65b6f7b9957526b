/*
 * Holds the Chinese names of the daily and monthly report queries as constants.
 */
namespace att.util
{
    public class QueryName
    {
        public const string DAILYREPORTQUERY="日报表查询";
        public const string MONTHREPORTQUERY="月报表查询";
    }
}
