using System.Drawing;

namespace rennenex.report
{
	public interface IPrintable
	{
		/// <summary>
		/// 可占据的最大尺寸
		/// </summary>
		SizeF Size {get;}
		/// <summary>
		/// 实际需要占据的尺寸
		/// </summary>
		SizeF RequiredSize {get;}
		/// <summary>
		/// 后续打印
		/// </summary>
		bool Continued {get;}
		/// <summary>
		/// 合适
		/// </summary>
		bool Fits {get;}
		/// <summary>
		/// 重置页面，准备打印
		/// </summary>
		void BeginPrint(Graphics g);
		/// <summary>
		/// 重置size，但不改变RequiredSize
		/// </summary>
		void ResetSize();

		/// <summary>
		/// Takes the same arguments as Print, so sizes are worked out for the same document,
		/// graphics and bounds.
		/// </summary>
		void CalcSize(ReportDocument reportDocument, Graphics g, Bounds bounds);

		void Print(ReportDocument reportDocument, Graphics g, Bounds bounds);
	}
}
