/*
 * Defines string constants that name the interface types of attendance, consumption and
 * card-issuing devices, and static arrays that group type names by device kind.
 */
using att.business.function;

namespace att.business.function
{
    public class SDKType
    {
        //考勤设备中控-A
        public const string ZKOLD = "中控-A";
        //考勤设备-中控-B
        public const string ZKNEW = "中控-B";
        public const string ZK10 = "中控-10";
        //考勤设备-真地
        public const string ZHENDI = "真地接口";
        //考勤设备-科密
        public const string KEMI = "科密接口";

        //考勤设备-依时利
        public const string EASTRIVERSDK = "依时利接口";
        //考勤设备-辨脸通
        public const string FIRSSDK = "辨脸通";
        //消费设备依时利
        public const string EASTRIVERCONSUMESDK = "依时利消费接口";
        //发卡机依时利
        public const string EASTRIVERISSUESDK = "依时利发卡机接口";

        /// <summary>
        /// 科密发卡机
        /// </summary>
        public const string KEMIISSUESDK = "科密发卡机接口";

        /// <summary>
        /// The attendance list starts with ZKOLD, ZKNEW and ZK10, in that order. Being static
        /// readonly fixes the array reference only, so its elements can still be reassigned at run
        /// time.
        /// </summary>
        public static readonly string[] AttSDKTypes = {
            ZKOLD, ZKNEW, ZK10, 
            "",
            "",
            "",
            "",
        };

        public static readonly string[] ConsumeSDKTypes = {
            ""
        };

        public static readonly string[] IssueSDKTypes = {
            ""
            ,""
        };
    }
}
