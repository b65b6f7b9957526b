/*
 * Lowercase names for the three role fields; ROLEID reappears in RoleModuleEnColumn,
 * RoleProcessEnColumn and Role_activityEnColumn.
 */
namespace rennenex.business.bi
{
    public struct RoleEnColumn
    {
		public const string ROLEID = "roleid";
		public const string ROLENAME = "rolename";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns={ROLEID,ROLENAME,DESCRIPTION};
    }
}
