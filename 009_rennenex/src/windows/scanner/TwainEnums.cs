/*
 * Defines the TWAIN constants used by the scanner code: a public command enum and internal
 * short-based enums that mirror TWAIN condition codes, capabilities, data groups, container types,
 * return codes and item types.
 */
using System;

namespace rennenex.windows.scanner
{
	#region  Commands
	public enum TwainCommand
	{
		Not = -1,
		Null = 0,
		TransferReady = 1,
		CloseRequest = 2,
		CloseOk = 3,
		DeviceEvent = 4
	} // TwainCommand
	#endregion

	enum TwCC : short
	{
		Success = 0x0000,
		Bummer = 0x0001,
		LowMemory = 0x0002,
		NoDS = 0x0003,
		MaxConnections = 0x0004,
		OperationError = 0x0005,
		BadCap = 0x0006,
		BadProtocol = 0x0009,
		BadValue = 0x000a,
		SeqError = 0x000b,
		BadDest = 0x000c,
		CapUnsupported = 0x000d,
		CapBadOperation = 0x000e,
		CapSeqError = 0x000f,
		Denied = 0X0010,
		FileExists = 0x0011,
		FileNotFound = 0x0012,
		NotEmpty = 0x0013,
		PaperJam = 0x0014,
		PaperDoubleFeed = 0x0015,
		FileWriteError = 0x0016,
		CheckDeviceOnline = 0x0017
	}

	/// <summary>
	/// XferCount is numbered 0x0001, while the I-prefixed members start at 0x0100.
	/// </summary>
	enum TwCap : short
	{
		XferCount = 0x0001,
		ICompression = 0x0100,
		IPixelType = 0x0101,
		IUnits = 0x0102,
		IXferMech = 0x0103
	}

	/// <summary>
	/// Marked Flags so that data groups can be combined, e.g. Control | Image gives 0x0003.
	/// </summary>
	[Flags]
	enum TwDG : short
	{
		Control = 0x0001,
		Image = 0x0002,
		Audio = 0x0004
	}

	/// <summary>
	/// DontCare is -1, which is 0xFFFF when read as a 16-bit value.
	/// </summary>
	enum TwOn : short
	{
		Enum = 4,
		DontCare = -1,
		One = 5,
		Array = 3,
		Range = 6
	}

	enum TwRC : short
	{
		Success = 0x0000,
		Failure = 0x0001,
		CheckStatus = 0x0002,
		Cancel = 0x0003,
		DSEvent = 0x0004,
		NotDSEvent = 0x0005,
		XferDone = 0x0006,
		EndOfList = 0x0007,
		InfoNotSupported = 0x0008,
		DataNotAvailable = 0x0009
	}

	/// <summary>
	/// Str512 is 14 and comes after Str1024 = 13, so the values do not follow string length.
	/// </summary>
	enum TwType : short
	{
		Int8 = 0x0000,
		Int16 = 0x0001,
		Int32 = 2,
		UInt8 = 3,
		UInt16 = 4,
		UInt32 = 5,
		Bool = 6,
		Fix32 = 7,
		Frame = 8,
		Str32 = 9,
		Str64 = 10,
		Str128 = 11,
		Str255 = 12,
		Str1024 = 13,
		Str512 = 14
	}
}
