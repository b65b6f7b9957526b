/*
 * Turns a Base64 string back into text by reading its bytes as UTF-16 little-endian; malformed
 * Base64 throws FormatException.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Management;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

internal class StringDecoder
{
    internal static string Decode(string e)
    {
        byte[] bytes = Convert.FromBase64String(e);
        string text = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        return text;
    }
}
