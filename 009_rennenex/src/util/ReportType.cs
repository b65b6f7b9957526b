/*
 * Lists report kinds as two named constants, plus a `Types` array that the static constructor
 * fills once with two values returned by `rennenex.util.j.ah`.
 */
namespace rennenex.util
{
    public struct ReportType
    {
        public static readonly string[] Types;
        public const string CRYSTALREPORT = "水晶报表";
        public const string MYEXCEL = "Excel服务器";

        static ReportType()
        {
            string[] textArray1 = new string[] { rennenex.util.j.ah("NGx2ZqViaIg="), rennenex.util.j.ah("RQB4AGMAZQBsAA1noVJoVg==") };
            Types = textArray1;
        }
    }
}
