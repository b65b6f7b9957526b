/*
 * Defines week, month and day as shift cycle units, listed in AllUnits in that order.
 */
namespace att.util
{
    public class ShiftCycleUnit
    {
        public const string WEEK="周";
        public const string MONTH="月";
        public const string DAY="天";
        
        public static readonly string[] AllUnits=new string[]{WEEK,MONTH,DAY};
    }
}
