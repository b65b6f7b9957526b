/*
 * Defines the system and custom parameter type labels, with AllTypes listing both in that order.
 */
namespace att.util
{
    public class ParamType
    {
        public const string SYSTEMPARAM="系统参数";
        public const string CUSTOMPARAM="自定义参数";
        
        public static readonly string[] AllTypes=new string[]{SYSTEMPARAM,CUSTOMPARAM};
    }
}
