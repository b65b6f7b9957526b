/*
 * Decode returns its argument unchanged, so null stays null.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 字符串解码：本部分不带解码器，原样返回参数
	/// </summary>
	internal class StringDecoder
	{
		internal static string Decode(string s)
		{
			return s;
		}
	}
}
