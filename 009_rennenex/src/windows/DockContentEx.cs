/*
 * An empty Form subclass whose behavior all comes from Form itself.
 */
using System;
using System.Windows.Forms;

namespace rennenex.windows
{
	/// <summary>
	/// 主窗口中打开的功能窗体的基类
	/// </summary>
	public class DockContentEx : System.Windows.Forms.Form
	{
		public DockContentEx()
		{
		}
	}
}
