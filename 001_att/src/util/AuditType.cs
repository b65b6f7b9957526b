/*
 * Defines the audited and unaudited Chinese labels, with AllTypes holding both.
 */
namespace att.util
{
    public class AuditType
    {
        public const string AUDITED="已审核";
        public const string UNAUDITED="未审核";
        
        public static readonly string[] AllTypes=new string[]{AUDITED,UNAUDITED};
    }
}
