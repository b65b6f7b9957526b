/*
 * Supplies Chinese labels for twelve piece-pay detail fields, from the detail and card keys
 * through prices, quantities, adjustment and total, and a twelve-element Columns array that the
 * static constructor fills from StringDecoder.Decode calls.
 */
namespace salary.business.bi
{
    public struct PiecepayDetailCnColumn
    {
        public const string PIECEPAYDETAILID = "计件明细编号";

        /// <summary>
        /// Same label text as PiecepayCardCnColumn.PIECEPAYCARDID.
        /// </summary>
        public const string PIECEPAYCARDID = "计件卡编号";

        public const string PIECEPAYDETAILDATE = "计件明细日期";

        /// <summary>
        /// PRODUCTPROCEDUREID, UNITPRICE and BADPRICE repeat the label texts of the same-named
        /// constants in ProductProcedureCnColumn; editing one struct's text leaves the other
        /// unchanged.
        /// </summary>
        public const string PRODUCTPROCEDUREID = "产品工序编号";

        public const string UNITPRICE = "计件单价";

        public const string BADPRICE = "损坏单价";

        public const string QUANTITY = "计件数量";

        public const string BADQUANTITY = "损坏数量";

        public const string ADJUSTCAUSE = "调整原因";

        public const string ADJUSTPRICE = "调整金额";

        public const string TOTAL = "金额";

        public const string DESCRIPTION = "备注";

        public static readonly string[] Columns;

        static PiecepayDetailCnColumn()
        {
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
