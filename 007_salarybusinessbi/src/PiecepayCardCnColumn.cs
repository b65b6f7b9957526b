/*
 * Supplies Chinese labels for six piece-pay card fields and a six-element Columns array that the
 * static constructor fills from StringDecoder.Decode; the constants are copied into callers at
 * compile time, so changing a label means recompiling its users.
 */
namespace salary.business.bi
{
    public struct PiecepayCardCnColumn
    {
        public const string PIECEPAYCARDID = "计件卡编号";

        public const string EMPLOYEEID = "员工编号";

        public const string PIECEPAYCARDNO = "计件卡卡号";

        public const string PIECEPAYDATE = "月份";

        public const string HOLIDAYRATE = "假期比例";

        public const string PIECEPAYTOTAL = "计件金额";

        public static readonly string[] Columns;

        static PiecepayCardCnColumn()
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
