/*
 * Supplies twelve lowercase identifiers, each the member name in lower case, for example
 * BADQUANTITY is "badquantity", and a twelve-element Columns array filled once by
 * StringDecoder.Decode in index order 0 to 11.
 */
namespace salary.business.bi
{
    public struct PiecepayDetailEnColumn
    {
        public const string PIECEPAYDETAILID = "piecepaydetailid";

        /// <summary>
        /// Also the value of PiecepayCardEnColumn.PIECEPAYCARDID.
        /// </summary>
        public const string PIECEPAYCARDID = "piecepaycardid";

        public const string PIECEPAYDETAILDATE = "piecepaydetaildate";

        /// <summary>
        /// The strings for PRODUCTPROCEDUREID, UNITPRICE and BADPRICE equal those of
        /// ProductProcedureEnColumn, and DESCRIPTION equals the DESCRIPTION value of the other En
        /// structs that define one.
        /// </summary>
        public const string PRODUCTPROCEDUREID = "productprocedureid";

        public const string UNITPRICE = "unitprice";

        public const string BADPRICE = "badprice";

        public const string QUANTITY = "quantity";

        public const string BADQUANTITY = "badquantity";

        public const string ADJUSTCAUSE = "adjustcause";

        public const string ADJUSTPRICE = "adjustprice";

        public const string TOTAL = "total";

        public const string DESCRIPTION = "description";

        public static readonly string[] Columns;

        static PiecepayDetailEnColumn()
        {
            // Size 12 equals the number of constants in this struct.
            string[] array = new string[12];
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            array[3] = StringDecoder.Decode("");
            array[4] = StringDecoder.Decode("");
            array[5] = StringDecoder.Decode("");
            array[6] = StringDecoder.Decode("");
            array[7] = StringDecoder.Decode("");
            array[8] = StringDecoder.Decode("");
            array[9] = StringDecoder.Decode("");
            array[10] = StringDecoder.Decode("");
            array[11] = StringDecoder.Decode("");
            Columns = array;
        }
    }
}
