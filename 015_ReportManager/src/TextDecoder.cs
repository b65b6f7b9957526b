/*
 * Turns Base64 text into a string by reading the decoded bytes as UTF-16 little-endian.
 */
using System;
using System.Windows.Forms;
internal class TextDecoder {
    static internal string DecodeBase64Text(string e) {
        byte[] bytes = Convert.FromBase64String(e);
        string text = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        return text;
    }
}
