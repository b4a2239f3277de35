using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;

// The native types that Module's signatures name. Only what the code reads gets a field; the
// rest keep their native size.

/// <summary>Win32 DCB: the serial port's settings.</summary>
public struct _DCB
{
	public uint DCBlength;
	public uint BaudRate;
	public uint fBits;
	public ushort wReserved;
	public ushort XonLim;
	public ushort XoffLim;
	public byte ByteSize;
	public byte Parity;
	public byte StopBits;
	public sbyte XonChar;
	public sbyte XoffChar;
	public sbyte ErrorChar;
	public sbyte EofChar;
	public sbyte EvtChar;
	public ushort wReserved1;
}

/// <summary>Win32 COMMTIMEOUTS, in milliseconds.</summary>
public struct _COMMTIMEOUTS
{
	public uint ReadIntervalTimeout;
	public uint ReadTotalTimeoutMultiplier;
	public uint ReadTotalTimeoutConstant;
	public uint WriteTotalTimeoutMultiplier;
	public uint WriteTotalTimeoutConstant;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct _SECURITY_ATTRIBUTES
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _s__ThrowInfo
{
}

/// <summary>A time range: start at +0, end at +4.</summary>
public struct __s_zDate
{
	public int start;
	public int end;
}

/// <summary>
/// The device's setup block. Its size is the end of the last range that Module.BigendProg swaps.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 192468)]
public struct __setup_ifo
{
}

/// <summary>Handle slot of the program's SetupProf.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct SetupProfSlot
{
}

/// <summary>Handle slot of the program's StrData.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct StrDataSlot
{
}

/// <summary>Handle slot of the program's MainForm.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct MainFormSlot
{
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct _Lockit
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public struct _String_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public struct rebind_allocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct _Timevec
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct locale
	{
	}

	/// <summary>A string: chars at +4 (inline below capacity 16), size at +20, capacity at +24.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct basic_string
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct _String_val
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public struct allocator
	{
	}
}

internal partial class Module
{
	/// <summary>The number of languages and of English variants in get_CultureInfo.</summary>
	public const int LanguageCount = 8;
	public const int EnglishVariantCount = 2;

	/// <summary>Set by RS_Comm when the device refuses (NG) a transfer.</summary>
	public static volatile bool fReqNGend;

	/// <summary>The program's handle slots and its setup block, in host byte order.</summary>
	public unsafe static SetupProfSlot* pSetupProf;
	public unsafe static StrDataSlot* pStrData;
	public unsafe static MainFormSlot* pMainForm;
	public unsafe static __setup_ifo* pSetup;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void LocaleIncref(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.basic_string* StringAssign(std.basic_string* p0, std.basic_string* p1, uint p2, uint p3);

	/// <summary>
	/// True for an optional '-' followed by one or more digits.
	/// </summary>
	public static bool CheckStringNum(string ss)
	{
		return ss != null && Regex.IsMatch(ss, "^-?[0-9]+\\z");
	}
}
