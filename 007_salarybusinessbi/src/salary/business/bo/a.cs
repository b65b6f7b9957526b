/*
 * Supplies a static helper that returns its string argument unchanged.
 */
namespace salary.business.bo
{
	/// <summary>
	/// 字符串解码：本部分不带解码器，原样返回参数
	/// </summary>
	internal class a
	{
		internal static string i(string s)
		{
			return s;
		}
	}
}
