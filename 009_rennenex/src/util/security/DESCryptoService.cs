/*
 * Encrypts and decrypts with DES in two pairs. `EncryptFile` and `DecryptFile` work file to file,
 * with the caller's key string supplying both Key and IV as ASCII bytes. `Encode` and `Decode`
 * work string to Base64, using an 8-byte key and IV written into the code, identical to each
 * other. Each pair reverses the other only when both sides use the same key.
 */
namespace rennenex.util.security
{
    using System;
    using System.IO;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;

    public class DESCryptoService
    {
        public static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            // DES needs exactly 8 key bytes, so `sKey` must be 8 ASCII characters or the `Key`
            // setter throws; non-ASCII characters become `'?'` bytes.
            provider.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            provider.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            FileStream stream = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            ICryptoTransform transform = provider.CreateDecryptor();
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
            // Output goes through `StreamReader` and `StreamWriter`, so decrypted bytes are
            // decoded and re-encoded as text; this suits text files, not arbitrary binary content.
            StreamWriter writer = new StreamWriter(sOutputFilename);
            StreamReader reader = new StreamReader(stream2);
            writer.Write(reader.ReadToEnd());
            writer.Flush();
            writer.Close();
            // Closing the reader also closes the `CryptoStream` and the input `FileStream` beneath
            // it.
            reader.Close();
        }

        public static string Decode(string userLicense)
        {
            try
            {
                byte[] rgbKey = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
                byte[] rgbIV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
                byte[] buffer = null;
                try
                {
                    // Input that is not valid Base64 yields null, and the outer catch does the
                    // same for any decryption failure, such as bad padding from a truncated value.
                    buffer = Convert.FromBase64String(userLicense);
                }
                catch
                {
                    return null;
                }
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                MemoryStream stream = new MemoryStream(buffer);
                CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Read);
                StreamReader reader = new StreamReader(stream2);
                string str = reader.ReadToEnd();
                return str;
            }
            catch
            {
                return null;
            }
        }

        public static string Encode(string strInfo)
        {
            byte[] rgbKey = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] rgbIV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(stream2);
            writer.Write(strInfo);
            writer.Flush();
            // `FlushFinalBlock` writes the last padded block; without it the ciphertext would be
            // cut short and `Decode` would fail.
            stream2.FlushFinalBlock();
            writer.Flush();
            // `GetBuffer` returns the whole internal array, which can be longer than the data
            // written, so `Length` limits the encoded range.
            return Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length);
        }

        public static void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            FileStream stream = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            FileStream stream2 = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            provider.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            provider.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            ICryptoTransform transform = provider.CreateEncryptor();
            CryptoStream stream3 = new CryptoStream(stream2, transform, CryptoStreamMode.Write);
            // The buffer is sized to the whole file and written through the encryptor. Closing
            // `stream3` first flushes the final padded block into `stream2` before `stream2` is
            // closed.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            stream3.Write(buffer, 0, buffer.Length);
            stream3.Close();
            stream.Close();
            stream2.Close();
        }
    }
}
