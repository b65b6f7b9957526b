/*
 * Supplies Chinese labels for the three fields of the role-to-item link, the link key, ROLEID and
 * PEITEMID, and a three-element Columns array filled once from StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct Role_peitemCnColumn
    {
        public const string ROLE_PEITEMID = "角色考核项目编号";

        public const string ROLEID = "角色编号";

        public const string PEITEMID = "考核项目编号";

        public static readonly string[] Columns;

        static Role_peitemCnColumn()
        {
            string[] array = new string[3];
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            Columns = array;
        }
    }
}
