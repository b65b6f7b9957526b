/*
 * Supplies Chinese labels for six sub-item fields as constants, and a six-element Columns array
 * that the static constructor builds from StringDecoder.Decode calls.
 */
namespace salary.business.bi
{
    public struct PESubItemCnColumn
    {
        public const string PESUBITEMID = "考核小项编号";

        /// <summary>
        /// PEITEMID carries the same label text as Role_peitemCnColumn.PEITEMID, so both structs
        /// name the linked item key alike.
        /// </summary>
        public const string PEITEMID = "考核项目编号";

        public const string PELEVELID = "责任级别编号";

        public const string PESUBITEMNAME = "考核小项名称";

        public const string WEIGHTED = "权重";

        public const string DESCRIPTION = "备注";

        public static readonly string[] Columns;

        static PESubItemCnColumn()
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
