/*
 * Holds fixed string constants: six employee transfer kinds with a Types list, and date and time
 * format patterns.
 */
namespace HumanResource.Util
{
	//HR系统，仅仅是把一些静态的数据常量在这里存储
	public class TransferType
	{
		public const string MOVEUP="晋升";
		public const string MOVEDOWN="降级";
		public const string CHANGE="转岗";
		public const string ENDTRYOUT="转正";
		public const string DISMISS="离职";
		public const string RECOVER="复职";
		public TransferType()
		{}
		/// <summary>
		/// Lists only the first four transfer kinds; DISMISS and RECOVER are not in it.
		/// </summary>
		public static readonly string[] Types=
			new string[]
			{
			MOVEUP,
			MOVEDOWN,
			CHANGE,
			ENDTRYOUT};
	}

	public class DateTimeFormat
	{
		public const string DATEFORMAT = "yyyy-MM-dd";
		public const string TIMEFORMAT = "HH:mm:ss";
		public const string DATETIMEFORMAT = "yyyy-MM-dd HH:mm:ss";

		public DateTimeFormat()
		{}
	}
}
