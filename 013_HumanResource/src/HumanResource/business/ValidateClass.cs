/*
 * Enforces a 30-day trial by keeping DES-encrypted, Base64-encoded values under the local machine
 * CurrentVersion registry key, with value names prefixed by the upper-cased version string.
 * IsValidate is the entry point: it checks for the expired flag, writes the start date on first
 * run, writes the end date on the first call that finds none, and sets the flag once the end date
 * has passed. Encode and Decode share one fixed key and IV, so every stored value round-trips
 * through that pair. Any exception inside IsValidate yields false.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;

namespace humanresource.business
{
	/// <summary>
	/// 验证试用版类
	/// </summary>
	public class ValidateClass
	{
		
		public ValidateClass()
		{
		}

		/// <summary>
		/// 验证是否可以试用
		/// </summary>
		/// <returns></returns>
		public static bool IsValidate(string tempversion)
		{
			try
			{
				// Upper-casing keeps the registry value names the same whatever case the caller
				// uses; a null argument throws here and the catch returns false.
				tempversion=tempversion.ToUpper();
				// GetRegistryKeyValue returns an empty string, not null, for a missing value, so
				// any non-empty flag ends the trial whatever its content.
				string isover = GetRegistryKeyValue(tempversion+"FLAG");//检查试用期是否已过
				if(isover!=null && isover.Length>0)
				{
					return false;
				}
				
				string start=GetRegistryKeyValue(tempversion+"Start");
				string starttime=string.Empty;
				if( start!=null&&start.Length>0 )
				{						
					starttime=Decode(start);
				}
				else
				{
					// The value is read back after writing so the stored, encoded form is what
					// gets decoded; if it still can't be read or decoded, the parse below throws
					// and the catch returns false.
					SetInstallDateKey(tempversion); //不存在试用期就创建试用的起始时间
					start=GetRegistryKeyValue(tempversion+"Start");
					starttime=Decode(start);
				}

				DateTime dt=DateTime.Parse(starttime);

				// A start date later than now, as after the clock is set back, fails validation.
				if(dt>DateTime.Now )
				{
					return false;
				}

				string end=GetRegistryKeyValue(tempversion+"End");
				// On the first call with no end value, the end is written as today plus 30 days in
				// yyyy-MM-dd form, so a call on day N stores day N+30.
				if( end==null || end.Length==0)
				{
					DateTime curtime=DateTime.Now;
					curtime=curtime.AddDays(30);//30天实用期
					CreateRegistryKey(Encode(curtime.ToString("yyyy-MM-dd")),tempversion+"End");
				}
				else
				{
					string endtime=string.Empty;
					endtime=Decode(end);
					DateTime dte=DateTime.Parse(endtime);
					// The stored end has no time part and parses as midnight, so the trial expires
					// at the start of the end day.
					if(DateTime.Now>dte)
					{
						// Once the flag exists, later calls fail at the first check even if the
						// end value is removed.
						CreateFlag(tempversion); //使试用期Flag生效
						return false;
					}
				}				
				return true;
			}
			catch
			{
				return false;
			}			
		}

		/// <summary>
		/// 创建已经使用过的标志
		/// </summary>
		public static void CreateFlag(string tempversion)
		{
			// Writes only when the flag is missing, so repeated calls leave an existing flag
			// unchanged.
			string isover = GetRegistryKeyValue(tempversion+"FLAG");
			if(isover==null || isover.Length==0)
			{
				CreateRegistryKey(Encode("ISOVER"),tempversion+"FLAG");//创建试用期已经过标志				
			}
		}
		
		/// <summary>
		/// 设置是否是第一次运行程序（检查注册表是否存在该软件第一次打开的时间）
		/// </summary>
		private static void SetInstallDateKey(string tempversion)
		{
			try
			{
				//以写方式打开
				object key=null;
				// Opened writable; a missing key gives null and nothing is written, and exceptions
				// such as lacking write access propagate to IsValidate, which returns false.
				RegistryKey installDate=Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion",true);
				if(installDate!=null)
				{						
					key=installDate.GetValue(tempversion+"Start");
					if (key==null)
					{
						//如果该值不存在就创建该子键
						installDate.SetValue(tempversion+"Start",Encode(DateTime.Now.ToString("yyyy-MM-dd")),RegistryValueKind.String);				
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// 解码
		/// </summary>
		/// <param name="userLicense">待解码串</param>
		/// <returns></returns>
		private static string Decode(string userLicense)
		{
			try
			{
				byte[] bytIV = {1,2,3,4,5,6,7,8};
				byte[] bytKey = {1,2,3,4,5,6,7,8};
				byte[] bytIn;
				
				try
				{
					// Input that isn't valid Base64 gives null instead of throwing.
					bytIn = Convert.FromBase64String(userLicense);
				}
				catch
				{
					return null;
				}
				
				DESCryptoServiceProvider objDES = new DESCryptoServiceProvider();
				MemoryStream objStream = new MemoryStream(bytIn);
				// Decrypts with DES in the provider's default CBC mode and PKCS7 padding using the
				// same key and IV as Encode; any decryption failure, such as bad padding, is
				// caught below and gives null.
				System.Security.Cryptography.CryptoStream objCrypto = new CryptoStream(objStream, objDES.CreateDecryptor(bytKey, bytIV), CryptoStreamMode.Read); //从加密流中读取数据
				StreamReader objReader = new StreamReader(objCrypto);//把加密(混乱数据)数据流，改变成正确的数据内容
				return	objReader.ReadToEnd();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 取得注册表的值 
		/// </summary>
		/// <param name="values">值的名称</param>
		/// <returns>值</returns>	
		private static string GetRegistryKeyValue(string values)
		{
			try
			{
				object key=null;
				// Opened read-only; a missing key, a missing value or any exception all give an
				// empty string, never null.
				RegistryKey install=Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
				if(install!=null)
				{
					key=install.GetValue(values);					
					if(key!=null)
						return key.ToString();
				}
				return string.Empty;
			}
			catch
			{
				return string.Empty;
			}
					
					
		}
		/// <summary>
		/// 创建注册表表键
		/// </summary>
		/// <param name="strInfo">表键值</param>
		/// <returns>true：成功 false 失败</returns>
		private static bool CreateRegistryKey(string strInfo,string values)
		{
			try
			{
				// A missing key makes OpenSubKey return null and SetValue throw, which is caught
				// as false; the callers in this class ignore the result.
				RegistryKey install=Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion",true);								
				install.SetValue(values,strInfo,RegistryValueKind.String);	
				return true;
			}
			catch
			{
				return false;
			}
		}

		//加密
		private static string Encode(string strInfo)
		{
			byte[] bytIV = {1,2,3,4,5,6,7,8};
			byte[] bytKey = {1,2,3,4,5,6,7,8};
			DESCryptoServiceProvider objDES = new DESCryptoServiceProvider();
			MemoryStream objStream = new MemoryStream();
			
			CryptoStream objCrypto = new CryptoStream(objStream, objDES.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
			//	加密数据存储在内存中
			StreamWriter objWrite = new StreamWriter(objCrypto);//StreamWriter可以看作是一个管理器，与二进制操作的FileStream不同
			objWrite.Write(strInfo);//把数据写到加密流里
			objWrite.Flush();
			// FlushFinalBlock writes the last padded block; without it the output would lack its
			// final block and Decode would fail.
			objCrypto.FlushFinalBlock();//写对象很小时候，找对象缓存
			objWrite.Flush();
			// GetBuffer can be longer than the data written, so only Length bytes are
			// Base64-encoded.
			return Convert.ToBase64String(objStream.GetBuffer(), 0, (int)objStream.Length);
		}


	}
}
