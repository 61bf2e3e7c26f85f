/*
 * Exposes a set of symbolic and Simotion native functions as instance methods on AglinkSession, a
 * partial class deriving from wO3hk8InVqBbnDRG7Nsk.AglinkSessionBase. Each method passes its
 * arguments to the AGL_ function of corresponding name and returns that function's int result
 * without inspecting it, so checking the status is left to the caller. SimotionLoadStiSymbols is
 * the only method that changes a value on the way, turning its bool into 1 or 0. Handles travel as
 * nint: the load and create calls hand one back through a ref parameter, and later calls take a
 * handle as their first argument.
 */
namespace AglinkSessions
{
    internal partial class AglinkSession : wO3hk8InVqBbnDRG7Nsk.AglinkSessionBase
    {
        /// <summary>
        /// The ushort value goes out with the caller's buffer, its stated length and an offset.
        /// Nothing here checks that bufferLength matches buffer.Length or that offset lies inside
        /// the buffer, so keeping those ranges is the caller's job.
        /// </summary>
        public int SymbolicSetAccessBufferS7Counter(nint handle, byte[] buffer, int bufferLength, int offset, ushort value)
        {
            return AGL_Symbolic_SetAccessBufferS7_Counter(handle, buffer, bufferLength, offset, value);
        }
        /// <summary>
        /// The date and time arrive as separate parts. Year and millisecond are ushort and the
        /// other six are byte, and all are passed in the same order. No range check on month, day,
        /// hour or the others happens here.
        /// </summary>
        public int SymbolicSetAccessBufferS7DateAndTimeParts(nint handle, byte[] buffer, int bufferLength, int offset, ushort year, byte month, byte day, byte hour, byte minute, byte second, byte dayOfWeek, ushort millisecond)
        {
            return AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(handle, buffer, bufferLength, offset, year, month, day, hour, minute, second, dayOfWeek, millisecond);
        }
        /// <summary>
        /// This getter and the three culture getters after it return only a status. The answer
        /// arrives through ref, so the caller's variable keeps its prior value unless the native
        /// call writes it.
        /// </summary>
        public int SymbolicGetProjectEditingCulture(nint handle, ref int culture)
        {
            return AGL_Symbolic_GetProjectEditingCulture(handle, ref culture);
        }
        public int SymbolicGetProjectReferenceCulture(nint handle, ref int culture)
        {
            return AGL_Symbolic_GetProjectReferenceCulture(handle, ref culture);
        }
        public int SymbolicGetProjectCultureCount(nint handle, ref int count)
        {
            return AGL_Symbolic_GetProjectCultureCount(handle, ref count);
        }
        /// <summary>
        /// index is forwarded unchecked. No test against the count from
        /// SymbolicGetProjectCultureCount happens here.
        /// </summary>
        public int SymbolicGetProjectCulture(nint handle, int index, ref int culture)
        {
            return AGL_Symbolic_GetProjectCulture(handle, index, ref culture);
        }
        /// <summary>
        /// The byte array is passed as is and the length comes back through ref, so any text
        /// decoding is up to the caller.
        /// </summary>
        public int SymbolicGetComment(nint handle, int index, byte[] buffer, int bufferLength, ref int length)
        {
            return AGL_Symbolic_GetComment(handle, index, buffer, bufferLength, ref length);
        }
        public int SymbolicGetCommentCultureCount(nint handle, ref int count)
        {
            return AGL_Symbolic_GetCommentCultureCount(handle, ref count);
        }
        public int SymbolicGetCommentCulture(nint handle, int index, ref int culture)
        {
            return AGL_Symbolic_GetCommentCulture(handle, index, ref culture);
        }
        /// <summary>
        /// From here the getters use out rather than ref, so the caller need not initialize the
        /// variable before the call.
        /// </summary>
        public int SymbolicDatablockGetNumber(nint handle, out int number)
        {
            return AGL_Symbolic_DatablockGetNumber(handle, out number);
        }
        public int SymbolicGetPath(nint handle, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetPath(handle, buffer, bufferLength, out length);
        }
        public int SymbolicGetEscapedPath(nint handle, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetEscapedPath(handle, buffer, bufferLength, out length);
        }
        public int SymbolicGetAttributeHmiAccessible(nint handle, out int value)
        {
            return AGL_Symbolic_GetAttributeHMIAccessible(handle, out value);
        }
        public int SymbolicGetAttributeHmiVisible(nint handle, out int value)
        {
            return AGL_Symbolic_GetAttributeHMIVisible(handle, out value);
        }
        public int SymbolicGetAttributeRemanent(nint handle, out int value)
        {
            return AGL_Symbolic_GetAttributeRemanent(handle, out value);
        }
        /// <summary>
        /// The wrapper name differs from the native one, DatablockGetType, and the result comes
        /// back as the DatablockTypes_t enum.
        /// </summary>
        public int GetDatablockType(nint handle, out Melrelio.AGLink.AGL4.DatablockTypes_t type)
        {
            return AGL_Symbolic_DatablockGetType(handle, out type);
        }
        public int IsDatablockSymbolic(nint handle, out int value)
        {
            return AGL_Symbolic_DatablockIsSymbolic(handle, out value);
        }
        public int SymbolicGetS7PlcTypeName(nint handle, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetS7PlcTypeName(handle, buffer, bufferLength, out length);
        }
        public int SymbolicGetS7PlcFirmware(nint handle, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetS7PlcFirmware(handle, buffer, bufferLength, out length);
        }
        public int SymbolicGetS7PlcMlfb(nint handle, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetS7PlcMLFB(handle, buffer, bufferLength, out length);
        }
        /// <summary>
        /// This getter returns to ref, unlike its out-based neighbours, so the family variable must
        /// be assigned before the call.
        /// </summary>
        public int GetPlcFamily(nint handle, ref Melrelio.AGLink.AGL4.S7PlcFamily family)
        {
            return AGL_Symbolic_GetS7PlcFamily(handle, ref family);
        }
        /// <summary>
        /// The three byte arrays go through in order with no accompanying lengths.
        /// </summary>
        public int SymbolicSaveSingleValueAccessSymbolsToFile(nint handle, byte[] first, byte[] second, byte[] third)
        {
            return AGL_Symbolic_SaveSingleValueAccessSymbolsToFile(handle, first, second, third);
        }
        /// <summary>
        /// No handle goes in. A new one comes back through ref handle, and the status is the return
        /// value.
        /// </summary>
        public int SymbolicLoadSingleValueAccessSymbolsFromFile(byte[] fileName, ref nint handle)
        {
            return AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(fileName, ref handle);
        }
        /// <summary>
        /// symbols is passed without a length, and the created access handle comes back through ref
        /// access.
        /// </summary>
        public int SymbolicCreateAccessFromSingleValueAccessSymbols(nint handle, byte[] symbols, ref nint access)
        {
            return AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(handle, symbols, ref access);
        }
        public int SymbolicGetSingleValueAccessSymbolCount(nint handle, ref int count)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolCount(handle, ref count);
        }
        /// <summary>
        /// index is forwarded unchecked against the count from
        /// SymbolicGetSingleValueAccessSymbolCount. The path bytes fill buffer, and ref length
        /// carries the length back.
        /// </summary>
        public int SymbolicGetSingleValueAccessSymbolPath(nint handle, int index, byte[] buffer, int bufferLength, ref int length)
        {
            return AGL_Symbolic_GetSingleValueAccessSymbolPath(handle, index, buffer, bufferLength, ref length);
        }
        /// <summary>
        /// SymbolicFindFirstAlarmData, SymbolicFindNextAlarmData and SymbolicFindCloseAlarmData forward to the find-first, find-next and
        /// find-close alarm-data calls. Use them in that order on the same handle.
        /// </summary>
        public int SymbolicFindFirstAlarmData(nint handle, ref uint alarmId)
        {
            // alarmId is ref, so the same caller variable receives each id found. These three
            // methods keep no search state themselves, so only the handle links one call to the
            // next.
            return AGL_Symbolic_FindFirstAlarmData(handle, ref alarmId);
        }
        public int SymbolicFindNextAlarmData(nint handle, ref uint alarmId)
        {
            return AGL_Symbolic_FindNextAlarmData(handle, ref alarmId);
        }
        public int SymbolicFindCloseAlarmData(nint handle)
        {
            return AGL_Symbolic_FindCloseAlarmData(handle);
        }
        /// <summary>
        /// alarmId and culture are forwarded unchecked. The text, info and add-text getters share
        /// the same buffer, bufferLength and out length pattern.
        /// </summary>
        public int SymbolicGetAlarmText(nint handle, uint alarmId, int culture, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetAlarmText(handle, alarmId, culture, buffer, bufferLength, out length);
        }
        public int SymbolicGetAlarmInfo(nint handle, uint alarmId, int culture, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetAlarmInfo(handle, alarmId, culture, buffer, bufferLength, out length);
        }
        public int SymbolicGetAlarmAddText(nint handle, uint alarmId, int culture, int index, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_GetAlarmAddText(handle, alarmId, culture, index, buffer, bufferLength, out length);
        }
        /// <summary>
        /// data is a ref DATA_ALARM40_TIA_ struct, so the caller provides the storage the native
        /// call fills.
        /// </summary>
        public int SymbolicGetAlarmData(nint handle, uint alarmId, int culture, ref Melrelio.AGLink.AGL4.DATA_ALARM40_TIA_ data)
        {
            return AGL_Symbolic_GetAlarmData(handle, alarmId, culture, ref data);
        }
        /// <summary>
        /// This call, AcknowledgeMessage and SymbolicGetCurrentProtectionLevel take a connection
        /// int with a timeout and userData instead of a handle. messages and result are raw
        /// pointers, so the caller owns that memory and must keep it valid for the call.
        /// </summary>
        public int SymbolicReadOpenMsg(int connection, nint messages, int messageCount, nint result, int timeout, nint userData)
        {
            return AGL_Symbolic_ReadOpenMsg(connection, messages, messageCount, result, timeout, userData);
        }
        /// <summary>
        /// message is a raw pointer and format a byte array passed without a length, while the
        /// output uses the buffer and out length pattern.
        /// </summary>
        public int SymbolicFormatAlarmMessage(nint handle, nint message, int culture, byte[] format, byte[] buffer, int bufferLength, out int length)
        {
            return AGL_Symbolic_FormatAlarmMessage(handle, message, culture, format, buffer, bufferLength, out length);
        }
        /// <summary>
        /// AcknowledgeMessage maps to AGL_Symbolic_AckMsg. messageId is a 64-bit ulong, unlike the
        /// 32-bit uint alarm ids above.
        /// </summary>
        public int AcknowledgeMessage(int connection, ulong messageId, int timeout, nint userData)
        {
            return AGL_Symbolic_AckMsg(connection, messageId, timeout, userData);
        }
        /// <summary>
        /// level is a raw pointer, so the caller supplies memory for the result rather than
        /// receiving it through ref or out.
        /// </summary>
        public int SymbolicGetCurrentProtectionLevel(int connection, nint level, int timeout, nint userData)
        {
            return AGL_Symbolic_GetCurrentProtectionLevel(connection, level, timeout, userData);
        }
        public int SimotionLoadStiSymbols(byte[] fileName, ref nint handle, bool flag)
        {
            // flag becomes an int here, 1 for true and 0 for false, so passing true sends 1.
            return AGL_Simotion_LoadSTISymbols(fileName, ref handle, flag ? 1 : 0);
        }
        /// <summary>
        /// Despite the missing prefix, this calls AGL_Simotion_FreeHandle.
        /// </summary>
        public int FreeHandle(nint handle)
        {
            return AGL_Simotion_FreeHandle(handle);
        }
        /// <summary>
        /// Unlike the symbolic text getters, no length comes back. Only buffer and bufferLength go
        /// in.
        /// </summary>
        public int SimotionGetName(nint handle, byte[] buffer, int bufferLength)
        {
            return AGL_Simotion_GetName(handle, buffer, bufferLength);
        }
        /// <summary>
        /// This and the three getters after it fill a ref enum, so the variable must be assigned
        /// before the call.
        /// </summary>
        public int GetHierarchyType(nint handle, ref Melrelio.AGLink.AGL4.HierarchyType type)
        {
            return AGL_Simotion_GetHierarchyType(handle, ref type);
        }
        public int GetValueType(nint handle, ref Melrelio.AGLink.AGL4.ValueType type)
        {
            return AGL_Simotion_GetValueType(handle, ref type);
        }
        public int GetSystemType(nint handle, ref Melrelio.AGLink.AGL4.SystemType type)
        {
            return AGL_Simotion_GetSystemType(handle, ref type);
        }
        /// <summary>
        /// The wrapper drops "Type" from the name of AGL_Simotion_GetPermissionType.
        /// </summary>
        public int GetPermission(nint handle, ref Melrelio.AGLink.AGL4.PermissionType type)
        {
            return AGL_Simotion_GetPermissionType(handle, ref type);
        }
        public int SimotionGetChildCount(nint handle, ref int count)
        {
            return AGL_Simotion_GetChildCount(handle, ref count);
        }
        /// <summary>
        /// index is forwarded without a check against SimotionGetChildCount, and the child handle
        /// returns through ref.
        /// </summary>
        public int SimotionGetChild(nint handle, int index, ref nint child)
        {
            return AGL_Simotion_GetChild(handle, index, ref child);
        }
        /// <summary>
        /// Besides the int return, the node comes back through ref node and a separate error value
        /// through ref error.
        /// </summary>
        public int SimotionGetNodeByPath(nint handle, byte[] path, ref nint node, ref int error)
        {
            return AGL_Simotion_GetNodeByPath(handle, path, ref node, ref error);
        }
        public int SimotionCreateAccess(nint handle, ref nint access)
        {
            return AGL_Simotion_CreateAccess(handle, ref access);
        }
        /// <summary>
        /// Like SimotionGetNodeByPath, this reports both a return status and a ref error alongside
        /// the created access handle.
        /// </summary>
        public int SimotionCreateAccessByPath(nint handle, byte[] path, ref nint access, ref int error)
        {
            return AGL_Simotion_CreateAccessByPath(handle, path, ref access, ref error);
        }
        /// <summary>
        /// data must point to count entries laid out as the native call expects. The same applies
        /// to SimotionWriteMixEx.
        /// </summary>
        public int SimotionReadMixEx(int connection, nint data, int count, int timeout, nint userData)
        {
            // count, timeout and userData pass through unchanged, and no copy of the memory behind
            // data is made here.
            return AGL_Simotion_ReadMixEx(connection, data, count, timeout, userData);
        }
        public int SimotionWriteMixEx(int connection, nint data, int count, int timeout, nint userData)
        {
            return AGL_Simotion_WriteMixEx(connection, data, count, timeout, userData);
        }
    }
}
