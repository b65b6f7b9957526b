/*
 * Chinese labels for the role-to-process link id, the role id and the process id, listed in
 * Columns.
 */
namespace rennenex.business.bi
{
    public struct RoleProcessCnColumn
    {
		public const string ROLEPROCESSID = "角色操作编号";
		public const string ROLEID = "角色编号";
		public const string PROCESSID = "操作编号";
		public static readonly string[] Columns={ROLEPROCESSID,ROLEID,PROCESSID};
    }
}
