/*
 * Supplies six lowercase identifiers, each the member name in lower case, such as PIECEPAYDATE as
 * "piecepaydate", and a six-element Columns array filled once from StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct PiecepayCardEnColumn
    {
        /// <summary>
        /// The value "piecepaycardid" reappears in PiecepayDetailEnColumn.PIECEPAYCARDID, so the
        /// two structs use one string for that key.
        /// </summary>
        public const string PIECEPAYCARDID = "piecepaycardid";

        public const string EMPLOYEEID = "employeeid";

        public const string PIECEPAYCARDNO = "piecepaycardno";

        public const string PIECEPAYDATE = "piecepaydate";

        public const string HOLIDAYRATE = "holidayrate";

        public const string PIECEPAYTOTAL = "piecepaytotal";

        public static readonly string[] Columns;

        static PiecepayCardEnColumn()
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
