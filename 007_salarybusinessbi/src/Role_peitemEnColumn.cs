/*
 * Supplies three lowercase identifiers equal to the member names in lower case, so ROLE_PEITEMID
 * keeps its underscore as "role_peitemid", and a three-element Columns array filled once from
 * StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct Role_peitemEnColumn
    {
        public const string ROLE_PEITEMID = "role_peitemid";

        public const string ROLEID = "roleid";

        public const string PEITEMID = "peitemid";

        public static readonly string[] Columns;

        static Role_peitemEnColumn()
        {
            string[] array = new string[3];
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            Columns = array;
        }
    }
}
