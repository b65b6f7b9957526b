/*
 * Defines the public-holiday and weekly-rest-day labels, with AllTypes holding both.
 */
namespace att.util
{
    public class HolidayType
    {
        public const string HOLIDAY="节假日";
        public const string WEEKDAY="周休日";
        
        public static readonly string[] AllTypes=new string[]{HOLIDAY,WEEKDAY};
    }
}
