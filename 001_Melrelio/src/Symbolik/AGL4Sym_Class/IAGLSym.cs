/*
 * Declares the native symbol-database calls as methods that each return an int status, grouped
 * into project, program, symbol, data block, alarm, text library, value conversion and block
 * declaration calls. OpenProject writes a project handle that most later methods take as their
 * first argument; WriteCpuListToFile, SetLanguage and the four text and value conversion methods
 * take none. Searches run in a FindFirst, FindNext, FindClose order on that handle, as
 * DeclarationViewItem does for declarations. Lists are read in two steps: a count call whose
 * result sizes the buffer of the list call. Pointer parameters are output slots, so callers must
 * pass writable memory that stays valid for the call.
 */
using System;
using System.Runtime.InteropServices;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.Symbolik.AGL4Sym_Class
{
    /// <summary>
    /// The native symbol functions AGL4Sym calls through _Native. AGLSym32 and AGLSym64 implement
    /// it, each bound to the driver library of its process bitness.
    /// </summary>
    internal interface IAGLSym
    {
        /// <summary>
        /// PrjHandle is written through the pointer, and that value is what the later calls receive
        /// as their project handle.
        /// </summary>
        unsafe int IAGLSym_OpenProject(IntPtr Project, IntPtr* PrjHandle);
        int IAGLSym_CloseProject(IntPtr PrjHandle);
        int IAGLSym_WriteCpuListToFile([In] byte[] fileName);
        unsafe int IAGLSym_GetProgramCount(IntPtr PrjHandle, int* ProgCount);
        /// <summary>
        /// Program is a caller-owned buffer that FindFirstProgram and FindNextProgram fill, one
        /// program per call, until FindCloseProgram ends the search.
        /// </summary>
        int IAGLSym_FindFirstProgram(IntPtr PrjHandle, IntPtr Program);
        int IAGLSym_FindNextProgram(IntPtr PrjHandle, IntPtr Program);
        int IAGLSym_FindCloseProgram(IntPtr PrjHandle);
        /// <summary>
        /// Selecting a program takes the same kind of Program buffer the search fills.
        /// </summary>
        int IAGLSym_SelectProgram(IntPtr PrjHandle, IntPtr Program);
        int IAGLSym_SetLanguage(int Language);
        unsafe int IAGLSym_GetSymbolCount(IntPtr PrjHandle, int* SymCount);
        /// <summary>
        /// AbsOpd, Symbol and Comment are caller buffers filled per match, and Format is written
        /// through its pointer; FindNextSymbol fills the same set.
        /// </summary>
        unsafe int IAGLSym_FindFirstSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        unsafe int IAGLSym_FindNextSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        int IAGLSym_FindCloseSymbol(IntPtr PrjHandle);
        /// <summary>
        /// The filter variants take the same filter text for the count and for the first match, so
        /// both see the same set of symbols.
        /// </summary>
        unsafe int IAGLSym_GetSymbolCountFilter(IntPtr PrjHandle, int* SymCount, IntPtr Filter);
        unsafe int IAGLSym_FindFirstSymbolFilter(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);
        unsafe int IAGLSym_ReadPrjDBCount(IntPtr PrjHandle, int* DBCount);
        /// <summary>
        /// DBCount must be the value ReadPrjDBCount wrote, so the ushort list has room for every
        /// block number.
        /// </summary>
        unsafe int IAGLSym_ReadPrjDBList(IntPtr PrjHandle, ushort* DBList, int DBCount);
        unsafe int IAGLSym_ReadPrjDBCountFilter(IntPtr PrjHandle, int* DBCount, IntPtr Filter);
        unsafe int IAGLSym_ReadPrjDBListFilter(IntPtr PrjHandle, ushort* DBList, int DBCount, IntPtr Filter);
        unsafe int IAGLSym_GetDbSymbolCount(IntPtr PrjHandle, int DBNr, int* DBSymCount);
        /// <summary>
        /// The data block number is given only to the first call; FindNextDbSymbol continues the
        /// search on the project handle alone.
        /// </summary>
        unsafe int IAGLSym_FindFirstDbSymbol(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        unsafe int IAGLSym_FindNextDbSymbol(IntPtr PrjHandle, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format);
        int IAGLSym_FindCloseDbSymbol(IntPtr PrjHandle);
        unsafe int IAGLSym_GetDbSymbolCountFilter(IntPtr PrjHandle, int DBNr, int* DBSymCount, IntPtr Filter);
        unsafe int IAGLSym_FindFirstDbSymbolFilter(IntPtr PrjHandle, int DBNr, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, int* Format, IntPtr Filter);
        /// <summary>
        /// The Ex pair returns each match in one Buff structure instead of separate operand, symbol
        /// and comment buffers.
        /// </summary>
        int IAGLSym_FindFirstDbSymbolEx(IntPtr PrjHandle, int DBNr, IntPtr Buff, IntPtr Filter);
        int IAGLSym_FindNextDbSymbolEx(IntPtr PrjHandle, IntPtr Buff);
        int IAGLSym_GetDbSymbolExComment(IntPtr PrjHandle, IntPtr ExComment);
        int IAGLSym_GetSymbolFromText(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);
        int IAGLSym_GetReadMixFromText(IntPtr PrjHandle, IntPtr Text, IntPtr Buff, IntPtr Format);
        int IAGLSym_GetReadMixFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr AbsOpd, IntPtr Buff, IntPtr Format);
        int IAGLSym_GetSymbolFromTextEx(IntPtr PrjHandle, IntPtr Text, IntPtr Buff);
        int IAGLSym_GetSymbol(IntPtr PrjHandle, IntPtr Buff, IntPtr AbsOpd, IntPtr Symbol, IntPtr Comment, IntPtr Format);
        int IAGLSym_GetSymbolEx(IntPtr PrjHandle, IntPtr Buff, IntPtr Symbol);
        /// <summary>
        /// OpenAlarms comes before the alarm calls below, and CloseAlarms ends them.
        /// </summary>
        int IAGLSym_OpenAlarms(IntPtr PrjHandle);
        int IAGLSym_CloseAlarms(IntPtr PrjHandle);
        unsafe int IAGLSym_FindFirstAlarmData(IntPtr PrjHandle, int* AlmNr);
        unsafe int IAGLSym_FindNextAlarmData(IntPtr PrjHandle, int* AlmNr);
        int IAGLSym_FindCloseAlarmData(IntPtr PrjHandle);
        int IAGLSym_GetAlarmData(IntPtr PrjHandle, int AlmNr, IntPtr Buff);
        /// <summary>
        /// The four text getters take BuffLen so the native side knows how many bytes Buff can
        /// hold.
        /// </summary>
        int IAGLSym_GetAlarmName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        int IAGLSym_GetAlarmType(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        int IAGLSym_GetAlarmBaseName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        int IAGLSym_GetAlarmTypeName(IntPtr PrjHandle, int AlmNr, IntPtr Buff, int BuffLen);
        unsafe int IAGLSym_GetAlarmSignalCount(IntPtr PrjHandle, int AlmNr, int* SignalCount);
        /// <summary>
        /// These four values are read per signal of an alarm; GetAlarmSignalCount gives how many
        /// signals exist.
        /// </summary>
        unsafe int IAGLSym_GetAlarmMsgClass(IntPtr PrjHandle, int AlmNr, int Signal, int* MsgClass);
        unsafe int IAGLSym_GetAlarmPriority(IntPtr PrjHandle, int AlmNr, int Signal, int* Priority);
        unsafe int IAGLSym_GetAlarmAckGroup(IntPtr PrjHandle, int AlmNr, int Signal, int* AckGroup);
        unsafe int IAGLSym_GetAlarmAcknowledge(IntPtr PrjHandle, int AlmNr, int Signal, int* Acknowledge);
        unsafe int IAGLSym_GetAlarmProtocol(IntPtr PrjHandle, int AlmNr, int* Protocol);
        unsafe int IAGLSym_GetAlarmDispGroup(IntPtr PrjHandle, int AlmNr, int* DispGroup);
        /// <summary>
        /// IsDefault is written with each language the search returns, marking which one is the
        /// default.
        /// </summary>
        unsafe int IAGLSym_FindFirstAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);
        unsafe int IAGLSym_FindNextAlarmTextLanguage(IntPtr PrjHandle, int* Language, int* IsDefault);
        int IAGLSym_FindCloseAlarmTextLanguage(IntPtr PrjHandle);
        int IAGLSym_SetAlarmTextDefaultLanguage(IntPtr PrjHandle, int Language);
        int IAGLSym_GetAlarmText(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);
        int IAGLSym_GetAlarmInfo(IntPtr PrjHandle, int AlmNr, int Signal, int Language, IntPtr Buff, int BuffLen);
        int IAGLSym_GetAlarmAddText(IntPtr PrjHandle, int AlmNr, int Signal, int Index, int Language, IntPtr Buff, int BuffLen);
        /// <summary>
        /// The operand comes back as area, type, byte offset and bit number; the Ex forms fill a
        /// DATA_RW40_ structure instead.
        /// </summary>
        unsafe int IAGLSym_GetAlarmSCANOperand(IntPtr PrjHandle, int AlmNr, int* OpArea, int* OpType, int* Offset, int* BitNr);
        unsafe int IAGLSym_GetAlarmSCANInterval(IntPtr PrjHandle, int AlmNr, int* Interval);
        unsafe int IAGLSym_GetAlarmSCANAddValue(IntPtr PrjHandle, int AlmNr, int Index, int* OpArea, int* OpType, int* Offset, int* BitNr);
        unsafe int IAGLSym_GetAlarmSCANOperandEx(IntPtr PrjHandle, int AlmNr, DATA_RW40_* Buff);
        unsafe int IAGLSym_GetAlarmSCANAddValueEx(IntPtr PrjHandle, int AlmNr, int Index, DATA_RW40_* Buff);
        int IAGLSym_FormatMessage(IntPtr PrjHandle, IntPtr AlarmText, IntPtr pAlarmData, IntPtr Buff, int BuffLen);
        /// <summary>
        /// System is written with each text library the search returns.
        /// </summary>
        unsafe int IAGLSym_FindFirstTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);
        unsafe int IAGLSym_FindNextTextlib(IntPtr PrjHandle, IntPtr Buff, int* System);
        int IAGLSym_FindCloseTextlib(IntPtr PrjHandle);
        int IAGLSym_SelectTextlib(IntPtr PrjHandle, IntPtr Buff);
        /// <summary>
        /// Texts are listed from the library last chosen with SelectTextlib; TextId is written with
        /// each text.
        /// </summary>
        unsafe int IAGLSym_FindFirstTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);
        unsafe int IAGLSym_FindNextTextlibText(IntPtr PrjHandle, int* TextId, IntPtr Buff, int BuffLen);
        int IAGLSym_FindCloseTextlibText(IntPtr PrjHandle);
        int IAGLSym_GetTextlibText(IntPtr PrjHandle, int TextId, IntPtr Buff, int BuffLen);
        int IAGLSym_GetTextFromValue(IntPtr Value, int Format, int ValueFmt, IntPtr Text);
        int IAGLSym_GetTextFromReal(IntPtr Value, IntPtr Text);
        /// <summary>
        /// Format and ValueFmt are passed by ref, so their values can go in and come back changed.
        /// </summary>
        int IAGLSym_GetValueFromText(IntPtr Text, IntPtr Value, ref int Format, ref int ValueFmt);
        unsafe int IAGLSym_GetRealFromText(IntPtr Text, float* Value);
        int IAGLSym_ReadPrjBlkCountFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkCount, IntPtr Filter);
        int IAGLSym_ReadPrjBlkListFilter(IntPtr PrjHandle, int BlkType, IntPtr BlkList, int BlkCount, IntPtr Filter);
        int IAGLSym_GetDbDependency(IntPtr PrjHandle, int DBNr, IntPtr BlkType, IntPtr BlkNr);
        /// <summary>
        /// DeclarationCount is an output slot; DeclarationViewItem reads declarations up to this
        /// count.
        /// </summary>
        int IAGLSym_GetDeclarationCountFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr DeclarationCount);
        /// <summary>
        /// FindHandle receives the search handle that FindNextDeclaration,
        /// GetDeclarationInitialValue and FindCloseDeclaration then take by value.
        /// </summary>
        int IAGLSym_FindFirstDeclarationFilter(IntPtr PrjHandle, int BlkType, int BlkNr, IntPtr Filter, IntPtr FindHandle, IntPtr Buff);
        int IAGLSym_FindNextDeclaration(IntPtr PrjHandle, int FindHandle, IntPtr Buff);
        /// <summary>
        /// BufferLength goes in as the buffer size and may come back larger; DeclarationViewItem
        /// then calls again with the larger size.
        /// </summary>
        int IAGLSym_GetDeclarationInitialValue(IntPtr PrjHandle, int FindHandle, IntPtr BufferLength, IntPtr DefaultValue);
        /// <summary>
        /// DeclarationViewItem closes the search handle only when DeclarationCount is above zero.
        /// </summary>
        int IAGLSym_FindCloseDeclaration(IntPtr PrjHandle, int FindHandle);
    }
}
