/*
 * Adds register-code checking to the machine business object. Vefify hands the code to Decode and
 * passes only when the decoded text equals the serial exactly, case included.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤机管理
	/// </summary>
	public class AttMachineBO : DefaultAttMachineBO, AttMachineBI
	{
		public AttMachineBO()
		{
		}

		/// <summary>
		/// 验证考勤机的注册码：注册码解密后须与考勤机序列号一致
		/// </summary>
		/// <param name="serial">考勤机序列号</param>
		/// <param name="registercode">注册码</param>
		/// <returns>true:验证通过,false:验证不通过</returns>
		public bool Vefify(string serial, string registercode)
		{
			// A null or empty serial or code fails before any decoding is tried.
			if (serial == null || serial.Length == 0 || registercode == null || registercode.Length == 0)
			{
				return false;
			}
			string decoded = Decode(registercode);
			return decoded != null && decoded.Equals(serial);
		}

		/// <summary>
		/// 解密注册码
		/// </summary>
		/// <param name="registercode">注册码</param>
		/// <returns>解密后的序列号，失败时为null</returns>
		private static string Decode(string registercode)
		{
			try
			{
				byte[] Key = { 8, 7, 6, 5, 4, 3, 2, 1 };
				byte[] IV = { 8, 7, 6, 5, 4, 3, 2, 1 };
				// The code must be Base64 text of DES output under the fixed key and IV shown
				// here.
				byte[] byEnc = Convert.FromBase64String(registercode);
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				MemoryStream ms = new MemoryStream(byEnc);
				CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(Key, IV), CryptoStreamMode.Read);
				StreamReader sr = new StreamReader(cs);
				// The plaintext is read back with StreamReader's default UTF-8 decoding.
				return sr.ReadToEnd();
			}
			catch
			{
				// Bad Base64 or a decryption error gives null, which Vefify counts as a failed
				// check.
				return null;
			}
		}
	}
}
