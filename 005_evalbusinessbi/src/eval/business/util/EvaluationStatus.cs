/*
 * Defines the active and closed evaluation status labels, also listed together in Types.
 */
namespace eval.business.util
{
    public class EvaluationStatus
    {


       public static readonly string[] Types = { "活动", "终止" };


       public const string ACTIVE = "活动";
       public const string CLOSED = "终止";
    }
}
