/*
 * Fixed label strings for marriage status and attendance integration type, each class's Types
 * array holding its constants in declaration order; DBBusinessFactory compares AttType against the
 * AttTypeName values.
 */
namespace HumanResource.Util
{
    public class MarriageTypes
    {
        public const string MARRIED = "已婚";
        public const string SINGLE = "未婚";
        public const string OTHERS = "其它";
        public static readonly string[] Types = { MARRIED, SINGLE, OTHERS };
    }

    public class AttTypeName
    {

        public const string NONE="无";
        public const string EASTRIVER="依时利";
        public const string JINDIE="金蝶";
        public const string SYRAREL = "西可";
        public const string COMET = "科密";

        public static readonly string[] Types ={NONE,EASTRIVER,JINDIE,SYRAREL,COMET};
    }
}
