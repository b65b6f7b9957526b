/*
 * Resolves and stores database connection settings for the application and for an attendance
 * program it works with. The main connection string comes from rennenex.db.ConnectInfo under the
 * application name, and otherwise from the DES-encoded "hrconnect" app setting. Saving it writes
 * to both of those places. Three other values live under HKLM\SOFTWARE\eHR: the eHR connection,
 * the attendance program path and the attendance type. The readers return an empty string or a
 * fallback on any error, and the writers create the key when it is absent. ConfigERConnection
 * combines the attendance type and program path to rewrite an ini file next to the attendance
 * program.
 */
using System;
using System.Data;
using Microsoft.Win32;
using rennenex.db;
using rennenex.util;
using rennenex.util.system;
using rennenex.util.security;
using System.IO;
using System.Configuration;

namespace HumanResource.Util
{
	/// <summary>
	/// 处理数据库连接的类。
	/// </summary>
	public class ConnectInfo
	{
		/// <summary>
		/// App setting key for the DES-encoded main connection string, read by GetConnectInfo and
		/// written by CreateConnectInfo.
		/// </summary>
		public const string HRCONNECTSTRING = "hrconnect";
		public const string ERCONNECTSTRING = "erconnect";

		public ConnectInfo()
		{}

		//当前主程序的连接信息,取得程序的连接字符串
		public static string GetConnectInfo()
		{
			string strConn = rennenex.db.ConnectInfo.GetConnectInfo(GlobalParams.applicationName);
			// The library's stored value wins; the config file is consulted only when that value
			// is null or empty.
			if(strConn!=null && strConn.Length>0)
			{
				return strConn;
			}
			else
			{
				strConn = ConfigurationSettings.AppSettings[HRCONNECTSTRING];
				// The setting is stored encoded, so it has to be decoded before use;
				// CreateConnectInfo writes it with the matching Encode.
				strConn = DESCryptoService.Decode(strConn);
				return strConn;
			}
		}

		/// <summary>
		/// 获取连接eHR的路径,从注册表中获取
		/// </summary>
		public static string GetERConnectInfo()
		{
			object value = null;
			
			try
			{
				// The key is opened read-only; a null result means the key does not exist, so the
				// method returns an empty string.
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR");  
				if(hkSetup != null)
				{
					//读取注册
					value = hkSetup.GetValue("ehrconnect");  
					if(value != null && value.ToString().Length>0)
					{
						//注册存在
						return value.ToString();
					}					
				}
				//注册不存在返回空值；
				return string.Empty;
			}
			catch
			{
				// Any registry failure, such as lacking read access, is reported the same way as a
				// missing value: an empty string.
				return string.Empty;
			}
		}

		/// <summary>
		/// 获取考勤程序的路径,从注册表中获取
		/// </summary>
		public static string GetAttProgramPath()
		{
			object value = null;
			
			try
			{
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR"); 

				if(hkSetup != null)
				{
					//读取注册
					value = hkSetup.GetValue("AttProgramPath");  
					if(value != null && value.ToString().Length>0)
					{
						//注册存在
						return value.ToString();
					}					
				}
				//注册不存在返回空值；
				return string.Empty;
			}
			catch
			{
				return string.Empty;
			}
		}


		/// <summary>
		/// 设置配置文件
		/// </summary>
		public static bool CreateConnectInfo(string strInfo)
		{
			// The config file receives the encoded form, while the library store receives the
			// plain string.
			string s = DESCryptoService.Encode(strInfo);
			// If the config write succeeds, the result is true whatever the library call returns;
			// otherwise the library call's result decides.
			if(AppConfiguration.SetValue(HRCONNECTSTRING, s, "ehr"))
			{
				rennenex.db.ConnectInfo.CreateConnectInfo(GlobalParams.applicationName,strInfo);
				return true;
			}
			else
			{
				return rennenex.db.ConnectInfo.CreateConnectInfo(GlobalParams.applicationName,strInfo);
			}
			
		}

		/// <summary>
		/// 设置eHR配置文件
		/// </summary>
		public static bool CreateERConnectInfo(string strInfo)
		{
			string strEncode = DESCryptoService.Encode(strInfo);
			try
			{
				
				// The key is opened writable so that SetValue is allowed; when it is null, the eHR
				// key is created under HKLM\SoftWare.
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR", true); 
				//读取注册
				if(hkSetup == null)
				{
					//存在ehr节点,不存在,创建.
					RegistryKey r = Registry.LocalMachine;	
					RegistryKey r1 = r.OpenSubKey("SoftWare", true);
					RegistryKey r2 = r1.CreateSubKey("eHR");
					//向注册表写入注册项
					r2.SetValue("ehrconnect",strInfo);   				
				}
				else //存在.
				{
					//向注册表写入注册项
					hkSetup.SetValue("ehrconnect",strInfo);   
				}
			
				return true;
			}
			catch
			{
				// Any exception, for example no write access to HKLM, yields false instead of
				// propagating.
				return false;
			}
			
		}

		/// <summary>
		/// 设置考勤程序路径到eHR的注册表中
		/// </summary>
		public static bool CreateAttProgramPath(string strInfo)
		{
			try
			{
				
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR", true); 
				//读取注册
				if(hkSetup == null)
				{
					//存在ehr节点,不存在,创建.
					RegistryKey r = Registry.LocalMachine;	
					RegistryKey r1 = r.OpenSubKey("SoftWare", true);
					RegistryKey r2 = r1.CreateSubKey("eHR");
					//向注册表写入注册项
					r2.SetValue("AttProgramPath",strInfo);   				
				}
				else //存在.
				{
					//向注册表写入注册项
					hkSetup.SetValue("AttProgramPath",strInfo);   
				}
			
				return true;
			}
			catch
			{
				return false;
			}
			
		}

		/// <summary>
		/// 修改考勤的配置文件的连接字符串
		/// </summary>
		public static void ConfigERConnection(string strServer, string strDB, string strUser)
		{
			
			// Nothing is written unless three things hold: the program path is non-empty, the type
			// equals one of the two values tested below, and the target ini file already exists.
			string att = GetAttType();
			//取得考勤程序路径
			string strP = GetAttProgramPath();
			
			//当路径有效时
			if(strP != null && strP.Length>0)
			{
				//依时利考勤的话设置.
				if(att  == "依时利")
				{
					//依时利考勤
					strP = strP.Substring(0,strP.LastIndexOf("\\")+1)+"TimeMax.ini";
					//文件存在
					if(File.Exists(strP))
					{
						// The ini name replaces everything after the last backslash, so
						// C:\Att\run.exe gives C:\Att\TimeMax.ini. A path with no backslash gives
						// LastIndexOf -1, +1 = 0, which leaves just the bare file name.
						try
						{
							// CreateText truncates the existing file, so any other settings in it
							// are replaced by exactly these sections.
							StreamWriter sw =File.CreateText(strP);
							sw.WriteLine("[Connection]");
							sw.WriteLine("ServerName="+strServer);
							sw.WriteLine("DatabaseName="+strDB);
							sw.WriteLine("TrustConnect=0");
							sw.WriteLine("Auto Translate=0");
							sw.WriteLine("UserId="+strUser);
							sw.WriteLine("Password=YOUR_ENCODED_PASSWORD");
							sw.WriteLine("[RWClock]");
							sw.WriteLine("hPort=0");
							sw.WriteLine("[Real]");
							sw.WriteLine("IsConsume=0");
							sw.Flush();
							sw.Close();
						}
						catch(Exception ex)
						{
							// The exception is discarded, so the caller gets no sign that the
							// write failed.
							ex.ToString();
						}
					}
				}
				else if(att == "西可")
				{
					//考勤的配置文件存在
					//这个文件执行文件是timeatt.exe
					strP = strP.Substring(0,strP.LastIndexOf("\\")+1)+"Time.ini";

					//文件存在的话.
					if(File.Exists(strP))
					{
						// Same as the first branch, but with the other ini name and only the
						// [Connection] section.
						try
						{
							//连接字符串在[Connection]节点写入.
							StreamWriter sw =File.CreateText(strP);
							sw.WriteLine("[Connection]");
							sw.WriteLine("ServerName="+strServer);
							sw.WriteLine("DatabaseName="+strDB);
							sw.WriteLine("TrustConnect=0");
							sw.WriteLine("Auto Translate=0");
							sw.WriteLine("UserId="+strUser);
							sw.WriteLine("Password=YOUR_ENCODED_PASSWORD");
							sw.Flush();
							sw.Close();
						}
						catch(Exception ex)
						{	
							ex.ToString();
						}

					}

				}
			}			
		}

		/// <summary>
		/// //因与eHR集成的考勤类型
		/// </summary>
		public static string GetAttType()
		{
			object value= null;
			
			try
			{
				// Unlike the other readers, a stored empty string is returned as-is; only a
				// missing key or value, or an exception, gives the fallback string.
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR");  
				if(hkSetup != null)
				{
					//读取注册
					value = hkSetup.GetValue("eER");  
					if(value != null)
					{
						//注册存在
						return value.ToString();
					}					
				}
				//注册不存在返回"无"
				return "无";
			}
			catch
			{
				return "无";
			}
		}
	
		/// <summary>
		/// Creates the eHR key if it is missing, then writes "eER". Returns false if creation
		/// yields null or anything throws.
		/// </summary>
		public static bool CreateAttType(string atttype)
		{
			try
			{	
				
				RegistryKey hkSetup = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR", true); 
				//读取注册
				if(hkSetup == null)
				{
					//存在ehr节点,不存在,创建.
					RegistryKey r = Registry.LocalMachine;	
					RegistryKey r1 = r.OpenSubKey("SoftWare", true);
					hkSetup = r1.CreateSubKey("eHR");  					    				
				}
				if(hkSetup != null)
				{
					//向注册表写入注册项
					hkSetup.SetValue("eER",atttype);   
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
			
		}

		/// <summary>
		/// 测试连接
		/// </summary>
		public static bool TestConn()
		{
			// Delegates entirely to the library's test of the current connection.
			return rennenex.db.ConnectInfo.TestCurrentConnection();
		}
	}

}
