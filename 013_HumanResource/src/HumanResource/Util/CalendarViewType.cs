/*
 * Three calendar view labels as constants, collected in Types in month, week, day order.
 */
namespace HumanResource.Util
{
	public class CalendarViewType
	{
		public const string MONTHVIEW = "月视图";
		public const string WEEKVIEW = "周视图";
		public const string DAYVIEW = "日视图";
		public static readonly string[] Types = new string[] {MONTHVIEW, WEEKVIEW, DAYVIEW };
	
        public CalendarViewType()
		{
		}
	}
}
