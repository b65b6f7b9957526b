/*
 * ah returns the string passed in unchanged, null included.
 */
namespace rennenex.util
{
	/// <summary>
	/// 调用处传入的编码字符串原样返回（本部分不含解码器）。
	/// </summary>
	public class j
	{
		public static string ah(string str)
		{
			return str;
		}
	}
}
