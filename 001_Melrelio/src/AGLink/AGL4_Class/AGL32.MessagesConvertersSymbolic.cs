/*
 * Exposes the class through the IAGL interface by forwarding calls. Each public IAGL_ method
 * passes its arguments to the AGL_ member with the same suffix, in the same order, and non-void
 * methods return that member's result. Most pass values through untouched. The changes are few: a
 * byte narrowing in the three bit setters, a bool-to-0/1 mapping in two symbol loaders, an
 * enum-to-uint cast in the two filter methods, and a ref byte array handed on without ref in two
 * Symbolic methods. No field is read or written here, so these methods add no shared state and
 * impose no call order of their own.
 */
using System;
using System.Runtime.CompilerServices;

namespace Melrelio.AGLink.AGL4_Class
{
    partial class AGL32 : Melrelio.AGLink.IAGL
    {
        #region System related functions

        /// <summary>
        /// The buffer pointer, count, handle and timeout all go to the callee unchecked. A zero
        /// pointer or a count that does not match the buffer arrives exactly as the caller gave it.
        /// The returned Int32 is the callee's status, not a count produced here.
        /// </summary>
        public Int32 IAGL_GetCyclicReadEx(Int32 ConnNr, IntPtr pDataRwBuff, Int32 Num, Int32 Handle, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_GetCyclicReadEx(ConnNr, pDataRwBuff, Num, Handle, Timeout, UserVal);
        }

        /// <summary>
        /// pOpState is a raw address. If it points into managed memory, the caller must keep that
        /// memory pinned, for example with a fixed block or a pinned GCHandle, at least until this
        /// call returns. Nothing here pins or copies it.
        /// </summary>
        public Int32 IAGL_InitScanMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_InitScanMsg(ConnNr, pOpState, Timeout, UserVal);
        }

        /// <summary>
        /// Has the same shape as the Init call above: the same connection number, state pointer,
        /// timeout and UserVal reach the callee unchanged. Any pairing rule between the two calls
        /// is enforced by the callee, not here.
        /// </summary>
        public Int32 IAGL_ExitScanMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_ExitScanMsg(ConnNr, pOpState, Timeout, UserVal);
        }

        /// <summary>
        /// pS7Scan is forwarded as an address only. Its size and layout are whatever the callee
        /// expects, and this method neither allocates nor validates it.
        /// </summary>
        public Int32 IAGL_GetScanMsg(Int32 ConnNr, IntPtr pS7Scan, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_GetScanMsg(ConnNr, pS7Scan, Timeout, UserVal);
        }

        /// <summary>
        /// pMode is passed as an IntPtr, not a value. The callee therefore receives a location
        /// rather than a mode number, and whatever it stores there is visible to the caller
        /// afterwards.
        /// </summary>
        public Int32 IAGL_HasAckTriggeredMsg(Int32 ConnNr, IntPtr pMode, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_HasAckTriggeredMsg(ConnNr, pMode, Timeout, UserVal);
        }

        public Int32 IAGL_InitAlarmMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_InitAlarmMsg(ConnNr, pOpState, Timeout, UserVal);
        }

        public Int32 IAGL_ExitAlarmMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_ExitAlarmMsg(ConnNr, pOpState, Timeout, UserVal);
        }

        /// <summary>
        /// The alarm trio repeats the argument pattern of the scan trio above. Only the pointed-to
        /// record differs, so the pinning rule noted for pOpState applies to pS7Alarm too.
        /// </summary>
        public Int32 IAGL_GetAlarmMsg(Int32 ConnNr, IntPtr pS7Alarm, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_GetAlarmMsg(ConnNr, pS7Alarm, Timeout, UserVal);
        }

        /// <summary>
        /// Both pointers, the state record and pMsgAnz, are forwarded in their declared order.
        /// Swapping them at a call site would still compile, because both are IntPtr, so order
        /// matters.
        /// </summary>
        public Int32 IAGL_ReadOpenMsg(Int32 ConnNr, IntPtr pS7OpenMsgState, IntPtr pMsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_ReadOpenMsg(ConnNr, pS7OpenMsgState, pMsgAnz, MsgType, Timeout, UserVal);
        }

        public Int32 IAGL_GetMsgStateChange(Int32 ConnNr, IntPtr pS7RcvMsgState, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_GetMsgStateChange(ConnNr, pS7RcvMsgState, Timeout, UserVal);
        }

        /// <summary>
        /// Ack, Lock and Unlock share one signature, so the same pChangeMessageState, MsgAnz and
        /// MsgType triple can be given to any of them. What distinguishes them lies entirely in the
        /// callee.
        /// </summary>
        public Int32 IAGL_AckMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_AckMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }

        public Int32 IAGL_LockMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_LockMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }

        public Int32 IAGL_UnlockMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_UnlockMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }

        /// <summary>
        /// The Init and Exit calls for AR sending both take the same pointer and ArAnz count. ArAnz
        /// is not compared with the memory behind the pointer here.
        /// </summary>
        public Int32 IAGL_InitARSend(Int32 ConnNr, IntPtr pChangeMessageState, Int32 ArAnz, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_InitARSend(ConnNr, pChangeMessageState, ArAnz, Timeout, UserVal);
        }

        public Int32 IAGL_ExitARSend(Int32 ConnNr, IntPtr pChangeMessageState, Int32 ArAnz, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_ExitARSend(ConnNr, pChangeMessageState, ArAnz, Timeout, UserVal);
        }

        /// <summary>
        /// AR_ID arrives as an IntPtr, not an integer like the IDs elsewhere. The callee gets an
        /// address and may read from it or write through it.
        /// </summary>
        public Int32 IAGL_GetARSend(Int32 ConnNr, IntPtr pWsaBuf, IntPtr AR_ID, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_GetARSend(ConnNr, pWsaBuf, AR_ID, Timeout, UserVal);
        }

        /// <summary>
        /// The pointer goes through unexamined. The caller must make sure it addresses enough
        /// readable bytes for the value, and must use a fixed statement when reading from a managed
        /// byte array.
        /// </summary>
        public unsafe Int16 IAGL_ReadInt16(byte* Buff)
        {
            return AGL_ReadInt16(Buff);
        }

        public unsafe Int32 IAGL_ReadInt32(byte* Buff)
        {
            return AGL_ReadInt32(Buff);
        }

        public unsafe UInt16 IAGL_ReadWord(byte* Buff)
        {
            return AGL_ReadWord(Buff);
        }

        public unsafe UInt32 IAGL_ReadDWord(byte* Buff)
        {
            return AGL_ReadDWord(Buff);
        }

        public unsafe float IAGL_ReadReal(byte* Buff)
        {
            return AGL_ReadReal(Buff);
        }

        public unsafe Int32 IAGL_ReadS5Time(byte* Buff)
        {
            return AGL_ReadS5Time(Buff);
        }

        /// <summary>
        /// This variant takes a UInt16 pointer instead of a byte pointer, yet returns the same
        /// Int32 as ReadS5Time. Pointer arithmetic the caller does on it therefore steps in
        /// two-byte units.
        /// </summary>
        public unsafe Int32 IAGL_ReadS5TimeW(UInt16* Buff)
        {
            return AGL_ReadS5TimeW(Buff);
        }

        /// <summary>
        /// The writers mirror the readers above: the same buffer pointer type comes first, then the
        /// value. A void return means failures cannot be reported through this method.
        /// </summary>
        public unsafe void IAGL_WriteInt16(byte* Buff, Int16 Val)
        {
            AGL_WriteInt16(Buff, Val);
        }

        public unsafe void IAGL_WriteInt32(byte* Buff, Int32 Val)
        {
            AGL_WriteInt32(Buff, Val);
        }

        public unsafe void IAGL_WriteWord(byte* Buff, UInt16 Val)
        {
            AGL_WriteWord(Buff, Val);
        }

        public unsafe void IAGL_WriteDWord(byte* Buff, UInt32 Val)
        {
            AGL_WriteDWord(Buff, Val);
        }

        public unsafe void IAGL_WriteReal(byte* Buff, float Val)
        {
            AGL_WriteReal(Buff, Val);
        }

        public unsafe void IAGL_WriteS5Time(byte* Buff, Int32 Val)
        {
            AGL_WriteS5Time(Buff, Val);
        }

        /// <summary>
        /// This is the word-pointer counterpart of WriteS5Time, and it follows the same
        /// buffer-then-value order.
        /// </summary>
        public unsafe void IAGL_WriteS5TimeW(UInt16* Buff, Int32 Val)
        {
            AGL_WriteS5TimeW(Buff, Val);
        }

        /// <summary>
        /// In this conversion family the destination comes first, then the source, then the count.
        /// Byte2Word writes to UInt16 memory read from byte memory, and the reverse methods below
        /// swap the pointer types while keeping destination first.
        /// </summary>
        public unsafe void IAGL_Byte2Word(UInt16* OutBuff, byte* InBuff, Int32 AnzWords)
        {
            AGL_Byte2Word(OutBuff, InBuff, AnzWords);
        }

        public unsafe void IAGL_Byte2DWord(UInt32* OutBuff, byte* InBuff, Int32 AnzDWords)
        {
            AGL_Byte2DWord(OutBuff, InBuff, AnzDWords);
        }

        /// <summary>
        /// Byte2Real follows the same destination-source-count order. The count is forwarded
        /// without any bound check against either buffer.
        /// </summary>
        public unsafe void IAGL_Byte2Real(float* OutBuff, byte* InBuff, Int32 AnzReals)
        {
            AGL_Byte2Real(OutBuff, InBuff, AnzReals);
        }

        /// <summary>
        /// These are the reverse directions: the byte destination leads and the typed source
        /// follows. Mixing the order up with the Byte2 family compiles only where the pointer types
        /// happen to match, so each call is still worth checking.
        /// </summary>
        public unsafe void IAGL_Word2Byte(byte* OutBuff, UInt16* InBuff, Int32 AnzWords)
        {
            AGL_Word2Byte(OutBuff, InBuff, AnzWords);
        }

        public unsafe void IAGL_DWord2Byte(byte* OutBuff, UInt32* InBuff, Int32 AnzDWords)
        {
            AGL_DWord2Byte(OutBuff, InBuff, AnzDWords);
        }

        public unsafe void IAGL_Real2Byte(byte* OutBuff, float* InBuff, Int32 AnzReals)
        {
            AGL_Real2Byte(OutBuff, InBuff, AnzReals);
        }

        /// <summary>
        /// GetBit takes the byte by value, so it cannot change anything the caller owns. The three
        /// setters below take a byte pointer instead.
        /// </summary>
        public Int32 IAGL_GetBit(byte Wert, Int32 BitNr)
        {
            return AGL_GetBit(Wert, BitNr);
        }

        /// <summary>
        /// The (byte) cast keeps only the low eight bits if the callee returns a wider integer. In
        /// C#'s default unchecked context, a result of 0x1FF comes back as 0xFF rather than
        /// throwing.
        /// </summary>
        public unsafe byte IAGL_SetBit(byte* Buff, Int32 BitNr)
        {
            return (byte)AGL_SetBit(Buff, BitNr);
        }

        public unsafe byte IAGL_ResetBit(byte* Buff, Int32 BitNr)
        {
            return (byte)AGL_ResetBit(Buff, BitNr);
        }

        /// <summary>
        /// Val is an Int32 and is forwarded without being reduced to 0 or 1 here. Any non-zero
        /// handling belongs to the callee, and the same byte narrowing as in SetBit applies to the
        /// result.
        /// </summary>
        public unsafe byte IAGL_SetBitVal(byte* Buff, Int32 BitNr, Int32 Val)
        {
            return (byte)AGL_SetBitVal(Buff, BitNr, Val);
        }

        /// <summary>
        /// Unlike the Byte2 family, both string directions keep the same order, Buff then Text then
        /// AnzBytes. Callers cannot assume destination-first here.
        /// </summary>
        public unsafe Int32 IAGL_Buff2String(byte* Buff, byte* Text, Int32 AnzBytes)
        {
            return AGL_Buff2String(Buff, Text, AnzBytes);
        }

        public unsafe Int32 IAGL_String2Buff(byte* Buff, byte* Text, Int32 AnzBytes)
        {
            return AGL_String2Buff(Buff, Text, AnzBytes);
        }

        /// <summary>
        /// These S7String conversions take IntPtr rather than byte pointers, so they can be called
        /// without an unsafe context. MaxChars reaches the callee unchanged.
        /// </summary>
        public Int32 IAGL_S7String2String(IntPtr S7String, IntPtr Text, Int32 MaxChars)
        {
            return AGL_S7String2String(S7String, Text, MaxChars);
        }

        public Int32 IAGL_String2S7String(IntPtr S7String, IntPtr Text, Int32 MaxChars)
        {
            return AGL_String2S7String(S7String, Text, MaxChars);
        }

        /// <summary>
        /// The BCD conversions take the input by value, deliver the result through the pointer and
        /// return a status. A null pointer is not intercepted here.
        /// </summary>
        public unsafe Int32 IAGL_BCD2Int16(Int16 BCD, Int16* Dual)
        {
            return AGL_BCD2Int16(BCD, Dual);
        }

        public unsafe Int32 IAGL_Int162BCD(Int16 Dual, Int16* BCD)
        {
            return AGL_Int162BCD(Dual, BCD);
        }

        public unsafe Int32 IAGL_BCD2Int32(Int32 BCD, Int32* Dual)
        {
            return AGL_BCD2Int32(BCD, Dual);
        }

        public unsafe Int32 IAGL_Int322BCD(Int32 Dual, Int32* BCD)
        {
            return AGL_Int322BCD(Dual, BCD);
        }

        /// <summary>
        /// Both reinterpretation helpers work on plain values with no pointer or status, so they
        /// are the only conversions in this group that need neither unsafe code nor a result check.
        /// </summary>
        public float IAGL_LongAsFloat(Int32 Var)
        {
            return AGL_LongAsFloat(Var);
        }

        public Int32 IAGL_FloatAsLong(float Var)
        {
            return AGL_FloatAsLong(Var);
        }

        /// <summary>
        /// The DATA_RW40_ record is passed by pointer. In both directions the source comes first:
        /// text then record for parsing, record then text for formatting.
        /// </summary>
        public unsafe Int32 IAGL_Text2DataRW(byte* Text, AGL4.DATA_RW40_* RW)
        {
            return AGL_Text2DataRW(Text, RW);
        }

        public unsafe Int32 IAGL_DataRW2Text(AGL4.DATA_RW40_* RW, byte* Text)
        {
            return AGL_DataRW2Text(RW, Text);
        }

        /// <summary>
        /// The date and time conversions keep the source-first order too: an S7DT byte buffer to
        /// SYSTEMTIME, and back.
        /// </summary>
        public unsafe Int32 IAGL_S7DT2SysTime(byte* Buff, AGL4.SYSTEMTIME* SysTime)
        {
            return AGL_S7DT2SysTime(Buff, SysTime);
        }

        public unsafe Int32 IAGL_SysTime2S7DT(AGL4.SYSTEMTIME* SysTime, byte* Buff)
        {
            return AGL_SysTime2S7DT(SysTime, Buff);
        }

        public unsafe Int32 IAGL_TOD2SysTime(AGL4.TOD* pTOD, AGL4.SYSTEMTIME* SysTime)
        {
            return AGL_TOD2SysTime(pTOD, SysTime);
        }

        public unsafe Int32 IAGL_SysTime2TOD(AGL4.SYSTEMTIME* SysTime, AGL4.TOD* pTOD)
        {
            return AGL_SysTime2TOD(SysTime, pTOD);
        }

        /// <summary>
        /// C# treats out arguments as definitely assigned after the call whatever status comes
        /// back. Callers should check the returned value before trusting year, month and day.
        /// </summary>
        public Int32 IAGL_S7Date2YMD(UInt16 date, out UInt16 year, out UInt16 month, out UInt16 day)
        {
            return AGL_S7Date2YMD(date, out year, out month, out day);
        }

        /// <summary>
        /// Float2KG puts the destination first, and KG2Float puts the float destination first. The
        /// DWKG pair does the same with UInt32 buffers, and AnzFloats counts elements of either
        /// side.
        /// </summary>
        public unsafe Int32 IAGL_Float2KG(ushort* pKG, float* pFloat, Int32 AnzFloats)
        {
            return AGL_Float2KG(pKG, pFloat, AnzFloats);
        }

        public unsafe Int32 IAGL_KG2Float(float* pFloat, ushort* pKG, Int32 AnzFloats)
        {
            return AGL_KG2Float(pFloat, pKG, AnzFloats);
        }

        public unsafe Int32 IAGL_Float2DWKG(UInt32* pKG, float* pFloat, Int32 AnzFloats)
        {
            return AGL_Float2DWKG(pKG, pFloat, AnzFloats);
        }

        public unsafe Int32 IAGL_DWKG2Float(float* pFloat, UInt32* pKG, Int32 AnzFloats)
        {
            return AGL_DWKG2Float(pFloat, pKG, AnzFloats);
        }

        /// <summary>
        /// Unlike the later RFC1006 calls, ConnNr is an IntPtr here. The callee receives an address
        /// rather than a connection number, and the memory behind it must stay valid for the call.
        /// </summary>
        public Int32 IAGL_RFC1006_Connect(Int32 DevNr,
                                 Int32 PlcNr,
                                 IntPtr ConnNr,
                                 IntPtr ConnInfo,
                                 Int32 Timeout,
                                 IntPtr UserVal)
        {
            return AGL_RFC1006_Connect(DevNr, PlcNr, ConnNr, ConnInfo, Timeout, UserVal);
        }

        public Int32 IAGL_RFC1006_Disconnect(Int32 ConnNr, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_RFC1006_Disconnect(ConnNr, Timeout, UserVal);
        }

        /// <summary>
        /// BuffLen states the capacity, and ReceivedLen is a separate pointer. Both are forwarded
        /// unchecked, so a BuffLen larger than the real buffer is not caught at this layer.
        /// </summary>
        public Int32 IAGL_RFC1006_Receive(Int32 ConnNr,
                                 IntPtr Buff,
                                 Int32 BuffLen,
                                 IntPtr ReceivedLen,
                                 Int32 Timeout, IntPtr UserVal)
        {
            return AGL_RFC1006_Receive(ConnNr, Buff, BuffLen, ReceivedLen, Timeout, UserVal);
        }

        /// <summary>
        /// Send takes only a length and no received-length pointer. Its Int32 result is the
        /// callee's status.
        /// </summary>
        public Int32 IAGL_RFC1006_Send(Int32 ConnNr,
                                     IntPtr Buff,
                                     Int32 BuffLen,
                                     Int32 Timeout, IntPtr UserVal)
        {
            return AGL_RFC1006_Send(ConnNr, Buff, BuffLen, Timeout, UserVal);
        }

        /// <summary>
        /// Size and Anz are forwarded in this order, unchanged, and the returned IntPtr is exactly
        /// what the callee produced.
        /// </summary>
        public IntPtr IAGL_calloc(Int32 Size, Int32 Anz)
        {
            return AGL_calloc(Size, Anz);
        }

        /// <summary>
        /// The memcpy and memmove forwards share one signature. Which one a caller picks decides
        /// only which callee runs; nothing here inspects the pointers or Len.
        /// </summary>
        public IntPtr IAGL_memcpy(IntPtr DestPtr, IntPtr SrcPtr, Int32 Len)
        {
            return AGL_memcpy(DestPtr, SrcPtr, Len);
        }

        public IntPtr IAGL_memmove(IntPtr DestPtr, IntPtr SrcPtr, Int32 Len)
        {
            return AGL_memmove(DestPtr, SrcPtr, Len);
        }

        public void IAGL_free(IntPtr Ptr)
        {
            AGL_free(Ptr);
        }


        #endregion

        /// <summary>
        /// The 64-bit Flags value reaches the callee whole, with no masking.
        /// </summary>
        public Int32 IAGL_EnableUTF8SupportForFunctionsGroup(UInt64 Flags)
        {
            return AGL_EnableUTF8SupportForFunctionsGroup(Flags);
        }

        /// <summary>
        /// FileName is a raw byte array. No text encoding or terminator is added here, so the
        /// caller decides both. The out Handle is assigned by the callee.
        /// </summary>
        public Int32 IAGL_WLD_OpenFile(byte[] FileName, Int32 Access, out IntPtr Handle)
        {
            return AGL_WLD_OpenFile(FileName, Access, out Handle);
        }

        public Int32 IAGL_WLD_CloseFile(IntPtr Handle)
        {
            return AGL_WLD_CloseFile(Handle);
        }

        /// <summary>
        /// Len travels separately from Key and is not compared with Key.Length. A mismatch reaches
        /// the callee as given.
        /// </summary>
        public Int32 IAGL_WLD_OpenFileEncrypted(byte[] FileName, Int32 Access, byte[] Key, UInt32 Len, out IntPtr Handle)
        {
            return AGL_WLD_OpenFileEncrypted(FileName, Access, Key, Len, out Handle);
        }

        public Int32 IAGL_WLD_EncryptFile(byte[] InFileName, byte[] OutFileName, Int32 Access, byte[] Key, UInt32 Len)
        {
            return AGL_WLD_EncryptFile(InFileName, OutFileName, Access, Key, Len);
        }

        public Int32 IAGL_WLD_DecryptFile(byte[] InFileName, byte[] OutFileName, byte[] Key, UInt32 Len)
        {
            return AGL_WLD_DecryptFile(InFileName, OutFileName, Key, Len);
        }

        public Int32 IAGL_WLD_ReadAllBlockCount(IntPtr Handle, IntPtr pBC)
        {
            return AGL_WLD_ReadAllBlockCount(Handle, pBC);
        }

        /// <summary>
        /// BlockCount is out here, but it is ref in ReadBlockList below. That means the list call
        /// receives the caller's current value and can also return a changed one.
        /// </summary>
        public Int32 IAGL_WLD_ReadBlockCount(IntPtr Handle, Int32 BlockType, out Int32 BlockCount)
        {
            return AGL_WLD_ReadBlockCount(Handle, BlockType, out BlockCount);
        }

        /// <summary>
        /// BlockList is an array reference, so any elements the callee writes land in the caller's
        /// array. BlockCount's ref value flows in both directions.
        /// </summary>
        public Int32 IAGL_WLD_ReadBlockList(IntPtr Handle, Int32 BlockType, ref Int32 BlockCount, UInt16[] BlockList)
        {
            return AGL_WLD_ReadBlockList(Handle, BlockType, ref BlockCount, BlockList);
        }

        public Int32 IAGL_WLD_ReadBlockLen(IntPtr Handle, Int32 BlockType, Int32 BlockNr, out Int32 BlockLen)
        {
            return AGL_WLD_ReadBlockLen(Handle, BlockType, BlockNr, out BlockLen);
        }

        public Int32 IAGL_WLD_DeleteBlocks(IntPtr Handle, byte [] Blocks)
        {
            return AGL_WLD_DeleteBlocks(Handle, Blocks);
        }

        /// <summary>
        /// Length is ref, carrying the caller's buffer size in and whatever the callee stores back
        /// out. Buffer is filled in place.
        /// </summary>
        public Int32 IAGL_WLD_GetReport(IntPtr Handle, ref Int32 Length, byte[] Buffer)
        {
            return AGL_WLD_GetReport(Handle, ref Length, Buffer);
        }

        /// <summary>
        /// Backup and Restore take a WLD handle next to the connection number. This ties them to a
        /// handle opened with the WLD methods above, though nothing here checks that the handle is
        /// open.
        /// </summary>
        public Int32 IAGL_PLC_Backup(Int32 ConnNr, IntPtr Handle, byte[] Blocks, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_PLC_Backup(ConnNr, Handle, Blocks, Timeout, UserVal);
        }

        public Int32 IAGL_PLC_Restore(Int32 ConnNr, IntPtr Handle, byte[] Blocks, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_PLC_Restore(ConnNr, Handle, Blocks, Timeout, UserVal);
        }

        public Int32 IAGL_PLC_DeleteBlocks(Int32 ConnNr, byte[] Blocks, Int32 Timeout, IntPtr UserVal)
        {
            return AGL_PLC_DeleteBlocks(ConnNr, Blocks, Timeout, UserVal);
        }

        /// <summary>
        /// The bool is mapped to an int before forwarding: true becomes 1 and false becomes 0. The
        /// callee never sees a managed bool.
        /// </summary>
        public Int32 IAGL_Simotion_LoadSTISymbols(byte [] stiFile, ref IntPtr rootNodeHandle, bool flatArrays)
        {
            return AGL_Simotion_LoadSTISymbols(stiFile, ref rootNodeHandle, flatArrays?1:0);
        }

        public Int32 IAGL_Simotion_FreeHandle(IntPtr rootNodeHandle)
        {
            return AGL_Simotion_FreeHandle(rootNodeHandle);
        }

        public Int32 IAGL_Simotion_GetName(IntPtr nodeHandle, byte[] nameBuffer, Int32 nameBufferLen)
        {
            return AGL_Simotion_GetName(nodeHandle, nameBuffer, nameBufferLen);
        }

        /// <summary>
        /// The Simotion type getters all return their answer through a ref enum. The caller's
        /// initial value reaches the callee and is replaced only if the callee writes to it.
        /// </summary>
        public Int32 IAGL_Simotion_GetHierarchyType(IntPtr nodeHandle, ref AGL4.HierarchyType hierarchyType)
        {
            return AGL_Simotion_GetHierarchyType(nodeHandle, ref hierarchyType);
        }

        public Int32 IAGL_Simotion_GetValueType(IntPtr nodeHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Simotion_GetValueType(nodeHandle, ref valueType);
        }

        public Int32 IAGL_Simotion_GetSystemType(IntPtr nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Simotion_GetSystemType(nodeHandle, ref systemType);
        }

        public Int32 IAGL_Simotion_GetPermissionType(IntPtr nodeHandle, ref AGL4.PermissionType permissionType)
        {
            return AGL_Simotion_GetPermissionType(nodeHandle, ref permissionType);
        }

        public Int32 IAGL_Simotion_GetChildCount(IntPtr nodeHandle, ref Int32 childCount)
        {
            return AGL_Simotion_GetChildCount(nodeHandle, ref childCount);
        }

        public Int32 IAGL_Simotion_GetChild(IntPtr nodeHandle, Int32 childIndex, ref IntPtr childNodeHandle)
        {
            return AGL_Simotion_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        /// <summary>
        /// foundNodeHandle and errorPosition are both ref, so the callee can report a found node or
        /// a position inside itemPath through them.
        /// </summary>
        public Int32 IAGL_Simotion_GetNodeByPath(IntPtr nodeHandle, byte[] itemPath, ref IntPtr foundNodeHandle, ref Int32 errorPosition)
        {
            return AGL_Simotion_GetNodeByPath(nodeHandle, itemPath, ref foundNodeHandle, ref errorPosition);
        }

        public Int32 IAGL_Simotion_CreateAccess(IntPtr nodeHandle, ref IntPtr accessHandle)
        {
            return AGL_Simotion_CreateAccess(nodeHandle, ref accessHandle);
        }

        public Int32 IAGL_Simotion_CreateAccessByPath(IntPtr parentNodeHandle, byte[] itemPath, ref IntPtr accessHandle, ref Int32 errorPosition)
        {
            return AGL_Simotion_CreateAccessByPath(parentNodeHandle, itemPath, ref accessHandle, ref errorPosition);
        }

        public Int32 IAGL_Simotion_ReadMixEx(Int32 connNr, IntPtr buff, Int32 num, Int32 timeout, IntPtr userVal)
        {
            return AGL_Simotion_ReadMixEx(connNr, buff, num, timeout, userVal);
        }

        public Int32 IAGL_Simotion_WriteMixEx(Int32 connNr, IntPtr buff, Int32 num, Int32 timeout, IntPtr userVal)
        {
            return AGL_Simotion_WriteMixEx(connNr, buff, num, timeout, userVal);
        }

        /// <summary>
        /// SSL_Init takes no arguments at all, so any library path set by the calls below must
        /// already be in place before this forward can use it.
        /// </summary>
        public Int32 IAGL_SSL_Init()
        {
            return AGL_SSL_Init();
        }

        public Int32 IAGL_SSL_SetLibraryPath(IntPtr LibraryPath)
        {
            return AGL_SSL_SetLibraryPath(LibraryPath);
        }

        public            Int32 IAGL_SSL_SetLibraryPathEx(IntPtr LibraryBasePath, IntPtr LibraryNameLibcrypto, IntPtr LibraryNameLibSSL)
        {
            return AGL_SSL_SetLibraryPathEx(LibraryBasePath, LibraryNameLibcrypto, LibraryNameLibSSL);
        }

        public int IAGL_SSL_GetLibraryPath(IntPtr LibraryPath, Int32 MaxLen)
        {
            return AGL_SSL_GetLibraryPath(LibraryPath, MaxLen);
        }

        public Int32 IAGL_SSL_AddTrustedCertificateFromDERFile(IntPtr FileWithPath)
        {
            return AGL_SSL_AddTrustedCertificateFromDERFile(FileWithPath);
        }

        public Int32 IAGL_SSL_AddTrustedCertificateFromPEMFile(IntPtr FileWithPath)
        {
            return AGL_SSL_AddTrustedCertificateFromPEMFile(FileWithPath);
        }

        public Int32 IAGL_SSL_AddTrustedCertificateFromBuffer(IntPtr DERCert, Int32 CertLen)
        {
            return AGL_SSL_AddTrustedCertificateFromBuffer(DERCert, CertLen);
        }

        /// <summary>
        /// OnlyUntrusted is an Int32 forwarded as is. Unlike the bool parameters elsewhere, it is
        /// not normalised to 0 or 1 here.
        /// </summary>
        public Int32 IAGL_SSL_GetPlcCommunicationCertificates(Int32 DevNr, Int32 PlcNr, IntPtr Count, IntPtr Cert, Int32 OnlyUntrusted)
        {
            return AGL_SSL_GetPlcCommunicationCertificates(DevNr, PlcNr, Count, Cert, OnlyUntrusted);
        }

        public Int32 IAGL_SSL_ResetCertificateStore()
        {
            return AGL_SSL_ResetCertificateStore();
        }

        /// <summary>
        /// symbolicRW, num and sError go through unchanged. sError is a separate pointer, so
        /// per-item errors can be returned apart from the overall status.
        /// </summary>
        public Int32 IAGL_Symbolic_ReadMixEx(Int32 connNr, IntPtr symbolicRW, Int32 num, IntPtr sError, Int32 timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_ReadMixEx(connNr,symbolicRW, num, sError, timeout, UserVal);
        }

        public Int32 IAGL_Symbolic_WriteMixEx(Int32 connNr, IntPtr symbolicRW, Int32 num, IntPtr sError, Int32 timeout, IntPtr UserVal)
        {
            return AGL_Symbolic_WriteMixEx(connNr, symbolicRW, num, sError, timeout, UserVal);
        }

        /// <summary>
        /// autoExpand is mapped to 1 for true and 0 for false, the same as flatArrays in the
        /// Simotion loader.
        /// </summary>
        public Int32 IAGL_Symbolic_LoadTIAProjectSymbols(byte[] projectFile, ref IntPtr rootSchemaNodeHandle, bool autoExpand)
        {
            return AGL_Symbolic_LoadTIAProjectSymbols(projectFile, ref rootSchemaNodeHandle, autoExpand ? 1 : 0);
        }

        /// <summary>
        /// nint and IntPtr are the same runtime type, so the handle returned here can be given to
        /// any IntPtr handle parameter in this class.
        /// </summary>
        public Int32 IAGL_Symbolic_LoadTIAProjectSymbolsWithFilter(byte[] projectFile, ref nint rootSchemaNodeHandle,
                                                                   byte[] symbolFilter, AGL4.TiaFilterFlags flags,
                                                                   ref int errorLine, ref int errorPos)
        {
            // The (uint) cast passes the enum's numeric value unchanged in bits. For example, a
            // flags value of 3 arrives as 3u, and combined flags keep all their bits.
            return AGL_Symbolic_LoadTIAProjectSymbolsWithFilter(projectFile, ref rootSchemaNodeHandle, symbolFilter,
                                                                (uint)flags, ref errorLine, ref errorPos);
        }

        public Int32 IAGL_Symbolic_FreeHandle(IntPtr handle)
        {
            return AGL_Symbolic_FreeHandle(handle);
        }

        public Int32 IAGL_Symbolic_SaveAGLinkSymbolsToFile(IntPtr rootNodeHandle, byte[] aGLinkSymbolsFile)
        {
            return AGL_Symbolic_SaveAGLinkSymbolsToFile(rootNodeHandle, aGLinkSymbolsFile);
        }

        /// <summary>
        /// This follows the same pattern as the TIA load with filter: an enum cast to uint, plus
        /// errorLine and errorPos as refs the callee can fill.
        /// </summary>
        public Int32 IAGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(IntPtr rootNodeHandle, byte[] aGLinkSymbolsFile,
                                                                     byte[] symbolFilter, AGL4.AglFilterFlags flags,
                                                                     ref int errorLine, ref int errorPos)
        {
            return AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(rootNodeHandle, aGLinkSymbolsFile, symbolFilter,
                                                                  (uint)flags, ref errorLine, ref errorPos);
        }

        public Int32 IAGL_Symbolic_LoadAGLinkSymbolsFromFile(byte[] aGLinkSymbolsFile, ref IntPtr rootNodeHandle)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromFile(aGLinkSymbolsFile, ref rootNodeHandle);
        }

        public Int32 IAGL_Symbolic_LoadAGLinkSymbolsFromPLC(int connection, ref IntPtr rootNodeHandle)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLC(connection, ref rootNodeHandle);
        }

        /// <summary>
        /// Here flags is already a uint and goes through without a cast, unlike the filter methods
        /// that take an enum.
        /// </summary>
        public Int32 IAGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(int connection, ref IntPtr rootNodeHandle, uint flags)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(connection, ref rootNodeHandle, flags);
        }

        public Int32 IAGL_Symbolic_GetChildCount(IntPtr nodeHandle, ref Int32 childCount)
        {
            return AGL_Symbolic_GetChildCount(nodeHandle, ref childCount);
        }

        public Int32 IAGL_Symbolic_GetChild(IntPtr nodeHandle, Int32 childIndex, ref IntPtr childNodeHandle)
        {
            return AGL_Symbolic_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        public Int32 IAGL_Symbolic_GetChildByName(IntPtr nodeHandle, byte[] childName, ref IntPtr childNodeHandle)
        {
            return AGL_Symbolic_GetChildByName(nodeHandle, childName, ref childNodeHandle);
        }

        /// <summary>
        /// nameBuffer is declared ref but handed on by value. Data the callee writes goes into the
        /// array the caller passed, and the callee cannot replace that array through this
        /// parameter.
        /// </summary>
        public int IAGL_Symbolic_GetName(nint nodeHandle, ref byte[] nameBuffer, int nameBufferLen,
                                         ref int nameLen)
        {
            return AGL_Symbolic_GetName(nodeHandle, nameBuffer, nameBufferLen, ref nameLen);
        }

        public Int32 IAGL_Symbolic_GetLocalOffset(IntPtr nodeHandle, ref uint localByteOffset, ref uint localBitOffset)
        {
            return AGL_Symbolic_GetLocalOffset(nodeHandle, ref localByteOffset, ref localBitOffset);
        }

        public Int32 IAGL_Symbolic_GetSystemType(IntPtr nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemType(nodeHandle, ref systemType);
        }

        public Int32 IAGL_Symbolic_GetHierarchyType(IntPtr nodeHandle, ref AGL4.HierarchyType hierarchyType)
        {
            return AGL_Symbolic_GetHierarchyType(nodeHandle, ref hierarchyType);
        }

        public Int32 IAGL_Symbolic_GetArrayDimensionCount(IntPtr arrayNodeHandle, ref Int32 dimensionCount)
        {
            return AGL_Symbolic_GetArrayDimensionCount(arrayNodeHandle, ref dimensionCount);
        }

        /// <summary>
        /// lower and upper are both ref for one dimension. A caller walking all dimensions pairs
        /// this with the count returned by GetArrayDimensionCount.
        /// </summary>
        public Int32 IAGL_Symbolic_GetArrayDimension(IntPtr arrayNodeHandle, Int32 dimension, ref Int32 lower, ref Int32 upper)
        {
            return AGL_Symbolic_GetArrayDimension(arrayNodeHandle, dimension, ref lower, ref upper);
        }

        public Int32 IAGL_Symbolic_GetMaxStringSize(IntPtr stringNodeHandle, ref Int32 stringSize)
        {
            return AGL_Symbolic_GetMaxStringSize(stringNodeHandle, ref stringSize);
        }

        public Int32 IAGL_Symbolic_GetValueType(IntPtr nodeHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetValueType(nodeHandle, ref valueType);
        }

        public Int32 IAGL_Symbolic_GetTypeState(IntPtr nodeHandle, ref AGL4.TypeState typeState)
        {
            return AGL_Symbolic_GetTypeState(nodeHandle, ref typeState);
        }

        public Int32 IAGL_Symbolic_GetSegmentType(IntPtr nodeHandle, ref AGL4.SegmentType segementType)
        {
            return AGL_Symbolic_GetSegmentType(nodeHandle, ref segementType);
        }

        public Int32 IAGL_Symbolic_GetPermissionType(IntPtr nodeHandle, ref AGL4.PermissionType permissionType)
        {
            return AGL_Symbolic_GetPermissionType(nodeHandle, ref permissionType);
        }

        /// <summary>
        /// escapedString is handled like nameBuffer above: the ref is not passed on, so output goes
        /// into the caller's existing array, and escapedStringMaxSize is not checked against its
        /// length.
        /// </summary>
        public Int32 IAGL_Symbolic_EscapeString(byte[] rawString, ref byte[] escapedString, Int32 escapedStringMaxSize,
                                                ref Int32 errorPosition)
        {
            return AGL_Symbolic_EscapeString(rawString, escapedString, escapedStringMaxSize, ref errorPosition);
        }

        public int IAGL_Symbolic_GetNodeByPath(nint nodeHandle, byte[] itemPath, ref nint foundNodeHandle, ref int errorPosition)
        {
            return AGL_Symbolic_GetNodeByPath(nodeHandle, itemPath, ref foundNodeHandle, ref errorPosition);
        }

        /// <summary>
        /// indexSize is a ref nuint, so its width follows the process's pointer size, unlike the
        /// Int32 counts elsewhere.
        /// </summary>
        public int IAGL_Symbolic_GetIndexSize(nint indexNodeHandle, ref nuint indexSize)
        {
            return AGL_Symbolic_GetIndexSize(indexNodeHandle, ref indexSize);
        }

        public int IAGL_Symbolic_GetIndex(nint indexNodeHandle, int element, ref int value)
        {
            return AGL_Symbolic_GetIndex(indexNodeHandle, element, ref value);
        }

        public int IAGL_Symbolic_GetLinearIndex(nint indexNodeHandle, ref nuint value)
        {
            return AGL_Symbolic_GetLinearIndex(indexNodeHandle, ref value);
        }

        public Int32 IAGL_Symbolic_GetArrayElementCount(IntPtr arrayNodeHandle, ref Int32 elementCount)
        {
            return AGL_Symbolic_GetArrayElementCount(arrayNodeHandle, ref elementCount);
        }

        public Int32 IAGL_Symbolic_Expand(IntPtr nodeHandle, Int32 depth)
        {
            return AGL_Symbolic_Expand(nodeHandle, depth);
        }

        public Int32 IAGL_Symbolic_Collapse(IntPtr nodeHandle)
        {
            return AGL_Symbolic_Collapse(nodeHandle);
        }

        public Int32 IAGL_Symbolic_GetSystemScope(IntPtr nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemScope(nodeHandle, ref systemType);
        }

        public Int32 IAGL_Symbolic_GetSystemTypeState(IntPtr nodeHandle, ref AGL4.SystemTypeState systemTypeState)
        {
            return AGL_Symbolic_GetSystemTypeState(nodeHandle, ref systemTypeState);
        }

        public Int32 IAGL_Symbolic_CreateAccess(IntPtr nodeHandle, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateAccess(nodeHandle, ref accessHandle);
        }

        public Int32 IAGL_Symbolic_CreateAccessByPath(IntPtr parentNodeHandle, byte[] itemPath, ref IntPtr accessHandle, ref Int32 errorPosition)
        {
            return AGL_Symbolic_CreateAccessByPath(parentNodeHandle, itemPath, ref accessHandle, ref errorPosition);
        }

        /// <summary>
        /// dataRW is a struct passed by ref, so the callee fills the caller's own copy. size is ref
        /// as well and can carry a value in and out.
        /// </summary>
        public Int32 IAGL_Symbolic_Get_DATA_RW40(IntPtr nodeHandle, ref AGL4.DATA_RW40 dataRW, ref Int32 size)
        {
            return AGL_Symbolic_Get_DATA_RW40(nodeHandle, ref dataRW, ref size);
        }

        public Int32 IAGL_Symbolic_Get_DATA_RW40_ByPath(IntPtr nodeHandle, byte[] itemPath, ref AGL4.DATA_RW40 dataRW,
                                                        ref Int32 errorPosition, ref Int32 size)
        {
            return AGL_Symbolic_Get_DATA_RW40_ByPath(nodeHandle, itemPath, ref dataRW, ref errorPosition,
                                                     ref size);
        }


        public Int32 IAGL_Symbolic_GetType(IntPtr nodeHandle, ref IntPtr typeNodeHandle)
        {
            return AGL_Symbolic_GetType(nodeHandle, ref typeNodeHandle);
        }

        /// <summary>
        /// These access-handle getters each report one figure through a ref Int32. The handle comes
        /// from the CreateAccess methods, but this layer does not check that link.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferSize(IntPtr accessHandle, ref Int32 bufferSize)
        {
            return AGL_Symbolic_GetAccessBufferSize(accessHandle, ref bufferSize);
        }

        public Int32 IAGL_Symbolic_GetAccessBufferElementSize(IntPtr accessHandle, ref Int32 elementSize)
        {
            return AGL_Symbolic_GetAccessBufferElementSize(accessHandle, ref elementSize);
        }

        public Int32 IAGL_Symbolic_GetAccessStringSize(IntPtr accessHandle, ref Int32 stringSize)
        {
            return AGL_Symbolic_GetAccessStringSize(accessHandle, ref stringSize);
        }

        public Int32 IAGL_Symbolic_GetAccessBufferElementCount(IntPtr accessHandle, ref Int32 elementCount)
        {
            return AGL_Symbolic_GetAccessBufferElementCount(accessHandle, ref elementCount);
        }

        public Int32 IAGL_Symbolic_GetAccessElementSystemType(IntPtr accessHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetAccessElementSystemType(accessHandle, ref systemType);
        }

        public Int32 IAGL_Symbolic_GetAccessElementValueType(IntPtr accessHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetAccessElementValueType(accessHandle, ref valueType);
        }

        /// <summary>
        /// indexCount is forwarded separately from index and is not compared with index.Length. A
        /// larger count than the array holds reaches the callee unchanged.
        /// </summary>
        public Int32 IAGL_Symbolic_GetArrayIndexAsLinearIndex(IntPtr arrayNodeHandle, Int32[] index, Int32 indexCount, ref Int32 linearIndex)
        {
            return AGL_Symbolic_GetArrayIndexAsLinearIndex(arrayNodeHandle, index, indexCount, ref linearIndex);
        }

        /// <summary>
        /// maxIndexCount states the capacity of index, and the ref indexCount carries back the
        /// number of entries the callee used.
        /// </summary>
        public Int32 IAGL_Symbolic_GetArrayLinearIndexAsIndex(IntPtr arrayNodeHandle, Int32 linearIndex, Int32[] index, Int32 maxIndexCount, ref Int32 indexCount)
        {
            return AGL_Symbolic_GetArrayLinearIndexAsIndex(arrayNodeHandle, linearIndex, index, maxIndexCount, ref indexCount);
        }

        /// <summary>
        /// This variant takes a linear index instead of a path and returns an access handle through
        /// the ref parameter.
        /// </summary>
        public Int32 IAGL_Symbolic_CreateArrayAccessByLinearIndex(IntPtr arrayNodeHandle, Int32 linearIndex, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateArrayAccessByLinearIndex(arrayNodeHandle, linearIndex, ref accessHandle);
        }


    }
}
