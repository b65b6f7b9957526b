/*
 * Supplies Chinese text labels for the four rule fields PERULEID, RULENAME, RULESTATUS and
 * DESCRIPTION as compile-time constants, and a four-element Columns array that the static
 * constructor fills once through StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct PERuleCnColumn
    {
        public const string PERULEID = "绩效规则编号";

        public const string RULENAME = "绩效规则名称";

        public const string RULESTATUS = "绩效规则状态";

        public const string DESCRIPTION = "备注";

        public static readonly string[] Columns;

        static PERuleCnColumn()
        {
            string[] array = new string[4];
            array[0] = StringDecoder.Decode("");
            array[1] = StringDecoder.Decode("");
            array[2] = StringDecoder.Decode("");
            array[3] = StringDecoder.Decode("");
            Columns = array;
        }
    }
}
