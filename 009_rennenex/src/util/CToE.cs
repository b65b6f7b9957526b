/*
 * c2e returns the string passed in unchanged, null included.
 */
namespace rennenex.util
{
	/// <summary>
	/// 调用处传入的编码字符串原样返回（本部分不含解码器）。
	/// </summary>
	public class CToE
	{
		public static string c2e(string str)
		{
			return str;
		}
	}
}
