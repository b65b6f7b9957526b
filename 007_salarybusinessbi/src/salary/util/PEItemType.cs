/*
 * Holds the three evaluation item class names as a shared static array.
 */
namespace salary.util
{
	/// <summary>
	/// 考核项目的类别
	/// </summary>
	public class PEItemType
	{
		public static readonly string[] Types = { "工作业绩", "工作态度", "工作能力" };
	}
}
