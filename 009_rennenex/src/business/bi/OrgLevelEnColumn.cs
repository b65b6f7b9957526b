/*
 * Lowercase names for the org-level id, name and description, gathered in Columns in that order.
 */
namespace rennenex.business.bi
{
    public struct OrgLevelEnColumn
    {
		public const string ORGLEVELID = "orglevelid";
		public const string ORGLEVELNAME = "orglevelname";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns={ORGLEVELID,ORGLEVELNAME,DESCRIPTION};
    }
}
