/*
 * Reverses two text encodings: one flips each character's low byte, and the other turns Base64
 * into UTF-16 text. The remaining helpers return constants or do nothing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using HRBusiness;
using System.Text;
using attsystem.forms;
using System.Data;
using System.Resources;
using System.Drawing.Drawing2D;

internal class StringDecoder
{
	private static bool firstFlag = false;

	private static bool secondFlag = false;

	private static bool thirdFlag = false;

	private static bool enabled;

	internal static void SetEnabled(bool value)
	{
	}

	internal static string InvertChars(string value)
	{
		string text = "";
		int index;
		for (index = 0; index < value.Length; index++)
		{
			// The byte cast keeps only the low 8 bits, so 'A' (65) becomes 190, and applying the
			// method twice restores any character below 256.
			text = text + (char)(255 - (byte)value[index]);
		}
		return text;
	}

	internal static string DecodeBase64Unicode(string value)
	{
		// Invalid Base64 throws FormatException here; Encoding.Unicode then reads the bytes as
		// UTF-16 little-endian, two bytes per character.
		byte[] bytes = Convert.FromBase64String(value);
		return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
	}

	internal static int GetZero()
	{
		return 0;
	}

	internal static object GetNull()
	{
		return null;
	}

	internal static void DoNothing()
	{
	}
}
