/*
 * Holds the four evaluation cycle names as a shared static array.
 */
namespace salary.util
{
	/// <summary>
	/// 考核周期的类型
	/// </summary>
	public class EvaluationCycleType
	{
		public static readonly string[] Types = { "月度", "季度", "半年", "年度" };
	}
}
