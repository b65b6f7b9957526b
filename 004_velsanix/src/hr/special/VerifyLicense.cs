/*
 * Checks whether this machine holds a valid license. Verify builds a machine string from a version
 * prefix plus GetHardWareInfo, and takes the stored license from UserLicense or, failing that,
 * from the registry. It decrypts the license with Decode and compares the two. CreateRegistryKey
 * writes the license string to HKLM\SoftWare\<strSoftware>, value "Value", which is where
 * GetRegistryKeyValue reads it. A passing check sets the static isRegister flag, which nothing
 * here resets.
 */
using System;
using System.Management;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

using humanresource.business;

namespace hr.special
{
	/// <summary>
	/// VerifyLicense 的摘要说明。
	/// </summary>
	public class VerifyLicense
	{
		#region 公是成员变量

		/// <summary>
		/// 注册标志
		/// </summary>
		public static bool isRegister = false;

		#endregion

		#region 成员变量

		/// <summary>
		/// When this is non-null, Verify uses it instead of the registry, even if it is empty. An
		/// empty string then fails the check rather than falling back.
		/// </summary>
		private static string userlicense;

		#endregion

		#region 构造及析构函数

		public VerifyLicense()
		{
		}

		#endregion

		#region 属性
		public static string UserLicense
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
		#endregion

		#region 验证


		/// <summary>
		/// 验证函数
		/// </summary>
		/// <returns>true:验证通过,false:验证不通过</returns>
		public static bool Verify(string version, string strSoftware)
		{
			try
			{
				// Concatenation turns a null GetHardWareInfo result into an empty string. With a
				// null or empty version as well, the value is empty and the length test below
				// returns false.
				string hardWareInfo = version + GetHardWareInfo();
				//判断是否有解密后的硬件信息
				string registerInfo;
				if (userlicense != null)
				{
					registerInfo = userlicense;
				}
				else
				{
					registerInfo = GetRegistryKeyValue(strSoftware);
				}
				if (hardWareInfo == null || hardWareInfo.Length == 0 || registerInfo == null || registerInfo.Length == 0)
				{
					return false;
				}
				//判断获得的硬件信息和再机器上获得的硬件是否一致 
				Boolean b1 = Decode(registerInfo).Equals(hardWareInfo);
				if (b1)
				{
					isRegister = true;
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
		/// 获得硬件信息
		/// </summary>
		/// <returns></returns>
		public static string GetHardWareInfo()
		{
			try
			{
				string hardWareInfo = string.Empty;
				// Keeps the MAC of the last IP-enabled adapter in enumeration order, with colons
				// removed; for example, 00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E.
				ManagementObjectSearcher mosNetwork = new ManagementObjectSearcher(new SelectQuery("Win32_NetworkAdapterConfiguration"));
				foreach (ManagementObject mo in mosNetwork.Get())
				{
					if ((Boolean)mo["IPEnabled"])
					{
						hardWareInfo = mo.Properties["MacAddress"].Value.ToString();
						hardWareInfo = hardWareInfo.Replace(":", "");
					}
				}
				// Falls back to the ProcessorId of the last processor only when no IP-enabled
				// adapter gave a value. Any WMI error returns null.
				if (hardWareInfo == null || hardWareInfo.Length == 0)
				{
					mosNetwork = new ManagementObjectSearcher(new SelectQuery("Win32_Processor"));
					foreach (ManagementObject mo in mosNetwork.Get())
					{
						hardWareInfo = mo.Properties["ProcessorId"].Value.ToString();
					}
				}
				return hardWareInfo;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 验证许可证
		/// </summary>
		/// <param name="userLicense">用户许可证</param>
		/// <returns></returns>
		private static string Decode(string userLicense)
		{
			try
			{
				byte[] Key = { 8, 7, 6, 5, 4, 3, 2, 1 };
				byte[] IV = { 8, 7, 6, 5, 4, 3, 2, 1 };
				byte[] byEnc;
				try
				{
					// Malformed Base64 returns null before any decryption is tried. A failed
					// decryption in ReadToEnd also ends in null.
					byEnc = Convert.FromBase64String(userLicense);
				}
				catch
				{
					return null;
				}
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				MemoryStream ms = new MemoryStream(byEnc);
				CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(Key, IV), CryptoStreamMode.Read);
				StreamReader sr = new StreamReader(cs);
				return sr.ReadToEnd();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 通过注册名得到注册码
		/// </summary>
		/// <param name="strSoftware">软件系统标识</param>
		/// <returns>注册码</returns>
		public static string GetRegistryKeyValue(string strSoftware)
		{
			try
			{
				string _license = string.Empty;
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("SoftWare\\" + strSoftware);
				if (rk != null)
				{
					// A missing subkey gives an empty string. A subkey without "Value" makes
					// ToString throw, so the catch returns null. Verify rejects both.
					_license = rk.GetValue("Value").ToString();
				}
				return _license;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 创建注册表
		/// </summary>
		/// <param name="strInfo">信息</param>
		/// <param name="strSoftware">标示</param>
		/// <returns>创建成功：true,创建失败:false</returns>
		public static bool CreateRegistryKey(string strInfo, string strSoftware)
		{
			try
			{
				RegistryKey rg = Registry.LocalMachine.OpenSubKey("SoftWare\\" + strSoftware, true);
				if (rg == null)
				{
					RegistryKey rgLocalMachine = Registry.LocalMachine;
					RegistryKey rgSoft = rgLocalMachine.OpenSubKey("SoftWare", true);
					RegistryKey rgValue = rgSoft.CreateSubKey(strSoftware);
					rgValue.SetValue("Value", strInfo);
				}
				else
				{
					rg.SetValue("Value", strInfo);
				}
                // The static factory is cleared only after the value is written. A failure such as
                // no write access to HKLM, or a missing SoftWare key, returns false and skips this
                // step.
                ABusinessFactory.BusinessFactory = null;
				return true;
			}
			catch
			{
				return false;
			}

		}

		#endregion
	}
}
