/*
 * Lowercase names for the role-to-process link fields; PROCESSID equals ProcessEnColumn.PROCESSID,
 * and Columns keeps declaration order.
 */
namespace rennenex.business.bi
{
    public struct RoleProcessEnColumn
    {
		public const string ROLEPROCESSID = "roleprocessid";
		public const string ROLEID = "roleid";
		public const string PROCESSID = "processid";
		public static readonly string[] Columns={ROLEPROCESSID,ROLEID,PROCESSID};
    }
}
