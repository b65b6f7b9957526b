/*
 * Lists the two history analysis periods as constants, and exposes them in order through Types.
 */
namespace HumanResource.Util
{
	/// <summary>
	/// 人事历史分析的统计周期
	/// </summary>
	public class HistoryPeriodType
	{
		public const string MONTH="月份";
		public const string YEAR="年度";
		public HistoryPeriodType()
		{}
		public static readonly string[] Types=
			new string[]
			{
			MONTH,
			YEAR};
	}
}
