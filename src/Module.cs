/*
 * Provides the native entry points and low-level helpers that the rest of the program calls. It
 * declares kernel32 serial-port, event and process functions and native C/C++ runtime routines,
 * and converts a large __setup_ifo buffer between byte orders in place. BigendProg drives that
 * conversion by calling DW_bigend and W_bigend at fixed offsets, one routine per section. The
 * GCHandle slot helpers let native structs hold a reference to a managed SetupProf, StrData or
 * MainForm. Thin shims stand in for C++ string, allocator and locale operations, and there are
 * small text, key-input, drawing and calendar helpers; the calendar helpers share CalcDayNum and
 * one weekday formula.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using SX650;


internal partial class Module
{
	/// <summary>
	/// Kernel32 handles and BOOL results are declared as int; a zero BOOL result means the call
	/// failed, by the Win32 convention.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "CreateEvent", CharSet = CharSet.Auto)]
	public static unsafe extern int CreateEvent(void* lpEventAttributes, int bManualReset, int bInitialState, void* lpName);

	[DllImport("kernel32.dll", EntryPoint = "SetCommState", CharSet = CharSet.Auto)]
	public static unsafe extern int SetCommState(int hFile, _DCB* lpDCB);

	[DllImport("kernel32.dll", EntryPoint = "GetCommState", CharSet = CharSet.Auto)]
	public static unsafe extern int GetCommState(int hFile, _DCB* lpDCB);

	[DllImport("kernel32.dll", EntryPoint = "SetCommTimeouts", CharSet = CharSet.Auto)]
	public static unsafe extern int SetCommTimeouts(int hFile, _COMMTIMEOUTS* lpCommTimeouts);

	[DllImport("kernel32.dll", EntryPoint = "GetCommTimeouts", CharSet = CharSet.Auto)]
	public static unsafe extern int GetCommTimeouts(int hFile, _COMMTIMEOUTS* lpCommTimeouts);

	[DllImport("kernel32.dll", EntryPoint = "SetupComm", CharSet = CharSet.Auto)]
	public static extern int SetupComm(int hFile, uint dwInQueue, uint dwOutQueue);

	[DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto)]
	public static unsafe extern int CreateFile([MarshalAs(UnmanagedType.LPTStr)]string lpFileName, uint dwDesiredAccess, uint dwShareMode, void* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile);

	[DllImport("kernel32.dll", EntryPoint = "WriteFile", CharSet = CharSet.Auto)]
	public static unsafe extern int WriteFile(int hFile, void* lpBuffer, uint nNumberOfBytesToWrite, void* lpNumberOfBytesWritten, void* lpOverlapped);

	[DllImport("kernel32.dll", EntryPoint = "ClearCommError", CharSet = CharSet.Auto)]
	public static unsafe extern int ClearCommError(int hFile, void* lpErrors, void* lpStat);

	[DllImport("kernel32.dll", EntryPoint = "ResetEvent", CharSet = CharSet.Auto)]
	public static extern int ResetEvent(int hEvent);

	[DllImport("kernel32.dll", EntryPoint = "GetOverlappedResult", CharSet = CharSet.Auto)]
	public static unsafe extern int GetOverlappedResult(int hFile, void* lpOverlapped, void* lpNumberOfBytesTransferred, int bWait);

	/// <summary>
	/// Passing the first element of an int array by ref hands the whole contiguous array to the
	/// wait, so nCount handles can be waited on at once.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "WaitForMultipleObjects", CharSet = CharSet.Auto)]
	public static extern uint WaitForMultipleObjects(uint nCount, ref int lpHandles, int fWaitAll, uint dwMilliseconds);

	[DllImport("kernel32.dll", EntryPoint = "ReadFile", CharSet = CharSet.Auto)]
	public static unsafe extern int ReadFile(int hFile, void* lpBuffer, uint nNumberOfBytesToRead, void* lpNumberOfBytesRead, void* lpOverlapped);

	[DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Auto)]
	public static extern int CloseHandle(int hObject);

	[DllImport("kernel32.dll", EntryPoint = "PurgeComm", CharSet = CharSet.Auto)]
	public static extern int PurgeComm(int hFile, uint dwFlags);

	/// <summary>
	/// These extern entries carry MethodImplOptions.Unmanaged and no DllImport, so they bind to
	/// native code inside the same image rather than to an exported DLL function.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memcmp(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Auto)]
	public unsafe static extern void* GetCurrentProcess();

	[DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", CharSet = CharSet.Auto)]
	public unsafe static extern int SetProcessWorkingSetSize(void* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern short GetAsyncKeyState(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ReleaseMutex(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateMutexA(_SECURITY_ATTRIBUTES* p0, int p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* OpenMutexA(uint p0, int p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern void NativeHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void LockitDestroy(std._Lockit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern std._Lockit* LockitCreate(std._Lockit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StringBaseError1(std._String_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public unsafe static extern void StringBaseError2(std._String_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern uint _WinMainCRTStartup();

	/// <summary>
	/// Reads the 32-bit GCHandle value stored in the slot and casts its target, so a slot holding
	/// another type throws InvalidCastException; it behaves the same as SetupProfTarget.
	/// </summary>
	public unsafe static SetupProf SetupProfOf(SetupProfSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (SetupProf)gCHandle.Target;
	}

	public unsafe static StrData StrDataOf(StrDataSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (StrData)gCHandle.Target;
	}

	public unsafe static SX650.MainForm MainFormOf(MainFormSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (SX650.MainForm)gCHandle.Target;
	}

	/// <summary>
	/// Reverses the bytes of the single 32-bit field at offset 16 of the setup buffer; BigendProg
	/// repeats this step inline.
	/// </summary>
	public unsafe static void BigendProgInit_sAdmin(__setup_ifo* pRx)
	{
		Module.DW_bigend((uint*)((byte*)pRx + 16));
	}

	/// <summary>
	/// The cursor starts 4 bytes into each 80-byte record, so ptr - 4, ptr and ptr + 4 address a
	/// dword at record offset 0, a dword at 4 and a word at 8; 60 records span offsets 2072 to
	/// 6871.
	/// </summary>
	public unsafe static void BigendProgInit_sUser(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 2076;
		uint num = 60u;
		do
		{
			Module.DW_bigend((uint*)(ptr - 4));
			Module.DW_bigend((uint*)ptr);
			Module.W_bigend((ushort*)(ptr + 4));
			ptr += 80;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Changes nothing in the buffer, and BigendProg does not call it.
	/// </summary>
	public unsafe static void BigendProgInit_sLvl(__setup_ifo* pRx)
	{
	}

	/// <summary>
	/// Swaps four consecutive words at offsets 20 to 27, then eight consecutive dwords from offset
	/// 60 to 91.
	/// </summary>
	public unsafe static void BigendProgInit_sAlm(__setup_ifo* pRx)
	{
		Module.W_bigend((ushort*)((byte*)pRx + 20));
		Module.W_bigend((ushort*)((byte*)pRx + 22));
		Module.W_bigend((ushort*)((byte*)pRx + 24));
		Module.W_bigend((ushort*)((byte*)pRx + 26));
		byte* ptr = (byte*)pRx + 60;
		uint num = 8u;
		do
		{
			Module.DW_bigend((uint*)ptr);
			ptr += 4;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Each 48-byte record starts at 6912; the ten calls cover dwords at record offsets 0 through
	/// 36 (even slots first, then odd), and the last 8 bytes stay as they are. The order does not
	/// matter because each call touches its own 4 bytes.
	/// </summary>
	public unsafe static void BigendProgInit_sAlmSche(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 6920;
		uint num = 64u;
		do
		{
			Module.DW_bigend((uint*)(ptr - 8));
			Module.DW_bigend((uint*)ptr);
			Module.DW_bigend((uint*)(ptr + 8));
			Module.DW_bigend((uint*)(ptr + 16));
			Module.DW_bigend((uint*)(ptr + 24));
			Module.DW_bigend((uint*)(ptr - 4));
			Module.DW_bigend((uint*)(ptr + 4));
			Module.DW_bigend((uint*)(ptr + 12));
			Module.DW_bigend((uint*)(ptr + 20));
			Module.DW_bigend((uint*)(ptr + 28));
			ptr += 48;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Records of 16 bytes start at 9978: words at record offsets 0, 2 and 4, then dwords at 6 and
	/// 10, with the final 2 bytes left alone, repeated 1024 times.
	/// </summary>
	public unsafe static void BigendProgInit_sAlmEvt(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 9980;
		uint num = 1024u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.W_bigend((ushort*)ptr);
			Module.W_bigend((ushort*)(ptr + 2));
			Module.DW_bigend((uint*)(ptr + 4));
			Module.DW_bigend((uint*)(ptr + 8));
			ptr += 16;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// 256 records of 24 bytes from 26364; only the dwords at record offsets 0, 4 and 16 are
	/// reversed.
	/// </summary>
	public unsafe static void BigendProgInit_sSche(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 26368;
		uint num = 256u;
		do
		{
			Module.DW_bigend((uint*)(ptr - 4));
			Module.DW_bigend((uint*)ptr);
			Module.DW_bigend((uint*)(ptr + 12));
			ptr += 24;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// 128 records of 48 bytes from 32540, reversing the dwords at record offsets 0, 4 and 8.
	/// </summary>
	public unsafe static void BigendProgInit_sCamEvt(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 32544;
		uint num = 128u;
		do
		{
			Module.DW_bigend((uint*)(ptr - 4));
			Module.DW_bigend((uint*)ptr);
			Module.DW_bigend((uint*)(ptr + 4));
			ptr += 48;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// 16384 records of 8 bytes from 38648, each fully covered by one dword and two words, so the
	/// section runs to offset 169719.
	/// </summary>
	public unsafe static void BigendProgInit_sStep(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 38652;
		uint num = 16384u;
		do
		{
			Module.DW_bigend((uint*)(ptr - 4));
			Module.W_bigend((ushort*)ptr);
			Module.W_bigend((ushort*)(ptr + 2));
			ptr += 8;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Only the first word of each 4-byte entry is swapped; the second word of each entry keeps its
	/// byte order.
	/// </summary>
	public unsafe static void BigendProgInit_sTseq(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 169722;
		uint num = 64u;
		do
		{
			Module.W_bigend((ushort*)ptr);
			ptr += 4;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// 32 groups with a 64-byte stride, but only the first 16 words (32 bytes) of each group are
	/// reversed.
	/// </summary>
	public unsafe static void BigendProgInit_sGseq(__setup_ifo* pRx)
	{
		byte* pt = (byte*)pRx + 170008;
		uint num = 32u;
		do
		{
			byte* ptr = pt;
			uint num2 = 16u;
			do
			{
				Module.W_bigend((ushort*)ptr);
				ptr += 2;
				num2--;
			}
			while (num2 > 0u);
			// Advancing pt by 64 rather than to ptr skips the second half of each group.
			pt += 64;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// The inner cursor starts 10 bytes into a 16-byte record at 172024: a dword at record offset 0
	/// and words at 8, 10, 12 and 14, leaving bytes 4 to 7 unchanged.
	/// </summary>
	public unsafe static void BigendProgInit_sCu(__setup_ifo* pRx)
	{
		byte* pt = (byte*)pRx + 172034;
		uint num = 2u;
		do
		{
			byte* ptr = pt;
			uint num2 = 4u;
			do
			{
				Module.DW_bigend((uint*)(ptr - 10));
				Module.W_bigend((ushort*)(ptr - 2));
				Module.W_bigend((ushort*)ptr);
				Module.W_bigend((ushort*)(ptr + 2));
				Module.W_bigend((ushort*)(ptr + 4));
				ptr += 16;
				num2--;
			}
			while (num2 > 0u);
			// Setting pt to ptr makes the two outer passes contiguous, so this is 8 consecutive
			// records in total.
			pt = ptr;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Two passes of 16 dwords placed back to back, that is 32 consecutive dwords from offset
	/// 172152.
	/// </summary>
	public unsafe static void BigendProgInit_dwMonUse(__setup_ifo* pRx)
	{
		byte* pt = (byte*)pRx + 172152;
		uint num = 2u;
		do
		{
			byte* ptr = pt;
			uint num2 = 16u;
			do
			{
				Module.DW_bigend((uint*)ptr);
				ptr += 4;
				num2--;
			}
			while (num2 > 0u);
			pt = ptr;
			num--;
		}
		while (num > 0u);
	}

	public unsafe static void BigendProgInit_sCom(__setup_ifo* pRx)
	{
	}

	/// <summary>
	/// 272 entries of 4 bytes starting at 900, each holding two words.
	/// </summary>
	public unsafe static void BigendProgInit_sCam(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 902;
		uint num = 272u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.W_bigend((ushort*)ptr);
			ptr += 4;
			num--;
		}
		while (num > 0u);
	}

	public unsafe static void BigendProgInit_bIndicate(__setup_ifo* pRx)
	{
	}

	/// <summary>
	/// One dword at offset 1988; BigendProg performs the same swap inline.
	/// </summary>
	public unsafe static void BigendProgInit_sDST(__setup_ifo* pRx)
	{
		Module.DW_bigend((uint*)((byte*)pRx + 1988));
	}

	/// <summary>
	/// 16 records of 40 bytes from 262: a word at record offset 0, a dword at 2, then sixteen words
	/// from 6 to 37, leaving the last 2 bytes as they are.
	/// </summary>
	public unsafe static void BigendProgInit_sDev(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 264;
		uint num = 16u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.DW_bigend((uint*)ptr);
			Module.W_bigend((ushort*)(ptr + 4));
			Module.W_bigend((ushort*)(ptr + 6));
			Module.W_bigend((ushort*)(ptr + 8));
			Module.W_bigend((ushort*)(ptr + 10));
			Module.W_bigend((ushort*)(ptr + 12));
			Module.W_bigend((ushort*)(ptr + 14));
			Module.W_bigend((ushort*)(ptr + 16));
			Module.W_bigend((ushort*)(ptr + 18));
			Module.W_bigend((ushort*)(ptr + 20));
			Module.W_bigend((ushort*)(ptr + 22));
			Module.W_bigend((ushort*)(ptr + 24));
			Module.W_bigend((ushort*)(ptr + 26));
			Module.W_bigend((ushort*)(ptr + 28));
			Module.W_bigend((ushort*)(ptr + 30));
			Module.W_bigend((ushort*)(ptr + 32));
			Module.W_bigend((ushort*)(ptr + 34));
			ptr += 40;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Four consecutive words from 172312, done as two passes of two.
	/// </summary>
	public unsafe static void BigendProgInit_widSX(__setup_ifo* pRx)
	{
		byte* pt = (byte*)pRx + 172312;
		uint num = 2u;
		do
		{
			byte* ptr = pt;
			uint num2 = 2u;
			do
			{
				Module.W_bigend((ushort*)ptr);
				ptr += 2;
				num2--;
			}
			while (num2 > 0u);
			pt = ptr;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// 256 records of 40 bytes from 172320, each swapped entirely as twenty words.
	/// </summary>
	public unsafe static void BigendProgInit_wCamT(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 172322;
		uint num = 256u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.W_bigend((ushort*)ptr);
			Module.W_bigend((ushort*)(ptr + 2));
			Module.W_bigend((ushort*)(ptr + 4));
			Module.W_bigend((ushort*)(ptr + 6));
			Module.W_bigend((ushort*)(ptr + 8));
			Module.W_bigend((ushort*)(ptr + 10));
			Module.W_bigend((ushort*)(ptr + 12));
			Module.W_bigend((ushort*)(ptr + 14));
			Module.W_bigend((ushort*)(ptr + 16));
			Module.W_bigend((ushort*)(ptr + 18));
			Module.W_bigend((ushort*)(ptr + 20));
			Module.W_bigend((ushort*)(ptr + 22));
			Module.W_bigend((ushort*)(ptr + 24));
			Module.W_bigend((ushort*)(ptr + 26));
			Module.W_bigend((ushort*)(ptr + 28));
			Module.W_bigend((ushort*)(ptr + 30));
			Module.W_bigend((ushort*)(ptr + 32));
			Module.W_bigend((ushort*)(ptr + 34));
			Module.W_bigend((ushort*)(ptr + 36));
			ptr += 40;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Fixed fields from 182564 to 182603, a mix of words and dwords in the order laid out here.
	/// </summary>
	public unsafe static void BigendProgInit_sPSD(__setup_ifo* pRx)
	{
		Module.W_bigend((ushort*)((byte*)pRx + 182564));
		Module.W_bigend((ushort*)((byte*)pRx + 182566));
		Module.W_bigend((ushort*)((byte*)pRx + 182568));
		Module.W_bigend((ushort*)((byte*)pRx + 182570));
		Module.DW_bigend((uint*)((byte*)pRx + 182572));
		Module.W_bigend((ushort*)((byte*)pRx + 182576));
		Module.W_bigend((ushort*)((byte*)pRx + 182578));
		Module.DW_bigend((uint*)((byte*)pRx + 182580));
		Module.W_bigend((ushort*)((byte*)pRx + 182584));
		Module.W_bigend((ushort*)((byte*)pRx + 182586));
		Module.DW_bigend((uint*)((byte*)pRx + 182588));
		Module.W_bigend((ushort*)((byte*)pRx + 182592));
		Module.W_bigend((ushort*)((byte*)pRx + 182594));
		Module.DW_bigend((uint*)((byte*)pRx + 182596));
		Module.DW_bigend((uint*)((byte*)pRx + 182600));
	}

	/// <summary>
	/// 1024 records of 8 bytes from 182608: words at record offsets 0 and 2, and a dword at 4.
	/// </summary>
	public unsafe static void BigendProgInit_sCamP(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 182610;
		uint num = 1024u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.W_bigend((ushort*)ptr);
			Module.DW_bigend((uint*)(ptr + 2));
			ptr += 8;
			num--;
		}
		while (num > 0u);
	}

	public unsafe static void BigendProgInit_sRS232C(__setup_ifo* pRx)
	{
		Module.W_bigend((ushort*)((byte*)pRx + 190802));
	}

	/// <summary>
	/// 64 records of 26 bytes from 190804, each swapped entirely as thirteen words.
	/// </summary>
	public unsafe static void BigendProgInit_wBitmap(__setup_ifo* pRx)
	{
		byte* ptr = (byte*)pRx + 190806;
		uint num = 64u;
		do
		{
			Module.W_bigend((ushort*)(ptr - 2));
			Module.W_bigend((ushort*)ptr);
			Module.W_bigend((ushort*)(ptr + 2));
			Module.W_bigend((ushort*)(ptr + 4));
			Module.W_bigend((ushort*)(ptr + 6));
			Module.W_bigend((ushort*)(ptr + 8));
			Module.W_bigend((ushort*)(ptr + 10));
			Module.W_bigend((ushort*)(ptr + 12));
			Module.W_bigend((ushort*)(ptr + 14));
			Module.W_bigend((ushort*)(ptr + 16));
			Module.W_bigend((ushort*)(ptr + 18));
			Module.W_bigend((ushort*)(ptr + 20));
			Module.W_bigend((ushort*)(ptr + 22));
			ptr += 26;
			num--;
		}
		while (num > 0u);
	}

	/// <summary>
	/// Runs every per-section swap that changes bytes, inlining the sAdmin, sTseq, sCam, sDST and
	/// sRS232C steps, and skips the empty sLvl, sCom and bIndicate routines. Each swap is its own
	/// inverse, so running this twice restores the original bytes; it must run exactly once per
	/// conversion direction.
	/// </summary>
	public unsafe static void BigendProg(__setup_ifo* pRx)
	{
		Module.DW_bigend((uint*)((byte*)pRx + 16));
		Module.BigendProgInit_sUser(pRx);
		Module.BigendProgInit_sAlm(pRx);
		Module.BigendProgInit_sAlmSche(pRx);
		Module.BigendProgInit_sAlmEvt(pRx);
		Module.BigendProgInit_sSche(pRx);
		Module.BigendProgInit_sCamEvt(pRx);
		Module.BigendProgInit_sStep(pRx);
		byte* ptr = (byte*)pRx + 169722;
		uint num = 64u;
		do
		{
			Module.W_bigend((ushort*)ptr);
			ptr += 4;
			num--;
		}
		while (num > 0u);
		Module.BigendProgInit_sGseq(pRx);
		Module.BigendProgInit_sCu(pRx);
		Module.BigendProgInit_dwMonUse(pRx);
		byte* ptr2 = (byte*)pRx + 902;
		uint num2 = 272u;
		do
		{
			Module.W_bigend((ushort*)(ptr2 - 2));
			Module.W_bigend((ushort*)ptr2);
			ptr2 += 4;
			num2--;
		}
		while (num2 > 0u);
		Module.DW_bigend((uint*)((byte*)pRx + 1988));
		Module.BigendProgInit_sDev(pRx);
		Module.BigendProgInit_widSX(pRx);
		Module.BigendProgInit_wCamT(pRx);
		Module.BigendProgInit_sPSD(pRx);
		Module.BigendProgInit_sCamP(pRx);
		Module.W_bigend((ushort*)((byte*)pRx + 190802));
		Module.BigendProgInit_wBitmap(pRx);
	}

	/// <summary>
	/// GCHandle.Alloc(null) creates a normal handle with no target, and its value is stored in the
	/// slot's first 4 bytes; Assign, Target and Free all rely on that value being present.
	/// </summary>
	public unsafe static SetupProfSlot* SetupProfHandleInit(SetupProfSlot* e)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		IntPtr ptr = (IntPtr)gCHandle;
		*(int*)e = ptr.ToInt32();
		return e;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so the slot must be initialized again before any later
	/// Assign or Target.
	/// </summary>
	public unsafe static void SetupProfHandleFree(SetupProfSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating a new one, so reassigning a slot
	/// allocates nothing and keeps the new object alive until Free.
	/// </summary>
	public unsafe static SetupProfSlot* SetupProfHandleAssign(SetupProfSlot* e, SetupProf t)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Target = t;
		return e;
	}

	/// <summary>
	/// Returns the handle's current target, which is null until Assign has been called.
	/// </summary>
	public unsafe static SetupProf SetupProfTarget(SetupProfSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (SetupProf)gCHandle.Target;
	}

	/// <summary>
	/// Same scheme as SetupProfHandleInit, for StrData slots.
	/// </summary>
	public unsafe static StrDataSlot* StrDataHandleInit(StrDataSlot* e)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		IntPtr ptr = (IntPtr)gCHandle;
		*(int*)e = ptr.ToInt32();
		return e;
	}

	public unsafe static void StrDataHandleFree(StrDataSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Free();
		*(int*)e = 0;
	}

	public unsafe static StrDataSlot* StrDataHandleAssign(StrDataSlot* e, StrData t)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Target = t;
		return e;
	}

	public unsafe static StrData StrDataTarget(StrDataSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (StrData)gCHandle.Target;
	}

	/// <summary>
	/// Same scheme as SetupProfHandleInit, for MainForm slots.
	/// </summary>
	public unsafe static MainFormSlot* MainFormHandleInit(MainFormSlot* e)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		IntPtr ptr = (IntPtr)gCHandle;
		*(int*)e = ptr.ToInt32();
		return e;
	}

	public unsafe static void MainFormHandleFree(MainFormSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Free();
		*(int*)e = 0;
	}

	public unsafe static MainFormSlot* MainFormHandleAssign(MainFormSlot* e, SX650.MainForm t)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Target = t;
		return e;
	}

	public unsafe static SX650.MainForm MainFormTarget(MainFormSlot* e)
	{
		IntPtr ptr = new IntPtr(*(int*)e);
		GCHandle gCHandle = (GCHandle)ptr;
		return (SX650.MainForm)gCHandle.Target;
	}

	public unsafe static void CharAssign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// memmove allows the source and destination ranges to overlap, and _Count is a number of
	/// bytes.
	/// </summary>
	public unsafe static sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)Module.memmove(_First1, _First2, _Count);
	}

	public unsafe static std.rebind_allocator* RebindAllocatorInit(std.rebind_allocator* e, std.rebind_allocator* __unnamed000)
	{
		return e;
	}

	/// <summary>
	/// Moves the pointer-sized member and zeroes the source, so only the destination owns it
	/// afterward.
	/// </summary>
	public unsafe static std._Timevec* TimevecMoveInit(std._Timevec* e, std._Timevec* _Right)
	{
		*(int*)e = *(int*)_Right;
		*(int*)_Right = 0;
		return e;
	}

	public unsafe static std._Timevec* TimevecMoveAssign(std._Timevec* e, std._Timevec* _Right)
	{
		*(int*)e = *(int*)_Right;
		*(int*)_Right = 0;
		return e;
	}

	/// <summary>
	/// Both locales share one implementation pointer, and LocaleIncref raises its reference count
	/// so that destroying either copy leaves the other valid.
	/// </summary>
	public unsafe static std.locale* LocaleCopy(std.locale* e, std.locale* _Right)
	{
		int ptr = *(int*)_Right;
		*(int*)e = ptr;
		Module.LocaleIncref(ptr);
		return e;
	}

	/// <summary>
	/// Sets capacity to 15, size to 0 and a terminating zero in the inline buffer before assigning;
	/// uint.MaxValue as the count copies the whole of _Right from position 0.
	/// </summary>
	public unsafe static std.basic_string* StringCopyInit(std.basic_string* e, std.basic_string* _Right)
	{
		*(int*)((byte*)e + 24) = 15;
		*(int*)((byte*)e + 20) = 0;
		*(sbyte*)((byte*)e + 4) = 0;
		Module.StringAssign(e, _Right, 0u, uint.MaxValue);
		return e;
	}

	/// <summary>
	/// The length is kept at byte offset 20 of the string object.
	/// </summary>
	public unsafe static uint StringSize(std.basic_string* e)
	{
		return (uint)(*(int*)((byte*)e + 20));
	}

	/// <summary>
	/// A capacity of 16 or more at offset 24 means offset 4 holds a heap pointer; below that, the
	/// characters sit inline at offset 4.
	/// </summary>
	public unsafe static sbyte* StringChars(std.basic_string* e)
	{
		byte* source;
		if (16 <= (uint)(*(int*)((byte*)e + 24)))
		{
			source = (byte*)(*(int*)((byte*)e + 4));
		}
		else
		{
			source = (byte*)((byte*)e + 4);
		}
		return (sbyte*)source;
	}

	public unsafe static std._String_val* StringValInit(std._String_val* e, std.allocator* _Al)
	{
		return e;
	}

	public unsafe static std.allocator* AllocatorInit(std.allocator* e, std.allocator* __unnamed000)
	{
		return e;
	}

	public unsafe static sbyte* StringCharsConst(std.basic_string* e)
	{
		byte* source;
		if (16 <= (uint)(*(int*)((byte*)e + 24)))
		{
			source = (byte*)(*(int*)((byte*)e + 4));
		}
		else
		{
			source = (byte*)((byte*)e + 4);
		}
		return (sbyte*)source;
	}

	/// <summary>
	/// The element count is ignored; the block is released with delete whatever its size.
	/// </summary>
	public unsafe static void AllocatorDeallocate(std.allocator* e, sbyte* _Ptr, uint __unnamed001)
	{
		Module.delete(_Ptr);
	}

	public unsafe static uint StringMaxSize(std.basic_string* e)
	{
		return 4294967294u;
	}

	public unsafe static sbyte* AllocatorAllocate(std.allocator* e, uint _Count)
	{
		return (sbyte*)Module.@new(_Count);
	}

	public unsafe static uint AllocatorMaxSize(std.allocator* e)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// The hint argument is ignored and _Count bytes are requested with new.
	/// </summary>
	public unsafe static sbyte* CharAllocate(uint _Count, sbyte* __unnamed001)
	{
		return (sbyte*)Module.@new(_Count);
	}

	public static short zGetAsyncKeyState(int vKey)
	{
		return Module.GetAsyncKeyState(vKey);
	}

	public unsafe static void zSetProcessWorkingSetSize()
	{
		// Passing the maximum value for both sizes asks Windows to trim as many pages as possible
		// from this process's working set.
		Module.SetProcessWorkingSetSize(Module.GetCurrentProcess(), uint.MaxValue, uint.MaxValue);
	}

	/// <summary>
	/// Maps the current culture to an index: 0 en, 1 ja, 2 fr, 3 es, 4 de, 5 it, 6 ru, 7 zh, plus 8
	/// for en-GB; for example fr-CA gives 2. Any unmatched language falls back to 0. LanguageCount
	/// and EnglishVariantCount must be at least 8 and 2, or the array writes throw.
	/// </summary>
	public static int get_CultureInfo()
	{
		CultureInfo currentCulture = CultureInfo.CurrentCulture;
		string twoLetterISOLanguageName = currentCulture.TwoLetterISOLanguageName;
		string name = currentCulture.Name;
		// Debug.WriteLine is compiled only into DEBUG builds.
		Debug.WriteLine($"sx1={twoLetterISOLanguageName} sc2={name}");
		string[] languages = new string[LanguageCount];
		languages[0] = "en";
		languages[1] = "ja";
		languages[2] = "fr";
		languages[3] = "es";
		languages[4] = "de";
		languages[5] = "it";
		languages[6] = "ru";
		languages[7] = "zh";
		string[] englishNames = new string[EnglishVariantCount];
		englishNames[0] = "en-US";
		englishNames[1] = "en-GB";
		int result = 0;
		for (int num = 0; num < languages.Length; num++)
		{
			if (string.Compare(twoLetterISOLanguageName, languages[num]) == 0)
			{
				result = num;
				// Only an exact "en-GB" name becomes 8; en-AU and other English cultures stay at
				// 0.
				if (num == 0 && string.Compare(name, englishNames[1]) == 0)
				{
					result = 8;
				}
				break;
			}
		}
		return result;
	}

	public static string time_box(int x)
	{
		return __z_box2(x);
	}

	/// <summary>
	/// Values above 9 are written as the tens part followed by the last digit, so 47 gives "47" and
	/// 123 gives "12" + "3" = "123"; values of 9 or less get a leading "0", so 5 gives "05".
	/// </summary>
	public static string __z_box2(int x)
	{
		if (x > 9)
		{
			int num = x % 10;
			return (x / 10).ToString() + num.ToString();
		}
		return "0" + x.ToString();
	}

	/// <summary>
	/// Zero becomes an empty string so that blank fields show no digit.
	/// </summary>
	public static string _zr_box(int x)
	{
		return (x != 0) ? x.ToString() : "";
	}

	/// <summary>
	/// Lets only '0' to '9' and backspace (code 8) through; setting Handled discards every other
	/// key, pasted text aside.
	/// </summary>
	public static void textBox_KeyPress_all(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar < 48 || e.KeyChar > 57)
		{
			if (e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}
	}

	/// <summary>
	/// Discards every typed character, so the combo box can only be changed by selecting an item.
	/// </summary>
	public static void comboBox_KeyPress_all(object sender, KeyPressEventArgs e)
	{
		e.Handled = true;
	}

	/// <summary>
	/// Centres my over pa: with pa = (100, 50, 400, 300) and a 200×100 box, x = 200 - 100 + 100 =
	/// 200 and y = 150 - 50 + 50 = 150.
	/// </summary>
	public static Rectangle CalcCenter(Rectangle pa, Rectangle my)
	{
		return new Rectangle(pa.Width / 2 - my.Width / 2 + pa.X, pa.Height / 2 - my.Height / 2 + pa.Y, my.Width, my.Height);
	}

	/// <summary>
	/// Clamps to [0, max - 1], with the upper bound applied last; if max is 0 or less, the result
	/// is max - 1, for example -1 when max is 0.
	/// </summary>
	public static int zIndex(int ix, int max)
	{
		if (ix < 0)
		{
			ix = 0;
		}
		int num = max - 1;
		if (ix > num)
		{
			ix = num;
		}
		return ix;
	}

	/// <summary>
	/// Writes UTF-16LE bytes, capped at max bytes, then two zero bytes, so pt needs room for max +
	/// 2 bytes.
	/// </summary>
	public unsafe static void ssCharCopy(sbyte* pt, string ss, int max)
	{
		UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
		int byteCount = unicodeEncoding.GetByteCount(ss);
		if (byteCount > max)
		{
			byteCount = max;
		}
		byte[] bytes = unicodeEncoding.GetBytes(ss);
		int num = 0;
		if (0 < byteCount)
		{
			do
			{
				*(sbyte*)(num + pt) = (sbyte)bytes[num];
				num++;
			}
			while (num < byteCount);
		}
		*(sbyte*)((byte*)pt + num) = 0;
		*(sbyte*)((byte*)pt + num + 1) = 0;
	}

	/// <summary>
	/// Characters outside ASCII are encoded as '?'; at most max bytes plus one zero terminator are
	/// written, so pt needs max + 1 bytes.
	/// </summary>
	public unsafe static void ssByteCopy(sbyte* pt, string ss, int max)
	{
		ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
		int byteCount = aSCIIEncoding.GetByteCount(ss);
		if (byteCount > max)
		{
			byteCount = max;
		}
		byte[] bytes = aSCIIEncoding.GetBytes(ss);
		int num = 0;
		if (0 < byteCount)
		{
			do
			{
				*(sbyte*)(num + pt) = (sbyte)bytes[num];
				num++;
			}
			while (num < byteCount);
		}
		*(sbyte*)(num + pt) = 0;
	}

	/// <summary>
	/// Counts 5-minute slots from midnight: 13:47 gives 13 × 12 + 47 / 5 = 156 + 9 = 165.
	/// </summary>
	public static int CNV_TIME(int hour, int minute)
	{
		return hour * 12 + minute / 5;
	}

	/// <summary>
	/// Converts seconds to 5-minute slots (288 per day): 3600 × 288 / 24 / 60 / 60 = 12. The
	/// product sec × 288 overflows int once sec exceeds 7,456,540.
	/// </summary>
	public static int CNV_SEC(int sec)
	{
		return sec * 288 / 24 / 60 / 60;
	}

	/// <summary>
	/// Reverses the four bytes in place, so bytes 44 33 22 11 become 11 22 33 44; applying it twice
	/// restores the original.
	/// </summary>
	public unsafe static void DW_bigend(uint* dt)
	{
		byte* ptr = (byte*)dt;
		byte b = *ptr;
		*ptr = ptr[3];
		ptr[3] = b;
		byte b2 = ptr[1];
		ptr[1] = ptr[2];
		ptr[2] = b2;
	}

	public unsafe static void W_bigend(ushort* dt)
	{
		byte* ptr = (byte*)dt;
		byte b = *ptr;
		*ptr = ptr[1];
		ptr[1] = b;
	}

	/// <summary>
	/// GetAsyncKeyState sets the sign bit while the key is down; after sign extension, &gt;&gt; 15
	/// yields -1, and &amp; 1 keeps just that bit.
	/// </summary>
	public static bool InputKeyCheck(int no)
	{
		return ((GetAsyncKeyState(no) >> 15) & 1) != 0;
	}

	/// <summary>
	/// Draws a dark line and then a lighter copy shifted one pixel right and down; both pens are
	/// disposed when the using block ends.
	/// </summary>
	public static void SX_line(Graphics gf, int x1, int y1, int x2, int y2)
	{
		using (Pen pen = new Pen(Color.FromArgb(32, 48, 64)), pen2 = new Pen(Color.FromArgb(128, 144, 176)))
		{
			gf.DrawLine(pen, x1, y1, x2, y2);
			gf.DrawLine(pen2, x1 + 1, y1 + 1, x2 + 1, y2 + 1);
		}
	}

	/// <summary>
	/// January and February count as months 13 and 14 of the previous year. The result runs from 0
	/// to 6 with 0 for Sunday: year 2024, month 3, day 1 gives (506 + 2018 + 1) % 7 = 5.
	/// </summary>
	public static int CalcWeek(int year, int month, int day)
	{
		if (month == 1 || month == 2)
		{
			year--;
			month += 12;
		}
		return (year / 4 + (year + ((month * 13 + 8) / 5 + year / 400 - year / 100)) + day) % 7;
	}

	/// <summary>
	/// Any month not listed, 2 included, reaches the leap test.
	/// </summary>
	public static int CalcDayNum(int year, int month)
	{
		switch (month)
		{
		case 1:
		case 3:
		case 5:
		case 7:
		case 8:
		case 10:
		case 12:
			return 31;
		case 4:
		case 6:
		case 9:
		case 11:
			return 30;
		}
		int lastYear = year - 1;
		// The two sums differ by 6 + L modulo 7, where L is 1 when year gains a Gregorian leap
		// day, so they match only in leap years: 2024 gives 5 and 5, so 29; 2023 gives 3 and 4, so
		// 28.
		if ((year + (year / 400 - year / 100) + year / 4 + 10) % 7 != (lastYear + (lastYear / 400 - lastYear / 100) + lastYear / 4 + 61) % 7)
		{
			return 28;
		}
		return 29;
	}

	/// <summary>
	/// Returns minutes from the start of the year to the start of the given day. For month 3, day 2
	/// in a common year: (31 + 28 + 2) × 1440 - 1440 = 86400. Months above 13 are reduced to 13,
	/// and months below 1 return 0.
	/// </summary>
	public static int CalcTimeConv(int year, int month, int day)
	{
		int num = 0;
		if (month > 13)
		{
			month = 13;
		}
		else if (month < 1)
		{
			return 0;
		}
		int num2 = 0;
		if (0 < month)
		{
			do
			{
				// num2 begins at 0 and that pass is skipped, so only months 1 to month - 1 are
				// summed.
				if (num2 != 0)
				{
					num = CalcDayNum(year, num2) + num;
				}
				num2++;
			}
			while (num2 < month);
		}
		// day is clamped into 1 through the length of month, as CalcDayNum reports it.
		if (day < 1)
		{
			day = 1;
		}
		num2 = CalcDayNum(year, month);
		if (day > num2)
		{
			day = num2;
		}
		return (num + day) * 1440 - 1440;
	}

	/// <summary>
	/// Returns the weekday as a one-bit mask, 1 &lt;&lt; weekday with Sunday as bit 0. For example,
	/// minute 0 of 2024 is evaluated as month 13 of 2023: (505 + 2043 + 1) % 7 = 1, giving mask 2.
	/// </summary>
	public static byte CalcWeekfromMinute(int year, int st_min)
	{
		int month = 1;
		int monthMinutes;
		while (true)
		{
			monthMinutes = CalcDayNum(year, month) * 1440;
			if (st_min < monthMinutes)
			{
				break;
			}
			st_min -= monthMinutes;
			month++;
			// After December's minutes are subtracted, month is 13 and the loop stops, so an
			// overflowing st_min is evaluated as month 13.
			if (month - 1 >= 12)
			{
				break;
			}
		}
		int day = 1;
		while (st_min >= 1440)
		{
			st_min -= 1440;
			day++;
			// The day count stops at 32, whatever minutes remain.
			if (day >= 32)
			{
				break;
			}
		}
		int weekMonth = month;
		int weekYear = year;
		if (month == 1 || month == 2)
		{
			weekYear = year - 1;
			weekMonth = month + 12;
		}
		// Uses the same weekday formula as CalcWeek, inlined here.
		return (byte)(1 << (weekYear / 4 + (weekYear + ((weekMonth * 13 + 8) / 5 + weekYear / 400 - weekYear / 100)) + day) % 7);
	}

	/// <summary>
	/// Returns false for any input.
	/// </summary>
	public static bool CyoufukuCheck(int nn, int xx, int year, int month)
	{
		return false;
	}

	/// <summary>
	/// First checks that n and x overlap, with touching ends not counting. It then tests whether m
	/// overlaps the span from the later start to the end of the earlier-starting range. With n =
	/// [0, 100], x = [50, 200] and m = [90, 120]: 100 &gt; 50, 50 &lt; 120 and 100 &gt; 90, so the
	/// result is true.
	/// </summary>
	public unsafe static bool CheckTimeChoufuku(__s_zDate* n_dt, __s_zDate* x_dt, __s_zDate* m_dt)
	{
		int nStart = n_dt->start;
		int xStart = x_dt->start;
		bool result;
		if (nStart < xStart)
		{
			int nEnd = n_dt->end;
			if (nEnd > xStart)
			{
				result = xStart < m_dt->end && nEnd > m_dt->start;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			// When the starts are equal, this branch is taken and x's end bounds the span.
			int xEnd = x_dt->end;
			if (xEnd > nStart)
			{
				result = nStart < m_dt->end && xEnd > m_dt->start;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}
}
