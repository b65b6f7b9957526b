/*
 * Defines three Chinese labels for how the attendance ID is configured, and an AllTypes array
 * holding them in declared order.
 */
namespace att.util
{
    public class AttIDConfigType
    {
        public const string EMPLOYEEID = "员工编号";
        public const string EMPLOYEENO = "员工工号";
        public const string EMPTY = "空";
        
        public static readonly string[] AllTypes=new string []{EMPLOYEEID,EMPLOYEENO,EMPTY};
    }
}
