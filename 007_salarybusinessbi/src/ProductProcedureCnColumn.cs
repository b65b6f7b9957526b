/*
 * Supplies Chinese labels for ten product-procedure fields, including the product and procedure
 * keys, piece and damage prices, WORKTIME and TIMEPRICE, and a ten-element Columns array that the
 * static constructor fills from StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct ProductProcedureCnColumn
    {
        public const string PRODUCTPROCEDUREID = "产品工序编号";

        public const string PRODUCTID = "产品编号";

        public const string PROCEDUREID = "工序编号";

        public const string PRODUCTPROCEDURECODE = "产品工序代码";

        public const string PRODUCTPROCEDURENAME = "产品工序名称";

        public const string UNITPRICE = "计件单价";

        public const string BADPRICE = "损坏单价";

        public const string DESCRIPTION = "备注";

        public const string WORKTIME = "工时";

        public const string TIMEPRICE = "工价";

        public static readonly string[] Columns;

        /// <summary>
        /// Using a constant does not run this constructor, since const values are inlined; only the
        /// first read of Columns does, and a throw from Decode makes every later read fail with
        /// TypeInitializationException.
        /// </summary>
        static ProductProcedureCnColumn()
        {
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
