/*
 * Turns Base64 text into a string by reading the decoded bytes as UTF-16 little-endian; invalid
 * Base64 throws a FormatException.
 */
using System;
using System.Text;

internal class StringDecoder
{
    internal static string Decode(string text)
    {
        byte[] bytes = Convert.FromBase64String(text);
        string result = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        return result;
    }
}
