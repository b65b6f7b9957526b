/*
 * Supplies lowercase identifiers under the same four member names as PERuleCnColumn, each the
 * member name in lower case, so RULESTATUS is "rulestatus"; Columns is a separate four-element
 * array filled once by StringDecoder.Decode.
 */
namespace salary.business.bi
{
    public struct PERuleEnColumn
    {
        public const string PERULEID = "peruleid";

        public const string RULENAME = "rulename";

        public const string RULESTATUS = "rulestatus";

        public const string DESCRIPTION = "description";

        public static readonly string[] Columns;

        static PERuleEnColumn()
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
