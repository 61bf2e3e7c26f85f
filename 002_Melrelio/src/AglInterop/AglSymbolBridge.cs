/*
 * Exposes the AGLSym_ entry points of AGLink40.dll to managed code through public instance methods
 * of an internal class. Each entry point is declared once as a private static extern bound by an
 * explicit EntryPoint name. A matching public method with an Api suffix passes its arguments to
 * that extern in the same order and returns the native int without inspecting it. No method reads
 * or writes instance state, so any state that links one call to another lives behind the handles
 * the caller passes in. Pointer and IntPtr parameters leave every buffer's allocation, size and
 * lifetime to the caller.
 */
using Melrelio.AGLink.AGL4;
using System;
using System.Runtime.InteropServices;

namespace AglInterop
{
	/// <summary>
	/// The class declares no fields or constructors. An instance serves only to reach the
	/// forwarding methods, while the static externs are shared by every instance and thread.
	/// Nothing in this class serializes calls.
	/// </summary>
	internal class AglSymbolBridge : bOxwA5JUbF2eTTl5NhuA.AglBase
	{
		/// <summary>
		/// The extern has no CharSet, CallingConvention or SetLastError setting, so default
		/// marshaling applies. The library is loaded on the first call of any extern here, not when
		/// the class is created. A missing DLL raises DllNotFoundException and a missing export
		/// raises EntryPointNotFoundException at that first call. The IntPtr* lets native code
		/// store a pointer-sized value in caller storage, for example &amp;local inside an unsafe
		/// block, which is read after the call returns.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_OpenProject")]
		private static extern unsafe int NativeOpenProject(IntPtr hProject, IntPtr* symTable);

		/// <summary>
		/// SetLastError is left false, so Marshal.GetLastWin32Error reports nothing meaningful
		/// after this call. The returned int is the only outcome signal, and nothing here turns it
		/// into an exception.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_CloseProject")]
		private static extern int NativeCloseProject(IntPtr hProject);

		/// <summary>
		/// A byte array is blittable, so the marshaler pins it and passes the address of element 0
		/// instead of copying it. No terminator is appended. If the native side reads a
		/// zero-terminated name, the caller must include the trailing zero byte, e.g.
		/// Encoding.ASCII.GetBytes(name + "\0").
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_WriteCpuListToFile")]
		private static extern int NativeWriteCpuListToFile([In] byte[] filename);

		/// <summary>
		/// The count is written through the int* the caller supplies. A null pointer is passed
		/// through unchanged, and what the native side does with it is not decided here.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetProgramCount")]
		private static extern unsafe int NativeGetProgramCount(IntPtr hProject, int* len);

		/// <summary>
		/// This takes a handle named hList rather than hProject. Both are opaque IntPtr values that
		/// the managed code never checks or converts, so passing the wrong kind of handle is not
		/// caught on this side.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstProgram")]
		private static extern int NativeFindFirstProgram(IntPtr hList, IntPtr iData);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextProgram")]
		private static extern int NativeFindNextProgram(IntPtr hList, IntPtr iData);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseProgram")]
		private static extern int NativeFindCloseProgram(IntPtr hList);

		/// <summary>
		/// iData is an untyped address. The caller decides what it points at and must keep that
		/// memory valid until the call returns.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_SelectProgram")]
		private static extern int NativeSelectProgram(IntPtr hList, IntPtr iData);

		/// <summary>
		/// No handle is passed, so whatever this setting changes is not tied to any handle used
		/// through this class.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_SetLanguage")]
		private static extern int NativeSetLanguage(int lang);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbolCount")]
		private static extern unsafe int NativeGetSymbolCount(IntPtr hProject, int* len);

		/// <summary>
		/// psData is an untyped IntPtr, so the caller must supply memory large enough for whatever
		/// the native routine writes, for example from Marshal.AllocHGlobal, and free it
		/// afterwards. The marshaler neither allocates nor frees it. psUsed is a separate int the
		/// native code can write.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstSymbol")]
		private static extern unsafe int NativeFindFirstSymbol(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextSymbol")]
		private static extern unsafe int NativeFindNextSymbol(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseSymbol")]
		private static extern int NativeFindCloseSymbol(IntPtr hList);

		/// <summary>
		/// Each Filter declaration repeats its unfiltered counterpart's parameters in the same
		/// order and adds one trailing IntPtr filter.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbolCountFilter")]
		private static extern unsafe int NativeGetSymbolCountFilter(IntPtr hProject, int* len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstSymbolFilter")]
		private static extern unsafe int NativeFindFirstSymbolFilter(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjDBCount")]
		private static extern unsafe int NativeReadPrjDBCount(IntPtr hProject, int* len);

		/// <summary>
		/// Entries are written as ushort values into caller memory, with len passed by value
		/// alongside. The pointer must stay valid during the call: a stackalloc ushort[n] needs no
		/// pinning, while a managed ushort[] must be pinned with fixed.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjDBList")]
		private static extern unsafe int NativeReadPrjDBList(IntPtr hList, ushort* iData, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjDBCountFilter")]
		private static extern unsafe int NativeReadPrjDBCountFilter(IntPtr hProject, int* len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjDBListFilter")]
		private static extern unsafe int NativeReadPrjDBListFilter(IntPtr hList, ushort* iData, int len, IntPtr filter);

		/// <summary>
		/// iDb is passed by value as a plain int, while the result comes back through the len
		/// pointer.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDbSymbolCount")]
		private static extern unsafe int NativeGetDbSymbolCount(IntPtr hProject, int iDb, int* len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstDbSymbol")]
		private static extern unsafe int NativeFindFirstDbSymbol(IntPtr hList, int iDb, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed);

		/// <summary>
		/// Unlike FindFirstDbSymbol, this takes no iDb, so the block number reaches the native side
		/// only on the first call.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextDbSymbol")]
		private static extern unsafe int NativeFindNextDbSymbol(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseDbSymbol")]
		private static extern int NativeFindCloseDbSymbol(IntPtr hList);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDbSymbolCountFilter")]
		private static extern unsafe int NativeGetDbSymbolCountFilter(IntPtr hProject, int iDb, int* len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstDbSymbolFilter")]
		private static extern unsafe int NativeFindFirstDbSymbolFilter(IntPtr hList, int iDb, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed, IntPtr filter);

		/// <summary>
		/// The Ex pair moves per-symbol data through the single untyped pEx address instead of
		/// separate iObj, iCtx, psData and psUsed arguments.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstDbSymbolEx")]
		private static extern int NativeFindFirstDbSymbolEx(IntPtr hList, int iDb, IntPtr iObj, IntPtr pEx);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextDbSymbolEx")]
		private static extern int NativeFindNextDbSymbolEx(IntPtr hList, IntPtr pEx);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDbSymbolExComment")]
		private static extern int NativeGetDbSymbolExComment(IntPtr hList, IntPtr pEx);

		/// <summary>
		/// pszSymbol is a raw address, so the caller must marshal the text itself, e.g.
		/// Marshal.StringToHGlobalAnsi, and release it with Marshal.FreeHGlobal after the call, in
		/// whatever encoding the native side reads.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbolFromText")]
		private static extern int NativeGetSymbolFromText(IntPtr hProject, IntPtr iObj, IntPtr pszSymbol, IntPtr iSym, IntPtr iElement, IntPtr piAccess);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetReadMixFromText")]
		private static extern int NativeGetReadMixFromText(IntPtr hProject, IntPtr pszText, IntPtr pbMix, IntPtr piAccess);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetReadMixFromTextEx")]
		private static extern int NativeGetReadMixFromTextEx(IntPtr hProject, IntPtr pszText, IntPtr pbMix, IntPtr piAccess, IntPtr piLocation);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbolFromTextEx")]
		private static extern int NativeGetSymbolFromTextEx(IntPtr hProject, IntPtr pszSymbol, IntPtr pData);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbol")]
		private static extern int NativeGetSymbol(IntPtr hProject, IntPtr iObj, IntPtr iSym, IntPtr psName, IntPtr pszOut, IntPtr piAccess);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetSymbolEx")]
		private static extern int NativeGetSymbolEx(IntPtr hProject, IntPtr iObj, IntPtr pData);

		/// <summary>
		/// Like every declaration here, this returns the native int unchanged and raises nothing on
		/// failure.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_OpenAlarms")]
		private static extern int NativeOpenAlarms(IntPtr hProject);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_CloseAlarms")]
		private static extern int NativeCloseAlarms(IntPtr hProject);

		/// <summary>
		/// The alarm search takes hProject, not a separate list handle, and returns each alarm
		/// number through the caller's int.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstAlarmData")]
		private static extern unsafe int NativeFindFirstAlarmData(IntPtr hProject, int* alarmNr);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextAlarmData")]
		private static extern unsafe int NativeFindNextAlarmData(IntPtr hProject, int* alarmNr);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseAlarmData")]
		private static extern int NativeFindCloseAlarmData(IntPtr hProject);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmData")]
		private static extern int NativeGetAlarmData(IntPtr hProject, int alarmNr, IntPtr pData);

		/// <summary>
		/// psOut and len travel together. The caller allocates the output buffer and passes its
		/// capacity, and nothing here checks that the two agree.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmName")]
		private static extern int NativeGetAlarmName(IntPtr hProject, int alarmNr, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmType")]
		private static extern int NativeGetAlarmType(IntPtr hProject, int alarmNr, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmBaseName")]
		private static extern int NativeGetAlarmBaseName(IntPtr hProject, int alarmNr, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmTypeName")]
		private static extern int NativeGetAlarmTypeName(IntPtr hProject, int alarmNr, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSignalCount")]
		private static extern unsafe int NativeGetAlarmSignalCount(IntPtr hProject, int alarmNr, int* iCount);

		/// <summary>
		/// alarmNr and iSig both go by value; only the result travels back through the pointer.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmMsgClass")]
		private static extern unsafe int NativeGetAlarmMsgClass(IntPtr hProject, int alarmNr, int iSig, int* pMsgClass);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmPriority")]
		private static extern unsafe int NativeGetAlarmPriority(IntPtr hProject, int alarmNr, int iSig, int* pPriority);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmAckGroup")]
		private static extern unsafe int NativeGetAlarmAckGroup(IntPtr hProject, int alarmNr, int iSig, int* pAckGroup);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmAcknowledge")]
		private static extern unsafe int NativeGetAlarmAcknowledge(IntPtr hProject, int alarmNr, int iSig, int* piAck);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmProtocol")]
		private static extern unsafe int NativeGetAlarmProtocol(IntPtr hProject, int alarmNr, int* piProtocol);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmDispGroup")]
		private static extern unsafe int NativeGetAlarmDispGroup(IntPtr hProject, int alarmNr, int* pDispGroup);

		/// <summary>
		/// Two independent outputs are written, so both pointers must address separate, valid int
		/// storage.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstAlarmTextLanguage")]
		private static extern unsafe int NativeFindFirstAlarmTextLanguage(IntPtr hProject, int* piLanguage, int* pbDefault);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextAlarmTextLanguage")]
		private static extern unsafe int NativeFindNextAlarmTextLanguage(IntPtr hProject, int* piLanguage, int* pbDefault);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseAlarmTextLanguage")]
		private static extern int NativeFindCloseAlarmTextLanguage(IntPtr hProject);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_SetAlarmTextDefaultLanguage")]
		private static extern int NativeSetAlarmTextDefaultLanguage(IntPtr hProject, int iLanguage);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmText")]
		private static extern int NativeGetAlarmText(IntPtr hProject, int alarmNr, int iSig, int iText, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmInfo")]
		private static extern int NativeGetAlarmInfo(IntPtr hProject, int alarmNr, int iSig, int iText, IntPtr psOut, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmAddText")]
		private static extern int NativeGetAlarmAddText(IntPtr hProject, int alarmNr, int iSig, int iText, int iAdd, IntPtr psOut, int len);

		/// <summary>
		/// Four int* outputs are passed. A call such as GetAlarmSCANOperandApi(h, n, &amp;a,
		/// &amp;b, &amp;c, &amp;d) with four locals needs no pinning, because locals do not move.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSCANOperand")]
		private static extern unsafe int NativeGetAlarmSCANOperand(IntPtr hProject, int alarmNr, int* iCtx, int* ldb, int* pObj, int* pCtx);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSCANInterval")]
		private static extern unsafe int NativeGetAlarmSCANInterval(IntPtr hProject, int alarmNr, int* iInt);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSCANAddValue")]
		private static extern unsafe int NativeGetAlarmSCANAddValue(IntPtr hProject, int alarmNr, int iIdx, int* iCtx, int* ldb, int* pObj, int* pCtx);

		/// <summary>
		/// RESULT40_ALARM_SCANPLACE comes from the AGL4 import. Taking its address requires it to
		/// be an unmanaged struct, so a local instance can be passed as &amp;local.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSCANOperandEx")]
		private static extern unsafe int NativeGetAlarmSCANOperandEx(IntPtr hProject, int alarmNr, RESULT40_ALARM_SCANPLACE* pScanEx);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetAlarmSCANAddValueEx")]
		private static extern unsafe int NativeGetAlarmSCANAddValueEx(IntPtr hProject, int alarmNr, int iIdx, RESULT40_ALARM_SCANPLACE* pScanEx);

		/// <summary>
		/// wise is a plain int by value. The three IntPtr arguments are opaque addresses whose
		/// targets the caller owns.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FormatMessage")]
		private static extern int NativeFormatMessage(IntPtr hProject, IntPtr iObj, IntPtr iRow, IntPtr iClass, int wise);

		/// <summary>
		/// The filter address is passed to both the first and next calls, with the selection
		/// returned through ptlSel.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstTextlib")]
		private static extern unsafe int NativeFindFirstTextlib(IntPtr hProject, IntPtr filter, int* ptlSel);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextTextlib")]
		private static extern unsafe int NativeFindNextTextlib(IntPtr hProject, IntPtr filter, int* ptlSel);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseTextlib")]
		private static extern int NativeFindCloseTextlib(IntPtr hProject);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_SelectTextlib")]
		private static extern int NativeSelectTextlib(IntPtr hProject, IntPtr iData);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstTextlibText")]
		private static extern unsafe int NativeFindFirstTextlibText(IntPtr hProject, int* pTextNr, IntPtr psText, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextTextlibText")]
		private static extern unsafe int NativeFindNextTextlibText(IntPtr hProject, int* pTextNr, IntPtr psText, int len);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseTextlibText")]
		private static extern int NativeFindCloseTextlibText(IntPtr hProject);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetTextlibText")]
		private static extern int NativeGetTextlibText(IntPtr hProject, int iTextNr, IntPtr pszText, int len);

		/// <summary>
		/// pszValue receives text at a caller-owned address. No length argument is passed, so
		/// buffer size cannot be communicated through this signature.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetTextFromValue")]
		private static extern int NativeGetTextFromValue(IntPtr hProject, int iValue, int iDig, IntPtr pszValue);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetTextFromReal")]
		private static extern int NativeGetTextFromReal(IntPtr hProject, IntPtr pszReal);

		/// <summary>
		/// This is the only declaration using ref. The marshaler passes the addresses of the
		/// caller's two int variables, so native results land in them directly without unsafe code.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetValueFromText")]
		private static extern int NativeGetValueFromText(IntPtr hProject, IntPtr pszValue, ref int piValue, ref int piDig);

		/// <summary>
		/// Unlike the ref-based integer call, the float result is written through a raw float*,
		/// which needs an unsafe caller.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetRealFromText")]
		private static extern unsafe int NativeGetRealFromText(IntPtr hProject, float* pValue);

		/// <summary>
		/// len is an IntPtr here rather than int*, so the caller converts an address explicitly,
		/// e.g. (IntPtr)(&amp;count). iData in the list call is handled the same way.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjBlkCountFilter")]
		private static extern int NativeReadPrjBlkCountFilter(IntPtr hProject, int iDBType, IntPtr len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_ReadPrjBlkListFilter")]
		private static extern int NativeReadPrjBlkListFilter(IntPtr hList, int iDBType, IntPtr iData, int len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDbDependency")]
		private static extern int NativeGetDbDependency(IntPtr hProject, int iDb, IntPtr pObj, IntPtr pData);

		/// <summary>
		/// bBack is an int, not a bool, so no boolean marshaling conversion takes place.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDeclarationCountFilter")]
		private static extern int NativeGetDeclarationCountFilter(IntPtr hProject, int iDb, int bBack, IntPtr len, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindFirstDeclarationFilter")]
		private static extern int NativeFindFirstDeclarationFilter(IntPtr hList, int iDb, int bBack, IntPtr iObj, IntPtr iDecl, IntPtr filter);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindNextDeclaration")]
		private static extern int NativeFindNextDeclaration(IntPtr hList, int iDb, IntPtr iDecl);

		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_GetDeclarationInitialValue")]
		private static extern int NativeGetDeclarationInitialValue(IntPtr hList, int iDb, IntPtr iObj, IntPtr iPara);

		/// <summary>
		/// Unlike the other FindClose calls here, this one takes iDb alongside the handle.
		/// </summary>
		[DllImport("AGLink40.dll", EntryPoint = "AGLSym_FindCloseDeclaration")]
		private static extern int NativeFindCloseDeclaration(IntPtr hList, int iDb);

		/// <summary>
		/// The method is declared unsafe because of the IntPtr* parameter, so callers must also
		/// compile with unsafe code enabled.
		/// </summary>
		public unsafe int OpenProjectApi(IntPtr hProject, IntPtr* symTable)
		{
			return NativeOpenProject(hProject, symTable);
		}

		public int CloseProjectApi(IntPtr hProject)
		{
			return NativeCloseProject(hProject);
		}

		/// <summary>
		/// [In] on this managed parameter only records metadata. The marshaling of filename is
		/// governed by the extern's own declaration.
		/// </summary>
		public int WriteCpuListToFileApi([In] byte[] filename)
		{
			return NativeWriteCpuListToFile(filename);
		}

		public unsafe int GetProgramCountApi(IntPtr hProject, int* len)
		{
			return NativeGetProgramCount(hProject, len);
		}

		public int FindFirstProgramApi(IntPtr hList, IntPtr iData)
		{
			return NativeFindFirstProgram(hList, iData);
		}

		public int FindNextProgramApi(IntPtr hList, IntPtr iData)
		{
			return NativeFindNextProgram(hList, iData);
		}

		public int FindCloseProgramApi(IntPtr hList)
		{
			return NativeFindCloseProgram(hList);
		}

		public int SelectProgramApi(IntPtr hList, IntPtr iData)
		{
			return NativeSelectProgram(hList, iData);
		}

		/// <summary>
		/// The language code is passed by value with no range check on the managed side.
		/// </summary>
		public int SetLanguageApi(int lang)
		{
			return NativeSetLanguage(lang);
		}

		public unsafe int GetSymbolCountApi(IntPtr hProject, int* len)
		{
			return NativeGetSymbolCount(hProject, len);
		}

		public unsafe int FindFirstSymbolApi(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed)
		{
			return NativeFindFirstSymbol(hList, iObj, iCtx, psData, psUsed);
		}

		public unsafe int FindNextSymbolApi(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed)
		{
			return NativeFindNextSymbol(hList, iObj, iCtx, psData, psUsed);
		}

		public int FindCloseSymbolApi(IntPtr hList)
		{
			return NativeFindCloseSymbol(hList);
		}

		public unsafe int GetSymbolCountFilterApi(IntPtr hProject, int* len, IntPtr filter)
		{
			return NativeGetSymbolCountFilter(hProject, len, filter);
		}

		public unsafe int FindFirstSymbolFilterApi(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed, IntPtr filter)
		{
			return NativeFindFirstSymbolFilter(hList, iObj, iCtx, psData, psUsed, filter);
		}

		public unsafe int ReadPrjDBCountApi(IntPtr hProject, int* len)
		{
			return NativeReadPrjDBCount(hProject, len);
		}

		/// <summary>
		/// The wrapper keeps the raw ushort*, so the caller must pin or stack-allocate the buffer
		/// before calling it.
		/// </summary>
		public unsafe int ReadPrjDBListApi(IntPtr hList, ushort* iData, int len)
		{
			return NativeReadPrjDBList(hList, iData, len);
		}

		public unsafe int ReadPrjDBCountFilterApi(IntPtr hProject, int* len, IntPtr filter)
		{
			return NativeReadPrjDBCountFilter(hProject, len, filter);
		}

		public unsafe int ReadPrjDBListFilterApi(IntPtr hList, ushort* iData, int len, IntPtr filter)
		{
			return NativeReadPrjDBListFilter(hList, iData, len, filter);
		}

		public unsafe int GetDbSymbolCountApi(IntPtr hProject, int iDb, int* len)
		{
			return NativeGetDbSymbolCount(hProject, iDb, len);
		}

		public unsafe int FindFirstDbSymbolApi(IntPtr hList, int iDb, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed)
		{
			return NativeFindFirstDbSymbol(hList, iDb, iObj, iCtx, psData, psUsed);
		}

		public unsafe int FindNextDbSymbolApi(IntPtr hList, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed)
		{
			return NativeFindNextDbSymbol(hList, iObj, iCtx, psData, psUsed);
		}

		public int FindCloseDbSymbolApi(IntPtr hList)
		{
			return NativeFindCloseDbSymbol(hList);
		}

		public unsafe int GetDbSymbolCountFilterApi(IntPtr hProject, int iDb, int* len, IntPtr filter)
		{
			return NativeGetDbSymbolCountFilter(hProject, iDb, len, filter);
		}

		public unsafe int FindFirstDbSymbolFilterApi(IntPtr hList, int iDb, IntPtr iObj, IntPtr iCtx, IntPtr psData, int* psUsed, IntPtr filter)
		{
			return NativeFindFirstDbSymbolFilter(hList, iDb, iObj, iCtx, psData, psUsed, filter);
		}

		public int FindFirstDbSymbolExApi(IntPtr hList, int iDb, IntPtr iObj, IntPtr pEx)
		{
			return NativeFindFirstDbSymbolEx(hList, iDb, iObj, pEx);
		}

		public int FindNextDbSymbolExApi(IntPtr hList, IntPtr pEx)
		{
			return NativeFindNextDbSymbolEx(hList, pEx);
		}

		public int GetDbSymbolExCommentApi(IntPtr hList, IntPtr pEx)
		{
			return NativeGetDbSymbolExComment(hList, pEx);
		}

		public int GetSymbolFromTextApi(IntPtr hProject, IntPtr iObj, IntPtr pszSymbol, IntPtr iSym, IntPtr iElement, IntPtr piAccess)
		{
			return NativeGetSymbolFromText(hProject, iObj, pszSymbol, iSym, iElement, piAccess);
		}

		public int GetReadMixFromTextApi(IntPtr hProject, IntPtr pszText, IntPtr pbMix, IntPtr piAccess)
		{
			return NativeGetReadMixFromText(hProject, pszText, pbMix, piAccess);
		}

		public int GetReadMixFromTextExApi(IntPtr hProject, IntPtr pszText, IntPtr pbMix, IntPtr piAccess, IntPtr piLocation)
		{
			return NativeGetReadMixFromTextEx(hProject, pszText, pbMix, piAccess, piLocation);
		}

		public int GetSymbolFromTextExApi(IntPtr hProject, IntPtr pszSymbol, IntPtr pData)
		{
			return NativeGetSymbolFromTextEx(hProject, pszSymbol, pData);
		}

		public int GetSymbolApi(IntPtr hProject, IntPtr iObj, IntPtr iSym, IntPtr psName, IntPtr pszOut, IntPtr piAccess)
		{
			return NativeGetSymbol(hProject, iObj, iSym, psName, pszOut, piAccess);
		}

		public int GetSymbolExApi(IntPtr hProject, IntPtr iObj, IntPtr pData)
		{
			return NativeGetSymbolEx(hProject, iObj, pData);
		}

		public int OpenAlarmsApi(IntPtr hProject)
		{
			return NativeOpenAlarms(hProject);
		}

		public int CloseAlarmsApi(IntPtr hProject)
		{
			return NativeCloseAlarms(hProject);
		}

		/// <summary>
		/// The alarm number is returned through the caller's pointer; the wrapper adds no loop or
		/// state.
		/// </summary>
		public unsafe int FindFirstAlarmDataApi(IntPtr hProject, int* alarmNr)
		{
			return NativeFindFirstAlarmData(hProject, alarmNr);
		}

		public unsafe int FindNextAlarmDataApi(IntPtr hProject, int* alarmNr)
		{
			return NativeFindNextAlarmData(hProject, alarmNr);
		}

		public int FindCloseAlarmDataApi(IntPtr hProject)
		{
			return NativeFindCloseAlarmData(hProject);
		}

		public int GetAlarmDataApi(IntPtr hProject, int alarmNr, IntPtr pData)
		{
			return NativeGetAlarmData(hProject, alarmNr, pData);
		}

		public int GetAlarmNameApi(IntPtr hProject, int alarmNr, IntPtr psOut, int len)
		{
			return NativeGetAlarmName(hProject, alarmNr, psOut, len);
		}

		public int GetAlarmTypeApi(IntPtr hProject, int alarmNr, IntPtr psOut, int len)
		{
			return NativeGetAlarmType(hProject, alarmNr, psOut, len);
		}

		public int GetAlarmBaseNameApi(IntPtr hProject, int alarmNr, IntPtr psOut, int len)
		{
			return NativeGetAlarmBaseName(hProject, alarmNr, psOut, len);
		}

		public int GetAlarmTypeNameApi(IntPtr hProject, int alarmNr, IntPtr psOut, int len)
		{
			return NativeGetAlarmTypeName(hProject, alarmNr, psOut, len);
		}

		public unsafe int GetAlarmSignalCountApi(IntPtr hProject, int alarmNr, int* iCount)
		{
			return NativeGetAlarmSignalCount(hProject, alarmNr, iCount);
		}

		public unsafe int GetAlarmMsgClassApi(IntPtr hProject, int alarmNr, int iSig, int* pMsgClass)
		{
			return NativeGetAlarmMsgClass(hProject, alarmNr, iSig, pMsgClass);
		}

		public unsafe int GetAlarmPriorityApi(IntPtr hProject, int alarmNr, int iSig, int* pPriority)
		{
			return NativeGetAlarmPriority(hProject, alarmNr, iSig, pPriority);
		}

		public unsafe int GetAlarmAckGroupApi(IntPtr hProject, int alarmNr, int iSig, int* pAckGroup)
		{
			return NativeGetAlarmAckGroup(hProject, alarmNr, iSig, pAckGroup);
		}

		public unsafe int GetAlarmAcknowledgeApi(IntPtr hProject, int alarmNr, int iSig, int* piAck)
		{
			return NativeGetAlarmAcknowledge(hProject, alarmNr, iSig, piAck);
		}

		public unsafe int GetAlarmProtocolApi(IntPtr hProject, int alarmNr, int* piProtocol)
		{
			return NativeGetAlarmProtocol(hProject, alarmNr, piProtocol);
		}

		public unsafe int GetAlarmDispGroupApi(IntPtr hProject, int alarmNr, int* pDispGroup)
		{
			return NativeGetAlarmDispGroup(hProject, alarmNr, pDispGroup);
		}

		public unsafe int FindFirstAlarmTextLanguageApi(IntPtr hProject, int* piLanguage, int* pbDefault)
		{
			return NativeFindFirstAlarmTextLanguage(hProject, piLanguage, pbDefault);
		}

		public unsafe int FindNextAlarmTextLanguageApi(IntPtr hProject, int* piLanguage, int* pbDefault)
		{
			return NativeFindNextAlarmTextLanguage(hProject, piLanguage, pbDefault);
		}

		public int FindCloseAlarmTextLanguageApi(IntPtr hProject)
		{
			return NativeFindCloseAlarmTextLanguage(hProject);
		}

		public int SetAlarmTextDefaultLanguageApi(IntPtr hProject, int iLanguage)
		{
			return NativeSetAlarmTextDefaultLanguage(hProject, iLanguage);
		}

		public int GetAlarmTextApi(IntPtr hProject, int alarmNr, int iSig, int iText, IntPtr psOut, int len)
		{
			return NativeGetAlarmText(hProject, alarmNr, iSig, iText, psOut, len);
		}

		public int GetAlarmInfoApi(IntPtr hProject, int alarmNr, int iSig, int iText, IntPtr psOut, int len)
		{
			return NativeGetAlarmInfo(hProject, alarmNr, iSig, iText, psOut, len);
		}

		public int GetAlarmAddTextApi(IntPtr hProject, int alarmNr, int iSig, int iText, int iAdd, IntPtr psOut, int len)
		{
			return NativeGetAlarmAddText(hProject, alarmNr, iSig, iText, iAdd, psOut, len);
		}

		public unsafe int GetAlarmSCANOperandApi(IntPtr hProject, int alarmNr, int* iCtx, int* ldb, int* pObj, int* pCtx)
		{
			return NativeGetAlarmSCANOperand(hProject, alarmNr, iCtx, ldb, pObj, pCtx);
		}

		public unsafe int GetAlarmSCANIntervalApi(IntPtr hProject, int alarmNr, int* iInt)
		{
			return NativeGetAlarmSCANInterval(hProject, alarmNr, iInt);
		}

		public unsafe int GetAlarmSCANAddValueApi(IntPtr hProject, int alarmNr, int iIdx, int* iCtx, int* ldb, int* pObj, int* pCtx)
		{
			return NativeGetAlarmSCANAddValue(hProject, alarmNr, iIdx, iCtx, ldb, pObj, pCtx);
		}

		/// <summary>
		/// The struct pointer is forwarded without copying, so native writes appear directly in the
		/// caller's struct.
		/// </summary>
		public unsafe int GetAlarmSCANOperandExApi(IntPtr hProject, int alarmNr, RESULT40_ALARM_SCANPLACE* pScanEx)
		{
			return NativeGetAlarmSCANOperandEx(hProject, alarmNr, pScanEx);
		}

		public unsafe int GetAlarmSCANAddValueExApi(IntPtr hProject, int alarmNr, int iIdx, RESULT40_ALARM_SCANPLACE* pScanEx)
		{
			return NativeGetAlarmSCANAddValueEx(hProject, alarmNr, iIdx, pScanEx);
		}

		public int FormatMessageApi(IntPtr hProject, IntPtr iObj, IntPtr iRow, IntPtr iClass, int wise)
		{
			return NativeFormatMessage(hProject, iObj, iRow, iClass, wise);
		}

		public unsafe int FindFirstTextlibApi(IntPtr hProject, IntPtr filter, int* ptlSel)
		{
			return NativeFindFirstTextlib(hProject, filter, ptlSel);
		}

		public unsafe int FindNextTextlibApi(IntPtr hProject, IntPtr filter, int* ptlSel)
		{
			return NativeFindNextTextlib(hProject, filter, ptlSel);
		}

		public int FindCloseTextlibApi(IntPtr hProject)
		{
			return NativeFindCloseTextlib(hProject);
		}

		public int SelectTextlibApi(IntPtr hProject, IntPtr iData)
		{
			return NativeSelectTextlib(hProject, iData);
		}

		public unsafe int FindFirstTextlibTextApi(IntPtr hProject, int* pTextNr, IntPtr psText, int len)
		{
			return NativeFindFirstTextlibText(hProject, pTextNr, psText, len);
		}

		public unsafe int FindNextTextlibTextApi(IntPtr hProject, int* pTextNr, IntPtr psText, int len)
		{
			return NativeFindNextTextlibText(hProject, pTextNr, psText, len);
		}

		public int FindCloseTextlibTextApi(IntPtr hProject)
		{
			return NativeFindCloseTextlibText(hProject);
		}

		public int GetTextlibTextApi(IntPtr hProject, int iTextNr, IntPtr pszText, int len)
		{
			return NativeGetTextlibText(hProject, iTextNr, pszText, len);
		}

		public int GetTextFromValueApi(IntPtr hProject, int iValue, int iDig, IntPtr pszValue)
		{
			return NativeGetTextFromValue(hProject, iValue, iDig, pszValue);
		}

		public int GetTextFromRealApi(IntPtr hProject, IntPtr pszReal)
		{
			return NativeGetTextFromReal(hProject, pszReal);
		}

		/// <summary>
		/// The ref parameters are forwarded as ref, so native writes reach the original caller's
		/// variables, not copies.
		/// </summary>
		public int GetValueFromTextApi(IntPtr hProject, IntPtr pszValue, ref int piValue, ref int piDig)
		{
			return NativeGetValueFromText(hProject, pszValue, ref piValue, ref piDig);
		}

		public unsafe int GetRealFromTextApi(IntPtr hProject, float* pValue)
		{
			return NativeGetRealFromText(hProject, pValue);
		}

		public int ReadPrjBlkCountFilterApi(IntPtr hProject, int iDBType, IntPtr len, IntPtr filter)
		{
			return NativeReadPrjBlkCountFilter(hProject, iDBType, len, filter);
		}

		public int ReadPrjBlkListFilterApi(IntPtr hList, int iDBType, IntPtr iData, int len, IntPtr filter)
		{
			return NativeReadPrjBlkListFilter(hList, iDBType, iData, len, filter);
		}

		public int GetDbDependencyApi(IntPtr hProject, int iDb, IntPtr pObj, IntPtr pData)
		{
			return NativeGetDbDependency(hProject, iDb, pObj, pData);
		}

		public int GetDeclarationCountFilterApi(IntPtr hProject, int iDb, int bBack, IntPtr len, IntPtr filter)
		{
			return NativeGetDeclarationCountFilter(hProject, iDb, bBack, len, filter);
		}

		public int FindFirstDeclarationFilterApi(IntPtr hList, int iDb, int bBack, IntPtr iObj, IntPtr iDecl, IntPtr filter)
		{
			return NativeFindFirstDeclarationFilter(hList, iDb, bBack, iObj, iDecl, filter);
		}

		public int FindNextDeclarationApi(IntPtr hList, int iDb, IntPtr iDecl)
		{
			return NativeFindNextDeclaration(hList, iDb, iDecl);
		}

		public int GetDeclarationInitialValueApi(IntPtr hList, int iDb, IntPtr iObj, IntPtr iPara)
		{
			return NativeGetDeclarationInitialValue(hList, iDb, iObj, iPara);
		}

		/// <summary>
		/// This is the last wrapper, and it follows the same rule as all the others: arguments go
		/// through in order and the native int comes back unchanged.
		/// </summary>
		public int FindCloseDeclarationApi(IntPtr hList, int iDb)
		{
			return NativeFindCloseDeclaration(hList, iDb);
		}
	}
}
