using System.Drawing.Printing;

namespace rennenex.report
{
	/// <summary>
	/// 报表的打印文档，IPrintable 的各部分打印在其上。
	/// </summary>
	public class ReportDocument : PrintDocument
	{
	}
}
