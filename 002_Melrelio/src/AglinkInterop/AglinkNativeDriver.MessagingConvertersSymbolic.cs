/*
 * Gives the driver a flat set of public methods. Each one hands its arguments to a
 * same-named-style AGL_ member of this class and returns that member's result. They cover message
 * exchange, cyclic reads, reading and writing values in raw buffers, bit, string, BCD and time
 * conversions, pointer helpers and a symbolic-handle API. No method here reads or writes a field,
 * so these methods share no state and impose no call order of their own; any required order lies
 * in the forwarded members. No method checks a pointer, array, count or handle, and none catches
 * an exception or interprets a result, so callers must supply valid memory and inspect every
 * returned value themselves.
 */
using System;

namespace AglinkInterop
{
    internal partial class AglinkNativeDriver : IAglinkDriver
    {
        /// <summary>
        /// The id, pointers, size and context are passed in their declared order, and the int
        /// result comes back without inspection. A status is therefore never turned into an
        /// exception at this layer.
        /// </summary>
        public int ForwardHandleCall(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_RKSend(id, data, size, context);
        }

        /// <summary>
        /// This method has the same signature as ForwardHandleCall, so swapping the two compiles
        /// without complaint; only the forwarded member tells them apart.
        /// </summary>
        public int ForwardHandleQuery(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_RKSendEx(id, data, size, context);
        }

        public int ForwardHandleUpdate(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_RKFetch(id, data, size, context);
        }

        public int ForwardHandleRelease(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_RKFetchEx(id, data, size, context);
        }

        public int ForwardHandleOpen(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_Send_RKFetch(id, data, size, context);
        }

        public int ForwardHandleClose(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_Recv_RKSend(id, data, size, context);
        }

        public int ForwardHandleReset(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_Recv_RKFetch(id, data, size, context);
        }

        /// <summary>
        /// The extra int value sits between size and context. Because size and value are both int,
        /// passing them in the wrong order still compiles.
        /// </summary>
        public int ForwardHandleExtendedA(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return AGL_Send_3964(id, data, size, value, context);
        }

        /// <summary>
        /// Two pointers travel with a single size. How that size relates to data2 is decided by the
        /// forwarded member; no length is checked for either pointer here.
        /// </summary>
        public int ForwardHandleExtendedB(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return AGL_Recv_3964(id, data, data2, size, context);
        }

        /// <summary>
        /// The items pointer must stay valid for count elements for the whole call. Nothing here
        /// pins a managed array, so a caller using one must wrap the call in a fixed block.
        /// </summary>
        public unsafe int ForwardStructHandleA(int id, Melrelio.AGLink.AGL4.BSEND_DATA* items, int count, IntPtr context)
        {
            return AGL_BSend(id, items, count, context);
        }

        public unsafe int ForwardStructHandleB(int id, Melrelio.AGLink.AGL4.BSEND_DATA* items, int count, IntPtr context)
        {
            return AGL_BReceive(id, items, count, context);
        }

        /// <summary>
        /// This adds an int value after count; otherwise it takes the same BSEND_DATA pointer and
        /// count as ForwardStructHandleA and ForwardStructHandleB.
        /// </summary>
        public unsafe int ForwardStructHandleExtended(int id, Melrelio.AGLink.AGL4.BSEND_DATA* items, int count, int value, IntPtr context)
        {
            return AGL_BSendEx(id, items, count, value, context);
        }

        /// <summary>
        /// Despite sitting next to the BSEND_DATA methods, this one takes two raw IntPtr buffers
        /// and one size rather than a typed item array.
        /// </summary>
        public int ForwardHandlePairExtended(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return AGL_BReceiveEx(id, data, data2, size, context);
        }

        public int ForwardHandleFetch(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_USend(id, data, size, context);
        }

        public int ForwardHandleSend(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_UReceive(id, data, size, context);
        }

        /// <summary>
        /// Unlike the Forward* methods, this takes no id or context. Nothing in this wrapper
        /// therefore scopes the setting to a single connection.
        /// </summary>
        public void SetBSendAutoResponse(bool value)
        {
            AGL_SetBSendAutoResponse(value);
        }

        /// <summary>
        /// Reports the auto-response setting as a bool, unlike the int status codes returned by the other members.
        /// </summary>
        public bool GetBSendAutoResponse()
        {
            return AGL_GetBSendAutoResponse();
        }

        public int ForwardHandleStart(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_InitOpStateMsg(id, data, size, context);
        }

        public int ForwardHandleStop(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_ExitOpStateMsg(id, data, size, context);
        }

        public int ForwardHandlePoll(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_GetOpStateMsg(id, data, size, context);
        }

        public int ForwardHandleExtendedC(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return AGL_InitDiagMsg(id, data, size, value, context);
        }

        public int ForwardHandleLookup(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_ExitDiagMsg(id, data, size, context);
        }

        public int ForwardHandleAttach(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_GetDiagMsg(id, data, size, context);
        }

        /// <summary>
        /// Five int parameters and two pointers are passed in fixed positions. Any reordering of
        /// value, size1, size2 or size3 compiles, so callers must match the order exactly.
        /// </summary>
        public int ForwardWideCallA(int id, int value, int size1, IntPtr data1, int size2, IntPtr data2, int size3, IntPtr context)
        {
            return AGL_InitCyclicRead(id, value, size1, data1, size2, data2, size3, context);
        }

        /// <summary>
        /// The parameter list is identical to ForwardWideCallA, so only the forwarded member
        /// differs between the two.
        /// </summary>
        public int ForwardWideCallB(int id, int value, int size1, IntPtr data1, int size2, IntPtr data2, int size3, IntPtr context)
        {
            return AGL_InitCyclicReadEx(id, value, size1, data1, size2, data2, size3, context);
        }

        /// <summary>
        /// No data pointer is involved; only id, value, size and context are passed.
        /// ForwardHandleBufferEx and ForwardHandleBufferCheck share this exact shape.
        /// </summary>
        public int ForwardHandleBuffer(int id, int value, int size, IntPtr context)
        {
            return AGL_StartCyclicRead(id, value, size, context);
        }

        public int ForwardHandleBufferEx(int id, int value, int size, IntPtr context)
        {
            return AGL_StopCyclicRead(id, value, size, context);
        }

        public int ForwardHandleBufferCheck(int id, int value, int size, IntPtr context)
        {
            return AGL_ExitCyclicRead(id, value, size, context);
        }

        /// <summary>
        /// start and count follow size and are not compared with it here. Any range check on the
        /// span lies in the forwarded member.
        /// </summary>
        public int ForwardHandleSpanA(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return AGL_GetCyclicRead(id, data, size, start, count, context);
        }

        public int ForwardHandleSpanB(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return AGL_GetCyclicReadEx(id, data, size, start, count, context);
        }

        public int ForwardHandleMap(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_InitScanMsg(id, data, size, context);
        }

        public int ForwardHandleUnmap(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_ExitScanMsg(id, data, size, context);
        }

        public int ForwardHandleSeek(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_GetScanMsg(id, data, size, context);
        }

        public int ForwardHandleRead(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_HasAckTriggeredMsg(id, data, size, context);
        }

        public int ForwardHandleWrite(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_InitAlarmMsg(id, data, size, context);
        }

        public int ForwardHandleFlush(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_ExitAlarmMsg(id, data, size, context);
        }

        public int ForwardHandleCommit(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_GetAlarmMsg(id, data, size, context);
        }

        /// <summary>
        /// Two pointers, one size and one value are forwarded. This is the only message method here
        /// that carries both a second pointer and an extra int.
        /// </summary>
        public int ForwardHandleMixed(int id, IntPtr data, IntPtr data2, int size, int value, IntPtr context)
        {
            return AGL_ReadOpenMsg(id, data, data2, size, value, context);
        }

        public int ForwardHandleControl(int id, IntPtr data, int size, IntPtr context)
        {
            return AGL_GetMsgStateChange(id, data, size, context);
        }

        /// <summary>
        /// This method, ForwardHandleQueryInfo and ForwardHandleSetInfo have identical signatures,
        /// so a call routed to the wrong one still compiles.
        /// </summary>
        public int ForwardHandleIoctl(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return AGL_AckMsg(id, data, size, start, count, context);
        }

        public int ForwardHandleQueryInfo(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return AGL_LockMsg(id, data, size, start, count, context);
        }

        public int ForwardHandleSetInfo(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return AGL_UnlockMsg(id, data, size, start, count, context);
        }

        /// <summary>
        /// ForwardHandleTransfer and ForwardHandleTransferEx take the same arguments. Which one is
        /// called alone selects the forwarded member.
        /// </summary>
        public int ForwardHandleTransfer(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return AGL_InitARSend(id, data, size, value, context);
        }

        public int ForwardHandleTransferEx(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return AGL_ExitARSend(id, data, size, value, context);
        }

        public int ForwardHandlePairTransfer(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return AGL_GetARSend(id, data, data2, size, context);
        }

        /// <summary>
        /// The buffer is handed over as is, with no null or length check and no byte-order handling
        /// here. The caller must point it at enough readable bytes for the value being read.
        /// </summary>
        public unsafe short ReadShortFromBytes(byte* buffer)
        {
            return AGL_ReadInt16(buffer);
        }

        public unsafe int ReadInt32FromBytes(byte* buffer)
        {
            return AGL_ReadInt32(buffer);
        }

        public unsafe ushort ReadUInt16FromBytes(byte* buffer)
        {
            return AGL_ReadWord(buffer);
        }

        public unsafe uint ReadUInt32FromBytes(byte* buffer)
        {
            return AGL_ReadDWord(buffer);
        }

        public unsafe float ReadSingleFromBytes(byte* buffer)
        {
            return AGL_ReadReal(buffer);
        }

        /// <summary>
        /// The S5 time is returned as an int rather than a structured value, so any splitting into
        /// parts is left to the caller or the forwarded member.
        /// </summary>
        public unsafe int ReadS5TimeFromBytes(byte* buffer)
        {
            return AGL_ReadS5Time(buffer);
        }

        /// <summary>
        /// This takes a ushort pointer where ReadS5TimeFromBytes takes a byte pointer.
        /// WriteS5TimeToChars is the matching writer for this form.
        /// </summary>
        public unsafe int ReadS5TimeFromChars(ushort* buffer)
        {
            return AGL_ReadS5TimeW(buffer);
        }

        /// <summary>
        /// This returns void, so no status from the write can reach the caller through this method.
        /// The buffer must be writable for the value's width.
        /// </summary>
        public unsafe void WriteInt16ToBytes(byte* buffer, short value)
        {
            AGL_WriteInt16(buffer, value);
        }

        public unsafe void WriteInt32ToBytes(byte* buffer, int value)
        {
            AGL_WriteInt32(buffer, value);
        }

        public unsafe void WriteUInt16ToBytes(byte* buffer, ushort value)
        {
            AGL_WriteWord(buffer, value);
        }

        public unsafe void WriteUInt32ToBytes(byte* buffer, uint value)
        {
            AGL_WriteDWord(buffer, value);
        }

        public unsafe void WriteSingleToBytes(byte* buffer, float value)
        {
            AGL_WriteReal(buffer, value);
        }

        /// <summary>
        /// The S5 time is accepted as an int, the same form that ReadS5TimeFromBytes returns, so a
        /// read value can be written back unchanged.
        /// </summary>
        public unsafe void WriteS5TimeToBytes(byte* buffer, int value)
        {
            AGL_WriteS5Time(buffer, value);
        }

        public unsafe void WriteS5TimeToChars(ushort* buffer, int value)
        {
            AGL_WriteS5TimeW(buffer, value);
        }

        /// <summary>
        /// count is passed without scaling. Whether it counts source bytes or target elements is
        /// defined by the forwarded member, and both regions must be sized to match before the
        /// call.
        /// </summary>
        public unsafe void CopyCharsFromBytes(ushort* target, byte* source, int count)
        {
            AGL_Byte2Word(target, source, count);
        }

        public unsafe void CopyUIntsFromBytes(uint* target, byte* source, int count)
        {
            AGL_Byte2DWord(target, source, count);
        }

        public unsafe void CopySinglesFromBytes(float* target, byte* source, int count)
        {
            AGL_Byte2Real(target, source, count);
        }

        /// <summary>
        /// The reverse copies keep the target-first, source-second order of the Byte-to-element
        /// copies, so only the method chosen sets the direction.
        /// </summary>
        public unsafe void CopyBytesFromChars(byte* target, ushort* source, int count)
        {
            AGL_Word2Byte(target, source, count);
        }

        public unsafe void CopyBytesFromUInts(byte* target, uint* source, int count)
        {
            AGL_DWord2Byte(target, source, count);
        }

        public unsafe void CopyBytesFromSingles(byte* target, float* source, int count)
        {
            AGL_Real2Byte(target, source, count);
        }

        /// <summary>
        /// The value and bitNumber are forwarded only. Whatever combination rule applies lives in the
        /// forwarded member.
        /// </summary>
        public int GetBit(byte value, int bitNumber)
        {
            return AGL_GetBit(value, bitNumber);
        }

        /// <summary>
        /// The byte is changed in place through the pointer, and bitNumber goes through without a
        /// range check. The returned byte is whatever the forwarded member produces.
        /// </summary>
        public unsafe byte SetBit(byte* buffer, int bitNumber)
        {
            return AGL_SetBit(buffer, bitNumber);
        }

        /// <summary>
        /// This mirrors SetBit with the same arguments and return type. Only the forwarded member
        /// differs.
        /// </summary>
        public unsafe byte ResetBit(byte* buffer, int bitNumber)
        {
            return AGL_ResetBit(buffer, bitNumber);
        }

        /// <summary>
        /// The bitValue and bitNumber are passed unchanged; only the byte at buffer is changed.
        /// </summary>
        public unsafe byte SetBitValue(byte* buffer, int bitNumber, int bitValue)
        {
            return AGL_SetBitVal(buffer, bitNumber, bitValue);
        }

        /// <summary>
        /// The status of the conversion is returned as is. Both regions must hold at least
        /// length bytes.
        /// </summary>
        public unsafe int BufferToString(byte* buffer, byte* text, int length)
        {
            return AGL_Buff2String(buffer, text, length);
        }

        public unsafe int StringToBuffer(byte* buffer, byte* text, int length)
        {
            // This keeps the buffer-then-text order of BufferToString, so the direction of the
            // conversion comes from the method chosen, not from the argument order.
            return AGL_String2Buff(buffer, text, length);
        }

        /// <summary>
        /// These two string conversions take IntPtr instead of byte pointers, so callers can pass
        /// unmanaged addresses directly. count is forwarded unchanged.
        /// </summary>
        public int S7StringToString(IntPtr first, IntPtr second, int count)
        {
            return AGL_S7String2String(first, second, count);
        }

        public int StringToS7String(IntPtr first, IntPtr second, int count)
        {
            return AGL_String2S7String(first, second, count);
        }

        /// <summary>
        /// The converted result is written through the pointer as well as returned. The result pointer
        /// must point to writable memory.
        /// </summary>
        public unsafe int ConvertBcdToInt16(short value, short* result)
        {
            return AGL_BCD2Int16(value, result);
        }

        /// <summary>
        /// This is the reverse of ConvertBcdToInt16 and has the same shape: the input by value, the
        /// result through a pointer, and the status as the return value.
        /// </summary>
        public unsafe int ConvertInt16ToBcd(short value, short* result)
        {
            return AGL_Int162BCD(value, result);
        }

        /// <summary>
        /// These are the 32-bit counterparts of the Int16 BCD conversions. The result pointer must
        /// reference a writable int.
        /// </summary>
        public unsafe int ConvertBcdToInt32(int value, int* result)
        {
            return AGL_BCD2Int32(value, result);
        }

        public unsafe int ConvertInt32ToBcd(int value, int* result)
        {
            return AGL_Int322BCD(value, result);
        }

        /// <summary>
        /// Reinterprets between int and float through the forwarded call. Round-trip exactness is not
        /// enforced here.
        /// </summary>
        public float LongAsFloat(int value)
        {
            return AGL_LongAsFloat(value);
        }

        /// <summary>
        /// This is the inverse of LongAsFloat. Nothing here checks that converting a value out and
        /// back again gives the starting value.
        /// </summary>
        public int FloatAsLong(float value)
        {
            return AGL_FloatAsLong(value);
        }

        /// <summary>
        /// The raw buffer comes first and the TextDataRW descriptor second.
        /// </summary>
        public unsafe int MarshalFromDescriptor(byte* buffer, Melrelio.AGLink.AGL4.TextDataRW* descriptor)
        {
            return AGL_Text2DataRW(buffer, descriptor);
        }

        public unsafe int MarshalToDescriptor(Melrelio.AGLink.AGL4.TextDataRW* descriptor, byte* buffer)
        {
            // The argument order is the reverse of MarshalFromDescriptor: here the descriptor
            // pointer is the first argument and the buffer the second.
            return AGL_DataRW2Text(descriptor, buffer);
        }

        public unsafe int MarshalSystemTimeFromBytes(byte* buffer, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime)
        {
            // The byte buffer comes first and the SYSTEMTIME target second;
            // MarshalBytesFromSystemTime swaps them. The pointed-to struct must be writable.
            return AGL_S7DT2SysTime(buffer, systemTime);
        }

        public unsafe int MarshalBytesFromSystemTime(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, byte* buffer)
        {
            return AGL_SysTime2S7DT(systemTime, buffer);
        }

        /// <summary>
        /// This converts between TOD and SYSTEMTIME, with the source always first and the target
        /// second, in both this method and MarshalSystemTimeToTod.
        /// </summary>
        public unsafe int MarshalTodToSystemTime(Melrelio.AGLink.AGL4.TOD* timeOfDay, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime)
        {
            return AGL_TOD2SysTime(timeOfDay, systemTime);
        }

        public unsafe int MarshalSystemTimeToTod(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, Melrelio.AGLink.AGL4.TOD* timeOfDay)
        {
            return AGL_SysTime2TOD(systemTime, timeOfDay);
        }

        /// <summary>
        /// The three out values are assigned by the forwarded member and reach the caller directly.
        /// The int return carries the status separately from the fields.
        /// </summary>
        public int SplitWordIntoFields(ushort word, out ushort first, out ushort second, out ushort third)
        {
            return AGL_S7Date2YMD(word, out first, out second, out third);
        }

        /// <summary>
        /// Source comes first and target second in all four of these array conversions. count is
        /// forwarded unchanged, so both arrays must hold enough elements for it.
        /// </summary>
        public unsafe int ConvertUShortsToSingles(ushort* source, float* target, int count)
        {
            return AGL_Float2KG(source, target, count);
        }

        public unsafe int ConvertSinglesToUShorts(float* source, ushort* target, int count)
        {
            return AGL_KG2Float(source, target, count);
        }

        public unsafe int ConvertUIntsToSingles(uint* source, float* target, int count)
        {
            return AGL_Float2DWKG(source, target, count);
        }

        /// <summary>
        /// The uint form pairs with ConvertUIntsToSingles in the same way that the ushort form
        /// pairs with ConvertUShortsToSingles.
        /// </summary>
        public unsafe int ConvertSinglesToUInts(float* source, uint* target, int count)
        {
            return AGL_DWKG2Float(source, target, count);
        }

        /// <summary>
        /// value, two pointers and a size are forwarded in order. The returned int is the only
        /// result the caller receives.
        /// </summary>
        public int ForwardWideCallC(int id, int value, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return AGL_RFC1006_Connect(id, value, data, data2, size, context);
        }

        /// <summary>
        /// Only id, value and context are passed; no buffer is involved.
        /// </summary>
        public int ForwardHandleShortCall(int id, int value, IntPtr context)
        {
            return AGL_RFC1006_Disconnect(id, value, context);
        }

        /// <summary>
        /// Each of the two buffers carries its own size, and neither size is checked against the
        /// other here.
        /// </summary>
        public int ForwardHandleWideCallD(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            return AGL_RFC1006_Receive(id, data, size, data2, size2, context);
        }

        public int ForwardHandleWideCallE(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return AGL_RFC1006_Send(id, data, size, value, context);
        }

        public IntPtr ResolveHandleFromPair(int first, int second)
        {
            // The returned IntPtr is passed back without any check. A zero result is left for the
            // caller to notice.
            return AGL_calloc(first, second);
        }

        public IntPtr ResolveHandleOffset(IntPtr handle, IntPtr baseAddress, int offset)
        {
            // handle, baseAddress and offset are forwarded in that order, and the resulting IntPtr
            // is returned as is. ResolveHandleOffsetEx has the same shape.
            return AGL_memcpy(handle, baseAddress, offset);
        }

        public IntPtr ResolveHandleOffsetEx(IntPtr handle, IntPtr baseAddress, int offset)
        {
            return AGL_memmove(handle, baseAddress, offset);
        }

        public void ReleaseHandle(IntPtr handle)
        {
            // The handle is passed by value, so the caller's variable keeps its old value after
            // this call and must not be passed here again.
            AGL_free(handle);
        }

        public int ForwardHandleWideCallF(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            // This and ForwardHandleWideCallG share one signature with two separately sized
            // buffers. Only the forwarded member tells read from write.
            return AGL_Symbolic_ReadMixEx(id, data, size, data2, size2, context);
        }

        public int ForwardHandleWideCallG(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            return AGL_Symbolic_WriteMixEx(id, data, size, data2, size2, context);
        }

        public int ForwardBufferPointerQuery(byte[] buffer, ref IntPtr handle, bool flag)
        {
            // The forwarded member takes an int, so the flag is mapped explicitly: true becomes 1
            // and false becomes 0.
            int flagValue = flag ? 1 : 0;
            return AGL_Symbolic_LoadTIAProjectSymbols(buffer, ref handle, flagValue);
        }

        public int ForwardFilteredTransfer(byte[] fileName, ref IntPtr handle, byte[] section, Melrelio.AGLink.AGL4.TiaFilterFlags flags, ref int fileHandle, ref int memHandle)
        {
            // The flags enum is cast to uint. Several flags combined with | reach the forwarded
            // member as the single OR-ed value, and fileHandle and memHandle come back through
            // ref.
            return AGL_Symbolic_LoadTIAProjectSymbolsWithFilter(fileName, ref handle, section, (uint)flags, ref fileHandle, ref memHandle);
        }

        public int ForwardHandleDispose(IntPtr handle)
        {
            // Unlike ReleaseHandle, this returns an int status, and the handle is passed by value,
            // so the caller's copy is not cleared.
            return AGL_Symbolic_FreeHandle(handle);
        }

        public int ForwardHandleBytes(IntPtr handle, byte[] data)
        {
            return AGL_Symbolic_SaveAGLinkSymbolsToFile(handle, data);
        }

        public int ForwardFilteredBytesTransfer(IntPtr handle, byte[] fileName, byte[] section, Melrelio.AGLink.AGL4.AglFilterFlags flags, ref int fileHandle, ref int memHandle)
        {
            // The flag handling matches ForwardFilteredTransfer: the AglFilterFlags value is cast
            // to uint and passed as one bit set.
            return AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(handle, fileName, section, (uint)flags, ref fileHandle, ref memHandle);
        }

        public int ForwardBufferHandleGet(byte[] buffer, ref IntPtr handle)
        {
            // The handle is passed by ref, so the forwarded member can replace the caller's
            // variable. Its current value is also passed in, since this is ref and not out.
            return AGL_Symbolic_LoadAGLinkSymbolsFromFile(buffer, ref handle);
        }

        public int ForwardIdHandleGet(int id, ref IntPtr handle)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLC(id, ref handle);
        }

        public int ForwardIdHandleSet(int id, ref IntPtr handle, uint value)
        {
            // This takes the same arguments as ForwardIdHandleGet plus a uint value, which is
            // forwarded unchanged.
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(id, ref handle, value);
        }

        public int ForwardHandleIntGet(IntPtr handle, ref int value)
        {
            // Because the value parameter is ref, C# requires the caller to assign it before the
            // call. The forwarded member can then overwrite it.
            return AGL_Symbolic_GetChildCount(handle, ref value);
        }

        public int ForwardHandleIntToPointer(IntPtr handle, int index, ref IntPtr result)
        {
            // The index is not range checked here. ForwardHandleIntGet can supply the count a
            // caller would check it against.
            return AGL_Symbolic_GetChild(handle, index, ref result);
        }

        public int ForwardHandleBytesToPointer(IntPtr handle, byte[] data, ref IntPtr result)
        {
            return AGL_Symbolic_GetChildByName(handle, data, ref result);
        }

        public int ForwardHandleArrayOut(IntPtr handle, ref byte[] data, int type, ref int length)
        {
            // data is received by ref but forwarded by value. The forwarded member therefore works
            // on the same array, while the caller's variable keeps pointing to that array after
            // the call.
            return AGL_Symbolic_GetName(handle, data, type, ref length);
        }

        public int ForwardHandleUIntPair(IntPtr handle, ref uint first, ref uint second)
        {
            // Both offsets come back through ref parameters, and the int return carries the
            // status.
            return AGL_Symbolic_GetLocalOffset(handle, ref first, ref second);
        }

        public int ForwardHandleSystemType(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemType(handle, ref systemType);
        }

        public int ForwardHandleHierarchyType(IntPtr handle, ref Melrelio.AGLink.AGL4.HierarchyType hierarchyType)
        {
            return AGL_Symbolic_GetHierarchyType(handle, ref hierarchyType);
        }

        public int ForwardHandleCountGet(IntPtr handle, ref int count)
        {
            return AGL_Symbolic_GetArrayDimensionCount(handle, ref count);
        }

        public int ForwardHandleCountPair(IntPtr handle, int index, ref int first, ref int second)
        {
            // The index chooses the dimension, and first and second receive that dimension's two
            // values. ForwardHandleCountGet gives the number of dimensions.
            return AGL_Symbolic_GetArrayDimension(handle, index, ref first, ref second);
        }

        public int ForwardHandleIntOut(IntPtr handle, ref int value)
        {
            return AGL_Symbolic_GetMaxStringSize(handle, ref value);
        }

        public int ForwardHandleValueType(IntPtr handle, ref Melrelio.AGLink.AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetValueType(handle, ref valueType);
        }

        public int ForwardHandleTypeState(IntPtr handle, ref Melrelio.AGLink.AGL4.TypeState typeState)
        {
            return AGL_Symbolic_GetTypeState(handle, ref typeState);
        }

        public int ForwardHandleSegmentType(IntPtr handle, ref Melrelio.AGLink.AGL4.SegmentType segmentType)
        {
            return AGL_Symbolic_GetSegmentType(handle, ref segmentType);
        }

        public int ForwardHandlePermissionType(IntPtr handle, ref Melrelio.AGLink.AGL4.PermissionType permissionType)
        {
            return AGL_Symbolic_GetPermissionType(handle, ref permissionType);
        }

        public int ForwardBufferArrayTransfer(byte[] key, ref byte[] blockKey, int type, ref int length)
        {
            // blockKey is taken by ref but passed by value, so the caller's variable refers to the
            // same array after the call. length comes back through ref.
            return AGL_Symbolic_EscapeString(key, blockKey, type, ref length);
        }

        public int ForwardHandleBytesPointerOut(IntPtr handle, byte[] data, ref IntPtr result, ref int count)
        {
            // The path bytes go in unchanged. The node pointer and a count are written back
            // through the two ref parameters.
            return AGL_Symbolic_GetNodeByPath(handle, data, ref result, ref count);
        }

        public int ForwardHandleSizeGet(IntPtr handle, ref UIntPtr size)
        {
            // The size comes back as a UIntPtr, so its width follows the process's pointer size.
            return AGL_Symbolic_GetIndexSize(handle, ref size);
        }

        public int ForwardHandleIndexedGet(IntPtr handle, int index, ref int value)
        {
            return AGL_Symbolic_GetIndex(handle, index, ref value);
        }

        public int ForwardHandleSizeOut(IntPtr handle, ref UIntPtr size)
        {
            return AGL_Symbolic_GetLinearIndex(handle, ref size);
        }

        public int ForwardHandleIntOutEx(IntPtr handle, ref int value)
        {
            return AGL_Symbolic_GetArrayElementCount(handle, ref value);
        }

        public int ForwardHandleSetValue(IntPtr handle, int value)
        {
            // This and ForwardHandleValidate act on the handle alone, with at most one int
            // argument, and return only a status.
            return AGL_Symbolic_Expand(handle, value);
        }

        public int ForwardHandleValidate(IntPtr handle)
        {
            return AGL_Symbolic_Collapse(handle);
        }

        public int ForwardHandleSystemTypeEx(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemScope(handle, ref systemType);
        }

        public int ForwardHandleSystemTypeState(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemTypeState state)
        {
            return AGL_Symbolic_GetSystemTypeState(handle, ref state);
        }

        public int ForwardHandlePointerOut(IntPtr handle, ref IntPtr result)
        {
            return AGL_Symbolic_CreateAccess(handle, ref result);
        }

        public int ForwardHandleBufferPointerOut(IntPtr handle, byte[] data, ref IntPtr result, ref int count)
        {
            return AGL_Symbolic_CreateAccessByPath(handle, data, ref result, ref count);
        }

        public int ForwardHandleDataRead(IntPtr handle, ref Melrelio.AGLink.AGL4.DATA_RW40 item, ref int size)
        {
            // The DATA_RW40 struct is passed by ref, so the forwarded member writes straight into
            // the caller's variable, with no copy step here.
            return AGL_Symbolic_Get_DATA_RW40(handle, ref item, ref size);
        }

        public int ForwardHandleDataReadBuffer(IntPtr handle, byte[] data, ref Melrelio.AGLink.AGL4.DATA_RW40 item, ref int size, ref int commentSize)
        {
            // The ByPath form adds a path byte array and a commentSize ref to the arguments of
            // ForwardHandleDataRead.
            return AGL_Symbolic_Get_DATA_RW40_ByPath(handle, data, ref item, ref size, ref commentSize);
        }

        public int ForwardHandlePointerOutEx(IntPtr handle, ref IntPtr result)
        {
            return AGL_Symbolic_GetType(handle, ref result);
        }

        public int ForwardHandleFlagGet(IntPtr handle, ref int value)
        {
            // These four size and count queries share one signature; only the forwarded member
            // chooses which figure comes back in value.
            return AGL_Symbolic_GetAccessBufferSize(handle, ref value);
        }

        public int ForwardHandleFlagSet(IntPtr handle, ref int value)
        {
            return AGL_Symbolic_GetAccessBufferElementSize(handle, ref value);
        }

        public int ForwardHandleStatusGet(IntPtr handle, ref int value)
        {
            return AGL_Symbolic_GetAccessStringSize(handle, ref value);
        }

        public int ForwardHandleStatusSet(IntPtr handle, ref int value)
        {
            return AGL_Symbolic_GetAccessBufferElementCount(handle, ref value);
        }

        public int ForwardHandleSystemTypeOut(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetAccessElementSystemType(handle, ref systemType);
        }

        public int ForwardHandleValueTypeOut(IntPtr handle, ref Melrelio.AGLink.AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetAccessElementValueType(handle, ref valueType);
        }

        public int ForwardHandleIntArray(IntPtr handle, int[] values, int count, ref int found)
        {
            // count is passed separately from values, so nothing here ensures that count does not
            // exceed values.Length.
            return AGL_Symbolic_GetArrayIndexAsLinearIndex(handle, values, count, ref found);
        }

        public int ForwardHandleIntArrayEx(IntPtr handle, int index, int[] values, int count, ref int found)
        {
            // The linear index goes in as index, and the per-dimension indices are written into
            // values, up to count. found comes back through ref.
            return AGL_Symbolic_GetArrayLinearIndexAsIndex(handle, index, values, count, ref found);
        }

        public int ForwardHandleIntPointer(IntPtr handle, int index, ref IntPtr result)
        {
            return AGL_Symbolic_CreateArrayAccessByLinearIndex(handle, index, ref result);
        }

        public int ForwardHandleIntPointerEx(IntPtr handle, int index, int value, ref IntPtr result)
        {
            // The range form adds one int value after index; the access pointer comes back through
            // result.
            return AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(handle, index, value, ref result);
        }

        public int ForwardHandleIntArrayPointer(IntPtr handle, int[] values, int count, ref IntPtr result)
        {
            return AGL_Symbolic_CreateArrayAccessByIndex(handle, values, count, ref result);
        }

        public int ForwardHandleIntArrayPointerEx(IntPtr handle, int[] values, int count, int value, ref IntPtr result)
        {
            return AGL_Symbolic_CreateArrayRangeAccessByIndex(handle, values, count, value, ref result);
        }

        public int ForwardHandleByteOut(IntPtr handle, byte[] data, int type, int width, ref byte value)
        {
            // Every GetAccessBuffer method takes handle, data, type and width in the same order
            // and differs only in the ref value's type. Both type and width are int, so swapping
            // them compiles.
            return AGL_Symbolic_GetAccessBufferUInt8(handle, data, type, width, ref value);
        }

        public int ForwardHandleUShortOut(IntPtr handle, byte[] data, int type, int width, ref ushort value)
        {
            return AGL_Symbolic_GetAccessBufferUInt16(handle, data, type, width, ref value);
        }

        public int ForwardHandleUIntOut(IntPtr handle, byte[] data, int type, int width, ref uint value)
        {
            return AGL_Symbolic_GetAccessBufferUInt32(handle, data, type, width, ref value);
        }

        public int ForwardHandleULongOut(IntPtr handle, byte[] data, int type, int width, ref ulong value)
        {
            return AGL_Symbolic_GetAccessBufferUInt64(handle, data, type, width, ref value);
        }

        public int ForwardHandleSByteOut(IntPtr handle, byte[] data, int type, int width, ref sbyte value)
        {
            return AGL_Symbolic_GetAccessBufferInt8(handle, data, type, width, ref value);
        }

        public int ForwardHandleShortOut(IntPtr handle, byte[] data, int type, int width, ref short value)
        {
            return AGL_Symbolic_GetAccessBufferInt16(handle, data, type, width, ref value);
        }

        public int ForwardHandleIntBufferOut(IntPtr handle, byte[] data, int type, int width, ref int value)
        {
            return AGL_Symbolic_GetAccessBufferInt32(handle, data, type, width, ref value);
        }

        public int ForwardHandleLongOut(IntPtr handle, byte[] data, int type, int width, ref long value)
        {
            return AGL_Symbolic_GetAccessBufferInt64(handle, data, type, width, ref value);
        }

        public int ForwardHandleSingleOut(IntPtr handle, byte[] data, int type, int width, ref float value)
        {
            return AGL_Symbolic_GetAccessBufferFloat32(handle, data, type, width, ref value);
        }

        public int ForwardHandleDoubleOut(IntPtr handle, byte[] data, int type, int width, ref double value)
        {
            return AGL_Symbolic_GetAccessBufferFloat64(handle, data, type, width, ref value);
        }

        /// <summary>
        /// The Char8 and Char16 reads reuse the byte and ushort out types of the UInt8 and UInt16
        /// reads, so only the method chosen decides how the value is interpreted.
        /// </summary>
        public int ForwardHandleByteOutEx(IntPtr handle, byte[] data, int type, int width, ref byte value)
        {
            return AGL_Symbolic_GetAccessBufferChar8(handle, data, type, width, ref value);
        }

        public int ForwardHandleUShortOutEx(IntPtr handle, byte[] data, int type, int width, ref ushort value)
        {
            return AGL_Symbolic_GetAccessBufferChar16(handle, data, type, width, ref value);
        }

        public int ForwardHandleByteArrayOut(IntPtr handle, byte[] data, int type, int width, byte[] values, int length, ref int resultLength)
        {
            // length is forwarded beside values and is not checked against the array's real
            // length. resultLength comes back through ref.
            return AGL_Symbolic_GetAccessBufferString8(handle, data, type, width, values, length, ref resultLength);
        }

        public int ForwardHandleUShortArrayOut(IntPtr handle, byte[] data, int type, int width, ushort[] values, int length, ref int resultLength)
        {
            return AGL_Symbolic_GetAccessBufferString16(handle, data, type, width, values, length, ref resultLength);
        }

        public int ForwardHandleMultiOut(IntPtr handle, byte[] data, int type, int width, ref ushort year, ref byte month, ref byte day, ref byte weekday, ref byte hour, ref byte minute, ref byte second, ref uint nanoseconds)
        {
            // Each DTL part is its own ref parameter, so every one must be assigned before the
            // call. The forwarded member writes them back directly.
            return AGL_Symbolic_GetAccessBufferS7_DTLParts(handle, data, type, width, ref year, ref month, ref day, ref weekday, ref hour, ref minute, ref second, ref nanoseconds);
        }

        public int ForwardHandleUShortPairOut(IntPtr handle, byte[] data, int type, int width, ref ushort first, ref ushort second)
        {
            // The S5 time comes back as two ushort parts here. ForwardHandleUIntOutEx returns the
            // same kind of value as a single uint.
            return AGL_Symbolic_GetAccessBufferS7_S5TimeParts(handle, data, type, width, ref first, ref second);
        }

        public int ForwardHandleUIntOutEx(IntPtr handle, byte[] data, int type, int width, ref uint value)
        {
            return AGL_Symbolic_GetAccessBufferS7_S5TimeMs(handle, data, type, width, ref value);
        }
    }
}
