/*
 * Exposes the symbolic-access, alarm and Simotion calls behind the IAGL interface by passing each
 * argument straight to the AGL_-prefixed method of the same name and returning its Int32 status
 * unchanged. IAGL_Simotion_LoadSTISymbols is the only method that converts an argument: it turns
 * its bool into 1 or 0. The wrappers keep no state, check no arguments and allocate no memory, so
 * handles, buffers and lengths reach the callee exactly as given. Any sequencing, such as
 * find-first, find-next and find-close over alarms, is up to the callee. The handle aliases are
 * all IntPtr, so the compiler does not distinguish an H_PLC from an H_SYM.
 */
using System;
//----------------------------------------------------------------------------------------------------;
namespace Melrelio.AGLink.AGL4_Class
{
    using H_ELEM_SYM = IntPtr;
    using H_PLC = IntPtr;
    using H_SYM = IntPtr;
    using alarm40_tia_ = IntPtr;
    using jobnr = Int32;
    using mbyte = Byte;
    partial class AGL64 : IAGL
    {
        public Int32 IAGL_Symbolic_GetCommentCultureCount(H_SYM nodeHandle, ref Int32 count)
        {
            return AGL_Symbolic_GetCommentCultureCount(nodeHandle, ref count);
        }

        /// <summary>
        /// cultureIndex is forwarded without any range check against the count returned by the
        /// method above.
        /// </summary>
        public Int32 IAGL_Symbolic_GetCommentCulture(H_SYM nodeHandle, Int32 cultureIndex, ref Int32 lcid)
        {
            return AGL_Symbolic_GetCommentCulture(nodeHandle, cultureIndex, ref lcid);
        }

        /// <summary>
        /// Because number is an out parameter, it is assigned when the call returns even if the
        /// status signals failure, so its value alone does not show success.
        /// </summary>
        public Int32 IAGL_Symbolic_DatablockGetNumber(H_SYM nodeHandle, out Int32 number)
        {
            return AGL_Symbolic_DatablockGetNumber(nodeHandle, out number);
        }

        /// <summary>
        /// maxPathBufferSize is not compared with pathBuffer.Length here; both reach the callee as
        /// given, and usedPathBufferSize comes back from it.
        /// </summary>
        public Int32 IAGL_Symbolic_GetPath(H_SYM nodeHandle, Byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        /// <summary>
        /// Takes the same arguments as GetPath; only the callee differs.
        /// </summary>
        public Int32 IAGL_Symbolic_GetEscapedPath(H_SYM nodeHandle, Byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetEscapedPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        /// <summary>
        /// The attribute comes back as an Int32 rather than a bool, and no mapping to bool is done.
        /// The other attribute getters and DatablockIsSymbolic share this shape.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAttributeHMIAccessible(H_SYM nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIAccessible(nodeHandle, out booleanValue);
        }

        public Int32 IAGL_Symbolic_GetAttributeHMIVisible(H_SYM nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIVisible(nodeHandle, out booleanValue);
        }

        public Int32 IAGL_Symbolic_GetAttributeRemanent(H_SYM nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeRemanent(nodeHandle, out booleanValue);
        }

        public Int32 IAGL_Symbolic_DatablockGetType(H_SYM nodeHandle, out AGL4.DatablockTypes_t Type)
        {
            return AGL_Symbolic_DatablockGetType(nodeHandle, out Type);
        }

        public Int32 IAGL_Symbolic_DatablockIsSymbolic(H_SYM nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_DatablockIsSymbolic(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// The type-name, firmware and MLFB getters share one pattern: a caller-owned byte buffer,
        /// its stated length and an out length, all passed through without encoding or trimming.
        /// </summary>
        public Int32 IAGL_Symbolic_GetS7PlcTypeName(H_SYM nodeHandle, Byte[] typeNameBuffer, Int32 typeNameBufferLen, out Int32 typeNameLen)
        {
            return AGL_Symbolic_GetS7PlcTypeName(nodeHandle, typeNameBuffer, typeNameBufferLen, out typeNameLen);
        }

        public Int32 IAGL_Symbolic_GetS7PlcFirmware(H_SYM nodeHandle, Byte[] firmwareBuffer, Int32 firmwareBufferLen, out Int32 firmwareLen)
        {
            return AGL_Symbolic_GetS7PlcFirmware(nodeHandle, firmwareBuffer, firmwareBufferLen, out firmwareLen);
        }

        public Int32 IAGL_Symbolic_GetS7PlcMLFB(H_SYM nodeHandle, Byte[] mLFBBuffer, Int32 mLFBBufferLen, out Int32 mLFBLen)
        {
            return AGL_Symbolic_GetS7PlcMLFB(nodeHandle, mLFBBuffer, mLFBBufferLen, out mLFBLen);
        }

        /// <summary>
        /// s7PlcFamily is passed by ref, so the caller's value goes in and may come back changed.
        /// </summary>
        public Int32 IAGL_Symbolic_GetS7PlcFamily(H_SYM nodeHandle, ref AGL4.S7PlcFamily s7PlcFamily)
        {
            return AGL_Symbolic_GetS7PlcFamily(nodeHandle, ref s7PlcFamily);
        }

        /// <summary>
        /// All four arguments are byte arrays handed over as they are; the wrapper adds no encoding
        /// or terminator.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_SaveSingleValueAccessSymbolsToFile(H_SYM rootHandle, Byte[] singleValueFilterFile, Byte[] logFile, Byte[] aglinkSingleValueAccessSymbolFile)
        {
            return AGL_Symbolic_SaveSingleValueAccessSymbolsToFile(rootHandle, singleValueFilterFile, logFile, aglinkSingleValueAccessSymbolFile);
        }

        /// <summary>
        /// The handle comes back through a ref parameter into the caller's variable. The next three
        /// methods take that IntPtr as their first argument.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(byte[] aglinkSingleValueAccessSymbolsFile, ref IntPtr singleValueAccessSymbolsHandle)
        {
            return AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(aglinkSingleValueAccessSymbolsFile, ref singleValueAccessSymbolsHandle);
        }

        public Int32 Internal_IAGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(IntPtr singleValueAccessSymbolsHandle, byte[] symbol, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(singleValueAccessSymbolsHandle, symbol, ref accessHandle);
        }

        public Int32 Internal_IAGL_Symbolic_GetSingleValueAccessSymbolCount(IntPtr singleValueAccessSymbolsHandle, ref Int32 symbolCount)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolCount(singleValueAccessSymbolsHandle, ref symbolCount);
        }

        /// <summary>
        /// initialPathBufferByteCount goes in by value and neededPathByteCount by ref, so the
        /// caller can read the needed size after the call.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetSingleValueAccessSymbolPath(IntPtr singleValueAccessSymbolsHandle, Int32 index, Byte[] pathBuffer, Int32 initialPathBufferByteCount, ref Int32 neededPathByteCount)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolPath(singleValueAccessSymbolsHandle, index, pathBuffer, initialPathBufferByteCount, ref neededPathByteCount);
        }

        /// <summary>
        /// FindFirst, FindNext and FindClose take the same plcNodeHandle and keep nothing between
        /// calls in this class. alarmNr is ref and carries the number back to the caller.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_FindFirstAlarmData(H_PLC plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindFirstAlarmData(plcNodeHandle, ref alarmNr);
        }

        public Int32 Internal_IAGL_Symbolic_FindNextAlarmData(H_PLC plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindNextAlarmData(plcNodeHandle, ref alarmNr);
        }

        public Int32 Internal_IAGL_Symbolic_FindCloseAlarmData(H_PLC plcNodeHandle)
        {
            return AGL_Symbolic_FindCloseAlarmData(plcNodeHandle);
        }

        /// <summary>
        /// The text, info and additional-text getters follow the buffer pattern of the symbol
        /// getters. language, and for the additional text also Index, are forwarded without checks.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmText(H_PLC plcNodeHandle, UInt32 alarmNr, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmText(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        public Int32 Internal_IAGL_Symbolic_GetAlarmInfo(H_PLC plcNodeHandle, UInt32 alarmNr, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmInfo(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        public Int32 Internal_IAGL_Symbolic_GetAlarmAddText(H_PLC plcNodeHandle, UInt32 alarmNr, Int32 Index, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmAddText(plcNodeHandle, alarmNr, Index, language, textBuff, buffLen, out neededBuffLen);
        }

        /// <summary>
        /// alarmData is a ref struct, so the callee can fill the caller's DATA_ALARM40_TIA_ in
        /// place.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmData(H_PLC plcNodeHandle, UInt32 alarmNr, Int32 language, ref AGL4.DATA_ALARM40_TIA_ alarmData)
        {
            return AGL_Symbolic_GetAlarmData(plcNodeHandle, alarmNr, language, ref alarmData);
        }

        /// <summary>
        /// The alarm buffer, the needed-count slot and UserVal arrive as raw pointers. The wrapper
        /// allocates and pins nothing, so the caller owns that memory.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_ReadOpenMsg(Int32 connNr, IntPtr s7AlarmTiaNative, Int32 AlarmCount, IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_ReadOpenMsg(connNr, s7AlarmTiaNative, AlarmCount, NeededAlarmCount, Timeout, UserVal);
        }

        public Int32 Internal_IAGL_Symbolic_FormatAlarmMessage(IntPtr AlarmData, H_PLC plcNodeHandle, Int32 language, Byte[] AlarmText, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLength)
        {
            return AGL_Symbolic_FormatAlarmMessage(AlarmData, plcNodeHandle, language, AlarmText, textBuff, buffLen, out neededBuffLength);
        }

        /// <summary>
        /// CPUAlarmID is an unsigned 64-bit value and is passed without narrowing.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_AckMsg(Int32 ConnNr, ulong CPUAlarmID, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_AckMsg(ConnNr, CPUAlarmID, Timeout, UserVal);
        }

        public Int32 Internal_IAGL_Symbolic_GetCurrentProtectionLevel(Int32 ConnNr, IntPtr CurrentProtectionLevel, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_GetCurrentProtectionLevel(ConnNr, CurrentProtectionLevel, Timeout, UserVal);
        }

        public Int32 IAGL_Simotion_LoadSTISymbols(byte[] stiFile, ref H_SYM rootNodeHandle, bool flatArrays)
        {
            // A flatArrays value of true is passed as 1 and false as 0.
            return AGL_Simotion_LoadSTISymbols(stiFile, ref rootNodeHandle, flatArrays ? 1 : 0);
        }

        /// <summary>
        /// rootNodeHandle is passed by value, so the caller's variable still holds the same IntPtr
        /// after the call.
        /// </summary>
        public Int32 IAGL_Simotion_FreeHandle(H_SYM rootNodeHandle)
        {
            return AGL_Simotion_FreeHandle(rootNodeHandle);
        }

        /// <summary>
        /// Unlike the symbolic getters, GetName has no out length; only the buffer and its length
        /// go in.
        /// </summary>
        public Int32 IAGL_Simotion_GetName(H_SYM nodeHandle, byte[] nameBuffer, int nameBufferLen)
        {
            return AGL_Simotion_GetName(nodeHandle, nameBuffer, nameBufferLen);
        }

        public Int32 IAGL_Simotion_GetHierarchyType(H_SYM nodeHandle, ref AGL4.HierarchyType hierarchyType)
        {
            return AGL_Simotion_GetHierarchyType(nodeHandle, ref hierarchyType);
        }

        public Int32 IAGL_Simotion_GetValueType(H_SYM nodeHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Simotion_GetValueType(nodeHandle, ref valueType);
        }

        public Int32 IAGL_Simotion_GetSystemType(H_SYM nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Simotion_GetSystemType(nodeHandle, ref systemType);
        }

        public Int32 IAGL_Simotion_GetPermissionType(H_SYM nodeHandle, ref AGL4.PermissionType permissionType)
        {
            return AGL_Simotion_GetPermissionType(nodeHandle, ref permissionType);
        }

        public Int32 IAGL_Simotion_GetChildCount(H_SYM nodeHandle, ref int childCount)
        {
            return AGL_Simotion_GetChildCount(nodeHandle, ref childCount);
        }

        /// <summary>
        /// childIndex is not checked against GetChildCount here.
        /// </summary>
        public Int32 IAGL_Simotion_GetChild(H_SYM nodeHandle, int childIndex, ref H_SYM childNodeHandle)
        {
            return AGL_Simotion_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        /// <summary>
        /// errorPosition is ref, and its value after the call comes from the callee.
        /// CreateAccessByPath below takes the same arguments but returns an access handle.
        /// </summary>
        public Int32 IAGL_Simotion_GetNodeByPath(H_SYM nodeHandle, byte[] itemPath, ref H_SYM foundNodeHandle, ref int errorPosition)
        {
            return AGL_Simotion_GetNodeByPath(nodeHandle, itemPath, ref foundNodeHandle, ref errorPosition);
        }

        public Int32 IAGL_Simotion_CreateAccess(H_SYM nodeHandle, ref H_SYM accessHandle)
        {
            return AGL_Simotion_CreateAccess(nodeHandle, ref accessHandle);
        }

        public Int32 IAGL_Simotion_CreateAccessByPath(H_SYM parentNodeHandle, byte[] itemPath, ref H_SYM accessHandle, ref int errorPosition)
        {
            return AGL_Simotion_CreateAccessByPath(parentNodeHandle, itemPath, ref accessHandle, ref errorPosition);
        }

        /// <summary>
        /// For ReadMixEx and WriteMixEx, buff and num go straight through; num is not checked
        /// against the memory behind buff.
        /// </summary>
        public Int32 IAGL_Simotion_ReadMixEx(Int32 connNr, IntPtr buff, Int32 num, Int32 timeout, IntPtr userVal)
        {
            return AGL_Simotion_ReadMixEx(connNr, buff, num, timeout, userVal);
        }

        public Int32 IAGL_Simotion_WriteMixEx(Int32 connNr, IntPtr buff, Int32 num, Int32 timeout, IntPtr userVal)
        {
            return AGL_Simotion_WriteMixEx(connNr, buff, num, timeout, userVal);
        }
    }
}
