/*
 * Defines the department and employee evaluation object type labels as string constants.
 */
namespace eval.business.util
{
    /// <summary>
    /// 评价对象类型
    /// </summary>
    public class EvalObjectType
    {
       /// <summary>
       /// Lists the same two labels as the constants below, in this order.
       /// </summary>
       public static readonly string[] Types = { "部门", "员工" };

       public const string DEPARTTMENT = "部门";

       public const string EMPLOYEE = "员工";
    }
}
