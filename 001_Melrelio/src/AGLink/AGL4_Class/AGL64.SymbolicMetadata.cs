/*
 * Implements the symbolic-access and metadata part of IAGL for AGL64 by handing each call, with
 * the same arguments in the same order, to the AGL_Symbolic_ function of like name brought in by
 * the static import of AGL4, and returning that function's int result untouched. No method here
 * checks arguments, converts values, allocates or frees memory, or keeps state. Buffer sizes,
 * handle lifetimes and call order are therefore whatever the callee requires. Handles arrive as
 * IntPtr values obtained elsewhere, and ref and out parameters let the callee write results
 * straight into the caller's variables.
 */
using System;
using System.Runtime.InteropServices;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.AGLink.AGL4_Class
{
    internal partial class AGL64: IAGL
    {
        #region IAGL implementation

        /// <summary>
        /// charCount goes with the UInt16 array and bufferLen with the byte buffer; neither is
        /// compared to its array's real length here, so the caller must keep each count within its
        /// array.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, UInt16[] stringBuffer, int charCount)
        {
            return AGL_Symbolic_SetAccessBufferString16(accessHandle, buffer, bufferLen, element, stringBuffer, charCount);
        }

        /// <summary>
        /// The date and time arrive as separate fields and go to the callee unchanged; no range
        /// check happens here, so a month of 13 or a second of 60 reaches the callee as given.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferS7_DTLParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, UInt16 year,
            byte month, byte day, byte weekDay, byte hour, byte minute, byte second, UInt32 nanoseconds)
        {
            return AGL_Symbolic_SetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, year,
                month, day, weekDay, hour, minute, second, nanoseconds);
        }

        /// <summary>
        /// This and the next method both target one element of the access buffer: this one takes
        /// the value already split into timeBase and timeValue, and the next one takes a
        /// millisecond count instead.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferS7_S5TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element,
            UInt16 timeBase, UInt16 timeValue)
        {
            return AGL_Symbolic_SetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element,
                timeBase, timeValue);
        }

        /// <summary>
        /// round is an int passed through as is; how it affects a millisecond count that doesn't
        /// fit exactly is decided by the callee, not here.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferS7_S5TimeMs(IntPtr accessHandle, byte[] buffer, int bufferLen, int element,
            UInt32 milliseconds, int round)
        {
            return AGL_Symbolic_SetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element,
                milliseconds, round);
        }

        /// <summary>
        /// element selects which entry of the access buffer receives the value, as in the other
        /// SetAccessBuffer methods; it is not bounds-checked before the call.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferS7_Counter(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, UInt16 value)
        {
            return AGL_Symbolic_SetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This takes a UInt16 millisecond field where the DTL variant above takes a UInt32
        /// nanoseconds field; keep the two apart when adding callers.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element,
            UInt16 year, byte month, byte day, byte weekDay, byte hour, byte minute, byte second, UInt16 milliseconds)
        {
            return AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element,
                year, month, day, weekDay, hour, minute, second, milliseconds);
        }

        /// <summary>
        /// lcid is passed by ref, so C# requires the caller to initialise it before the call, even
        /// though the callee writes the result into it.
        /// </summary>
        public int IAGL_Symbolic_GetProjectEditingCulture(IntPtr rootNodeHandle, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectEditingCulture(rootNodeHandle, ref lcid);
        }

        public int IAGL_Symbolic_GetProjectReferenceCulture(IntPtr rootNodeHandle, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectReferenceCulture(rootNodeHandle, ref lcid);
        }

        /// <summary>
        /// The count written here and the index taken by GetProjectCulture belong together: a
        /// caller loops cultureIndex over what this reports and passes the same rootNodeHandle to
        /// both.
        /// </summary>
        public int IAGL_Symbolic_GetProjectCultureCount(IntPtr rootNodeHandle, ref Int32 count)
        {
            return  AGL_Symbolic_GetProjectCultureCount(rootNodeHandle, ref count);
        }

        public int IAGL_Symbolic_GetProjectCulture(IntPtr rootNodeHandle, Int32 cultureIndex, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectCulture(rootNodeHandle, cultureIndex, ref lcid);
        }

        /// <summary>
        /// The caller owns the comment buffer and states its capacity in commentMaxSize;
        /// usedByteCount comes back by ref and must be initialised first because it is ref, not
        /// out.
        /// </summary>
        public int IAGL_Symbolic_GetComment(IntPtr nodeHandle, Int32 lcid, byte[] comment, Int32 commentMaxSize, ref Int32 usedByteCount)
        {
            return AGL_Symbolic_GetComment(nodeHandle, lcid, comment, commentMaxSize, ref usedByteCount);
        }

        public int IAGL_Symbolic_GetCommentCultureCount(IntPtr nodeHandle, ref Int32 count)
        {
            return AGL_Symbolic_GetCommentCultureCount(nodeHandle, ref count);
        }

        public int IAGL_Symbolic_GetCommentCulture(IntPtr nodeHandle, Int32 cultureIndex, ref Int32 lcid)
        {
            return AGL_Symbolic_GetCommentCulture(nodeHandle, cultureIndex, ref lcid);
        }

        /// <summary>
        /// number is an out parameter, so the callee must assign it and the caller need not
        /// initialise it, unlike the ref parameters above.
        /// </summary>
        public int IAGL_Symbolic_DatablockGetNumber(IntPtr nodeHandle, out Int32 number)
        {
            return AGL_Symbolic_DatablockGetNumber(nodeHandle, out number);
        }

        /// <summary>
        /// This and GetEscapedPath share one signature and differ only in which callee they reach;
        /// swapping them would still compile, so keep the pairing exact when editing.
        /// </summary>
        public int IAGL_Symbolic_GetPath(IntPtr nodeHandle, byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        public int IAGL_Symbolic_GetEscapedPath(IntPtr nodeHandle, byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetEscapedPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        /// <summary>
        /// Each boolean attribute comes back as an Int32 through out; no conversion to bool happens
        /// here, so callers interpret the integer themselves.
        /// </summary>
        public int IAGL_Symbolic_GetAttributeHMIAccessible(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIAccessible(nodeHandle, out booleanValue);
        }

        public int IAGL_Symbolic_GetAttributeHMIVisible(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIVisible(nodeHandle, out booleanValue);
        }

        public int IAGL_Symbolic_GetAttributeRemanent(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeRemanent(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// Type is written by the callee as a DatablockTypes_t value; this wrapper adds no
        /// validation of the enum value returned.
        /// </summary>
        public int IAGL_Symbolic_DatablockGetType(IntPtr nodeHandle, out DatablockTypes_t Type)
        {
            return AGL_Symbolic_DatablockGetType(nodeHandle, out Type);
        }

        public int IAGL_Symbolic_DatablockIsSymbolic(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_DatablockIsSymbolic(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// Like the other GetS7Plc text getters, this passes the caller's byte buffer and its
        /// stated length unchanged, and the length written back comes from the callee.
        /// </summary>
        public int IAGL_Symbolic_GetS7PlcTypeName(IntPtr nodeHandle, byte[] typeNameBuffer, Int32 typeNameBufferLen, out Int32 typeNameLen)
        {
            return AGL_Symbolic_GetS7PlcTypeName(nodeHandle, typeNameBuffer, typeNameBufferLen, out typeNameLen);
        }

        public int IAGL_Symbolic_GetS7PlcFirmware(IntPtr nodeHandle, byte[] firmwareBuffer, Int32 firmwareBufferLen, out Int32 firmwareLen)
        {
            return AGL_Symbolic_GetS7PlcFirmware(nodeHandle, firmwareBuffer, firmwareBufferLen, out firmwareLen);
        }

        public int IAGL_Symbolic_GetS7PlcMLFB(IntPtr nodeHandle, byte[] mLFBBuffer, Int32 mLFBBufferLen, out Int32 mLFBLen)
        {
            return AGL_Symbolic_GetS7PlcMLFB(nodeHandle, mLFBBuffer, mLFBBufferLen, out mLFBLen);
        }

        /// <summary>
        /// s7PlcFamily is ref, so the caller's current value is passed in as well as receiving the
        /// result.
        /// </summary>
        public int IAGL_Symbolic_GetS7PlcFamily(IntPtr nodeHandle, ref S7PlcFamily s7PlcFamily)
        {
            return AGL_Symbolic_GetS7PlcFamily(nodeHandle, ref s7PlcFamily);
        }

        /// <summary>
        /// All three file names are passed as byte arrays, so the caller does the string-to-bytes
        /// encoding before calling.
        /// </summary>
        public int Internal_IAGL_Symbolic_SaveSingleValueAccessSymbolsToFile(IntPtr rootHandle, byte[] singleValueFilterFile, byte[] logFile, byte[] aglinkSingleValueAccessSymbolFile)
        {
            return AGL_Symbolic_SaveSingleValueAccessSymbolsToFile(rootHandle, singleValueFilterFile, logFile, aglinkSingleValueAccessSymbolFile);
        }

        /// <summary>
        /// singleValueAccessSymbolsHandle is ref, so the handle the callee writes becomes the
        /// caller's variable; that handle then feeds CreateAccess, GetCount and GetPath below.
        /// </summary>
        public int Internal_IAGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(byte[] aglinkSingleValueAccessSymbolsFile, ref IntPtr singleValueAccessSymbolsHandle)
        {
            return AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(aglinkSingleValueAccessSymbolsFile, ref singleValueAccessSymbolsHandle);
        }

        /// <summary>
        /// The symbol arrives as raw bytes and the resulting access handle is written back through
        /// ref into the caller's variable.
        /// </summary>
        public int Internal_IAGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(IntPtr singleValueAccessSymbolsHandle, byte[] symbol, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(singleValueAccessSymbolsHandle, symbol, ref accessHandle);
        }

        public int Internal_IAGL_Symbolic_GetSingleValueAccessSymbolCount(IntPtr singleValueAccessSymbolsHandle, ref Int32 symbolCount)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolCount(singleValueAccessSymbolsHandle, ref symbolCount);
        }

        /// <summary>
        /// initialPathBufferByteCount states the caller's buffer capacity and neededPathByteCount
        /// comes back by ref; index is passed unchecked against the count from the method above.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetSingleValueAccessSymbolPath(IntPtr singleValueAccessSymbolsHandle, Int32 index, byte[] pathBuffer
            , Int32 initialPathBufferByteCount, ref Int32 neededPathByteCount)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolPath(singleValueAccessSymbolsHandle, index, pathBuffer
                , initialPathBufferByteCount, ref neededPathByteCount);
        }

        /// <summary>
        /// First, Next and Close each pass only the node handle and, for the first two, the ref
        /// alarm number; nothing in these methods stores iteration state, so any state between
        /// calls lives in the callee.
        /// </summary>
        public int Internal_IAGL_Symbolic_FindFirstAlarmData(IntPtr plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindFirstAlarmData(plcNodeHandle, ref alarmNr);
        }

        public int Internal_IAGL_Symbolic_FindNextAlarmData(IntPtr plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindNextAlarmData(plcNodeHandle, ref alarmNr);
        }

        /// <summary>
        /// Only the node handle goes through, so the callee must identify what to close from that
        /// handle alone.
        /// </summary>
        public int Internal_IAGL_Symbolic_FindCloseAlarmData(IntPtr plcNodeHandle)
        {
            return AGL_Symbolic_FindCloseAlarmData(plcNodeHandle);
        }

        /// <summary>
        /// This, GetAlarmInfo and GetAlarmAddText share the same buffer pattern: the caller's
        /// buffer and buffLen in, neededBuffLen out.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetAlarmText(IntPtr plcNodeHandle, uint alarmNr, Int32 language, byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmText(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        public int Internal_IAGL_Symbolic_GetAlarmInfo(IntPtr plcNodeHandle, uint alarmNr, Int32 language, byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmInfo(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        public int Internal_IAGL_Symbolic_GetAlarmAddText(IntPtr plcNodeHandle, uint alarmNr, Int32 Index, Int32 language, byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmAddText(plcNodeHandle, alarmNr, Index, language, textBuff, buffLen, out neededBuffLen);
        }

        /// <summary>
        /// alarmData is a struct passed by ref, so the callee fills the caller's own variable
        /// rather than a copy.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetAlarmData(IntPtr plcNodeHandle, uint alarmNr, Int32 language, ref DATA_ALARM40_TIA_ alarmData)
        {
            return AGL_Symbolic_GetAlarmData(plcNodeHandle, alarmNr, language, ref alarmData);
        }

        /// <summary>
        /// s7AlarmTiaNative, NeededAlarmCount and UserVal are raw pointers; the wrapper neither
        /// allocates nor pins them, so the caller must keep that memory valid for the whole call.
        /// </summary>
        public int Internal_IAGL_Symbolic_ReadOpenMsg(Int32 connNr, IntPtr s7AlarmTiaNative, Int32 AlarmCount, IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_ReadOpenMsg(connNr, s7AlarmTiaNative, AlarmCount, NeededAlarmCount, Timeout, UserVal);
        }

        /// <summary>
        /// Unlike ReadOpenMsg this also passes a language id and a struct version number; both go
        /// through unchanged.
        /// </summary>
        public int Internal_IAGL_Symbolic_ReadOpenMsgEx(Int32 connNr, Int32 LCID, IntPtr s7AlarmTiaNative, Int32 s7AlarmTiaStructVersion, Int32 AlarmCount, IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_ReadOpenMsgEx(connNr, LCID, s7AlarmTiaNative, s7AlarmTiaStructVersion, AlarmCount, NeededAlarmCount, Timeout, UserVal);
        }

        public int Internal_IAGL_Symbolic_FormatAlarmMessage(IntPtr AlarmData, IntPtr plcNodeHandle, Int32 language, byte[] AlarmText, byte[] textBuff, Int32 buffLen, out Int32 neededBuffLength)
        {
            return AGL_Symbolic_FormatAlarmMessage(AlarmData, plcNodeHandle, language, AlarmText, textBuff, buffLen, out neededBuffLength);
        }

        /// <summary>
        /// The Ex form takes a struct version and a code page where the plain form takes a node
        /// handle and language; the remaining parameters line up position for position.
        /// </summary>
        public int Internal_IAGL_Symbolic_FormatAlarmMessageEx(IntPtr AlarmData, Int32 AlarmDataStructVersion, uint AlarmAddValCodePage, byte[] AlarmText, byte[] textBuff, Int32 buffLen, out Int32 neededBuffLength)
        {
            return AGL_Symbolic_FormatAlarmMessageEx(AlarmData, AlarmDataStructVersion, AlarmAddValCodePage, AlarmText, textBuff, buffLen, out neededBuffLength);
        }

        /// <summary>
        /// CPUAlarmID is a UInt64 passed by value; the connection number, timeout and user value go
        /// through unchanged.
        /// </summary>
        public int Internal_IAGL_Symbolic_AckMsg(Int32 ConnNr, UInt64 CPUAlarmID, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_AckMsg(ConnNr, CPUAlarmID, Timeout, UserVal);
        }

        public int Internal_IAGL_Symbolic_GetCurrentProtectionLevel(Int32 ConnNr, IntPtr CurrentProtectionLevel, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_GetCurrentProtectionLevel(ConnNr, CurrentProtectionLevel, Timeout, UserVal);
        }

        /// <summary>
        /// Both results are out parameters, so the callee assigns them and callers need not
        /// initialise either.
        /// </summary>
        public int Internal_IAGL_Symbolic_ReadLastPLCChangeFromPLC(Int32 connNr, out UInt32 changeCounter, out UInt64 lastDownloadTimestamp, Int32 timeout, IntPtr userVal)
        {
            return AGL_Symbolic_ReadLastPLCChangeFromPLC(connNr, out changeCounter, out lastDownloadTimestamp, timeout, userVal);
        }

        /// <summary>
        /// The In and Out attributes on these parameters have no effect on this ordinary managed
        /// call; ref alone carries each value in both directions.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetDBAttribute([System.Runtime.InteropServices.In] IntPtr DBNodeHandle, Int32 AttributeID, ref Int32 OutValue)
        {
            return AGL_Symbolic_GetDBAttribute(DBNodeHandle, AttributeID, ref OutValue);
        }

        /// <summary>
        /// TextListCount is ref, so it must be initialised before the call even though the callee
        /// supplies the count.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetTextListCount([System.Runtime.InteropServices.In] IntPtr plcNodeHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 TextListCount)
        {
            return AGL_Symbolic_GetTextListCount(plcNodeHandle, ref TextListCount);
        }

        /// <summary>
        /// Two caller-owned buffers go through here, each with its own capacity and its own ref
        /// length, and TextListID is returned by ref for use in the entry methods below.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetTextListByIndex([System.Runtime.InteropServices.In] IntPtr plcNodeHandle, Int32 Index, Int32 Language, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 TextListID, Byte[] TextListNameBuffer, [System.Runtime.InteropServices.In] Int32 TextListNameBufferLen, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 TextListNameLen, Byte[] TextListCommentBuffer, [System.Runtime.InteropServices.In] Int32 TextListCommentBufferLen, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 TextListCommentLen)
        {
            return AGL_Symbolic_GetTextListByIndex(plcNodeHandle, Index, Language, ref TextListID, TextListNameBuffer, TextListNameBufferLen, ref TextListNameLen, TextListCommentBuffer, TextListCommentBufferLen, ref TextListCommentLen);
        }

        public int Internal_IAGL_Symbolic_GetTextListEntryCount([System.Runtime.InteropServices.In] IntPtr plcNodeHandle, Int32 TextListID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 TextListEntryCount)
        {
            return AGL_Symbolic_GetTextListEntryCount(plcNodeHandle, TextListID, ref TextListEntryCount);
        }

        /// <summary>
        /// RangeFrom and RangeTo come back by ref together with the entry text; TextListID should
        /// be one reported by GetTextListByIndex for the same plcNodeHandle.
        /// </summary>
        public int Internal_IAGL_Symbolic_GetTextListEntryByIndex([System.Runtime.InteropServices.In] IntPtr plcNodeHandle, Int32 TextListID, Int32 Index, Int32 Language, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 RangeFrom, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 RangeTo, Byte[] EntryTextBuffer, Int32 EntryTextBufferLen, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Int32 EntryTextLen)
        {
            return AGL_Symbolic_GetTextListEntryByIndex(plcNodeHandle, TextListID, Index, Language, ref RangeFrom, ref RangeTo, EntryTextBuffer, EntryTextBufferLen, ref EntryTextLen);
        }
        #endregion IAGL
    }
}
