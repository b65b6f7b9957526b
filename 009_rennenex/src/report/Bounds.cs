/*
 * Holds one RectangleF, set by the constructor, in a public field.
 */
using System.Drawing;

namespace rennenex.report
{
	/// <summary>
	/// 打印区域。
	/// </summary>
	public class Bounds
	{
		public RectangleF Rectangle;

		public Bounds(RectangleF rect)
		{
			Rectangle = rect;
		}
	}
}
