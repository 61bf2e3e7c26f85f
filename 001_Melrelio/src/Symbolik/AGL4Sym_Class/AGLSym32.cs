/*
 * Declares P/Invoke bindings to the native AGLink40.dll and exposes each one through a public
 * IAGLSym method that forwards its arguments unchanged and returns the native int status as is.
 * Nothing here checks the status, allocates memory or converts types, so callers own every buffer,
 * pointer and handle. A call sequence usually starts with AGLSym_OpenProject, which yields the
 * project handle that nearly every other call takes. Many calls come as
 * FindFirst/FindNext/FindClose groups, where the Next and Close calls carry no cursor argument of
 * their own. Count calls are paired with list calls so the caller can size a buffer before filling
 * it.
 */
using System;
using System.Runtime.InteropServices;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.Symbolik.AGL4Sym_Class
{
    /// <summary>
    /// Has no instance fields: every member is a static extern or a one-line forwarder to one, so
    /// instances carry no state between calls and any state lives in the native library behind the
    /// handles it hands out.
    /// </summary>
    internal class AGLSym32 : IAGLSym
    {
        /// <summary>
        /// Must stay a compile-time constant because attribute arguments have to be constants. The
        /// runtime loads the library on the first extern call, not when the class is created, so a
        /// missing DLL shows up then as DllNotFoundException and a missing export as
        /// EntryPointNotFoundException.
        /// </summary>
        private const string _NativeDLL = "AGLink40.dll";
        #region DLL Funktionen

        /// <summary>
        /// PrjHandle is the address of a caller-owned IntPtr that receives the project handle;
        /// Project is passed as a raw pointer, so the caller marshals the project path or name into
        /// unmanaged memory first. The handle is then passed by value to later calls until
        /// CloseProject.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_OpenProject", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_OpenProject(IntPtr Project, IntPtr* PrjHandle);

        /// <summary>
        /// Takes the handle by value; after this call the caller's copy of the handle should no
        /// longer be passed to any other binding in this class.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_CloseProject", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_CloseProject(IntPtr PrjHandle);

        /// <summary>
        /// The byte array is pinned and passed as is, so any text encoding and any terminating zero
        /// byte must already be in the array; no string conversion happens at this boundary.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_WriteCpuListToFile", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_WriteCpuListToFile([In] byte[] fileName);

        /// <summary>
        /// ProgCount points to a caller-owned int that the native side writes, so in managed code
        /// it is usually the address of a local taken with the &amp; operator inside an unsafe
        /// block.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetProgramCount", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetProgramCount(IntPtr PrjHandle, int* ProgCount);

        /// <summary>
        /// Program is a caller-allocated buffer that receives the first entry of the program
        /// enumeration on this handle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstProgram", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindFirstProgram(IntPtr PrjHandle, IntPtr Program);

        /// <summary>
        /// Carries only the handle and an output buffer, so it continues the enumeration that
        /// AGLSym_FindFirstProgram started on the same handle; calling it first has no cursor to
        /// continue.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextProgram", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindNextProgram(IntPtr PrjHandle, IntPtr Program);

        /// <summary>
        /// Closes the program enumeration on the handle; it takes no cursor argument either, so one
        /// enumeration per handle is what these signatures allow.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseProgram", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseProgram(IntPtr PrjHandle);

        /// <summary>
        /// Program here is an input pointer, typically holding a name read through
        /// AGLSym_FindFirstProgram or AGLSym_FindNextProgram.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_SelectProgram", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_SelectProgram(IntPtr PrjHandle, IntPtr Program);

        /// <summary>
        /// Takes no project handle, so by its signature the setting is not scoped to one opened
        /// project.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_SetLanguage", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_SetLanguage(int Language);

        /// <summary>
        /// Same out-int pattern as the program count; the count can be used to size the loop over
        /// the symbol enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbolCount", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetSymbolCount(IntPtr PrjHandle, int* SymCount);

        /// <summary>
        /// AbsOpd, Symbol and Comment are three separate caller-allocated output buffers, and
        /// Format is written through an int pointer, so each step of the enumeration returns four
        /// values.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);

        /// <summary>
        /// Writes the next entry into the same four outputs; buffers reused across iterations are
        /// overwritten, so values to keep have to be copied out before the next call.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseSymbol(IntPtr PrjHandle);

        /// <summary>
        /// Filter is a raw pointer; the same filter passed here and to AGLSym_FindFirstSymbolFilter
        /// keeps the count consistent with what the filtered enumeration returns.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbolCountFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetSymbolCountFilter(IntPtr PrjHandle, int* SymCount, IntPtr Filter);

        /// <summary>
        /// Adds the Filter pointer as the last argument; the four outputs match
        /// AGLSym_FindFirstSymbol.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstSymbolFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstSymbolFilter(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);
        #region DBSymbol
        /// <summary>
        /// Count half of a count-then-list pair: read DBCount first, then allocate that many ushort
        /// slots for AGLSym_ReadPrjDBList.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjDBCount", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_ReadPrjDBCount(IntPtr PrjHandle, int* DBCount);

        /// <summary>
        /// DBList points to DBCount ushort values of two bytes each, so a count of 5 needs a
        /// 10-byte buffer; DBCount tells the native side how many slots the caller provided.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjDBList", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_ReadPrjDBList(IntPtr PrjHandle, ushort* DBList, int DBCount);

        /// <summary>
        /// Filtered count for the DB list; the same Filter should be passed to
        /// AGLSym_ReadPrjDBListFilter so the allocated size matches.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjDBCountFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_ReadPrjDBCountFilter(IntPtr PrjHandle, int* DBCount, IntPtr Filter);

        /// <summary>
        /// Same sizing rule as the unfiltered list: DBCount ushort slots, two bytes each.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjDBListFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_ReadPrjDBListFilter(IntPtr PrjHandle, ushort* DBList, int DBCount, IntPtr Filter);

        /// <summary>
        /// Counts symbols of one DB selected by DBNr, which would typically be a number read from
        /// the DB list above.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDbSymbolCount", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetDbSymbolCount(IntPtr PrjHandle, int DBNr, int* DBSymCount);

        /// <summary>
        /// DBNr is given only on the first call; AGLSym_FindNextDbSymbol has no DBNr argument and
        /// continues from this call on the same handle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstDbSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstDbSymbol(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);

        /// <summary>
        /// Continues the DB symbol enumeration; same four outputs and the same overwrite behaviour
        /// as the plain symbol enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextDbSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextDbSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);

        /// <summary>
        /// Ends the DB symbol enumeration on the handle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseDbSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseDbSymbol(IntPtr PrjHandle);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDbSymbolCountFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetDbSymbolCountFilter(IntPtr PrjHandle, int DBNr, int* DBSymCount, IntPtr Filter);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstDbSymbolFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstDbSymbolFilter(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);

        /// <summary>
        /// The Ex variant writes one caller-allocated buffer instead of four separate outputs; that
        /// buffer must be laid out as the native side expects, and nothing here checks its size.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstDbSymbolEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindFirstDbSymbolEx(IntPtr PrjHandle, int DBNr, IntPtr Buff, IntPtr Filter);

        /// <summary>
        /// Continues the Ex enumeration started by AGLSym_FindFirstDbSymbolEx, writing into the
        /// same kind of buffer.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextDbSymbolEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindNextDbSymbolEx(IntPtr PrjHandle, IntPtr Buff);
        #endregion

        /// <summary>
        /// Takes only the handle and an output buffer, so it works on whatever entry the native
        /// side currently holds, such as the one most recently returned by the Ex enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDbSymbolExComment", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetDbSymbolExComment(IntPtr PrjHandle, IntPtr ExComment);

        /// <summary>
        /// Unlike the enumeration calls, Format is an IntPtr here rather than int*, so the caller
        /// passes the address of an int as an IntPtr; Text is the input operand or symbol text.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbolFromText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetSymbolFromText(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);

        /// <summary>
        /// Resolves Text into a single caller buffer plus a format value written through the Format
        /// pointer.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetReadMixFromText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetReadMixFromText(IntPtr PrjHandle, IntPtr Text, IntPtr Buff, IntPtr Format);

        /// <summary>
        /// Same as AGLSym_GetReadMixFromText with an extra AbsOpd output buffer.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetReadMixFromTextEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetReadMixFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Buff, IntPtr Format);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbolFromTextEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetSymbolFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr Buff);

        /// <summary>
        /// Buff is the input here, followed by the same four outputs as the symbol lookup from
        /// text.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbol", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetSymbol(IntPtr PrjHandle, IntPtr Buff, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);

        /// <summary>
        /// Ex form that fills only a Symbol output from the input buffer.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetSymbolEx", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetSymbolEx(IntPtr PrjHandle, IntPtr Buff, IntPtr Symbol);

        #region Alarm
        /// <summary>
        /// Alarm calls on the handle sit between this call and AGLSym_CloseAlarms.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_OpenAlarms", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_OpenAlarms(IntPtr PrjHandle);

        /// <summary>
        /// Closes the alarm data opened by AGLSym_OpenAlarms on the same handle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_CloseAlarms", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_CloseAlarms(IntPtr PrjHandle);

        /// <summary>
        /// Writes an alarm number into AlmNr; that number is the key the per-alarm getters below
        /// take.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstAlarmData", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstAlarmData(IntPtr PrjHandle, int* AlmNr);

        /// <summary>
        /// Continues the alarm number enumeration on the handle; AlmNr is overwritten on each call.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextAlarmData", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextAlarmData(IntPtr PrjHandle, int* AlmNr);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseAlarmData", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseAlarmData(IntPtr PrjHandle);

        /// <summary>
        /// Buff is caller-allocated with no length argument, so the caller has to supply a buffer
        /// at least as large as the native side writes.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmData", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmData(IntPtr PrjHandle, int AlmNr, IntPtr Buff);

        /// <summary>
        /// BuffLen states the capacity of Buff, which lets the native side keep within the caller's
        /// buffer; the same pattern applies to the name and type getters that follow.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmName", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmType", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmType(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmBaseName", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmBaseName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmTypeName", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmTypeName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);

        /// <summary>
        /// The signal count bounds the Signal argument of the per-signal getters below.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSignalCount", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSignalCount(IntPtr PrjHandle, int AlmNr, int* SignalCount);

        /// <summary>
        /// Per-signal getter: takes both AlmNr and Signal and writes one int result.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmMsgClass", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmMsgClass(IntPtr PrjHandle, int AlmNr, int Signal, int* MsgClass);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmPriority", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmPriority(IntPtr PrjHandle, int AlmNr, int Signal, int* Priority);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmAckGroup", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmAckGroup(IntPtr PrjHandle, int AlmNr, int Signal, int* AckGroup);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmAcknowledge", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmAcknowledge(IntPtr PrjHandle, int AlmNr, int Signal, int* Acknowledge);

        /// <summary>
        /// Per-alarm getter without a Signal argument, unlike the message class, priority and
        /// acknowledge getters.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmProtocol", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmProtocol(IntPtr PrjHandle, int AlmNr, int* Protocol);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmDispGroup", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmDispGroup(IntPtr PrjHandle, int AlmNr, int* DispGroup);

        /// <summary>
        /// Writes a language value and an IsDefault flag through two int pointers for each entry of
        /// the language enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstAlarmTextLanguage", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextAlarmTextLanguage", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseAlarmTextLanguage", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseAlarmTextLanguage(IntPtr PrjHandle);

        /// <summary>
        /// The Language value would typically come from the language enumeration above.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_SetAlarmTextDefaultLanguage", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_SetAlarmTextDefaultLanguage(IntPtr PrjHandle, int Language);

        /// <summary>
        /// Selects the text by alarm, signal and language; output is bounded by BuffLen.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmText(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmInfo(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);

        /// <summary>
        /// Index picks one of several additional texts for the same alarm and signal, in addition
        /// to the language.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmAddText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetAlarmAddText(IntPtr PrjHandle, int AlmNr, int Signal, int Index, int Language, IntPtr Buff, int BuffLen);

        /// <summary>
        /// Reports the scanned operand as four separate int outputs: area, type, offset and bit
        /// number.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSCANOperand", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSCANOperand(IntPtr PrjHandle, int AlmNr, int* OpArea, int* OpType, int* Offset, int* BitNr);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSCANInterval", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSCANInterval(IntPtr PrjHandle, int AlmNr, int* Interval);

        /// <summary>
        /// Same four outputs as AGLSym_GetAlarmSCANOperand, for the additional value chosen by
        /// Index.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSCANAddValue", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSCANAddValue(IntPtr PrjHandle, int AlmNr, int Index, int* OpArea, int* OpType, int* Offset, int* BitNr);

        /// <summary>
        /// DATA_RW40_ is brought into scope by the using static directive for AGL4; here the
        /// operand is written into one typed struct instead of four ints.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSCANOperandEx", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSCANOperandEx(IntPtr PrjHandle, int AlmNr, DATA_RW40_* Buff);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetAlarmSCANAddValueEx", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetAlarmSCANAddValueEx(IntPtr PrjHandle, int AlmNr, int Index, DATA_RW40_* Buff);

        /// <summary>
        /// Takes an alarm text and an alarm data pointer as inputs and writes the result into Buff,
        /// bounded by BuffLen.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FormatMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FormatMessage(IntPtr PrjHandle, IntPtr AlarmText, IntPtr S7_Alarmdata, IntPtr Buff, int BuffLen);

        #endregion
        #region Textlib
        /// <summary>
        /// Writes a text library entry into Buff and a System value through an int pointer on each
        /// step of the enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstTextlib", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextTextlib", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseTextlib", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseTextlib(IntPtr PrjHandle);

        /// <summary>
        /// Buff is an input here, typically the entry returned by the text library enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_SelectTextlib", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_SelectTextlib(IntPtr PrjHandle, IntPtr Buff);

        /// <summary>
        /// Enumerates texts of the selected text library, writing each TextId and its text bounded
        /// by BuffLen.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstTextlibText", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindFirstTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextTextlibText", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_FindNextTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);

        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseTextlibText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseTextlibText(IntPtr PrjHandle);

        /// <summary>
        /// Direct lookup by TextId, an alternative to walking the enumeration.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetTextlibText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetTextlibText(IntPtr PrjHandle, int TextId, IntPtr Buff, int BuffLen);

        #endregion
        #region Converting Text / Value
        /// <summary>
        /// Needs no project handle; Format and ValueFmt are passed by value and select how the
        /// value at Value is rendered into Text.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetTextFromValue", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetTextFromValue(IntPtr Value, int Format, int ValueFmt, IntPtr Text);

        /// <summary>
        /// Reads the value behind the Value pointer and writes its text into Text; the caller sizes
        /// Text.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetTextFromReal", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetTextFromReal(IntPtr Value, IntPtr Text);

        /// <summary>
        /// The two ref parameters pass the addresses of the caller's ints, so values the native
        /// side writes are visible after the call, and C# requires both to be assigned before the
        /// call.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetValueFromText", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetValueFromText(IntPtr Text, IntPtr Value, ref int Format, ref int ValueFmt);

        /// <summary>
        /// Value points to a caller-owned four-byte float that receives the parsed number.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetRealFromText", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int AGLSym_GetRealFromText(IntPtr Text, float* Value);
        #endregion

        /// <summary>
        /// BlkCount is an IntPtr to a caller-owned int rather than int*, so this pair works without
        /// unsafe code by using unmanaged memory or a pinned handle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjBlkCountFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_ReadPrjBlkCountFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkCount, IntPtr Filter);

        /// <summary>
        /// BlkCount here is a plain int stating how many entries the caller allocated in BlkList,
        /// normally the value read by the matching count call with the same BlkType and Filter.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_ReadPrjBlkListFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_ReadPrjBlkListFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkList, int BlkCount, IntPtr Filter);

        #region DB/Declaration Dependency
        /// <summary>
        /// BlkType and BlkNr are two output pointers that together identify the block the DB with
        /// number DBNr is tied to.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDbDependency", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetDbDependency(IntPtr PrjHandle, int DBNr, IntPtr BlkType, IntPtr BlkNr);

        /// <summary>
        /// The count is written through the last argument, which follows Filter, unlike the other
        /// count calls where the count pointer comes first.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDeclarationCountFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetDeclarationCountFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr DeclarationCount);

        /// <summary>
        /// FindHandle is a pointer that receives an int handle for this declaration search; the
        /// caller reads that int and passes it by value to the next, initial value and close calls.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindFirstDeclarationFilter", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindFirstDeclarationFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr FindHandle, IntPtr Buff);

        /// <summary>
        /// Unlike the other Next calls, this one takes the int search handle, so the search is
        /// identified by that handle and not by the project handle alone.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindNextDeclaration", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindNextDeclaration(IntPtr PrjHandle, int FindHandle, IntPtr Buff);
        /// <summary>
        /// BufferLength and DefaultValue are raw pointers; the search handle selects the
        /// declaration whose initial value is read.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_GetDeclarationInitialValue", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_GetDeclarationInitialValue(IntPtr PrjHandle, int FindHandle, IntPtr BufferLength, IntPtr DefaultValue);

        /// <summary>
        /// Closes the search identified by FindHandle.
        /// </summary>
        [DllImport(_NativeDLL, EntryPoint = "AGLSym_FindCloseDeclaration", CallingConvention = CallingConvention.StdCall)]
        private static extern int AGLSym_FindCloseDeclaration(IntPtr PrjHandle, int FindHandle);
        #endregion
        #endregion

        #region Interface Funktionen

        /// <summary>
        /// Callers need an unsafe context to pass the handle address, for example &amp;handle on a
        /// local IntPtr; the status code comes back without any check.
        /// </summary>
        public unsafe
            int IAGLSym_OpenProject(IntPtr Project, IntPtr* PrjHandle)
        {
            return AGLSym_OpenProject(Project, PrjHandle);
        }
        public int IAGLSym_CloseProject(IntPtr PrjHandle)
        {
            return AGLSym_CloseProject(PrjHandle);
        }
        /// <summary>
        /// Forwards the array reference; the pinning happens in the extern call, not here.
        /// </summary>
        public int IAGLSym_WriteCpuListToFile([In] byte[] fileName)
        {
            return AGLSym_WriteCpuListToFile(fileName);
        }
        public unsafe
            int IAGLSym_GetProgramCount(IntPtr PrjHandle, int* ProgCount)
        {
            return AGLSym_GetProgramCount(PrjHandle, ProgCount);
        }
        public int IAGLSym_FindFirstProgram(IntPtr PrjHandle, IntPtr Program)
        {
            return AGLSym_FindFirstProgram(PrjHandle, Program);
        }
        public int IAGLSym_FindNextProgram(IntPtr PrjHandle, IntPtr Program)
        {
            return AGLSym_FindNextProgram(PrjHandle, Program);
        }
        public int IAGLSym_FindCloseProgram(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseProgram(PrjHandle);
        }

        public int IAGLSym_SelectProgram(IntPtr PrjHandle, IntPtr Program)
        {
            return AGLSym_SelectProgram(PrjHandle, Program);
        }

        /// <summary>
        /// Forwards the language value; no project handle is needed.
        /// </summary>
        public int IAGLSym_SetLanguage(int Language)
        {
            return AGLSym_SetLanguage(Language);
        }
        public unsafe
            int IAGLSym_GetSymbolCount(IntPtr PrjHandle, int* SymCount)
        {
            return AGLSym_GetSymbolCount(PrjHandle, SymCount);
        }
        /// <summary>
        /// All four outputs must point to memory the caller keeps valid for the duration of the
        /// call.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindFirstSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);
        }
        public unsafe
            int IAGLSym_FindNextSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindNextSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);
        }
        public int IAGLSym_FindCloseSymbol(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseSymbol(PrjHandle);
        }
        public unsafe
            int IAGLSym_GetSymbolCountFilter(IntPtr PrjHandle, int* SymCount, IntPtr Filter)
        {
            return AGLSym_GetSymbolCountFilter(PrjHandle, SymCount, Filter);
        }
        public unsafe
            int IAGLSym_FindFirstSymbolFilter(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter)
        {
            return AGLSym_FindFirstSymbolFilter(PrjHandle, AbsOpd, Symbol, Comment, Format, Filter);
        }
        public unsafe
            int IAGLSym_ReadPrjDBCount(IntPtr PrjHandle, int* DBCount)
        {
            return AGLSym_ReadPrjDBCount(PrjHandle, DBCount);
        }
        /// <summary>
        /// DBList must stay pinned or be unmanaged for the whole call, for example through a fixed
        /// statement over a ushort array.
        /// </summary>
        public unsafe
            int IAGLSym_ReadPrjDBList(IntPtr PrjHandle, ushort* DBList, int DBCount)
        {
            return AGLSym_ReadPrjDBList(PrjHandle, DBList, DBCount);
        }
        public unsafe
            int IAGLSym_ReadPrjDBCountFilter(IntPtr PrjHandle, int* DBCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjDBCountFilter(PrjHandle, DBCount, Filter);
        }
        public unsafe
            int IAGLSym_ReadPrjDBListFilter(IntPtr PrjHandle, ushort* DBList, int DBCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjDBListFilter(PrjHandle, DBList, DBCount, Filter);
        }
        public unsafe
            int IAGLSym_GetDbSymbolCount(IntPtr PrjHandle, int DBNr, int* DBSymCount)
        {
            return AGLSym_GetDbSymbolCount(PrjHandle, DBNr, DBSymCount);
        }
        /// <summary>
        /// Starts the DB symbol enumeration for the given DB number.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstDbSymbol(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindFirstDbSymbol(PrjHandle, DBNr, AbsOpd, Symbol, Comment, Format);
        }
        public unsafe
            int IAGLSym_FindNextDbSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindNextDbSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);

        }
        public int IAGLSym_FindCloseDbSymbol(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseDbSymbol(PrjHandle);
        }
        public unsafe
            int IAGLSym_GetDbSymbolCountFilter(IntPtr PrjHandle, int DBNr, int* DBSymCount, IntPtr Filter)
        {
            return AGLSym_GetDbSymbolCountFilter(PrjHandle, DBNr, DBSymCount, Filter);
        }
        public unsafe
            int IAGLSym_FindFirstDbSymbolFilter(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter)
        {
            return AGLSym_FindFirstDbSymbolFilter(PrjHandle, DBNr, AbsOpd, Symbol, Comment, Format, Filter);
        }
        /// <summary>
        /// Starts the Ex enumeration; Buff and Filter are forwarded untouched.
        /// </summary>
        public int IAGLSym_FindFirstDbSymbolEx(IntPtr PrjHandle, int DBNr, IntPtr Buff, IntPtr Filter)
        {
            return AGLSym_FindFirstDbSymbolEx(PrjHandle, DBNr, Buff, Filter);
        }
        public int IAGLSym_FindNextDbSymbolEx(IntPtr PrjHandle, IntPtr Buff)
        {
            return AGLSym_FindNextDbSymbolEx(PrjHandle, Buff);
        }
        public int IAGLSym_GetDbSymbolExComment(IntPtr PrjHandle, IntPtr ExComment)
        {
            return AGLSym_GetDbSymbolExComment(PrjHandle, ExComment);
        }

        /// <summary>
        /// Forwards all six arguments, including the IntPtr form of Format.
        /// </summary>
        public int IAGLSym_GetSymbolFromText(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format)
        {
            return AGLSym_GetSymbolFromText(PrjHandle, Text, AbsOpd, Symbol, Comment, Format);
        }
        public int IAGLSym_GetReadMixFromText(IntPtr PrjHandle, IntPtr Text, IntPtr Buff, IntPtr Format)
        {
            return AGLSym_GetReadMixFromText(PrjHandle, Text, Buff, Format);
        }
        public int IAGLSym_GetReadMixFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Buff, IntPtr Format)
        {
            return AGLSym_GetReadMixFromTextEx(PrjHandle, Text, AbsOpd, Buff, Format);
        }
        public int IAGLSym_GetSymbolFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr Buff)
        {
            return AGLSym_GetSymbolFromTextEx(PrjHandle, Text, Buff);
        }
        public int IAGLSym_GetSymbol(IntPtr PrjHandle, IntPtr Buff, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format)
        {
            return AGLSym_GetSymbol(PrjHandle, Buff, AbsOpd, Symbol, Comment, Format);
        }
        public int IAGLSym_GetSymbolEx(IntPtr PrjHandle, IntPtr Buff, IntPtr Symbol)
        {
            return AGLSym_GetSymbolEx(PrjHandle, Buff, Symbol);
        }

        #region Alarm
        /// <summary>
        /// The return value is the native status code; alarm getters depend on this call having
        /// succeeded.
        /// </summary>
        public
            int IAGLSym_OpenAlarms(IntPtr PrjHandle)
        {
            return AGLSym_OpenAlarms(PrjHandle);
        }
        public
            int IAGLSym_CloseAlarms(IntPtr PrjHandle)
        {
            return AGLSym_CloseAlarms(PrjHandle);
        }
        /// <summary>
        /// AlmNr points to caller memory that receives the first alarm number.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstAlarmData(IntPtr PrjHandle, int* AlmNr)
        {
            return AGLSym_FindFirstAlarmData(PrjHandle, AlmNr);
        }
        public unsafe
            int IAGLSym_FindNextAlarmData(IntPtr PrjHandle, int* AlmNr)
        {
            return AGLSym_FindNextAlarmData(PrjHandle, AlmNr);
        }
        public
            int IAGLSym_FindCloseAlarmData(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseAlarmData(PrjHandle);
        }
        public
            int IAGLSym_GetAlarmData(IntPtr PrjHandle, int AlmNr, IntPtr Buff)
        {
            return AGLSym_GetAlarmData(PrjHandle, AlmNr, Buff);
        }
        public
            int IAGLSym_GetAlarmName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public
            int IAGLSym_GetAlarmType(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmType(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public
            int IAGLSym_GetAlarmBaseName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmBaseName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public
            int IAGLSym_GetAlarmTypeName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmTypeName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public unsafe
            int IAGLSym_GetAlarmSignalCount(IntPtr PrjHandle, int AlmNr, int* SignalCount)
        {
            return AGLSym_GetAlarmSignalCount(PrjHandle, AlmNr, SignalCount);
        }
        /// <summary>
        /// Signal should be in the range given by IAGLSym_GetAlarmSignalCount for the same alarm.
        /// </summary>
        public unsafe
            int IAGLSym_GetAlarmMsgClass(IntPtr PrjHandle, int AlmNr, int Signal, int* MsgClass)
        {
            return AGLSym_GetAlarmMsgClass(PrjHandle, AlmNr, Signal, MsgClass);
        }
        public unsafe
            int IAGLSym_GetAlarmPriority(IntPtr PrjHandle, int AlmNr, int Signal, int* Priority)
        {
            return AGLSym_GetAlarmPriority(PrjHandle, AlmNr, Signal, Priority);
        }
        public unsafe
            int IAGLSym_GetAlarmAckGroup(IntPtr PrjHandle, int AlmNr, int Signal, int* AckGroup)
        {
            return AGLSym_GetAlarmAckGroup(PrjHandle, AlmNr, Signal, AckGroup);
        }
        public unsafe
            int IAGLSym_GetAlarmAcknowledge(IntPtr PrjHandle, int AlmNr, int Signal, int* Acknowledge)
        {
            return AGLSym_GetAlarmAcknowledge(PrjHandle, AlmNr, Signal, Acknowledge);
        }
        public unsafe
            int IAGLSym_GetAlarmProtocol(IntPtr PrjHandle, int AlmNr, int* Protocol)
        {
            return AGLSym_GetAlarmProtocol(PrjHandle, AlmNr, Protocol);
        }
        public unsafe
            int IAGLSym_GetAlarmDispGroup(IntPtr PrjHandle, int AlmNr, int* DispGroup)
        {
            return AGLSym_GetAlarmDispGroup(PrjHandle, AlmNr, DispGroup);
        }
        /// <summary>
        /// Both outputs are written through int pointers owned by the caller.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault)
        {
            return AGLSym_FindFirstAlarmTextLanguage(PrjHandle, Language, IsDefault);
        }
        public unsafe
            int IAGLSym_FindNextAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault)
        {
            return AGLSym_FindNextAlarmTextLanguage(PrjHandle, Language, IsDefault);
        }
        public
            int IAGLSym_FindCloseAlarmTextLanguage(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseAlarmTextLanguage(PrjHandle);
        }
        public
            int IAGLSym_SetAlarmTextDefaultLanguage(IntPtr PrjHandle, int Language)
        {
            return AGLSym_SetAlarmTextDefaultLanguage(PrjHandle, Language);
        }
        public
            int IAGLSym_GetAlarmText(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmText(PrjHandle, AlmNr, Signal, Language, Buff, BuffLen);
        }
        public
            int IAGLSym_GetAlarmInfo(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmInfo(PrjHandle, AlmNr, Signal, Language, Buff, BuffLen);
        }
        public
            int IAGLSym_GetAlarmAddText(IntPtr PrjHandle, int AlmNr, int Signal, int Index, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmAddText(PrjHandle, AlmNr, Signal, Index, Language, Buff, BuffLen);
        }
        /// <summary>
        /// Four separate caller-owned ints receive the operand fields.
        /// </summary>
        public unsafe
            int IAGLSym_GetAlarmSCANOperand(IntPtr PrjHandle, int AlmNr, int* OpArea, int* OpType, int* Offset, int* BitNr)
        {
            return AGLSym_GetAlarmSCANOperand(PrjHandle, AlmNr, OpArea, OpType, Offset, BitNr);
        }
        public unsafe
            int IAGLSym_GetAlarmSCANInterval(IntPtr PrjHandle, int AlmNr, int* Interval)
        {
            return AGLSym_GetAlarmSCANInterval(PrjHandle, AlmNr, Interval);
        }
        public unsafe
            int IAGLSym_GetAlarmSCANAddValue(IntPtr PrjHandle, int AlmNr, int Index, int* OpArea, int* OpType, int* Offset, int* BitNr)
        {
            return AGLSym_GetAlarmSCANAddValue(PrjHandle, AlmNr, Index, OpArea, OpType, Offset, BitNr);
        }
        /// <summary>
        /// Buff points to a caller-owned DATA_RW40_ struct that the native side fills.
        /// </summary>
        public unsafe
            int IAGLSym_GetAlarmSCANOperandEx(IntPtr PrjHandle, int AlmNr, DATA_RW40_* Buff)
        {
            return AGLSym_GetAlarmSCANOperandEx(PrjHandle, AlmNr, Buff);
        }
        public unsafe
            int IAGLSym_GetAlarmSCANAddValueEx(IntPtr PrjHandle, int AlmNr, int Index, DATA_RW40_* Buff)
        {
            return AGLSym_GetAlarmSCANAddValueEx(PrjHandle, AlmNr, Index, Buff);
        }
        /// <summary>
        /// The managed parameter is named pAlarmData but is forwarded into the extern's
        /// S7_Alarmdata slot, so only the position matters.
        /// </summary>
        public
            int IAGLSym_FormatMessage(IntPtr PrjHandle, IntPtr AlarmText, IntPtr pAlarmData, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FormatMessage(PrjHandle, AlarmText, pAlarmData, Buff, BuffLen);
        }

        #endregion
        #region Textlib
        /// <summary>
        /// The System output is written through an int pointer on each step.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstTextlib(IntPtr PrjHandle, IntPtr Buff, int* System)
        {
            return AGLSym_FindFirstTextlib(PrjHandle, Buff, System);
        }
        public unsafe
            int IAGLSym_FindNextTextlib(IntPtr PrjHandle, IntPtr Buff, int* System)
        {
            return AGLSym_FindNextTextlib(PrjHandle, Buff, System);
        }
        public int IAGLSym_FindCloseTextlib(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseTextlib(PrjHandle);
        }
        public int IAGLSym_SelectTextlib(IntPtr PrjHandle, IntPtr Buff)
        {
            return AGLSym_SelectTextlib(PrjHandle, Buff);
        }
        /// <summary>
        /// TextId receives the identifier of each text; Buff holds the text, bounded by BuffLen.
        /// </summary>
        public unsafe
            int IAGLSym_FindFirstTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FindFirstTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }
        public unsafe
           int IAGLSym_FindNextTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FindNextTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }
        public
            int IAGLSym_FindCloseTextlibText(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseTextlibText(PrjHandle);
        }
        public
            int IAGLSym_GetTextlibText(IntPtr PrjHandle, int TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }
        #endregion
        #region Converting Text / Value
        public
            int IAGLSym_GetTextFromValue(IntPtr Value, int Format, int ValueFmt, IntPtr Text)
        {
            return AGLSym_GetTextFromValue(Value, Format, ValueFmt, Text);
        }
        public
           int IAGLSym_GetTextFromReal(IntPtr Value, IntPtr Text)
        {
            return AGLSym_GetTextFromReal(Value, Text);
        }
        /// <summary>
        /// The ref arguments are passed straight to the extern, so the caller's variables receive
        /// whatever the native side writes.
        /// </summary>
        public
           int IAGLSym_GetValueFromText(IntPtr Text, IntPtr Value, ref int Format, ref int ValueFmt)
        {
            return AGLSym_GetValueFromText(Text, Value, ref Format, ref ValueFmt);
        }
        /// <summary>
        /// Value must point to a float the caller owns.
        /// </summary>
        public unsafe
            int IAGLSym_GetRealFromText(IntPtr Text, float* Value)
        {
            return AGLSym_GetRealFromText(Text, Value);
        }
        #endregion

        /// <summary>
        /// BlkCount is forwarded as an IntPtr, so the caller prepares the memory it points to.
        /// </summary>
        public
            int IAGLSym_ReadPrjBlkCountFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjBlkCountFilter(PrjHandle, BlkType, BlkCount, Filter);
        }
        public
            int IAGLSym_ReadPrjBlkListFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkList, int BlkCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjBlkListFilter(PrjHandle, BlkType, BlkList, BlkCount, Filter);
        }
        #region DB/Declaration Dependency
        public
            int IAGLSym_GetDbDependency(IntPtr PrjHandle, int DBNr, IntPtr BlkType, IntPtr BlkNr)
        {
            return AGLSym_GetDbDependency(PrjHandle, DBNr, BlkType, BlkNr);
        }
        public
            int IAGLSym_GetDeclarationCountFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr DeclarationCount)
        {
            return AGLSym_GetDeclarationCountFilter(PrjHandle, BlkType, BlkNr, Filter, DeclarationCount);
        }
        /// <summary>
        /// FindHandle receives the search handle that the later declaration calls take by value.
        /// </summary>
        public
            int IAGLSym_FindFirstDeclarationFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr FindHandle, IntPtr Buff)
        {
            return AGLSym_FindFirstDeclarationFilter(PrjHandle, BlkType, BlkNr, Filter, FindHandle, Buff);
        }
        public
        int IAGLSym_FindNextDeclaration(IntPtr PrjHandle, int FindHandle, IntPtr Buff)
        {
            return AGLSym_FindNextDeclaration(PrjHandle, FindHandle, Buff);
        }
        /// <summary>
        /// Uses the search handle from the declaration search; both pointer arguments are forwarded
        /// as is.
        /// </summary>
        public int IAGLSym_GetDeclarationInitialValue(IntPtr PrjHandle, int FindHandle, IntPtr BufferLength, IntPtr DefaultValue) 
        {
            return AGLSym_GetDeclarationInitialValue(PrjHandle, FindHandle, BufferLength, DefaultValue);
        }
        /// <summary>
        /// Closes the declaration search; the same FindHandle must not be used after this call.
        /// </summary>
        public
            int IAGLSym_FindCloseDeclaration(IntPtr PrjHandle, int FindHandle)
        {
            return AGLSym_FindCloseDeclaration(PrjHandle, FindHandle);
        }
        #endregion
        #endregion
    }
}
