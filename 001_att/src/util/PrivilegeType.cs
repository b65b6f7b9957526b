/*
 * Defines the administrator, ordinary user and registrar privilege labels, with AllTypes listing
 * all three.
 */
namespace att.util
{
    public class PrivilegeType
    {
        public const string ADMIN="管理员";
        public const string USER="一般用户";
        public const string REGISTER="登记员";
        
        public static readonly string[] AllTypes=new string[]{ADMIN,USER,REGISTER};
    }
}
