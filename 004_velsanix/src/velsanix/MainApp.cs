/*
 * Runs the startup sequence: a splash form stays visible while business parameters load, then the
 * licence is verified with the trial check as fallback, then the login dialog runs, and only when
 * all of these succeed does the main window start the message loop. Each failed step returns from
 * Main and ends the program.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using hr.special;
using ABusinessParams = humanresource.business.ABusinessParams;
using HumanResource;
using RenneNex.util;
using velsanix.project;

namespace velsanix
{
	/// <summary>
	/// 程序入口：初始化参数，试用及注册验证，用户登录，打开主界面。
	/// </summary>
	public class MainApp
	{
		/// <summary>
		/// 试用验证：在试用期内返回true；试用期已过时显示续用注册，注册成功返回true。
		/// </summary>
		public static bool CheckTrial(string version)
		{
			//试用信息写在 SOFTWARE\Microsoft\Windows\CurrentVersion 下，Windows 上此项总是存在，Mono 的注册表中需先建立
			Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
			if (ValidateClass.IsValidate(version))
			{
				return true;
			}
			ContinueWork continuework = new ContinueWork();
			continuework.VERSION = version;
			// VERSION is set before ShowDialog; only an OK result from that dialog counts as a
			// successful registration.
			return continuework.ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// 界面线程未处理的异常：显示异常对话框，用户选择退出时结束程序
		/// </summary>
		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
			{
				// Abort ends the application; any other choice lets it carry on.
				if (dialog.ShowDialog() == DialogResult.Abort)
				{
					Application.Exit();
				}
			}
		}

		[STAThread]
		static void Main()
		{
			// Hooked first, so UI-thread exceptions from every later form reach the dialog above.
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Logo logo = new Logo();
			logo.Show();
			logo.Text = "正在初始化系统参数...";
			// Lets the splash form paint before InitParams blocks the thread.
			Application.DoEvents();
			ABusinessParams.BusinessParams.InitParams();
			logo.Close();

			bool isRegister = VerifyLicense.Verify(RestoryForm.Version, RestoryForm.Software);
			// The trial check runs only when the licence check failed, and it receives the
			// Software value.
			if (!isRegister && !CheckTrial(RestoryForm.Software))
			{
				return;
			}
			if (new LoginForm().ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// isRegister tells the main form whether the licence check passed.
			Application.Run(new MainEnterpriseForm(isRegister));
		}
	}
}
