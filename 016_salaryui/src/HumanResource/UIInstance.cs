/*
 * Keeps one form per Type in a static table. A missing or disposed form is recreated through its
 * public parameterless constructor; otherwise the existing form is restored and activated.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 每种窗口只开一个：已打开的窗口再次打开时返回原窗口
	/// </summary>
	public class UIInstance
	{
		private static Hashtable instances = new Hashtable();

		public static Form GetInstance(Type type)
		{
			Form form = instances[type] as Form;
			if (form == null || form.IsDisposed)
			{
				form = (Form)Activator.CreateInstance(type);
				instances[type] = form;
			}
			else
			{
				if (form.WindowState == FormWindowState.Minimized)
					form.WindowState = FormWindowState.Normal;
				form.Activate();
			}
			return form;
		}
	}
}
