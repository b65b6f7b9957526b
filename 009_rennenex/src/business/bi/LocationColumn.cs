/*
 * Four Chinese location labels for the area code and the province, city and county names, with no
 * Columns array.
 */
namespace rennenex.business.bi
{
    public struct LocationColumn
    {
        public const string CODE = "区域码";
        public const string PROVINCENAME = "省名称";
        public const string CITYNAME = "城市名称";
        public const string COUNTYNAME = "县名称";
    }
}
