/*
 * Enforces a 30-day trial for each product code by keeping DES-encrypted, Base64-encoded dates in
 * values under HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion. IsValidate is the entry point. It
 * checks an expiry flag, creates or reads a start date, then creates or checks an end date, and it
 * writes the flag once the end date has passed. Each value name is the uppercased code followed by
 * FLAG, Start or End. Every value goes through Encode before it is written and through Decode
 * after it is read.
 */
using System;
using System.Security.Cryptography;  //加密解密命名空间
using System.IO;                    //加密解密命名空间
using Microsoft.Win32;              //相当于VB.NET中的"Imports Microsoft.Win32"

namespace hr.special
{
    /// <summary>
    /// 试用验证类，用于系统中
    /// </summary>
    public class ValidateClass
    {
        public ValidateClass()
        { }

        #region 隐藏文件中的代码开始

        /// <summary>
        /// 是否在试用范围之内
        /// </summary>
        /// <returns></returns>
        public static bool IsValidate(string tempversion)
        {
            try
            {
                // Uppercasing lets callers pass the code in any case. A null code throws here, and
                // the catch turns that into false.
                tempversion = tempversion.ToUpper();
                string tempflag = GetRegistryKeyValue(tempversion + "FLAG");
                // Any non-empty FLAG value means the trial has expired; its content is not decoded
                // or compared.
                if (tempflag != null && tempflag.Length > 0)
                {//已经超期
                    return false;
                }
                String tempstart = GetRegistryKeyValue(tempversion + "Start");
                String orstartdate = String.Empty;
                if (tempstart != null && tempstart.Length > 0)
                {
                    orstartdate = Decode(tempstart);
                }
                else
                {
                    // On the first run, today's date is stored and then read back, so new and
                    // existing values go through the same decode path.
                    SetInstallDateKey(tempversion);
                    tempstart = GetRegistryKeyValue(tempversion + "Start");
                    orstartdate = Decode(tempstart);
                }
                // Decode returns null for bad Base64 or a failed decryption, and Parse then
                // throws, so an altered Start value ends in the catch and returns false.
                DateTime startdate = DateTime.Parse(orstartdate);
                // Start is stored as yyyy-MM-dd and parses to midnight, so this is true only when
                // the clock is set to a day before the stored day.
                if (startdate > DateTime.Now)
                {
                    return false;
                }
                else
                {
                    String tempend = GetRegistryKeyValue(tempversion + "End");
                    if (tempend == null || tempend.Length == 0)
                    {
                        // The end date is written by the first call that finds no End value, and
                        // that call returns true. For example, a first call at 15:00 on day D
                        // stores D+30 as a date only.
                        DateTime Cdate = DateTime.Now;
                        Cdate = Cdate.AddDays(30);
                        CreateRegistryKey(Encode(Cdate.ToString("yyyy-MM-dd")), tempversion + "End");
                    }
                    else
                    {
                        string ortempenddate = string.Empty;
                        ortempenddate = Decode(tempend);
                        // The stored date parses to midnight, so in the example above checks
                        // return false from just after 00:00 on day D+30.
                        DateTime enddate = DateTime.Parse(ortempenddate);
                        if (DateTime.Now > enddate)
                        {
                            // Once the flag exists, later calls stop at the FLAG check even if the
                            // clock is set back.
                            CreateFlag(tempversion);
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch
            {
                // Registry errors, including those rethrown by SetInstallDateKey, also end here.
                return false;
            }
        }

        /// <summary>
        /// 过期之后需要设置的标志
        /// </summary>
        /// <param name="tempversion"></param>
        public static void CreateFlag(string tempversion)
        {
            String tempflag = GetRegistryKeyValue(tempversion + "FLAG");
            // The flag is written only when absent, so repeated expiry checks leave the first
            // value in place.
            if (tempflag == null || tempflag.Length == 0)
            {
                CreateRegistryKey(Encode("ISOVER"), tempversion + "FLAG");
            }
        }

        /// <summary>
        /// 创建开始使用注册表项，并设置开始时间
        /// </summary>
        private static void SetInstallDateKey(string tempversion)
        {
            try
            {
                Object keyValueFormal = null;
                RegistryKey localMachine = Registry.LocalMachine;
                // If the key is missing, nothing is stored, and IsValidate's reread then fails to
                // parse and returns false.
                RegistryKey software =
                    localMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion", true);

                if (software != null)
                {
                    keyValueFormal = software.GetValue(tempversion + "Start");
                    // Only a missing value is written, so an existing start date is never
                    // overwritten.
                    if (keyValueFormal == null)
                    {
                        software.SetValue(tempversion + "Start", Encode((DateTime.Now).ToString("yyyy-MM-dd")));
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 解密方法
        //密匙到代码中，客户得到软件之后可以反编译代码，这样密匙不安全

        /// <summary>   
        /// 解密   
        /// </summary>   
        /// <param name="userLicense">要解密的字符串</param>   
        /// <returns>解密后的字符串</returns>   
        private static string Decode(string userLicense)
        {
            try
            {
                //私有和公用密钥
                byte[] privateKey = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
                // The first array is passed as the DES key and the second as the IV. Encode uses
                // the same pair, so both must change together.
                byte[] publicKey = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

                //DES数据加密标准是一种传统的分组加密算法，使用了64位的有效分组和56位的专用密钥对64位的明码分组加密，形成
                //64位密文输出
                byte[] inputBytes;
                try
                {
                    // Input that is not valid Base64 yields null instead of an exception.
                    inputBytes = Convert.FromBase64String(userLicense);
                }
                catch
                {
                    return null;
                }

                //转换成密串
                DESCryptoServiceProvider cryptProviderIn = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream(inputBytes);
                CryptoStream cs = new CryptoStream(ms, cryptProviderIn.CreateDecryptor(privateKey, publicKey), CryptoStreamMode.Read);
                // StreamReader reads the decrypted bytes as UTF-8, which matches the StreamWriter
                // default in Encode. A padding or key mismatch throws and is caught as null.
                StreamReader strIn = new StreamReader(cs);
                return strIn.ReadToEnd();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取注册表某个项
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static String GetRegistryKeyValue(string values)
        {
            try
            {
                object keyValueFormal = null;
                RegistryKey localMachine = Registry.LocalMachine;

                // The key is opened read-only. A missing key or value yields an empty string
                // rather than null.
                RegistryKey software =
                    localMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
                if (software != null)
                {
                    keyValueFormal = software.GetValue(values);

                    if (keyValueFormal != null) return keyValueFormal.ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>  
        ///创建注册表   
        /// </summary>   
        /// <param name="strInfo">要写入的值</param>   
        /// <returns></returns>   
        private static bool CreateRegistryKey(string strInfo, string values)
        {
            try
            {
                // If the key is missing, this is null and SetValue throws, which is reported as
                // false. IsValidate ignores this result.
                RegistryKey aimdir =
                    Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion", true);

                aimdir.SetValue(values, strInfo);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>   
        /// 加密方法   
        /// </summary>   
        /// <param name="strInfo">要加密的字符串</param>   
        /// <returns></returns>   
        private static string Encode(string strInfo)
        {
            byte[] privateKey = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] publicKey = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            DESCryptoServiceProvider cryptProviderOut = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptProviderOut.CreateEncryptor(privateKey, publicKey), CryptoStreamMode.Write);
            StreamWriter strOut = new StreamWriter(cs);
            strOut.Write(strInfo);
			strOut.Flush();
			// FlushFinalBlock encrypts and pads the last 8-byte block; without it the output is
			// cut short and Decode fails.
			cs.FlushFinalBlock();
			strOut.Flush();
			// GetBuffer can be longer than the written data, so only ms.Length bytes are encoded.
			return System.Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }
        #endregion
        #endregion
    }
}
