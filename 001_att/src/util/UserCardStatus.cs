/*
 * Defines issued, lost and cancelled card status labels, listed in an array named Types rather
 * than AllTypes.
 */
namespace att.util
{
    public class UserCardStatus
    {
        public const string ISSUED="已发卡";
        public const string LOSTED="已挂失";
        public const string CANCELED="已注销";
        
        public static readonly string[] Types=new string[]{ISSUED,LOSTED,CANCELED};
    }
}
