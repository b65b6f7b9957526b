/*
 * Supplies ten lowercase identifiers, each the member name in lower case, such as TIMEPRICE as
 * "timeprice", and a ten-element Columns array filled in index order 0 to 9 by
 * StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct ProductProcedureEnColumn
    {
        /// <summary>
        /// PRODUCTPROCEDUREID, UNITPRICE and BADPRICE use the same strings as the same-named
        /// constants of PiecepayDetailEnColumn.
        /// </summary>
        public const string PRODUCTPROCEDUREID = "productprocedureid";

        public const string PRODUCTID = "productid";

        public const string PROCEDUREID = "procedureid";

        public const string PRODUCTPROCEDURECODE = "productprocedurecode";

        public const string PRODUCTPROCEDURENAME = "productprocedurename";

        public const string UNITPRICE = "unitprice";

        public const string BADPRICE = "badprice";

        public const string DESCRIPTION = "description";

        public const string WORKTIME = "worktime";

        public const string TIMEPRICE = "timeprice";

        public static readonly string[] Columns;

        static ProductProcedureEnColumn()
        {
            // The array size must stay equal to the number of assignments below; writing index 10
            // would throw IndexOutOfRangeException.
            string[] array = new string[10];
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
            Columns = array;
        }
    }
}
