/*
 * Appends timestamped lines to a daily file, creating the folder when needed. A shared lock keeps
 * writers from interleaving, and any failure is swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace rennenex.business
{
	/// <summary>
	/// 运行日志：每条一行（时间  内容），写在程序目录下的 log\yyyyMMdd.log，UTF-8 文本。
	/// </summary>
	public class Log
	{
		private static object lockObj = new object();

		/// <summary>
		/// 今天的日志文件。
		/// </summary>
		public static string LogFile
		{
			get
			{
				// The date is read on each call, so an entry written after midnight goes to the
				// next day's file.
				return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"), DateTime.Now.ToString("yyyyMMdd") + ".log");
			}
		}

		public static void AddLog(string strLog)
		{
			try
			{
				lock (lockObj)
				{
					string file = LogFile;
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + strLog + Environment.NewLine, Encoding.UTF8);
				}
			}
			catch
			{
				//写日志失败不影响程序运行
			}
		}
	}
}
