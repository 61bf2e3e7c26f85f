/*
 * Implements the IAGL interface on AGL64 by forwarding every IAGL_ member to the AGL_ member with
 * the same suffix, passing each argument in the same order and returning that member's result, if
 * any, unchanged. No member here validates, converts, catches exceptions or keeps state, so return
 * codes and side effects are exactly those of the matching AGL_ methods of AGL64. Pointer and
 * IntPtr arguments are handed over untouched, so the caller owns that memory and must keep it
 * valid, and fixed if it is managed, until the call returns. Timeout and UserVal pass through as
 * given and are never read here.
 */
using System;

namespace Melrelio.AGLink.AGL4_Class
{
    internal partial class AGL64 : IAGL
    {
        #region Implementation of IAGL

        /// <summary>
        /// Marked unsafe only because ConnNr is an int pointer; whatever AGL_PLCConnect stores
        /// through it lands directly in the caller's variable, since this wrapper neither reads nor
        /// writes through it.
        /// </summary>
        public unsafe int IAGL_PLCConnect(int DevNr, int PlcNr, int* ConnNr, int Timeout, IntPtr UserVal)
        {
            // A zero or negative Timeout is not rejected at this level; DevNr and PlcNr are
            // likewise forwarded without any range check.
            return AGL_PLCConnect(DevNr, PlcNr, ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// Same forwarding as IAGL_PLCConnect with RackNr and SlotNr inserted between PlcNr and
        /// ConnNr, an order the call below keeps exactly.
        /// </summary>
        public unsafe int IAGL_PLCConnectEx(int DevNr, int PlcNr, int RackNr, int SlotNr, int* ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCConnectEx(DevNr, PlcNr, RackNr, SlotNr, ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// ConnNr is taken by value here, so disconnecting through this member never changes the
        /// caller's copy of the connection number.
        /// </summary>
        public int IAGL_PLCDisconnect(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCDisconnect(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// One of the few members with neither Timeout nor UserVal; the int from
        /// AGL_ReadMaxPacketSize is returned without interpretation.
        /// </summary>
        public int IAGL_ReadMaxPacketSize(int ConnNr)
        {
            return AGL_ReadMaxPacketSize(ConnNr);
        }
        /// <summary>
        /// StatePointer is an untyped IntPtr, so nothing is marshaled here; it must point at memory
        /// laid out as AGL_GetRedConnState expects.
        /// </summary>
        public int IAGL_GetRedConnState(int ConnNr, IntPtr StatePointer)
        {
            return AGL_GetRedConnState(ConnNr, StatePointer);
        }
        /// <summary>
        /// Same target data as the previous member, but this variant also forwards Timeout and
        /// UserVal.
        /// </summary>
        public int IAGL_GetRedConnStateMsg(int ConnNr, IntPtr pState, int Timeout, IntPtr UserVal)
        {
            return AGL_GetRedConnStateMsg(ConnNr, pState, Timeout, UserVal);
        }
        /// <summary>
        /// IAGL_ReadOpState and IAGL_ReadOpStateEx have identical shapes; choosing one only decides
        /// which AGL_ method receives the same four arguments.
        /// </summary>
        public int IAGL_ReadOpState(int ConnNr, IntPtr State, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOpState(ConnNr, State, Timeout, UserVal);
        }
        public int IAGL_ReadOpStateEx(int ConnNr, IntPtr pState, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOpStateEx(ConnNr, pState, Timeout, UserVal);
        }
        public int IAGL_GetPLCStartOptions(int ConnNr, IntPtr pStartOptions, int Timeout, IntPtr UserVal)
        {
            return AGL_GetPLCStartOptions(ConnNr, pStartOptions, Timeout, UserVal);
        }
        /// <summary>
        /// IAGL_PLCStop, IAGL_PLCStart, IAGL_PLCResume and IAGL_PLCColdStart share one shape, and
        /// any precondition on the current state is left entirely to the matching AGL_ method.
        /// </summary>
        public int IAGL_PLCStop(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCStop(ConnNr, Timeout, UserVal);
        }
        public int IAGL_PLCStart(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCStart(ConnNr, Timeout, UserVal);
        }
        public int IAGL_PLCResume(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCResume(ConnNr, Timeout, UserVal);
        }
        public int IAGL_PLCColdStart(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_PLCColdStart(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// The int returned is AGL_IsHPLC's own return value and is kept separate from anything
        /// written through the IsHPLC pointer.
        /// </summary>
        public int IAGL_IsHPLC(int ConnNr, IntPtr IsHPLC, int Timeout, IntPtr UserVal)
        {
            return AGL_IsHPLC(ConnNr, IsHPLC, Timeout, UserVal);
        }
        /// <summary>
        /// The HPLC members add CPUNr after ConnNr; no range check on CPUNr happens here.
        /// </summary>
        public int IAGL_HPLCStop(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal)
        {
            return AGL_HPLCStop(ConnNr, CPUNr, Timeout, UserVal);
        }
        public int IAGL_HPLCStart(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal)
        {
            return AGL_HPLCStart(ConnNr, CPUNr, Timeout, UserVal);
        }
        public int IAGL_HPLCColdStart(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal)
        {
            return AGL_HPLCColdStart(ConnNr, CPUNr, Timeout, UserVal);
        }
        /// <summary>
        /// pTOD is a typed AGL4.TOD pointer, so a caller holding a TOD inside a managed object must
        /// fix it, or use a stack local, for the whole call.
        /// </summary>
        public unsafe int IAGL_GetPLCClock(int ConnNr, AGL4.TOD* pTOD, int Timeout, IntPtr UserVal)
        {
            return AGL_GetPLCClock(ConnNr, pTOD, Timeout, UserVal);
        }
        /// <summary>
        /// Same signature as IAGL_GetPLCClock; which way data flows through pTOD is decided by
        /// AGL_SetPLCClock, not by this wrapper.
        /// </summary>
        public unsafe int IAGL_SetPLCClock(int ConnNr, AGL4.TOD* pTOD, int Timeout, IntPtr UserVal)
        {
            return AGL_SetPLCClock(ConnNr, pTOD, Timeout, UserVal);
        }
        /// <summary>
        /// Unlike IAGL_SetPLCClock, no TOD buffer is passed at all.
        /// </summary>
        public int IAGL_SyncPLCClock(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_SyncPLCClock(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// pMLFBNr and, below, pMLFBNrEx are plain IntPtr buffers whose size is never checked
        /// against anything here.
        /// </summary>
        public int IAGL_ReadMLFBNr(int ConnNr, IntPtr pMLFBNr, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadMLFBNr(ConnNr, pMLFBNr, Timeout, UserVal);
        }
        public int IAGL_ReadMLFBNrEx(int ConnNr, IntPtr pMLFBNrEx, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadMLFBNrEx(ConnNr, pMLFBNrEx, Timeout, UserVal);
        }
        /// <summary>
        /// Typed AGL4.PLCINFO pointer; like the CYCLETIME and PROTLEVEL members that follow, it is
        /// passed through without copying, so the callee works on the caller's struct in place.
        /// </summary>
        public unsafe int IAGL_ReadPLCInfo(int ConnNr, AGL4.PLCINFO* pPLCInfo, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadPLCInfo(ConnNr, pPLCInfo, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadCycleTime(int ConnNr, AGL4.CYCLETIME* pCycleTime, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadCycleTime(ConnNr, pCycleTime, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadProtLevel(int ConnNr, AGL4.PROTLEVEL* pProtLevel, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadProtLevel(ConnNr, pProtLevel, Timeout, UserVal);
        }
        /// <summary>
        /// pIdent is an untyped IntPtr; this wrapper relates it to no length.
        /// </summary>
        public int IAGL_ReadS7Ident(int ConnNr, IntPtr pIdent, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadS7Ident(ConnNr, pIdent, Timeout, UserVal);
        }
        /// <summary>
        /// Takes no ConnNr or Timeout, so this member involves no connection of its own; MaxChars
        /// travels alongside pText without being compared to the real size of that buffer.
        /// </summary>
        public int IAGL_S7Ident2String(IntPtr pIdentBytes, int Index, IntPtr pText, int MaxChars)
        {
            return AGL_S7Ident2String(pIdentBytes, Index, pText, MaxChars);
        }
        /// <summary>
        /// pLed is forwarded like every other IntPtr here, with no layout or size check.
        /// </summary>
        public int IAGL_ReadS7LED(int ConnNr, IntPtr pLed, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadS7LED(ConnNr, pLed, Timeout, UserVal);
        }
        public int IAGL_GetExtModuleInfo(int ConnNr, IntPtr pInfo, int Timeout, IntPtr UserVal)
        {
            return AGL_GetExtModuleInfo(ConnNr, pInfo, Timeout, UserVal);
        }
        /// <summary>
        /// BuffLen is passed by address, so AGL_ReadSzl can both read the caller's length and write
        /// a value back; it must therefore point at storage that outlives the call, not a
        /// temporary.
        /// </summary>
        public unsafe int IAGL_ReadSzl(int ConnNr, int SzlId, int Index, byte* Buff, int* BuffLen, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadSzl(ConnNr, SzlId, Index, Buff, BuffLen, Timeout, UserVal);
        }
        /// <summary>
        /// IsPWReq is an IntPtr, so the answer is not the int return value itself; that return
        /// value is AGL_IsPasswordReq's, forwarded unchanged.
        /// </summary>
        public int IAGL_IsPasswordReq(int ConnNr, IntPtr IsPWReq, int Timeout, IntPtr UserVal)
        {
            return AGL_IsPasswordReq(ConnNr, IsPWReq, Timeout, UserVal);
        }
        /// <summary>
        /// PW is an IntPtr, not a string, so any text must already sit in unmanaged memory in the
        /// form AGL_SetPassword reads; nothing is encoded or converted here.
        /// </summary>
        public int IAGL_SetPassword(int ConnNr, IntPtr PW, int Timeout, IntPtr UserVal)
        {
            return AGL_SetPassword(ConnNr, PW, Timeout, UserVal);
        }
        /// <summary>
        /// Takes no password argument, only the connection, timeout and user value.
        /// </summary>
        public int IAGL_UnSetPassword(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_UnSetPassword(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// Entrys is an int pointer, so a count written by AGL_ReadDiagBufferEntrys is visible to
        /// the caller directly.
        /// </summary>
        public unsafe int IAGL_ReadDiagBufferEntrys(int ConnNr, int* Entrys, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDiagBufferEntrys(ConnNr, Entrys, Timeout, UserVal);
        }
        /// <summary>
        /// pDiagBuff is not sized here; nothing ties its length to the value behind Entrys.
        /// </summary>
        public unsafe int IAGL_ReadDiagBuffer(int ConnNr, int* Entrys, byte* pDiagBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDiagBuffer(ConnNr, Entrys, pDiagBuff, Timeout, UserVal);
        }
        /// <summary>
        /// Has no ConnNr or Timeout, so it operates only on the pDiagBuff memory the caller
        /// supplies; Index and TextLen are forwarded unchecked.
        /// </summary>
        public unsafe int IAGL_GetDiagBufferEntry(int Index, byte* pDiagBuff, byte* Text, int TextLen)
        {
            return AGL_GetDiagBufferEntry(Index, pDiagBuff, Text, TextLen);
        }
        /// <summary>
        /// DBCount is passed by address, like Entrys in the diagnostic members above.
        /// </summary>
        public unsafe int IAGL_ReadDBCount(int ConnNr, int* DBCount, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDBCount(ConnNr, DBCount, Timeout, UserVal);
        }
        /// <summary>
        /// Nothing here compares the value behind DBCount with the capacity of DBList; as UInt16
        /// values, 100 entries occupy 200 bytes.
        /// </summary>
        public unsafe int IAGL_ReadDBList(int ConnNr, int* DBCount, UInt16* DBList, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDBList(ConnNr, DBCount, DBList, Timeout, UserVal);
        }
        /// <summary>
        /// DBNr is forwarded by value; DBLenPtr is an IntPtr rather than a typed pointer, so no
        /// unsafe context is needed for this member.
        /// </summary>
        public int IAGL_ReadDBLen(int ConnNr, int DBNr, IntPtr DBLenPtr, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDBLen(ConnNr, DBNr, DBLenPtr, Timeout, UserVal);
        }
        /// <summary>
        /// pBC is an untyped IntPtr passed as is.
        /// </summary>
        public int IAGL_ReadAllBlockCount(int ConnNr, IntPtr pBC, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadAllBlockCount(ConnNr, pBC, Timeout, UserVal);
        }
        /// <summary>
        /// BlockType is a plain int; no check here that it holds a value AGL_ReadBlockCount
        /// accepts.
        /// </summary>
        public int IAGL_ReadBlockCount(int ConnNr, int BlockType, IntPtr BlockCount, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadBlockCount(ConnNr, BlockType, BlockCount, Timeout, UserVal);
        }
        /// <summary>
        /// BlockCount and BlockList are both IntPtr, so their sizes are the caller's business; this
        /// member relates neither to the other.
        /// </summary>
        public int IAGL_ReadBlockList(int ConnNr, int BlockType, IntPtr BlockCount, IntPtr BlockList, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadBlockList(ConnNr, BlockType, BlockCount, BlockList, Timeout, UserVal);
        }
        public int IAGL_ReadBlockLen(int ConnNr, int BlockType, int BlockNr, IntPtr BlockLen, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadBlockLen(ConnNr, BlockType, BlockNr, BlockLen, Timeout, UserVal);
        }
        /// <summary>
        /// Start and Num pass straight through; nothing here relates Num to the size of Buff, so
        /// the caller must make Buff large enough for what AGL_ReadInBytes writes.
        /// </summary>
        public unsafe int IAGL_ReadInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadInBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// Same shape as IAGL_ReadInBytes, differing only in the AGL_ target.
        /// </summary>
        public unsafe int IAGL_ReadPInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadPInBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOutBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// The Flag, SFlag and Var byte readers repeat this shape exactly.
        /// </summary>
        public unsafe int IAGL_ReadFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadFlagBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadSFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadSFlagBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadVarBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadVarBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// Adds DBNr ahead of Start; the remaining arguments keep the same order as the other byte
        /// readers.
        /// </summary>
        public unsafe int IAGL_ReadDataBytes(int ConnNr, int DBNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDataBytes(ConnNr, DBNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// Buff is typed UInt16*, so the caller provides word storage; each UInt16 element takes 2
        /// bytes.
        /// </summary>
        public unsafe int IAGL_ReadDataWords(int ConnNr, int DBNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadDataWords(ConnNr, DBNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// Timer and counter readers also use UInt16* buffers with the same Start, Num order.
        /// </summary>
        public unsafe int IAGL_ReadTimerWords(int ConnNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadTimerWords(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_ReadCounterWords(int ConnNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadCounterWords(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// DataRWBuff is an IntPtr and Num is forwarded beside it with no check that the buffer
        /// holds that many entries.
        /// </summary>
        public int IAGL_ReadMix(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadMix(ConnNr, DataRWBuff, Num, Timeout, UserVal);
        }
        /// <summary>
        /// The Ex variant has the same signature and differs only in target.
        /// </summary>
        public int IAGL_ReadMixEx(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadMixEx(ConnNr, DataRWBuff, Num, Timeout, UserVal);
        }
        /// <summary>
        /// Write members mirror the read members; Buff is passed without copying, so its contents
        /// must stay valid and unchanged until the call returns.
        /// </summary>
        public unsafe int IAGL_WriteInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteInBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteOutBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WritePOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WritePOutBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteFlagBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteSFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteSFlagBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteVarBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteVarBytes(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// Same argument order as IAGL_ReadDataBytes, with DBNr before Start.
        /// </summary>
        public unsafe int IAGL_WriteDataBytes(int ConnNr, int DBNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteDataBytes(ConnNr, DBNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// UInt16* buffer, as in IAGL_ReadDataWords.
        /// </summary>
        public unsafe int IAGL_WriteDataWords(int ConnNr, int DBNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteDataWords(ConnNr, DBNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteTimerWords(int ConnNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteTimerWords(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        public unsafe int IAGL_WriteCounterWords(int ConnNr, int Start, int Num, UInt16* Buff, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteCounterWords(ConnNr, Start, Num, Buff, Timeout, UserVal);
        }
        /// <summary>
        /// WriteMix and WriteMixEx take the same IntPtr buffer and count as their read
        /// counterparts.
        /// </summary>
        public int IAGL_WriteMix(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteMix(ConnNr, DataRWBuff, Num, Timeout, UserVal);
        }
        public int IAGL_WriteMixEx(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteMixEx(ConnNr, DataRWBuff, Num, Timeout, UserVal);
        }
        /// <summary>
        /// Takes no Timeout or UserVal; OptHandle is an IntPtr, and the later Opt members receive
        /// an Opt IntPtr, with nothing here tracking which handles are live.
        /// </summary>
        public int IAGL_InitOptReadMix(int ConnNr, IntPtr DataRwBuff, int Num, IntPtr OptHandle)
        {
            return AGL_InitOptReadMix(ConnNr, DataRwBuff, Num, OptHandle);
        }
        /// <summary>
        /// Opt is forwarded as given; no link to an earlier Init call is checked here.
        /// </summary>
        public int IAGL_ReadOptReadMix(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOptReadMix(ConnNr, Opt, Timeout, UserVal);
        }
        /// <summary>
        /// Takes only Opt, with no ConnNr.
        /// </summary>
        public int IAGL_EndOptReadMix(IntPtr Opt)
        {
            return AGL_EndOptReadMix(Opt);
        }
        /// <summary>
        /// The Ex set of Init, Read and End members repeats the non-Ex shapes exactly.
        /// </summary>
        public int IAGL_InitOptReadMixEx(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle)
        {
            return AGL_InitOptReadMixEx(ConnNr, DataRWBuff, Num, OptHandle);
        }
        public int IAGL_ReadOptReadMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOptReadMixEx(ConnNr, Opt, Timeout, UserVal);
        }
        public int IAGL_EndOptReadMixEx(IntPtr Opt)
        {
            return AGL_EndOptReadMixEx(Opt);
        }
        /// <summary>
        /// Write side of the Opt members, same shapes as the read side.
        /// </summary>
        public int IAGL_InitOptWriteMix(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle)
        {
            return AGL_InitOptWriteMix(ConnNr, DataRWBuff, Num, OptHandle);
        }
        public int IAGL_WriteOptWriteMix(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteOptWriteMix(ConnNr, Opt, Timeout, UserVal);
        }
        public int IAGL_EndOptWriteMix(IntPtr Opt)
        {
            return AGL_EndOptWriteMix(Opt);
        }
        public int IAGL_InitOptWriteMixEx(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle)
        {
            return AGL_InitOptWriteMixEx(ConnNr, DataRWBuff, Num, OptHandle);
        }
        public int IAGL_WriteOptWriteMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_WriteOptWriteMixEx(ConnNr, Opt, Timeout, UserVal);
        }
        public int IAGL_EndOptWriteMixEx(IntPtr Opt)
        {
            return AGL_EndOptWriteMixEx(Opt);
        }
        /// <summary>
        /// pn is passed by ref, so AGL_SetOptNotification works on the caller's own NOTIFICATION
        /// variable and any change it makes is visible after return.
        /// </summary>
        public int IAGL_SetOptNotification(IntPtr Opt, ref AGL4.NOTIFICATION pn)
        {
            return AGL_SetOptNotification(Opt, ref pn);
        }
        /// <summary>
        /// No Timeout parameter exists here, so this wrapper adds no time limit of its own to the
        /// wait.
        /// </summary>
        public int IAGL_WaitForOptJob(int connNr, IntPtr Opt)
        {
            return AGL_WaitForOptJob(connNr, Opt);
        }
        /// <summary>
        /// ConnNr and Opt are forwarded; nothing here clears or invalidates the caller's Opt value.
        /// </summary>
        public int IAGL_DeleteOptJob(int ConnNr, IntPtr Opt)
        {
            return AGL_DeleteOptJob(ConnNr, Opt);
        }
        /// <summary>
        /// pResult40 is an untyped IntPtr whose layout is set by AGL_GetOptJobResult.
        /// </summary>
        public int IAGL_GetOptJobResult(int ConnNr, IntPtr Opt, IntPtr pResult40)
        {
            return AGL_GetOptJobResult(ConnNr, Opt, pResult40);
        }
        /// <summary>
        /// The RK members all share one shape: a connection, an IntPtr buffer, a timeout and a user
        /// value.
        /// </summary>
        public int IAGL_RKSend(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_RKSend(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        public int IAGL_RKSendEx(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_RKSendEx(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        public int IAGL_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_RKFetch(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        public int IAGL_RKFetchEx(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_RKFetchEx(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        /// <summary>
        /// Send_ and Recv_ variants keep the same four-argument order as the plain RK members.
        /// </summary>
        public int IAGL_Send_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_Send_RKFetch(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        public int IAGL_Recv_RKSend(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_Recv_RKSend(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        public int IAGL_Recv_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal)
        {
            return AGL_Recv_RKFetch(ConnNr, DataRWRKBuff, Timeout, UserVal);
        }
        /// <summary>
        /// BuffLen is a plain int here, while IAGL_Recv_3964 takes its BuffLen as an IntPtr, so
        /// only the receive side lets the callee write a length back.
        /// </summary>
        public int IAGL_Send_3964(int ConnNr, IntPtr ByteField, int BuffLen, int Timeout, IntPtr UserVal)
        {
            return AGL_Send_3964(ConnNr, ByteField, BuffLen, Timeout, UserVal);
        }
        public int IAGL_Recv_3964(int ConnNr, IntPtr ByteField, IntPtr BuffLen, int Timeout, IntPtr UserVal)
        {
            return AGL_Recv_3964(ConnNr, ByteField, BuffLen, Timeout, UserVal);
        }
        /// <summary>
        /// pwsa is a typed WSABUF pointer; the struct is not copied, so the callee sees the
        /// caller's instance.
        /// </summary>
        public unsafe int IAGL_BSend(int ConnNr, AGL4.WSABUF* pwsa, int Timeout, IntPtr UserVal)
        {
            return AGL_BSend(ConnNr, pwsa, Timeout, UserVal);
        }
        public unsafe int IAGL_BReceive(int ConnNr, AGL4.WSABUF* pwsa, int Timeout, IntPtr UserVal)
        {
            return AGL_BReceive(ConnNr, pwsa, Timeout, UserVal);
        }
        /// <summary>
        /// R_ID is an int by value here, but IAGL_BReceiveEx takes R_ID as an IntPtr, and pwsa
        /// there is untyped as well.
        /// </summary>
        public unsafe int IAGL_BSendEx(int ConnNr, AGL4.WSABUF* pwsa, int R_ID, int Timeout, IntPtr UserVal)
        {
            return AGL_BSendEx(ConnNr, pwsa, R_ID, Timeout, UserVal);
        }
        public int IAGL_BReceiveEx(int ConnNr, IntPtr pwsa, IntPtr R_ID, int Timeout, IntPtr UserVal)
        {
            return AGL_BReceiveEx(ConnNr, pwsa, R_ID, Timeout, UserVal);
        }
        /// <summary>
        /// pUSR is forwarded as an IntPtr for both the send and receive members.
        /// </summary>
        public int IAGL_USend(int ConnNr, IntPtr pUSR, int Timeout, IntPtr UserVal)
        {
            return AGL_USend(ConnNr, pUSR, Timeout, UserVal);
        }
        public int IAGL_UReceive(int ConnNr, IntPtr pUSR, int Timeout, IntPtr UserVal)
        {
            return AGL_UReceive(ConnNr, pUSR, Timeout, UserVal);
        }
        /// <summary>
        /// Returns nothing, so there is no status code to check after the setting is forwarded.
        /// </summary>
        public void IAGL_SetBSendAutoResponse(bool autoRespond)
        {
            AGL_SetBSendAutoResponse(autoRespond);
        }
        /// <summary>
        /// Returns a bool directly rather than an int status code.
        /// </summary>
        public bool IAGL_GetBSendAutoResponse()
        {
            return AGL_GetBSendAutoResponse();
        }
        /// <summary>
        /// Init, Exit and Get members for the same message kind share one shape; this wrapper
        /// enforces no order among them.
        /// </summary>
        public int IAGL_InitOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_InitOpStateMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_ExitOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitOpStateMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_GetOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_GetOpStateMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        /// <summary>
        /// Adds DiagMask after the pointer; the pointer keeps the parameter name pOpState and is
        /// passed as the second argument.
        /// </summary>
        public int IAGL_InitDiagMsg(int ConnNr, IntPtr pOpState, int DiagMask, int Timeout, IntPtr UserVal)
        {
            return AGL_InitDiagMsg(ConnNr, pOpState, DiagMask, Timeout, UserVal);
        }
        public int IAGL_ExitDiagMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitDiagMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_GetDiagMsg(int ConnNr, IntPtr pS7DiagMsg, int Timeout, IntPtr UserVal)
        {
            return AGL_GetDiagMsg(ConnNr, pS7DiagMsg, Timeout, UserVal);
        }
        /// <summary>
        /// Init takes pHandle as an IntPtr, while the Start, Stop, Exit and Get cyclic members take
        /// Handle as a plain int.
        /// </summary>
        public int IAGL_InitCyclicRead(int ConnNr, int CycleTime, int Start, IntPtr pDataRWBuff, int Num, IntPtr pHandle, int Timeout, IntPtr UserVal)
        {
            return AGL_InitCyclicRead(ConnNr, CycleTime, Start, pDataRWBuff, Num, pHandle, Timeout, UserVal);
        }
        public int IAGL_InitCyclicReadEx(int ConnNr, int CycleTime, int Start, IntPtr pDataRwBuff, int Num, IntPtr pHandle, int Timeout, IntPtr UserVal)
        {
            return AGL_InitCyclicReadEx(ConnNr, CycleTime, Start, pDataRwBuff, Num, pHandle, Timeout, UserVal);
        }
        public int IAGL_StartCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal)
        {
            return AGL_StartCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        public int IAGL_StopCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal)
        {
            return AGL_StopCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        public int IAGL_ExitCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        /// <summary>
        /// Argument order here is ConnNr, buffer, Num, then Handle; Handle comes after Num, as
        /// pHandle does in the Init members.
        /// </summary>
        public int IAGL_GetCyclicRead(int ConnNr, IntPtr pDataRwBuff, int Num, int Handle, int Timeout, IntPtr UserVal)
        {
            return AGL_GetCyclicRead(ConnNr, pDataRwBuff, Num, Handle, Timeout, UserVal);
        }
        public int IAGL_GetCyclicReadEx(int ConnNr, IntPtr pDataRwBuff, int Num, int Handle, int Timeout, IntPtr UserVal)
        {
            return AGL_GetCyclicReadEx(ConnNr, pDataRwBuff, Num, Handle, Timeout, UserVal);
        }
        public int IAGL_InitScanMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_InitScanMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_ExitScanMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitScanMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_GetScanMsg(int ConnNr, IntPtr pS7Scan, int Timeout, IntPtr UserVal)
        {
            return AGL_GetScanMsg(ConnNr, pS7Scan, Timeout, UserVal);
        }
        /// <summary>
        /// pMode is an untyped IntPtr, forwarded as is.
        /// </summary>
        public int IAGL_HasAckTriggeredMsg(int ConnNr, IntPtr pMode, int Timeout, IntPtr UserVal)
        {
            return AGL_HasAckTriggeredMsg(ConnNr, pMode, Timeout, UserVal);
        }
        public int IAGL_InitAlarmMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_InitAlarmMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_ExitAlarmMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitAlarmMsg(ConnNr, pOpState, Timeout, UserVal);
        }
        public int IAGL_GetAlarmMsg(int ConnNr, IntPtr pS7Alarm, int Timeout, IntPtr UserVal)
        {
            return AGL_GetAlarmMsg(ConnNr, pS7Alarm, Timeout, UserVal);
        }
        /// <summary>
        /// pMsgAnz is an IntPtr, while IAGL_AckMsg and the lock members take MsgAnz by value.
        /// </summary>
        public int IAGL_ReadOpenMsg(int ConnNr, IntPtr pS7OpenMsgState, IntPtr pMsgAnz, int MsgType, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadOpenMsg(ConnNr, pS7OpenMsgState, pMsgAnz, MsgType, Timeout, UserVal);
        }
        public int IAGL_GetMsgStateChange(int ConnNr, IntPtr pS7RcvMsgState, int Timeout, IntPtr UserVal)
        {
            return AGL_GetMsgStateChange(ConnNr, pS7RcvMsgState, Timeout, UserVal);
        }
        /// <summary>
        /// IAGL_AckMsg, IAGL_LockMsg and IAGL_UnlockMsg share one signature; only the AGL_ target
        /// changes.
        /// </summary>
        public int IAGL_AckMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal)
        {
            return AGL_AckMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }
        public int IAGL_LockMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal)
        {
            return AGL_LockMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }
        public int IAGL_UnlockMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal)
        {
            return AGL_UnlockMsg(ConnNr, pChangeMessageState, MsgAnz, MsgType, Timeout, UserVal);
        }
        /// <summary>
        /// ArAnz is an int by value; the Exit member mirrors this shape.
        /// </summary>
        public int IAGL_InitARSend(int ConnNr, IntPtr pChangeMessageState, int ArAnz, int Timeout, IntPtr UserVal)
        {
            return AGL_InitARSend(ConnNr, pChangeMessageState, ArAnz, Timeout, UserVal);
        }
        public int IAGL_ExitARSend(int ConnNr, IntPtr pChangeMessageState, int ArAnz, int Timeout, IntPtr UserVal)
        {
            return AGL_ExitARSend(ConnNr, pChangeMessageState, ArAnz, Timeout, UserVal);
        }
        /// <summary>
        /// AR_ID is an IntPtr here, unlike the int R_ID in IAGL_BSendEx.
        /// </summary>
        public int IAGL_GetARSend(int ConnNr, IntPtr pWsaBuf, IntPtr AR_ID, int Timeout, IntPtr UserVal)
        {
            return AGL_GetARSend(ConnNr, pWsaBuf, AR_ID, Timeout, UserVal);
        }
        /// <summary>
        /// The conversion helpers take a raw pointer with no length, so the caller must ensure
        /// enough readable bytes; no bounds check happens here.
        /// </summary>
        public unsafe Int16 IAGL_ReadInt16(byte* Buff)
        {
            return AGL_ReadInt16(Buff);
        }
        public unsafe int IAGL_ReadInt32(byte* Buff)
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
        /// <summary>
        /// S5 time is read from a byte pointer here and from a UInt16 pointer in the W variant
        /// below, both returning int.
        /// </summary>
        public unsafe int IAGL_ReadS5Time(byte* Buff)
        {
            return AGL_ReadS5Time(Buff);
        }
        public unsafe int IAGL_ReadS5TimeW(UInt16* Buff)
        {
            return AGL_ReadS5TimeW(Buff);
        }
        /// <summary>
        /// Writers return nothing, so no error status is available after the call.
        /// </summary>
        public unsafe void IAGL_WriteInt16(byte* Buff, Int16 Val)
        {
            AGL_WriteInt16(Buff, Val);
        }
        public unsafe void IAGL_WriteInt32(byte* Buff, int Val)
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
        public unsafe void IAGL_WriteS5Time(byte* Buff, int Val)
        {
            AGL_WriteS5Time(Buff, Val);
        }
        public unsafe void IAGL_WriteS5TimeW(UInt16* Buff, int Val)
        {
            AGL_WriteS5TimeW(Buff, Val);
        }
        /// <summary>
        /// No check here that the buffers fit AnzWords; as UInt16 storage, AnzWords 4 occupies 8
        /// bytes of OutBuff.
        /// </summary>
        public unsafe void IAGL_Byte2Word(UInt16* OutBuff, byte* InBuff, int AnzWords)
        {
            AGL_Byte2Word(OutBuff, InBuff, AnzWords);
        }
        /// <summary>
        /// As UInt32 storage, AnzDWords 3 occupies 12 bytes of OutBuff.
        /// </summary>
        public unsafe void IAGL_Byte2DWord(UInt32* OutBuff, byte* InBuff, int AnzDWords)
        {
            AGL_Byte2DWord(OutBuff, InBuff, AnzDWords);
        }
        /// <summary>
        /// A float is 4 bytes, so AnzReals 2 occupies 8 bytes of OutBuff.
        /// </summary>
        public unsafe void IAGL_Byte2Real(float* OutBuff, byte* InBuff, int AnzReals)
        {
            AGL_Byte2Real(OutBuff, InBuff, AnzReals);
        }
        /// <summary>
        /// Reverse direction: OutBuff is now the byte pointer and InBuff the typed one, still
        /// output first.
        /// </summary>
        public unsafe void IAGL_Word2Byte(byte* OutBuff, UInt16* InBuff, int AnzWords)
        {
            AGL_Word2Byte(OutBuff, InBuff, AnzWords);
        }
        public unsafe void IAGL_DWord2Byte(byte* OutBuff, UInt32* InBuff, int AnzDWords)
        {
            AGL_DWord2Byte(OutBuff, InBuff, AnzDWords);
        }
        public unsafe void IAGL_Real2Byte(byte* OutBuff, float* InBuff, int AnzReals)
        {
            AGL_Real2Byte(OutBuff, InBuff, AnzReals);
        }
        /// <summary>
        /// Wert is a byte by value, so this member cannot change the caller's byte; BitNr is
        /// forwarded unchecked.
        /// </summary>
        public int IAGL_GetBit(byte Wert, int BitNr)
        {
            return AGL_GetBit(Wert, BitNr);
        }
        /// <summary>
        /// Buff is a pointer, so AGL_SetBit can change the caller's byte in place, and its byte
        /// return value is forwarded as well.
        /// </summary>
        public unsafe byte IAGL_SetBit(byte* Buff, int BitNr)
        {
            return AGL_SetBit(Buff, BitNr);
        }
        /// <summary>
        /// Same shape as IAGL_SetBit, with only the AGL_ target changed.
        /// </summary>
        public unsafe byte IAGL_ResetBit(byte* Buff, int BitNr)
        {
            return AGL_ResetBit(Buff, BitNr);
        }
        #endregion
    }
}
