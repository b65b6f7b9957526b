/*
 * Supplies six lowercase identifiers matching the member names of PESubItemCnColumn, for example
 * WEIGHTED is "weighted", plus a six-element Columns array filled once by StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct PESubItemEnColumn
    {
        public const string PESUBITEMID = "pesubitemid";

        /// <summary>
        /// The value "peitemid" is also used by Role_peitemEnColumn.PEITEMID.
        /// </summary>
        public const string PEITEMID = "peitemid";

        public const string PELEVELID = "pelevelid";

        public const string PESUBITEMNAME = "pesubitemname";

        public const string WEIGHTED = "weighted";

        public const string DESCRIPTION = "description";

        public static readonly string[] Columns;

        /// <summary>
        /// Runs once, before Columns is first read; reading a constant does not run it.
        /// </summary>
        static PESubItemEnColumn()
        {
            string[] array = new string[6];
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            array[3] = StringDecoder.Decode("");
            array[4] = StringDecoder.Decode("");
            array[5] = StringDecoder.Decode("");
            Columns = array;
        }
    }
}
