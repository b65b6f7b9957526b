/*
 * Defines Chinese labels for punch methods (face, fingerprint, magnetic card, OA, manual
 * add-check, password) and for on-duty and off-duty punches. Only some of these appear in
 * AllTypes.
 */
namespace att.util
{
    public class CheckType
    {
        public const string FACIALFEATURE="脸部签卡";
        public const string FINGERPRINT="指纹签卡";
        public const string IDCARD="磁卡签卡";
        public const string OA="OA签卡";
        public const string ADDCHECK="手工补签";
        public const string PASSWORD="密码签卡";
        public const string INMODE="上班签卡";
        public const string OUTMODE="下班签卡";
        
        /// <summary>
        /// Index 0 is an empty string, then fingerprint, password, card and face in that order; OA,
        /// ADDCHECK, INMODE and OUTMODE are not in the array.
        /// </summary>
        public static readonly string[] AllTypes=new string[]
        {
            "",         //这个放在最明显的地方，方便大家知道是这个原因
            FINGERPRINT,
            PASSWORD,
            IDCARD,
            FACIALFEATURE
        };
    }
}
