/*
 * Lowercase names for the province id and name, in that order in Columns.
 */
namespace rennenex.business.bi
{
    public struct ProvinceEnColumn
    {
		public const string PROVINCEID = "provinceid";
		public const string PROVINCENAME = "provincename";
		public static readonly string[] Columns={PROVINCEID,PROVINCENAME};
    }
}
