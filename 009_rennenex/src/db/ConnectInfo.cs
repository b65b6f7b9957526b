/*
 * Finds the connection string. A non-blank HR_CONNECTION environment variable wins; otherwise a
 * per-application encrypted file is decoded. CreateConnectInfo writes that file and resets
 * DBAccessFactory so the next access reads it. Errors are logged rather than thrown.
 */
using System;
using System.IO;
using rennenex.util.security;

namespace rennenex.db
{
	/// <summary>
	/// 程序的连接信息。环境变量 HR_CONNECTION 设置时以它为准，否则取 CreateConnectInfo 保存的连接信息
	/// （加密保存在用户应用数据目录下的 &lt;程序名&gt;/connectinfo.dat）。
	/// </summary>
	public class ConnectInfo
	{
		public const string ENVIRONMENTNAME = "HR_CONNECTION";

		private static string GetFileName(string strAppName)
		{
			// An empty name falls back to "rennenex", and invalid file-name characters become '_',
			// so "a:b" gives the folder "a_b".
			string app = (strAppName == null || strAppName.Length == 0) ? "rennenex" : strAppName;
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				app = app.Replace(c, '_');
			}
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), app), "connectinfo.dat");
		}

		public static string GetConnectInfo(string strAppName)
		{
			string env = Environment.GetEnvironmentVariable(ENVIRONMENTNAME);
			if (env != null && env.Trim().Length != 0)
			{
				return env.Trim();
			}
			try
			{
				string file = GetFileName(strAppName);
				if (File.Exists(file))
				{
					// A missing file quietly yields "". Read or decode errors are logged and also
					// yield "".
					return DESCryptoService.Decode(File.ReadAllText(file).Trim());
				}
			}
			catch (Exception ex)
			{
				rennenex.business.Log.AddLog("读取连接信息失败：" + ex.Message);
			}
			return "";
		}

		public static bool CreateConnectInfo(string strAppName, string strInfo)
		{
			try
			{
				string file = GetFileName(strAppName);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, DESCryptoService.Encode(strInfo));
				// The environment variable still overrides the saved file on the next read.
				DBAccessFactory.Reset();
				return true;
			}
			catch (Exception ex)
			{
				rennenex.business.Log.AddLog("保存连接信息失败：" + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// 用程序当前的连接信息连接数据库，成功返回 true。
		/// </summary>
		public static bool TestCurrentConnection()
		{
			try
			{
				// This goes through GetDBAccess, so the environment variable or the saved file
				// decides which connection is tested.
				return DBAccessFactory.GetDBAccess().IsValid();
			}
			catch (Exception ex)
			{
				rennenex.business.Log.AddLog("连接数据库失败：" + ex.Message);
				return false;
			}
		}
	}
}
