/*
 * Connects the managed symbol interface to a native library by declaring its exports through
 * P/Invoke and forwarding each interface method to the matching export. Arguments and the returned
 * status code pass through unchanged, and nothing is checked or turned into an exception here.
 * Most calls depend on a project handle written by the open call, which every project-scoped call
 * then receives. Enumeration follows a first, next, close sequence whose position the native side
 * must hold, because the next calls receive no search key. The class keeps no state beyond the
 * library name, so any instance behaves like any other.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.Symbolik.AGL4Sym_Class
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Callers reach it
    /// through IAGLSym, and each wrapper keeps the parameter order of the export it calls.
    /// </summary>
    class AGLSym64 : IAGLSym
    {
        /// <summary>
        /// Every DllImport below names this file, so the runtime resolves all exports from one
        /// library through the normal native search path. Changing it moves every entry point at
        /// once. Loading is deferred until the first call, so a missing file surfaces then rather
        /// than at construction.
        /// </summary>
        private const string _NativeDLL = "AGLink40_x64.dll";

        /// <summary>
        /// All imports use DllImport defaults: ANSI string marshalling, the platform calling
        /// convention, and no SetLastError capture. Native failures therefore show up only through
        /// the int result.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern unsafe int AGLSym_OpenProject(IntPtr Project, IntPtr* PrjHandle);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_CloseProject(IntPtr PrjHandle);
        /// <summary>
        /// The byte array is pinned and passed as a pointer, and [In] stops any copy back. No
        /// string conversion happens, so the caller chooses the encoding and adds any terminator
        /// the native side expects.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_WriteCpuListToFile([In] byte[] fileName);

        /// <summary>
        /// The int* outputs in this class are raw pointers. The caller must supply memory the
        /// garbage collector will not move during the call, such as a local, stackalloc or a fixed
        /// block.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetProgramCount(IntPtr PrjHandle, int* ProgCount);
        /// <summary>
        /// Program is a caller-allocated buffer that the native side fills. FindNextProgram takes
        /// only the handle, so the enumeration position lives natively between calls, and
        /// FindCloseProgram ends it.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindFirstProgram(IntPtr PrjHandle, IntPtr Program);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindNextProgram(IntPtr PrjHandle, IntPtr Program);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseProgram(IntPtr PrjHandle);
        /// <summary>
        /// No later symbol or block call takes a program argument. Any program choice made here
        /// must therefore persist on the native side for the handle.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_SelectProgram(IntPtr PrjHandle, IntPtr Program);
        /// <summary>
        /// Takes no project handle, so the setting it changes applies outside any single open
        /// project.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_SetLanguage(int Language);

        /// <summary>
        /// Count and enumeration exports are separate. A count read here can size buffers before
        /// the FindFirst/FindNext walk begins.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetSymbolCount(IntPtr PrjHandle, int* SymCount);
        /// <summary>
        /// AbsOpd, Symbol and Comment are caller buffers the native side writes into, and Format
        /// receives an int through the pointer. FindNextSymbol uses the same buffer shapes, so one
        /// set of buffers can serve the whole walk.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseSymbol(IntPtr PrjHandle);
        /// <summary>
        /// The Filter variants add a trailing IntPtr and otherwise match the unfiltered exports.
        /// They have no matching FindNext import, so filtered walks continue through the plain
        /// FindNext calls.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetSymbolCountFilter(IntPtr PrjHandle, int* SymCount, IntPtr Filter);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstSymbolFilter(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);

        /// <summary>
        /// The DB count and DB list exports form a pair. The count travels to the list export
        /// alongside the ushort pointer, so the buffer must hold at least that many ushort entries.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_ReadPrjDBCount(IntPtr PrjHandle, int* DBCount);
        /// <summary>
        /// DBList is a raw ushort pointer. Its memory must stay fixed for the whole call, and the
        /// native side receives DBCount as its capacity.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_ReadPrjDBList(IntPtr PrjHandle, ushort* DBList, int DBCount);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_ReadPrjDBCountFilter(IntPtr PrjHandle, int* DBCount, IntPtr Filter);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_ReadPrjDBListFilter(IntPtr PrjHandle, ushort* DBList, int DBCount, IntPtr Filter);

        /// <summary>
        /// DBNr selects the data block, and DBSymCount receives the number of its symbols.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetDbSymbolCount(IntPtr PrjHandle, int DBNr, int* DBSymCount);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstDbSymbol(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        /// <summary>
        /// Unlike FindFirstDbSymbol, this export gets no DBNr. The block chosen at the start of the
        /// walk is remembered natively until FindCloseDbSymbol.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextDbSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseDbSymbol(IntPtr PrjHandle);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetDbSymbolCountFilter(IntPtr PrjHandle, int DBNr, int* DBSymCount, IntPtr Filter);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstDbSymbolFilter(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);
        /// <summary>
        /// The Ex walk fills a single Buff instead of separate operand, symbol and comment buffers.
        /// FindNextDbSymbolEx continues it with only the handle and the buffer.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindFirstDbSymbolEx(IntPtr PrjHandle, int DBNr, IntPtr Buff, IntPtr Filter);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindNextDbSymbolEx(IntPtr PrjHandle, IntPtr Buff);
        /// <summary>
        /// Takes only the handle and an output pointer, so it refers to whatever entry the native
        /// side currently holds, presumably the last one returned by the Ex walk.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetDbSymbolExComment(IntPtr PrjHandle, IntPtr ExComment);

        /// <summary>
        /// Converts text into operand, symbol, comment and format through caller buffers. Format is
        /// an IntPtr here rather than int*, so the caller supplies the pointer as an IntPtr.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetSymbolFromText(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetReadMixFromText(IntPtr PrjHandle, IntPtr Text, IntPtr Buff, IntPtr Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetReadMixFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Buff, IntPtr Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetSymbolFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr Buff);

        /// <summary>
        /// The reverse of the text lookups: Buff goes in, and the four outputs are written to
        /// caller memory.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetSymbol(IntPtr PrjHandle, IntPtr Buff, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetSymbolEx(IntPtr PrjHandle, IntPtr Buff, IntPtr Symbol);

        /// <summary>
        /// Alarm exports below all take the same project handle; OpenAlarms and CloseAlarms take
        /// nothing else.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_OpenAlarms(IntPtr PrjHandle);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_CloseAlarms(IntPtr PrjHandle);
        /// <summary>
        /// AlmNr receives each alarm number in turn. Those numbers are what the per-alarm getters
        /// below expect as their AlmNr argument.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstAlarmData(IntPtr PrjHandle, int* AlmNr);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextAlarmData(IntPtr PrjHandle, int* AlmNr);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseAlarmData(IntPtr PrjHandle);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmData(IntPtr PrjHandle, int AlmNr, IntPtr Buff);
        /// <summary>
        /// Each text getter pairs Buff with BuffLen, so the native side is told the capacity of the
        /// caller's buffer. Buff must point to at least BuffLen bytes.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmType(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmBaseName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmTypeName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        /// <summary>
        /// SignalCount bounds the Signal index taken by the per-signal getters below.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSignalCount(IntPtr PrjHandle, int AlmNr, int* SignalCount);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmMsgClass(IntPtr PrjHandle, int AlmNr, int Signal, int* MsgClass);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmPriority(IntPtr PrjHandle, int AlmNr, int Signal, int* Priority);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmAckGroup(IntPtr PrjHandle, int AlmNr, int Signal, int* AckGroup);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmAcknowledge(IntPtr PrjHandle, int AlmNr, int Signal, int* Acknowledge);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmProtocol(IntPtr PrjHandle, int AlmNr, int* Protocol);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmDispGroup(IntPtr PrjHandle, int AlmNr, int* DispGroup);
        /// <summary>
        /// Language and IsDefault are both written through pointers on every step of the walk.
        /// FindCloseAlarmTextLanguage ends it.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseAlarmTextLanguage(IntPtr PrjHandle);
        /// <summary>
        /// Language values come from the language walk above and are also the Language argument of
        /// the alarm text getters.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_SetAlarmTextDefaultLanguage(IntPtr PrjHandle, int Language);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmText(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmInfo(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetAlarmAddText(IntPtr PrjHandle, int AlmNr, int Signal, int Index, int Language, IntPtr Buff, int BuffLen);
        /// <summary>
        /// Four separate int outputs describe one operand. The Ex form further down returns the
        /// same kind of data in one struct.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSCANOperand(IntPtr PrjHandle, int AlmNr, int* OpArea, int* OpType, int* Offset, int* BitNr);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSCANInterval(IntPtr PrjHandle, int AlmNr, int* Interval);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSCANAddValue(IntPtr PrjHandle, int AlmNr, int Index, int* OpArea, int* OpType, int* Offset, int* BitNr);
        /// <summary>
        /// DATA_RW40_ comes from the statically imported AGL4 class. Using it behind a pointer
        /// requires it to be an unmanaged type, and the caller provides the struct storage.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSCANOperandEx(IntPtr PrjHandle, int AlmNr, DATA_RW40_* Buff);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetAlarmSCANAddValueEx(IntPtr PrjHandle, int AlmNr, int Index, DATA_RW40_* Buff);
        /// <summary>
        /// Combines an alarm text with alarm data into Buff, limited by BuffLen. AlarmText and the
        /// alarm data are inputs only.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FormatMessage(IntPtr PrjHandle, IntPtr AlarmText, IntPtr S7_Alarmdata, IntPtr Buff, int BuffLen);
        /// <summary>
        /// System receives an int per text library alongside the name in Buff. SelectTextlib then
        /// takes such a Buff to choose the library that the text walk reads.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseTextlib(IntPtr PrjHandle);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_SelectTextlib(IntPtr PrjHandle, IntPtr Buff);
        /// <summary>
        /// TextId and the text are written together on each step, and GetTextlibText can later
        /// fetch one text by that id directly.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindFirstTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_FindNextTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseTextlibText(IntPtr PrjHandle);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetTextlibText(IntPtr PrjHandle, int TextId, IntPtr Buff, int BuffLen);

        /// <summary>
        /// These conversion exports take no project handle, so they can be used without opening a
        /// project.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetTextFromValue(IntPtr Value, int Format, int ValueFmt, IntPtr Text);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetTextFromReal(IntPtr Value, IntPtr Text);
        /// <summary>
        /// Format and ValueFmt are passed by reference, so the native side can both read and
        /// overwrite them, and the wrapper forwards its own ref parameters so updates reach the
        /// caller.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetValueFromText(IntPtr Text, IntPtr Value, ref int Format, ref int ValueFmt);
        /// <summary>
        /// The float result is written through a raw pointer, so the caller's float must stay in
        /// place for the call.
        /// </summary>
        [DllImport(_NativeDLL)]
        unsafe private static extern int AGLSym_GetRealFromText(IntPtr Text, float* Value);

        /// <summary>
        /// BlkCount is an IntPtr output here, unlike the int* used by the DB count exports, so the
        /// caller passes the address as an IntPtr.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_ReadPrjBlkCountFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkCount, IntPtr Filter);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_ReadPrjBlkListFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkList, int BlkCount, IntPtr Filter);
        /// <summary>
        /// BlkType and BlkNr are both outputs for a given DBNr, written through caller pointers.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetDbDependency(IntPtr PrjHandle, int DBNr, IntPtr BlkType, IntPtr BlkNr);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetDeclarationCountFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr DeclarationCount);
        /// <summary>
        /// FindHandle receives an int identifier through a pointer, and later declaration calls
        /// take that identifier by value. Several declaration walks can therefore run side by side,
        /// each closed by its own FindCloseDeclaration.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindFirstDeclarationFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr FindHandle, IntPtr Buff);
        /// <summary>
        /// Continues the walk named by FindHandle and writes the next entry into Buff.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindNextDeclaration(IntPtr PrjHandle, int FindHandle, IntPtr Buff);
        /// <summary>
        /// BufferLength is passed by pointer, so the native side can read the capacity and report a
        /// length back. InitialValue is the caller buffer.
        /// </summary>
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_GetDeclarationInitialValue(IntPtr PrjHandle, int FindHandle, IntPtr BufferLength, IntPtr InitialValue);
        [DllImport(_NativeDLL)]
        private static extern int AGLSym_FindCloseDeclaration(IntPtr PrjHandle, int FindHandle);

        /// <summary>
        /// PrjHandle must point to writable memory for an IntPtr. On success the handle stored
        /// there is what every project-scoped wrapper in this class expects and what CloseProject
        /// takes.
        /// </summary>
        unsafe public int IAGLSym_OpenProject(IntPtr Project, IntPtr* PrjHandle)
        {
            return AGLSym_OpenProject(Project, PrjHandle);
        }
        /// <summary>
        /// Passes the handle through unchanged. Once it is closed, the handle should not be handed
        /// to any other wrapper here.
        /// </summary>
        public int IAGLSym_CloseProject(IntPtr PrjHandle)
        {
            return AGLSym_CloseProject(PrjHandle);
        }

        /// <summary>
        /// The array is forwarded as is. Its [In] attribute is repeated so the interop call does
        /// not copy back.
        /// </summary>
        public int IAGLSym_WriteCpuListToFile([In] byte[] fileName)
        {
            return AGLSym_WriteCpuListToFile(fileName);
        }

        /// <summary>
        /// Like the other unsafe wrappers, this only forwards the pointer. Pinning is the caller's
        /// duty because the method cannot know where the memory lives.
        /// </summary>
        unsafe public int IAGLSym_GetProgramCount(IntPtr PrjHandle, int* ProgCount)
        {
            return AGLSym_GetProgramCount(PrjHandle, ProgCount);
        }
        /// <summary>
        /// Starts a program walk. Any buffer reuse across FindNextProgram calls is up to the
        /// caller, since each call overwrites Program.
        /// </summary>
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
        /// <summary>
        /// Forwards the selection. Whether it succeeded is known only from the returned code.
        /// </summary>
        public int IAGLSym_SelectProgram(IntPtr PrjHandle, IntPtr Program)
        {
            return AGLSym_SelectProgram(PrjHandle, Program);
        }
        /// <summary>
        /// Static native setting, so calling it on any instance has the same effect.
        /// </summary>
        public int IAGLSym_SetLanguage(int Language)
        {
            return AGLSym_SetLanguage(Language);
        }

        unsafe public int IAGLSym_GetSymbolCount(IntPtr PrjHandle, int* SymCount)
        {
            return AGLSym_GetSymbolCount(PrjHandle, SymCount);
        }
        /// <summary>
        /// Forwards five arguments in the export's order. Swapping AbsOpd, Symbol or Comment would
        /// compile but write into the wrong buffers, since all three are IntPtr.
        /// </summary>
        unsafe public int IAGLSym_FindFirstSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindFirstSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);
        }
        unsafe public int IAGLSym_FindNextSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindNextSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);
        }
        public int IAGLSym_FindCloseSymbol(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseSymbol(PrjHandle);
        }
        unsafe public int IAGLSym_GetSymbolCountFilter(IntPtr PrjHandle, int* SymCount, IntPtr Filter)
        {
            return AGLSym_GetSymbolCountFilter(PrjHandle, SymCount, Filter);
        }
        unsafe public int IAGLSym_FindFirstSymbolFilter(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter)
        {
            return AGLSym_FindFirstSymbolFilter(PrjHandle, AbsOpd, Symbol, Comment, Format, Filter);
        }

        /// <summary>
        /// Count call meant to precede IAGLSym_ReadPrjDBList so the ushort buffer can be sized.
        /// </summary>
        unsafe public int IAGLSym_ReadPrjDBCount(IntPtr PrjHandle, int* DBCount)
        {
            return AGLSym_ReadPrjDBCount(PrjHandle, DBCount);
        }
        /// <summary>
        /// DBCount is passed through as given. A value larger than the real buffer would let the
        /// native side write past it.
        /// </summary>
        unsafe public int IAGLSym_ReadPrjDBList(IntPtr PrjHandle, ushort* DBList, int DBCount)
        {
            return AGLSym_ReadPrjDBList(PrjHandle, DBList, DBCount);
        }
        unsafe public int IAGLSym_ReadPrjDBCountFilter(IntPtr PrjHandle, int* DBCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjDBCountFilter(PrjHandle, DBCount, Filter);
        }
        unsafe public int IAGLSym_ReadPrjDBListFilter(IntPtr PrjHandle, ushort* DBList, int DBCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjDBListFilter(PrjHandle, DBList, DBCount, Filter);
        }

        /// <summary>
        /// Per-block count. The same DBNr must be passed when the walk is started with
        /// FindFirstDbSymbol.
        /// </summary>
        unsafe public int IAGLSym_GetDbSymbolCount(IntPtr PrjHandle, int DBNr, int* DBSymCount)
        {
            return AGLSym_GetDbSymbolCount(PrjHandle, DBNr, DBSymCount);
        }
        unsafe public int IAGLSym_FindFirstDbSymbol(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindFirstDbSymbol(PrjHandle, DBNr, AbsOpd, Symbol, Comment, Format);
        }
        /// <summary>
        /// No DBNr is passed, so this continues whatever DB walk the handle currently has open.
        /// </summary>
        unsafe public int IAGLSym_FindNextDbSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format)
        {
            return AGLSym_FindNextDbSymbol(PrjHandle, AbsOpd, Symbol, Comment, Format);
        }
        public int IAGLSym_FindCloseDbSymbol(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseDbSymbol(PrjHandle);
        }
        unsafe public int IAGLSym_GetDbSymbolCountFilter(IntPtr PrjHandle, int DBNr, int* DBSymCount, IntPtr Filter)
        {
            return AGLSym_GetDbSymbolCountFilter(PrjHandle, DBNr, DBSymCount, Filter);
        }
        unsafe public int IAGLSym_FindFirstDbSymbolFilter(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter)
        {
            return AGLSym_FindFirstDbSymbolFilter(PrjHandle, DBNr, AbsOpd, Symbol, Comment, Format, Filter);
        }
        /// <summary>
        /// Buff is reused by IAGLSym_FindNextDbSymbolEx, so data should be copied out before the
        /// next step overwrites it.
        /// </summary>
        public int IAGLSym_FindFirstDbSymbolEx(IntPtr PrjHandle, int DBNr, IntPtr Buff, IntPtr Filter)
        {
            return AGLSym_FindFirstDbSymbolEx(PrjHandle, DBNr, Buff, Filter);
        }
        public int IAGLSym_FindNextDbSymbolEx(IntPtr PrjHandle, IntPtr Buff)
        {
            return AGLSym_FindNextDbSymbolEx(PrjHandle, Buff);
        }
        /// <summary>
        /// Returns data tied to the current native position, so it is only meaningful while a walk
        /// is open.
        /// </summary>
        public int IAGLSym_GetDbSymbolExComment(IntPtr PrjHandle, IntPtr ExComment)
        {
            return AGLSym_GetDbSymbolExComment(PrjHandle, ExComment);
        }
        /// <summary>
        /// Every argument is an IntPtr, so the compiler cannot catch a swapped Text and AbsOpd.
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

        /// <summary>
        /// Opens alarm access on the given project handle. The returned code is the only signal of
        /// success.
        /// </summary>
        public int IAGLSym_OpenAlarms(IntPtr PrjHandle)
        {
            return AGLSym_OpenAlarms(PrjHandle);
        }
        public int IAGLSym_CloseAlarms(IntPtr PrjHandle)
        {
            return AGLSym_CloseAlarms(PrjHandle);
        }
        /// <summary>
        /// AlmNr is written through the pointer. The caller reads it after checking the returned
        /// code.
        /// </summary>
        unsafe public int IAGLSym_FindFirstAlarmData(IntPtr PrjHandle, int* AlmNr)
        {
            return AGLSym_FindFirstAlarmData(PrjHandle, AlmNr);
        }
        unsafe public int IAGLSym_FindNextAlarmData(IntPtr PrjHandle, int* AlmNr)
        {
            return AGLSym_FindNextAlarmData(PrjHandle, AlmNr);
        }
        public int IAGLSym_FindCloseAlarmData(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseAlarmData(PrjHandle);
        }
        public int IAGLSym_GetAlarmData(IntPtr PrjHandle, int AlmNr, IntPtr Buff)
        {
            return AGLSym_GetAlarmData(PrjHandle, AlmNr, Buff);
        }
        /// <summary>
        /// Copies the native text into Buff up to BuffLen. The encoding of that text is not
        /// converted here.
        /// </summary>
        public int IAGLSym_GetAlarmName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public int IAGLSym_GetAlarmType(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmType(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public int IAGLSym_GetAlarmBaseName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmBaseName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        public int IAGLSym_GetAlarmTypeName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmTypeName(PrjHandle, AlmNr, Buff, BuffLen);
        }
        /// <summary>
        /// Signal counts read here give the valid range of Signal for the message class, priority,
        /// acknowledge-group and text getters.
        /// </summary>
        unsafe public int IAGLSym_GetAlarmSignalCount(IntPtr PrjHandle, int AlmNr, int* SignalCount)
        {
            return AGLSym_GetAlarmSignalCount(PrjHandle, AlmNr, SignalCount);
        }
        unsafe public int IAGLSym_GetAlarmMsgClass(IntPtr PrjHandle, int AlmNr, int Signal, int* MsgClass)
        {
            return AGLSym_GetAlarmMsgClass(PrjHandle, AlmNr, Signal, MsgClass);
        }
        unsafe public int IAGLSym_GetAlarmPriority(IntPtr PrjHandle, int AlmNr, int Signal, int* Priority)
        {
            return AGLSym_GetAlarmPriority(PrjHandle, AlmNr, Signal, Priority);
        }
        unsafe public int IAGLSym_GetAlarmAckGroup(IntPtr PrjHandle, int AlmNr, int Signal, int* AckGroup)
        {
            return AGLSym_GetAlarmAckGroup(PrjHandle, AlmNr, Signal, AckGroup);
        }
        unsafe public int IAGLSym_GetAlarmAcknowledge(IntPtr PrjHandle, int AlmNr, int Signal, int* Acknowledge)
        {
            return AGLSym_GetAlarmAcknowledge(PrjHandle, AlmNr, Signal, Acknowledge);
        }
        unsafe public int IAGLSym_GetAlarmProtocol(IntPtr PrjHandle, int AlmNr, int* Protocol)
        {
            return AGLSym_GetAlarmProtocol(PrjHandle, AlmNr, Protocol);
        }
        unsafe public int IAGLSym_GetAlarmDispGroup(IntPtr PrjHandle, int AlmNr, int* DispGroup)
        {
            return AGLSym_GetAlarmDispGroup(PrjHandle, AlmNr, DispGroup);
        }
        /// <summary>
        /// The walk and its close call must use the same handle, since no other identifier links
        /// them.
        /// </summary>
        unsafe public int IAGLSym_FindFirstAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault)
        {
            return AGLSym_FindFirstAlarmTextLanguage(PrjHandle, Language, IsDefault);
        }
        unsafe public int IAGLSym_FindNextAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault)
        {
            return AGLSym_FindNextAlarmTextLanguage(PrjHandle, Language, IsDefault);
        }
        public int IAGLSym_FindCloseAlarmTextLanguage(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseAlarmTextLanguage(PrjHandle);
        }
        public int IAGLSym_SetAlarmTextDefaultLanguage(IntPtr PrjHandle, int Language)
        {
            return AGLSym_SetAlarmTextDefaultLanguage(PrjHandle, Language);
        }
        /// <summary>
        /// AlmNr, Signal and Language pick the text, and Buff with BuffLen receives it.
        /// </summary>
        public int IAGLSym_GetAlarmText(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmText(PrjHandle, AlmNr, Signal, Language, Buff, BuffLen);
        }
        public int IAGLSym_GetAlarmInfo(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmInfo(PrjHandle, AlmNr, Signal, Language, Buff, BuffLen);
        }
        public int IAGLSym_GetAlarmAddText(IntPtr PrjHandle, int AlmNr, int Signal, int Index, int Language, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetAlarmAddText(PrjHandle, AlmNr, Signal, Index, Language, Buff, BuffLen);
        }
        /// <summary>
        /// All four outputs must point to writable ints for the duration of the call.
        /// </summary>
        unsafe public int IAGLSym_GetAlarmSCANOperand(IntPtr PrjHandle, int AlmNr, int* OpArea, int* OpType, int* Offset, int* BitNr)
        {
            return AGLSym_GetAlarmSCANOperand(PrjHandle, AlmNr, OpArea, OpType, Offset, BitNr);
        }
        unsafe public int IAGLSym_GetAlarmSCANInterval(IntPtr PrjHandle, int AlmNr, int* Interval)
        {
            return AGLSym_GetAlarmSCANInterval(PrjHandle, AlmNr, Interval);
        }
        unsafe public int IAGLSym_GetAlarmSCANAddValue(IntPtr PrjHandle, int AlmNr, int Index, int* OpArea, int* OpType, int* Offset, int* BitNr)
        {
            return AGLSym_GetAlarmSCANAddValue(PrjHandle, AlmNr, Index, OpArea, OpType, Offset, BitNr);
        }
        /// <summary>
        /// The struct pointer is forwarded unchanged, and the caller owns the DATA_RW40_ storage.
        /// </summary>
        unsafe public int IAGLSym_GetAlarmSCANOperandEx(IntPtr PrjHandle, int AlmNr, DATA_RW40_* Buff)
        {
            return AGLSym_GetAlarmSCANOperandEx(PrjHandle, AlmNr, Buff);
        }
        unsafe public int IAGLSym_GetAlarmSCANAddValueEx(IntPtr PrjHandle, int AlmNr, int Index, DATA_RW40_* Buff)
        {
            return AGLSym_GetAlarmSCANAddValueEx(PrjHandle, AlmNr, Index, Buff);
        }
        /// <summary>
        /// The parameter is named pAlarmData here but is passed in the export's alarm-data
        /// position.
        /// </summary>
        public int IAGLSym_FormatMessage(IntPtr PrjHandle, IntPtr AlarmText, IntPtr pAlarmData, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FormatMessage(PrjHandle, AlarmText, pAlarmData, Buff, BuffLen);
        }
        /// <summary>
        /// Buff receives each library name, which can be handed unchanged to IAGLSym_SelectTextlib.
        /// </summary>
        unsafe public int IAGLSym_FindFirstTextlib(IntPtr PrjHandle, IntPtr Buff, int* System)
        {
            return AGLSym_FindFirstTextlib(PrjHandle, Buff, System);
        }
        unsafe public int IAGLSym_FindNextTextlib(IntPtr PrjHandle, IntPtr Buff, int* System)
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
        /// Walks the texts of the library most recently chosen with IAGLSym_SelectTextlib, since no
        /// library argument is passed.
        /// </summary>
        unsafe public int IAGLSym_FindFirstTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FindFirstTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }
        unsafe public int IAGLSym_FindNextTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_FindNextTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }
        public int IAGLSym_FindCloseTextlibText(IntPtr PrjHandle)
        {
            return AGLSym_FindCloseTextlibText(PrjHandle);
        }
        public int IAGLSym_GetTextlibText(IntPtr PrjHandle, int TextId, IntPtr Buff, int BuffLen)
        {
            return AGLSym_GetTextlibText(PrjHandle, TextId, Buff, BuffLen);
        }

        /// <summary>
        /// Value and Text are caller memory, and Format with ValueFmt tell the native side how to
        /// interpret Value.
        /// </summary>
        public int IAGLSym_GetTextFromValue(IntPtr Value, int Format, int ValueFmt, IntPtr Text)
        {
            return AGLSym_GetTextFromValue(Value, Format, ValueFmt, Text);
        }
        public int IAGLSym_GetTextFromReal(IntPtr Value, IntPtr Text)
        {
            return AGLSym_GetTextFromReal(Value, Text);
        }
        /// <summary>
        /// The ref arguments are forwarded by reference, so values written natively arrive in the
        /// caller's variables.
        /// </summary>
        public int IAGLSym_GetValueFromText(IntPtr Text, IntPtr Value, ref int Format, ref int ValueFmt)
        {
            return AGLSym_GetValueFromText(Text, Value, ref Format, ref ValueFmt);
        }
        /// <summary>
        /// The float pointer is forwarded unchanged, and the result lands where it points.
        /// </summary>
        unsafe public int IAGLSym_GetRealFromText(IntPtr Text, float* Value)
        {
            return AGLSym_GetRealFromText(Text, Value);
        }

        /// <summary>
        /// Block count and list are split like the DB exports, with the count feeding the list
        /// call's BlkCount.
        /// </summary>
        public int IAGLSym_ReadPrjBlkCountFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjBlkCountFilter(PrjHandle, BlkType, BlkCount, Filter);
        }

        public int IAGLSym_ReadPrjBlkListFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkList, int BlkCount, IntPtr Filter)
        {
            return AGLSym_ReadPrjBlkListFilter(PrjHandle, BlkType, BlkList, BlkCount, Filter);
        }

        /// <summary>
        /// Both outputs are written for the given data block number.
        /// </summary>
        public int IAGLSym_GetDbDependency(IntPtr PrjHandle, int DBNr, IntPtr BlkType, IntPtr BlkNr)
        {
            return AGLSym_GetDbDependency(PrjHandle, DBNr, BlkType, BlkNr);
        }

        /// <summary>
        /// Count of declarations matching Filter for one block, usable to plan the walk.
        /// </summary>
        public int IAGLSym_GetDeclarationCountFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr DeclarationCount)
        {
            return AGLSym_GetDeclarationCountFilter(PrjHandle, BlkType, BlkNr, Filter, DeclarationCount);
        }
        /// <summary>
        /// The id written to FindHandle must be read back as an int and passed to the next,
        /// initial-value and close wrappers.
        /// </summary>
        public int IAGLSym_FindFirstDeclarationFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr FindHandle, IntPtr Buff)
        {
            return AGLSym_FindFirstDeclarationFilter(PrjHandle, BlkType, BlkNr, Filter, FindHandle, Buff);
        }
        /// <summary>
        /// FindHandle is the int obtained from IAGLSym_FindFirstDeclarationFilter.
        /// </summary>
        public int IAGLSym_FindNextDeclaration(IntPtr PrjHandle, int FindHandle, IntPtr Buff)
        {
            return AGLSym_FindNextDeclaration(PrjHandle, FindHandle, Buff);
        }
        /// <summary>
        /// The parameter is named DefaultValue here but fills the export's InitialValue buffer.
        /// </summary>
        public int IAGLSym_GetDeclarationInitialValue(IntPtr PrjHandle, int FindHandle, IntPtr BufferLength, IntPtr DefaultValue)
        {
            return AGLSym_GetDeclarationInitialValue(PrjHandle, FindHandle, BufferLength, DefaultValue);
        }
        /// <summary>
        /// Ends the declaration walk named by FindHandle. Other open walks with different handles
        /// are not affected by this call's arguments.
        /// </summary>
        public int IAGLSym_FindCloseDeclaration(IntPtr PrjHandle, int FindHandle)
        {
            return AGLSym_FindCloseDeclaration(PrjHandle, FindHandle);
        }

    }
}
