/*
 * Checks a license key against this machine. Verify builds the expected text from the version plus
 * a hardware identifier, takes the key from UserLicense or else from the registry, decrypts it
 * with DES and compares the two. The static isRegister flag is set true on a match and is not
 * reset by this class. GetRegistryKeyValue and CreateRegistryKey read and write the "Value" entry
 * under HKLM\SoftWare\<software>. The hardware, registry and decrypt methods swallow exceptions
 * and return null, false or an empty string.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Management;

namespace humanresource.business.util
{
	public class VerifyLicense
	{
		//注册验证是否通过
		public static bool isRegister = false;

		public VerifyLicense()
		{

		}

		/// <summary>
		/// When set, this key takes precedence over the registry value in Verify.
		/// </summary>
		private static string userlicense;
		public static  string UserLicense
		{
			get
			{
				return userlicense;
			}
			set
			{
				userlicense = value;
			}
		}

		public static bool Verify(string version,string strSoftware)
		{
			try
			{
				// Concatenating a null hardware result yields just the version, so the emptiness
				// check below rejects only an empty version with empty hardware info.
				string strHardwareInfo = version + GetHardWareInfo();   //生成串用于注册
				string strUserlicense;
				if (userlicense != null)
				{
					strUserlicense = userlicense;
				}
				else
				{
					strUserlicense = GetRegistryKeyValue(strSoftware);
				}
				 
				if ((strHardwareInfo == null)|| (strHardwareInfo.Length == 0) || 
					(strUserlicense == null)|| (strUserlicense.Length == 0) )
				{
					return false;
				}

				// Decode returns null for bad Base64 or a failed decrypt. Calling Equals on that
				// null throws, and the outer catch turns it into false.
				if (!(Decode(strUserlicense).Equals(strHardwareInfo)))    //生成的注册Key进行DES解密
				{
					return false;
				}
				else
				{
					isRegister = true;
					return true;		//匹配
				}
			}
			catch
			{
				return false;
			}

		}
		/// <summary>
		/// 获取网卡硬件地址
		/// </summary>
		public static string GetHardWareInfo()			         //取网卡地址作为识别码
		{
			try
			{
				string HardwareInfo=string.Empty;
            	ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");   //创建管理对象
				
				ManagementObject mo;
				// The loop keeps the last IP-enabled adapter's MAC with colons removed, giving
				// twelve hex digits, so adapter enumeration order affects the result.
				foreach ( ManagementObject mo1 in query.Get() )
				{
					mo = mo1;
					if ((bool) mo["IPEnabled"] == true)
					{
						HardwareInfo = mo.Properties["MacAddress"].Value.ToString();
						HardwareInfo =HardwareInfo.Replace(":","");
					}

				}
				// With no IP-enabled adapter, the processor id is used instead; with several
				// processors, the last one listed wins.
				if ((HardwareInfo == null) || (HardwareInfo.Length == 0))
				{
					query = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");   //创建管理对象
					foreach ( ManagementObject mo2 in query.Get() )
					{
						mo = mo2;
						HardwareInfo = mo.Properties["ProcessorId"].Value.ToString();
					}
				}


				return HardwareInfo;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// DES解密
		/// </summary>
		private static string Decode(string userLicense)
		{
			try
			{
				byte[] key ={ 0, 0, 0, 0, 0, 0, 0, 0 };
				byte[] iv ={ 0, 0, 0, 0, 0, 0, 0, 0 };
				byte[] inputbyteArray;

				try
				{
					inputbyteArray = Convert.FromBase64String(userLicense);
				}
				catch
				{
					return null;
				}
			
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream ms = new MemoryStream(inputbyteArray);
				CryptoStream cs = new CryptoStream(ms,des.CreateDecryptor(key,iv), CryptoStreamMode.Read);
				StreamReader sr = new StreamReader(cs);
				// The decrypted bytes are read as text with StreamReader's default UTF-8 decoding,
				// so the key must decrypt to text in that encoding to match.
				return sr.ReadToEnd();
			}
			catch
			{
				return null;
			}
		}
		public static string  GetRegistryKeyValue(string strSoftware)			 
		{
			try
			{
				string strName = string.Empty;       //组成注册注册表的地址
				// For strSoftware "HR" this opens HKLM\SoftWare\HR. A missing key gives an empty
				// string. A key without "Value" makes ToString throw, which returns null.
				RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\" + strSoftware);
				if (key!= null) 
				{
					strName = key.GetValue("Value").ToString();   //读取注册表中的值
				}
				

				return strName;
			}
			catch
			{
				return null;
			}			
			
		}
		public static bool CreateRegistryKey(string strInfo,string strSoftware)             //写入注册表
		{
			try
			{
				// The key is opened writable. When it is missing it is created under HKLM\SoftWare
				// before the value is set.
				RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\" + strSoftware,true);
				if (key == null)
				{
					RegistryKey keyHKLM=Registry.LocalMachine;
					RegistryKey software=keyHKLM.OpenSubKey("SoftWare",true);
					RegistryKey LSTeach = software.CreateSubKey(strSoftware);
					LSTeach.SetValue("Value",strInfo );
				}
				else
				{
					key.SetValue("Value",strInfo );
				}

				ABusinessFactory.BusinessFactory = null;
				return true;
			}
			catch
			{
				return false;
			}
		}

	}
}
