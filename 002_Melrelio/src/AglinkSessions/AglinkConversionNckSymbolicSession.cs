/*
 * Wraps the native AGL_ library functions as instance methods of the session. They cover buffer
 * and number conversions, bit and string helpers, date and time conversions, raw RFC1006
 * transport, native memory helpers, NCK variable, PI and file services, drive mixed reads and
 * writes, WLD block files, PLC backup and restore, and the symbolic tree with typed access-buffer
 * reads and writes. The methods keep no state of their own, so calls only connect through values
 * the caller carries from one to the next: a connection number, a symbol root or node, an access
 * handle, a WLD handle or a cyclic-read handle. Whatever order the native side needs for those
 * handles is neither tracked nor enforced here. A few wrappers adapt types on the way through,
 * turning a bool into 1 or 0 and flag enums into uint.
 */
using System;
using Melrelio.AGLink.AGL4;

namespace AglinkSessions
{
    internal partial class AglinkConversionNckSymbolicSession : AglinkSessionBase
    {
        /// <summary>
        /// Every member here forwards to exactly one AGL_ entry point with the arguments in the
        /// same order and returns that call's result unchanged. Lengths, counts, nulls and ranges
        /// are never checked on this side. Pointer arguments must stay pinned with fixed, or point
        /// to unmanaged memory, for the whole call. In the copy methods the direction follows the
        /// pointer types and the forwarded call: this one gives the byte block as source and the
        /// uint block as target.
        /// </summary>
        public unsafe void ByteToDWord(uint* target, byte* source, int count)
        {
            // Unlike FloatToKg and the other KG conversions further down, the five block copies
            // return void, so the caller gets no status code from them.
            AGL_Byte2DWord(target, source, count);
        }

        /// <summary>
        /// count is forwarded once for two blocks of different element sizes, a float block and a
        /// byte block. Whether it counts floats or bytes is decided by the native call, so the
        /// caller has to size both blocks for whatever that call reads and writes.
        /// </summary>
        public unsafe void ByteToFloat(float* target, byte* source, int count)
        {
            AGL_Byte2Float(target, source, count);
        }

        public unsafe void WordToByte(byte* target, ushort* source, int count)
        {
            AGL_Word2Byte(target, source, count);
        }

        public unsafe void DWordToByte(byte* target, uint* source, int count)
        {
            AGL_DWord2Byte(target, source, count);
        }

        public unsafe void FloatToByte(byte* target, float* source, int count)
        {
            AGL_Float2Byte(target, source, count);
        }
        /// <summary>
        /// GetBit takes the byte by value, so it can only read. SetBit, ResetBit and SetBitValue
        /// take a byte pointer, so they can change the caller's byte in place, and they also return
        /// a byte of their own.
        /// </summary>
        public int GetBit(byte value, int bitNumber) { return AGL_GetBit(value, bitNumber); }

        public unsafe byte SetBit(byte* buffer, int bitNumber) { return AGL_SetBit(buffer, bitNumber); }

        public unsafe byte ResetBit(byte* buffer, int bitNumber) { return AGL_ResetBit(buffer, bitNumber); }

        /// <summary>
        /// bitValue is an int rather than a bool and is forwarded without being mapped to 0 or 1.
        /// This differs from SymbolicLoadTiaProjectSymbols, which does that mapping for its option.
        /// </summary>
        public unsafe byte SetBitValue(byte* buffer, int bitNumber, int bitValue) { return AGL_SetBitVal(buffer, bitNumber, bitValue); }

        /// <summary>
        /// Both buffers are raw byte pointers and length goes through as given. The target must
        /// therefore already be allocated for whatever the native call writes.
        /// </summary>
        public unsafe int BufferToString(byte* target, byte* source, int length) { return AGL_Buff2String(target, source, length); }

        public unsafe int StringToBuffer(byte* target, byte* source, int length) { return AGL_String2Buff(target, source, length); }

        /// <summary>
        /// The S7 string conversions take nint addresses instead of byte pointers, so they can be
        /// called without an unsafe context. The caller still has to keep both blocks alive and
        /// unmoved, for example through a pinned GCHandle or memory from AllocateMemory.
        /// </summary>
        public int S7StringToString(nint target, nint source, int length) { return AGL_S7String2String(target, source, length); }

        public int StringToS7String(nint target, nint source, int length) { return AGL_String2S7String(target, source, length); }

        /// <summary>
        /// The BCD methods take the input by value and hand the converted number back through the
        /// pointer, while the int return value is the native call's own result. The 16-bit pair
        /// works on short and the 32-bit pair on int.
        /// </summary>
        public unsafe int BcdToInt16(short bcdValue, short* result) { return AGL_BCD2Int16(bcdValue, result); }

        public unsafe int Int16ToBcd(short value, short* result) { return AGL_Int162BCD(value, result); }

        public unsafe int BcdToInt32(int bcdValue, int* result) { return AGL_BCD2Int32(bcdValue, result); }

        /// <summary>
        /// This forwards to AGL_Int322BCD, so it converts binary to BCD, writing
        /// through result.
        /// </summary>
        public unsafe int Int32ToBcd(int value, int* result) { return AGL_Int322BCD(value, result); }

        /// <summary>
        /// LongAsFloat and FloatAsLong pass plain values both ways, so they need neither pinning
        /// nor an unsafe context.
        /// </summary>
        public float LongAsFloat(int value) { return AGL_LongAsFloat(value); }

        public int FloatAsLong(float value) { return AGL_FloatAsLong(value); }

        /// <summary>
        /// TextToDataRw and DataRwToText take the same two pointer types in opposite order, text
        /// first in one and record first in the other, matching their forwarded calls. Swapping the
        /// arguments does not compile, because the pointer types differ.
        /// </summary>
        public unsafe int TextToDataRw(byte* text, LinkRecord* record) { return AGL_Text2DataRW(text, record); }

        public unsafe int DataRwToText(LinkRecord* record, byte* text) { return AGL_DataRW2Text(record, text); }

        /// <summary>
        /// SYSTEMTIME is spelled out with its namespace in all four time methods, so the pointer is
        /// always typed as the AGL4 struct.
        /// </summary>
        public unsafe int ParseSystemTimeFromBytes(byte* s7DateTime, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime) { return AGL_S7DT2SysTime(s7DateTime, systemTime); }

        public unsafe int FormatBytesFromSystemTime(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, byte* s7DateTime) { return AGL_SysTime2S7DT(systemTime, s7DateTime); }

        public unsafe int TodToSystemTime(TimeOfDay* timeOfDay, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime) { return AGL_TOD2SysTime(timeOfDay, systemTime); }

        public unsafe int ConvertSystemTimeToTod(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, TimeOfDay* timeOfDay) { return AGL_SysTime2TOD(systemTime, timeOfDay); }

        /// <summary>
        /// S7DateToYmd uses out parameters instead of pointers, so it needs no unsafe context. The
        /// caller need not initialize year, month and day before the call.
        /// </summary>
        public int S7DateToYmd(ushort s7Date, out ushort year, out ushort month, out ushort day) { return AGL_S7Date2YMD(s7Date, out year, out month, out day); }

        /// <summary>
        /// The KG methods mirror each other. FloatToKg has a float source and a ushort target, and
        /// KgToFloat the reverse. The DW variants use uint where the plain ones use ushort.
        /// </summary>
        public unsafe int FloatToKg(ushort* target, float* source, int count) { return AGL_Float2KG(target, source, count); }

        public unsafe int KgToFloat(float* target, ushort* source, int count) { return AGL_KG2Float(target, source, count); }

        public unsafe int FloatToDwKg(uint* target, float* source, int count) { return AGL_Float2DWKG(target, source, count); }

        public unsafe int DwKgToFloat(float* target, uint* source, int count) { return AGL_DWKG2Float(target, source, count); }

        /// <summary>
        /// Only Rfc1006Connect takes connection as an nint address, while Disconnect, Receive and
        /// Send take it as a plain int. The caller therefore reads the int out of that memory
        /// before using it, and this method's return value is just what AGL_RFC1006_Connect
        /// returns.
        /// </summary>
        public int Rfc1006Connect(int device, int plc, nint parameters, nint connection, int timeout, nint userValue) { return AGL_RFC1006_Connect(device, plc, parameters, connection, timeout, userValue); }

        public int Rfc1006Disconnect(int connection, int timeout, nint userValue) { return AGL_RFC1006_Disconnect(connection, timeout, userValue); }

        /// <summary>
        /// receivedLength is an address, not a ref int, so the caller must supply memory for it.
        /// bufferLength is forwarded as given and is never compared with the size of the block
        /// behind buffer.
        /// </summary>
        public int Rfc1006Receive(int connection, nint buffer, int bufferLength, nint receivedLength, int timeout, nint userValue) { return AGL_RFC1006_Receive(connection, buffer, bufferLength, receivedLength, timeout, userValue); }

        public int Rfc1006Send(int connection, nint buffer, int length, int timeout, nint userValue) { return AGL_RFC1006_Send(connection, buffer, length, timeout, userValue); }

        /// <summary>
        /// The returned address is neither wrapped in a SafeHandle nor tracked here. Pairing it
        /// with FreeMemory is up to the caller.
        /// </summary>
        public nint AllocateMemory(int count, int size) { return AGL_calloc(count, size); }

        /// <summary>
        /// This forwards to AGL_memcpy and returns whatever pointer that call returns.
        /// MoveMemory forwards to AGL_memmove with the same argument order.
        /// </summary>
        public nint CopyMemory(nint destination, nint source, int length) { return AGL_memcpy(destination, source, length); }

        public nint MoveMemory(nint destination, nint source, int length) { return AGL_memmove(destination, source, length); }

        /// <summary>
        /// FreeMemory forwards the address as it is. After it returns, the caller's nint still
        /// holds the old value, so clearing it keeps that address from being passed on again.
        /// </summary>
        public void FreeMemory(nint memory) { AGL_free(memory); }

        /// <summary>
        /// The line and error text are byte arrays rather than strings, so the caller chooses the
        /// encoding. errorTextLength goes through as given instead of being taken from
        /// errorText.Length.
        /// </summary>
        public int NckCheckNskVarLine(byte[] line, nint dataRw, byte[] errorText, int errorTextLength) { return AGL_NCK_CheckNSKVarLine(line, dataRw, errorText, errorTextLength); }

        /// <summary>
        /// variables and variableCount both come back as ref nint, so the count is pointer-sized.
        /// NckFreeVarBuff takes its count as an int, so passing the count from here to there needs
        /// a conversion.
        /// </summary>
        public int NckReadNskVarFile(byte[] fileName, ref nint variables, ref nint variableCount) { return AGL_NCK_ReadNSKVarFile(fileName, ref variables, ref variableCount); }

        public int NckCheckCsvVarLine(byte[] line, nint dataRw, byte[] errorText, int errorTextLength) { return AGL_NCK_CheckCSVVarLine(line, dataRw, errorText, errorTextLength); }

        public int NckReadCsvVarFile(byte[] fileName, ref nint variables, ref nint variableCount) { return AGL_NCK_ReadCSVVarFile(fileName, ref variables, ref variableCount); }

        public int NckReadGudVarFile(byte[] fileName, ref nint variables, ref nint variableCount) { return AGL_NCK_ReadGUDVarFile(fileName, ref variables, ref variableCount); }

        /// <summary>
        /// The Ex form adds area and unit ahead of the output pair. Otherwise it matches
        /// NckReadGudVarFile.
        /// </summary>
        public int NckReadGudVarFileEx(byte[] fileName, int area, int unit, ref nint variables, ref nint variableCount) { return AGL_NCK_ReadGUDVarFileEx(fileName, area, unit, ref variables, ref variableCount); }

        /// <summary>
        /// variables and dataRw are passed by ref, so whatever values AGL_NCK_FreeVarBuff leaves in
        /// them are copied back into the caller's variables.
        /// </summary>
        public int NckFreeVarBuff(ref nint variables, ref nint dataRw, int count) { return AGL_NCK_FreeVarBuff(ref variables, ref dataRw, count); }

        /// <summary>
        /// result is a ref int separate from the int return value, so this call yields two numbers
        /// to look at.
        /// </summary>
        public int NckGetNckDataRwByNcddeItem(byte[] itemName, nint dataRw, ref int result) { return AGL_NCK_GetNCKDataRWByNCDDEItem(itemName, dataRw, ref result); }

        /// <summary>
        /// ReadMixEx, WriteMixEx and CheckVarSize share one shape: a connection, a dataRw address
        /// holding count entries, a timeout, and a userValue that the wrapper passes through
        /// untouched.
        /// </summary>
        public int NckReadMixEx(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_NCK_ReadMixEx(connection, dataRw, count, timeout, userValue); }

        public int NckWriteMixEx(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_NCK_WriteMixEx(connection, dataRw, count, timeout, userValue); }

        public int NckCheckVarSize(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_NCK_CheckVarSize(connection, dataRw, count, timeout, userValue); }

        /// <summary>
        /// handle is an nint address here, while Start, Stop, Exit and GetCyclicReadEx take the
        /// handle as a plain int. The caller must read the int out of that memory before calling
        /// them.
        /// </summary>
        public int NckInitCyclicReadEx(int connection, int cycleTime, int mode, nint dataRw, int count, nint handle, int timeout, nint userValue) { return AGL_NCK_InitCyclicReadEx(connection, cycleTime, mode, dataRw, count, handle, timeout, userValue); }

        /// <summary>
        /// This forwards to AGL_NCK_StartCyclicRead, and NckExitCyclicRead forwards to
        /// AGL_NCK_ExitCyclicRead.
        /// </summary>
        public int NckStartCyclicRead(int connection, int handle, int timeout, nint userValue) { return AGL_NCK_StartCyclicRead(connection, handle, timeout, userValue); }

        /// <summary>
        /// NckStopCyclicRead has the same argument list as Start and Exit, so only the method name
        /// tells these three apart at a call site.
        /// </summary>
        public int NckStopCyclicRead(int connection, int handle, int timeout, nint userValue) { return AGL_NCK_StopCyclicRead(connection, handle, timeout, userValue); }

        public int NckExitCyclicRead(int connection, int handle, int timeout, nint userValue) { return AGL_NCK_ExitCyclicRead(connection, handle, timeout, userValue); }

        /// <summary>
        /// Here the handle comes after dataRw and count, a different position from the one it has
        /// in Start, Stop and Exit.
        /// </summary>
        public int NckGetCyclicReadEx(int connection, nint dataRw, int count, int handle, int timeout, nint userValue) { return AGL_NCK_GetCyclicReadEx(connection, dataRw, count, handle, timeout, userValue); }

        /// <summary>
        /// alarm is a ref ConfigBlock, so the struct travels by reference, and anything the native
        /// call writes to it is seen in the caller's variable. buffer and length come in as an
        /// array and a separate count.
        /// </summary>
        public int NckExtractNckAlarm(byte[] buffer, int length, ref ConfigBlock alarm) { return AGL_NCK_ExtractNckAlarm(buffer, length, ref alarm); }

        /// <summary>
        /// parameters and response are caller-owned addresses, and parameterCount is forwarded as
        /// given. The caller lays out that memory in the form the native call expects.
        /// </summary>
        public int NckPiStartAll(int connection, nint parameters, int parameterCount, nint response, int timeout, nint userValue) { return AGL_NCK_PI_StartAll(connection, parameters, parameterCount, response, timeout, userValue); }

        /// <summary>
        /// The EXTERN, EXTMOD and SELECT wrappers share one argument list: a channel number plus a
        /// program address.
        /// </summary>
        public int NckPiExtern(int connection, int channel, nint program, int timeout, nint userValue) { return AGL_NCK_PI_EXTERN(connection, channel, program, timeout, userValue); }

        public int NckPiExtmod(int connection, int channel, nint program, int timeout, nint userValue) { return AGL_NCK_PI_EXTMOD(connection, channel, program, timeout, userValue); }

        public int NckPiSelect(int connection, int channel, nint program, int timeout, nint userValue) { return AGL_NCK_PI_SELECT(connection, channel, program, timeout, userValue); }

        /// <summary>
        /// The F_ file services take file names as nint addresses, while NckPiFileCopy and
        /// NckPiFilePror further down take byte arrays. The caller must prepare names differently
        /// for the two groups.
        /// </summary>
        public int NckPiFileDelete(int connection, nint fileName, int timeout, nint userValue) { return AGL_NCK_PI_F_DELE(connection, fileName, timeout, userValue); }

        public int NckPiFileTransfer(int connection, nint fileName, int timeout, nint userValue) { return AGL_NCK_PI_F_XFER(connection, fileName, timeout, userValue); }

        public int NckPiFileProtect(int connection, nint fileName, nint argument, int timeout, nint userValue) { return AGL_NCK_PI_F_PROT(connection, fileName, argument, timeout, userValue); }

        public int NckPiFileRename(int connection, nint fileName, nint argument, int timeout, nint userValue) { return AGL_NCK_PI_F_RENA(connection, fileName, argument, timeout, userValue); }

        /// <summary>
        /// password is only an address to caller memory, and the wrapper does nothing with it but
        /// forward it.
        /// </summary>
        public int NckPiLogin(int connection, nint password, int timeout, nint userValue) { return AGL_NCK_PI_LOGIN(connection, password, timeout, userValue); }

        public int NckPiLogout(int connection, int timeout, nint userValue) { return AGL_NCK_PI_LOGOUT(connection, timeout, userValue); }

        public int NckPiFileOpen(int connection, nint fileName, nint argument, int timeout, nint userValue) { return AGL_NCK_PI_F_OPEN(connection, fileName, argument, timeout, userValue); }

        public int NckPiFileOper(int connection, nint fileName, nint argument, int timeout, nint userValue) { return AGL_NCK_PI_F_OPER(connection, fileName, argument, timeout, userValue); }

        /// <summary>
        /// position, length and mode are plain ints, and buffer with bufferLength is caller memory.
        /// All of them pass through unchanged in this order, so swapping two ints still compiles.
        /// </summary>
        public int NckPiFileSeek(int connection, nint fileName, int position, int length, int mode, nint buffer, int bufferLength, int timeout, nint userValue) { return AGL_NCK_PI_F_SEEK(connection, fileName, position, length, mode, buffer, bufferLength, timeout, userValue); }

        public int NckPiFileClose(int connection, nint fileName, int timeout, nint userValue) { return AGL_NCK_PI_F_CLOS(connection, fileName, timeout, userValue); }

        /// <summary>
        /// CopyToNc takes a caller buffer with its length. CopyFromNc adds receivedLength as an
        /// address, and CopyFromNcAlloc takes addresses for both buffer and length instead.
        /// </summary>
        public int NckCopyToNc(int connection, nint fileName, nint buffer, int bufferLength, int timeout, nint userValue) { return AGL_NCK_CopyToNC(connection, fileName, buffer, bufferLength, timeout, userValue); }

        public int NckCopyFromNc(int connection, nint fileName, nint buffer, int bufferLength, nint receivedLength, int timeout, nint userValue) { return AGL_NCK_CopyFromNC(connection, fileName, buffer, bufferLength, receivedLength, timeout, userValue); }

        /// <summary>
        /// buffer and length are both addresses here, so the native call supplies the buffer and
        /// its size. NckFreeBuff forwards to AGL_NCK_FreeBuff for a buffer address.
        /// </summary>
        public int NckCopyFromNcAlloc(int connection, nint fileName, nint buffer, nint length, int timeout, nint userValue) { return AGL_NCK_CopyFromNCAlloc(connection, fileName, buffer, length, timeout, userValue); }

        public int NckFreeBuff(nint buffer) { return AGL_NCK_FreeBuff(buffer); }

        /// <summary>
        /// Both file-to-file copies take source and target names as addresses in the same order,
        /// source first.
        /// </summary>
        public int NckCopyFileToNc(int connection, nint sourceFile, nint targetFile, int timeout, nint userValue) { return AGL_NCK_CopyFileToNC(connection, sourceFile, targetFile, timeout, userValue); }

        public int NckCopyFileFromNc(int connection, nint sourceFile, nint targetFile, int timeout, nint userValue) { return AGL_NCK_CopyFileFromNC(connection, sourceFile, targetFile, timeout, userValue); }

        /// <summary>
        /// notification is a ref ChannelInfo, so the struct goes by reference for the call, and
        /// changes it makes come back in the caller's variable.
        /// </summary>
        public int NckSetConnProgressNotification(int connection, ref ChannelInfo notification) { return AGL_NCK_SetConnProgressNotification(connection, ref notification); }

        /// <summary>
        /// mode comes before the two names, and both names are byte arrays encoded by the caller.
        /// </summary>
        public int NckPiFileCopy(int connection, int mode, byte[] sourceName, byte[] targetName, int timeout, nint userValue) { return AGL_NCK_PI_F_COPY(connection, mode, sourceName, targetName, timeout, userValue); }

        public int NckPiFilePror(int connection, byte[] fileName, byte[] protection, int timeout, nint userValue) { return AGL_NCK_PI_F_PROR(connection, fileName, protection, timeout, userValue); }

        public int NckPiCancel(int connection, int timeout, nint userValue) { return AGL_NCK_PI_CANCEL(connection, timeout, userValue); }

        /// <summary>
        /// CRCEDN and DELECE take unit, toolNumber and edgeNumber. DELETO and CREATO drop
        /// edgeNumber. All of them keep the order connection, numbers, timeout, userValue.
        /// </summary>
        public int NckPiCrcedn(int connection, int unit, int toolNumber, int edgeNumber, int timeout, nint userValue) { return AGL_NCK_PI_CRCEDN(connection, unit, toolNumber, edgeNumber, timeout, userValue); }

        public int NckPiDelece(int connection, int unit, int toolNumber, int edgeNumber, int timeout, nint userValue) { return AGL_NCK_PI_DELECE(connection, unit, toolNumber, edgeNumber, timeout, userValue); }

        public int NckPiDeleto(int connection, int unit, int toolNumber, int timeout, nint userValue) { return AGL_NCK_PI_DELETO(connection, unit, toolNumber, timeout, userValue); }

        public int NckPiCreato(int connection, int unit, int toolNumber, int timeout, nint userValue) { return AGL_NCK_PI_CREATO(connection, unit, toolNumber, timeout, userValue); }

        public int NckPiSetufr(int connection, int unit, int timeout, nint userValue) { return AGL_NCK_PI_SETUFR(connection, unit, timeout, userValue); }

        public int NckPiMmcsem(int connection, int channel, int functionNumber, int semaphoreValue, int timeout, nint userValue) { return AGL_NCK_PI_MMCSEM(connection, channel, functionNumber, semaphoreValue, timeout, userValue); }

        /// <summary>
        /// TMCRTO and TMCRTC differ only by TMCRTC's trailing edgeCount. toolId is a byte array
        /// that the caller encodes.
        /// </summary>
        public int NckPiTmcrto(int connection, int unit, byte[] toolId, int toolNumber, int duploNumber, int timeout, nint userValue) { return AGL_NCK_PI_TMCRTO(connection, unit, toolId, toolNumber, duploNumber, timeout, userValue); }

        public int NckPiTmcrtc(int connection, int unit, byte[] toolId, int toolNumber, int duploNumber, int edgeCount, int timeout, nint userValue) { return AGL_NCK_PI_TMCRTC(connection, unit, toolId, toolNumber, duploNumber, edgeCount, timeout, userValue); }

        /// <summary>
        /// Seven ints follow the connection in a fixed order: toolNumber, sourcePlace,
        /// sourceMagazine, targetPlace, targetMagazine, then timeout. Swapping two of them still
        /// compiles, so call sites must keep this order by hand.
        /// </summary>
        public int NckPiTmmvtl(int connection, int unit, int toolNumber, int sourcePlace, int sourceMagazine, int targetPlace, int targetMagazine, int timeout, nint userValue) { return AGL_NCK_PI_TMMVTL(connection, unit, toolNumber, sourcePlace, sourceMagazine, targetPlace, targetMagazine, timeout, userValue); }

        /// <summary>
        /// The four drive wrappers share the NCK mix signature. The Ex and non-Ex forms differ only
        /// in which native call they reach.
        /// </summary>
        public int DriveReadMix(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_Drive_ReadMix(connection, dataRw, count, timeout, userValue); }

        public int DriveReadMixEx(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_Drive_ReadMixEx(connection, dataRw, count, timeout, userValue); }

        public int DriveWriteMix(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_Drive_WriteMix(connection, dataRw, count, timeout, userValue); }

        public int DriveWriteMixEx(int connection, nint dataRw, int count, int timeout, nint userValue) { return AGL_Drive_WriteMixEx(connection, dataRw, count, timeout, userValue); }

        /// <summary>
        /// This forwards to AGL_WLD_OpenFile. The handle from here, or from WldOpenFileEncrypted,
        /// is what the other WLD wrappers and WldCloseFile (AGL_WLD_CloseFile) take.
        /// </summary>
        public int WldOpenFile(byte[] fileName, int mode, out nint handle) { return AGL_WLD_OpenFile(fileName, mode, out handle); }

        public int WldCloseFile(nint handle) { return AGL_WLD_CloseFile(handle); }

        /// <summary>
        /// keyLength is a uint passed separately from the key array, so the length the native side
        /// receives is whatever the caller passes. EncryptFile and DecryptFile use the same pair.
        /// </summary>
        public int WldOpenFileEncrypted(byte[] fileName, int mode, byte[] key, uint keyLength, out nint handle) { return AGL_WLD_OpenFileEncrypted(fileName, mode, key, keyLength, out handle); }

        /// <summary>
        /// EncryptFile takes a mode between the file names and the key, and DecryptFile does not.
        /// Both work on file names rather than on an open WLD handle.
        /// </summary>
        public int WldEncryptFile(byte[] sourceFile, byte[] targetFile, int mode, byte[] key, uint keyLength) { return AGL_WLD_EncryptFile(sourceFile, targetFile, mode, key, keyLength); }

        public int WldDecryptFile(byte[] sourceFile, byte[] targetFile, byte[] key, uint keyLength) { return AGL_WLD_DecryptFile(sourceFile, targetFile, key, keyLength); }

        /// <summary>
        /// blockCount is an address, unlike WldReadBlockCount, which returns its count
        /// through an out int.
        /// </summary>
        public int WldReadAllBlockCount(nint handle, nint blockCount) { return AGL_WLD_ReadAllBlockCount(handle, blockCount); }

        public int WldReadBlockCount(nint handle, int blockType, out int count) { return AGL_WLD_ReadBlockCount(handle, blockType, out count); }

        /// <summary>
        /// count is ref, so the caller must set it before the call and gets back whatever value the
        /// native call leaves there. blockList is a ushort array the caller allocates, so its size
        /// is fixed before the call.
        /// </summary>
        public int WldReadBlockList(nint handle, int blockType, ref int count, ushort[] blockList) { return AGL_WLD_ReadBlockList(handle, blockType, ref count, blockList); }

        public int WldReadBlockLen(nint handle, int blockType, int blockNumber, out int length) { return AGL_WLD_ReadBlockLen(handle, blockType, blockNumber, out length); }

        public int WldDeleteBlocks(nint handle, byte[] blocks) { return AGL_WLD_DeleteBlocks(handle, blocks); }

        /// <summary>
        /// length is ref and report a caller array, the same pattern as WldReadBlockList.
        /// </summary>
        public int WldGetReport(nint handle, ref int length, byte[] report) { return AGL_WLD_GetReport(handle, ref length, report); }

        /// <summary>
        /// This forwards to AGL_PLC_Backup. PlcRestore forwards to
        /// AGL_PLC_Restore with the same arguments.
        /// </summary>
        public int PlcBackup(int connection, nint handle, byte[] blocks, int timeout, nint userValue) { return AGL_PLC_Backup(connection, handle, blocks, timeout, userValue); }

        public int PlcRestore(int connection, nint handle, byte[] blocks, int timeout, nint userValue) { return AGL_PLC_Restore(connection, handle, blocks, timeout, userValue); }

        /// <summary>
        /// PlcDeleteBlocks has the PlcBackup shape without the WLD handle.
        /// </summary>
        public int PlcDeleteBlocks(int connection, byte[] blocks, int timeout, nint userValue) { return AGL_PLC_DeleteBlocks(connection, blocks, timeout, userValue); }

        /// <summary>
        /// requests and result are separate caller addresses, and count is forwarded as given.
        /// SymbolicWriteMixEx below takes exactly the same arguments.
        /// </summary>
        public int SymbolicReadMixEx(int connection, nint requests, int count, nint result, int timeout, nint userValue) { return AGL_Symbolic_ReadMixEx(connection, requests, count, result, timeout, userValue); }

        public int SymbolicWriteMixEx(int connection, nint requests, int count, nint result, int timeout, nint userValue) { return AGL_Symbolic_WriteMixEx(connection, requests, count, result, timeout, userValue); }

        public int SymbolicLoadTiaProjectSymbols(byte[] projectPath, ref nint root, bool option)
        {
            // option becomes 1 for true and 0 for false, so the native call only ever receives one
            // of those two values.
            return AGL_Symbolic_LoadTIAProjectSymbols(projectPath, ref root, option ? 1 : 0);
        }

        public int SymbolicLoadTiaProjectSymbolsWithFilter(byte[] projectPath, ref nint root, byte[] filter, Melrelio.AGLink.AGL4.TiaFilterFlags flags,
            ref int errorLine, ref int errorColumn)
        {
            // The cast to uint passes the enum's bits unchanged, so several flags combined with
            // the | operator arrive as their combined value. An enum value that names no member is
            // forwarded the same way. errorLine and errorColumn are ref, so the caller must
            // initialize them.
            return AGL_Symbolic_LoadTIAProjectSymbolsWithFilter(projectPath, ref root, filter, (uint)flags, ref errorLine, ref errorColumn);
        }

        /// <summary>
        /// SymbolicFreeHandle accepts any nint. Which of the handles from the load and create calls
        /// it should receive is left to the caller.
        /// </summary>
        public int SymbolicFreeHandle(nint handle) { return AGL_Symbolic_FreeHandle(handle); }

        public int SymbolicSaveSymbolsToFile(nint root, byte[] fileName) { return AGL_Symbolic_SaveAGLinkSymbolsToFile(root, fileName); }

        public int SymbolicSaveSymbolsToFileWithFilter(nint root, byte[] fileName, byte[] filter, Melrelio.AGLink.AGL4.AglFilterFlags flags,
            ref int errorLine, ref int errorColumn)
        {
            // Same cast as in SymbolicLoadTiaProjectSymbolsWithFilter, applied to AglFilterFlags.
            return AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(root, fileName, filter, (uint)flags, ref errorLine, ref errorColumn);
        }

        public int SymbolicLoadSymbolsFromFile(byte[] fileName, ref nint root) { return AGL_Symbolic_LoadAGLinkSymbolsFromFile(fileName, ref root); }

        public int SymbolicLoadSymbolsFromPlc(int connection, ref nint root) { return AGL_Symbolic_LoadAGLinkSymbolsFromPLC(connection, ref root); }

        /// <summary>
        /// The Ex form takes flags as a plain uint rather than an enum, so no cast is involved.
        /// </summary>
        public int SymbolicLoadSymbolsFromPlcEx(int connection, ref nint root, uint flags) { return AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(connection, ref root, flags); }

        /// <summary>
        /// Child count, child by index and child by name each hand a node back through ref nint.
        /// That node has the same type as the node argument, so it can be fed straight back into
        /// these methods.
        /// </summary>
        public int SymbolicGetChildCount(nint node, ref int count) { return AGL_Symbolic_GetChildCount(node, ref count); }

        public int SymbolicGetChild(nint node, int index, ref nint child) { return AGL_Symbolic_GetChild(node, index, ref child); }

        public int SymbolicGetChildByName(nint node, byte[] name, ref nint child) { return AGL_Symbolic_GetChildByName(node, name, ref child); }

        /// <summary>
        /// The wrapper never assigns name, so after the call the caller's variable still refers to
        /// the same array it passed in. nameLength goes through as given rather than being taken
        /// from name.Length.
        /// </summary>
        public int SymbolicGetName(nint node, ref byte[] name, int nameLength, ref int length) { return AGL_Symbolic_GetName(node, name, nameLength, ref length); }

        /// <summary>
        /// The byte offset and the bit offset come back as two separate uints.
        /// </summary>
        public int SymbolicGetLocalOffset(nint node, ref uint byteOffset, ref uint bitOffset) { return AGL_Symbolic_GetLocalOffset(node, ref byteOffset, ref bitOffset); }

        public int SymbolicGetSystemType(nint node, ref Melrelio.AGLink.AGL4.SystemType type) { return AGL_Symbolic_GetSystemType(node, ref type); }

        public int SymbolicGetHierarchyType(nint node, ref Melrelio.AGLink.AGL4.HierarchyType type) { return AGL_Symbolic_GetHierarchyType(node, ref type); }

        public int SymbolicGetArrayDimensionCount(nint node, ref int count) { return AGL_Symbolic_GetArrayDimensionCount(node, ref count); }

        public int SymbolicGetArrayDimension(nint node, int dimension, ref int lowerBound, ref int upperBound) { return AGL_Symbolic_GetArrayDimension(node, dimension, ref lowerBound, ref upperBound); }

        public int SymbolicGetMaxStringSize(nint node, ref int size) { return AGL_Symbolic_GetMaxStringSize(node, ref size); }

        /// <summary>
        /// ValueType must be written with its namespace, because with System imported an
        /// unqualified ValueType would be ambiguous with System.ValueType and fail to compile.
        /// </summary>
        public int SymbolicGetValueType(nint node, ref Melrelio.AGLink.AGL4.ValueType type) { return AGL_Symbolic_GetValueType(node, ref type); }

        public int SymbolicGetTypeState(nint node, ref Melrelio.AGLink.AGL4.TypeState state) { return AGL_Symbolic_GetTypeState(node, ref state); }

        public int SymbolicGetSegmentType(nint node, ref Melrelio.AGLink.AGL4.SegmentType type) { return AGL_Symbolic_GetSegmentType(node, ref type); }

        public int SymbolicGetPermissionType(nint node, ref Melrelio.AGLink.AGL4.PermissionType type) { return AGL_Symbolic_GetPermissionType(node, ref type); }

        /// <summary>
        /// As in SymbolicGetName, target is never reassigned, so the caller keeps the array it
        /// passed in, and targetLength is forwarded as given.
        /// </summary>
        public int SymbolicEscapeString(byte[] source, ref byte[] target, int targetLength, ref int length) { return AGL_Symbolic_EscapeString(source, target, targetLength, ref length); }

        /// <summary>
        /// node and errorPosition are both ref, so the caller must initialize them before the call.
        /// </summary>
        public int SymbolicGetNodeByPath(nint root, byte[] path, ref nint node, ref int errorPosition) { return AGL_Symbolic_GetNodeByPath(root, path, ref node, ref errorPosition); }

        /// <summary>
        /// IndexSize and LinearIndex use ref nuint, so their values are pointer-sized, while
        /// GetIndex and the array index conversions further down use int.
        /// </summary>
        public int SymbolicGetIndexSize(nint node, ref nuint size) { return AGL_Symbolic_GetIndexSize(node, ref size); }

        public int SymbolicGetIndex(nint node, int dimension, ref int index) { return AGL_Symbolic_GetIndex(node, dimension, ref index); }

        public int SymbolicGetLinearIndex(nint node, ref nuint index) { return AGL_Symbolic_GetLinearIndex(node, ref index); }

        public int SymbolicGetArrayElementCount(nint node, ref int count) { return AGL_Symbolic_GetArrayElementCount(node, ref count); }

        /// <summary>
        /// Expand takes a depth int, and Collapse takes only the node.
        /// </summary>
        public int SymbolicExpand(nint node, int depth) { return AGL_Symbolic_Expand(node, depth); }

        public int SymbolicCollapse(nint node) { return AGL_Symbolic_Collapse(node); }

        /// <summary>
        /// GetSystemScope reports its scope as a SystemType, the same enum that
        /// SymbolicGetSystemType uses.
        /// </summary>
        public int SymbolicGetSystemScope(nint node, ref Melrelio.AGLink.AGL4.SystemType scope) { return AGL_Symbolic_GetSystemScope(node, ref scope); }

        public int SymbolicGetSystemTypeState(nint node, ref Melrelio.AGLink.AGL4.SystemTypeState state) { return AGL_Symbolic_GetSystemTypeState(node, ref state); }

        /// <summary>
        /// The create methods return an access handle through ref nint. That handle, not a node, is
        /// the first argument of the GetAccess and SetAccessBuffer methods below.
        /// </summary>
        public int SymbolicCreateAccess(nint node, ref nint access) { return AGL_Symbolic_CreateAccess(node, ref access); }

        public int SymbolicCreateAccessByPath(nint root, byte[] path, ref nint access, ref int errorPosition) { return AGL_Symbolic_CreateAccessByPath(root, path, ref access, ref errorPosition); }

        /// <summary>
        /// dataRw is a ref DATA_RW40 struct and size a ref int, so both are written back to the
        /// caller's variables.
        /// </summary>
        public int SymbolicGetDataRw40(nint access, ref Melrelio.AGLink.AGL4.DATA_RW40 dataRw, ref int size) { return AGL_Symbolic_Get_DATA_RW40(access, ref dataRw, ref size); }

        public int SymbolicGetDataRw40ByPath(nint root, byte[] path, ref Melrelio.AGLink.AGL4.DATA_RW40 dataRw, ref int size, ref int errorPosition) { return AGL_Symbolic_Get_DATA_RW40_ByPath(root, path, ref dataRw, ref size, ref errorPosition); }

        public int SymbolicGetType(nint node, ref nint type) { return AGL_Symbolic_GetType(node, ref type); }

        public int SymbolicGetAccessBufferSize(nint access, ref int size) { return AGL_Symbolic_GetAccessBufferSize(access, ref size); }

        public int SymbolicGetAccessBufferElementSize(nint access, ref int size) { return AGL_Symbolic_GetAccessBufferElementSize(access, ref size); }

        public int SymbolicGetAccessStringSize(nint access, ref int size) { return AGL_Symbolic_GetAccessStringSize(access, ref size); }

        public int SymbolicGetAccessBufferElementCount(nint access, ref int count) { return AGL_Symbolic_GetAccessBufferElementCount(access, ref count); }

        public int SymbolicGetAccessElementSystemType(nint access, ref Melrelio.AGLink.AGL4.SystemType type) { return AGL_Symbolic_GetAccessElementSystemType(access, ref type); }

        public int SymbolicGetAccessElementValueType(nint access, ref Melrelio.AGLink.AGL4.ValueType type) { return AGL_Symbolic_GetAccessElementValueType(access, ref type); }

        /// <summary>
        /// indices is an int array with indexCount passed separately. In GetArrayLinearIndexAsIndex
        /// the array comes after linearIndex, and count returns through ref.
        /// </summary>
        public int SymbolicGetArrayIndexAsLinearIndex(nint node, int[] indices, int indexCount, ref int linearIndex) { return AGL_Symbolic_GetArrayIndexAsLinearIndex(node, indices, indexCount, ref linearIndex); }

        public int SymbolicGetArrayLinearIndexAsIndex(nint node, int linearIndex, int[] indices, int indexCount, ref int count) { return AGL_Symbolic_GetArrayLinearIndexAsIndex(node, linearIndex, indices, indexCount, ref count); }

        /// <summary>
        /// The range forms add count after the start position. The ByIndex forms take the indices
        /// array and indexCount instead of a single linear index.
        /// </summary>
        public int SymbolicCreateArrayAccessByLinearIndex(nint node, int linearIndex, ref nint access) { return AGL_Symbolic_CreateArrayAccessByLinearIndex(node, linearIndex, ref access); }

        public int SymbolicCreateArrayRangeAccessByLinearIndex(nint node, int linearIndex, int count, ref nint access) { return AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(node, linearIndex, count, ref access); }

        public int SymbolicCreateArrayAccessByIndex(nint node, int[] indices, int indexCount, ref nint access) { return AGL_Symbolic_CreateArrayAccessByIndex(node, indices, indexCount, ref access); }

        public int SymbolicCreateArrayRangeAccessByIndex(nint node, int[] indices, int indexCount, int count, ref nint access) { return AGL_Symbolic_CreateArrayRangeAccessByIndex(node, indices, indexCount, count, ref access); }

        /// <summary>
        /// buffer and bufferLength are separate, so the length forwarded is the one the caller
        /// gives, not buffer.Length. For example, a 16-byte array passed with bufferLength 8
        /// forwards 8. index is forwarded as given, and value is ref, so the caller initializes it.
        /// </summary>
        public int SymbolicGetAccessBufferUInt8(nint access, byte[] buffer, int bufferLength, int index, ref byte value) { return AGL_Symbolic_GetAccessBufferUInt8(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferUInt16(nint access, byte[] buffer, int bufferLength, int index, ref ushort value) { return AGL_Symbolic_GetAccessBufferUInt16(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferUInt32(nint access, byte[] buffer, int bufferLength, int index, ref uint value) { return AGL_Symbolic_GetAccessBufferUInt32(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferUInt64(nint access, byte[] buffer, int bufferLength, int index, ref ulong value) { return AGL_Symbolic_GetAccessBufferUInt64(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferInt8(nint access, byte[] buffer, int bufferLength, int index, ref sbyte value) { return AGL_Symbolic_GetAccessBufferInt8(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferInt16(nint access, byte[] buffer, int bufferLength, int index, ref short value) { return AGL_Symbolic_GetAccessBufferInt16(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferInt32(nint access, byte[] buffer, int bufferLength, int index, ref int value) { return AGL_Symbolic_GetAccessBufferInt32(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferInt64(nint access, byte[] buffer, int bufferLength, int index, ref long value) { return AGL_Symbolic_GetAccessBufferInt64(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferFloat32(nint access, byte[] buffer, int bufferLength, int index, ref float value) { return AGL_Symbolic_GetAccessBufferFloat32(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferFloat64(nint access, byte[] buffer, int bufferLength, int index, ref double value) { return AGL_Symbolic_GetAccessBufferFloat64(access, buffer, bufferLength, index, ref value); }

        /// <summary>
        /// Char8 reads into a byte and Char16 into a ushort, not into a .NET char, so the caller
        /// does any conversion to char.
        /// </summary>
        public int SymbolicGetAccessBufferChar8(nint access, byte[] buffer, int bufferLength, int index, ref byte value) { return AGL_Symbolic_GetAccessBufferChar8(access, buffer, bufferLength, index, ref value); }

        public int SymbolicGetAccessBufferChar16(nint access, byte[] buffer, int bufferLength, int index, ref ushort value) { return AGL_Symbolic_GetAccessBufferChar16(access, buffer, bufferLength, index, ref value); }

        /// <summary>
        /// String8 fills a byte array and String16 a ushort array, each with textLength passed
        /// separately. The length the call reports comes back through ref length.
        /// </summary>
        public int SymbolicGetAccessBufferString8(nint access, byte[] buffer, int bufferLength, int index, byte[] text, int textLength, ref int length) { return AGL_Symbolic_GetAccessBufferString8(access, buffer, bufferLength, index, text, textLength, ref length); }

        public int SymbolicGetAccessBufferString16(nint access, byte[] buffer, int bufferLength, int index, ushort[] text, int textLength, ref int length) { return AGL_Symbolic_GetAccessBufferString16(access, buffer, bufferLength, index, text, textLength, ref length); }

        /// <summary>
        /// year is a ushort, the other calendar and clock fields are bytes, and nanosecond is a
        /// uint. All eight are ref, so they must be initialized before the call.
        /// </summary>
        public int SymbolicGetAccessBufferS7DtlParts(nint access, byte[] buffer, int bufferLength, int index, ref ushort year, ref byte month, ref byte day,
            ref byte weekday, ref byte hour, ref byte minute, ref byte second, ref uint nanosecond)
        {
            return AGL_Symbolic_GetAccessBufferS7_DTLParts(access, buffer, bufferLength, index, ref year, ref month, ref day, ref weekday, ref hour, ref minute, ref second, ref nanosecond);
        }

        /// <summary>
        /// This forwards to AGL_Symbolic_GetAccessBufferS7_S5TimeParts, returning the time base and
        /// value as two separate ushorts. SymbolicGetAccessBufferS7S5TimeMs returns the same kind of
        /// element as milliseconds.
        /// </summary>
        public int SymbolicGetAccessBufferS7S5TimeParts(nint access, byte[] buffer, int bufferLength, int index, ref ushort timeBase, ref ushort timeValue) { return AGL_Symbolic_GetAccessBufferS7_S5TimeParts(access, buffer, bufferLength, index, ref timeBase, ref timeValue); }

        public int SymbolicGetAccessBufferS7S5TimeMs(nint access, byte[] buffer, int bufferLength, int index, ref uint milliseconds) { return AGL_Symbolic_GetAccessBufferS7_S5TimeMs(access, buffer, bufferLength, index, ref milliseconds); }

        /// <summary>
        /// Same field layout as the DTL method, except that the last field is a ushort millisecond
        /// instead of a uint nanosecond.
        /// </summary>
        public int SymbolicGetAccessBufferS7DateAndTimeParts(nint access, byte[] buffer, int bufferLength, int index, ref ushort year, ref byte month, ref byte day,
            ref byte weekday, ref byte hour, ref byte minute, ref byte second, ref ushort millisecond)
        {
            return AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(access, buffer, bufferLength, index, ref year, ref month, ref day, ref weekday, ref hour, ref minute, ref second, ref millisecond);
        }

        /// <summary>
        /// counterValue comes back as a ushort through ref.
        /// </summary>
        public int SymbolicGetAccessBufferS7Counter(nint access, byte[] buffer, int bufferLength, int index, ref ushort counterValue) { return AGL_Symbolic_GetAccessBufferS7_Counter(access, buffer, bufferLength, index, ref counterValue); }

        /// <summary>
        /// The setters mirror the getters but take the value by value instead of by ref. buffer is
        /// the same caller array the getters read, so any change the native call makes lands in
        /// that array.
        /// </summary>
        public int SymbolicSetAccessBufferUInt8(nint access, byte[] buffer, int bufferLength, int index, byte value) { return AGL_Symbolic_SetAccessBufferUInt8(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferUInt16(nint access, byte[] buffer, int bufferLength, int index, ushort value) { return AGL_Symbolic_SetAccessBufferUInt16(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferUInt32(nint access, byte[] buffer, int bufferLength, int index, uint value) { return AGL_Symbolic_SetAccessBufferUInt32(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferUInt64(nint access, byte[] buffer, int bufferLength, int index, ulong value) { return AGL_Symbolic_SetAccessBufferUInt64(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferInt8(nint access, byte[] buffer, int bufferLength, int index, sbyte value) { return AGL_Symbolic_SetAccessBufferInt8(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferInt16(nint access, byte[] buffer, int bufferLength, int index, short value) { return AGL_Symbolic_SetAccessBufferInt16(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferInt32(nint access, byte[] buffer, int bufferLength, int index, int value) { return AGL_Symbolic_SetAccessBufferInt32(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferInt64(nint access, byte[] buffer, int bufferLength, int index, long value) { return AGL_Symbolic_SetAccessBufferInt64(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferFloat32(nint access, byte[] buffer, int bufferLength, int index, float value) { return AGL_Symbolic_SetAccessBufferFloat32(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferFloat64(nint access, byte[] buffer, int bufferLength, int index, double value) { return AGL_Symbolic_SetAccessBufferFloat64(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferChar8(nint access, byte[] buffer, int bufferLength, int index, byte value) { return AGL_Symbolic_SetAccessBufferChar8(access, buffer, bufferLength, index, value); }

        public int SymbolicSetAccessBufferChar16(nint access, byte[] buffer, int bufferLength, int index, ushort value) { return AGL_Symbolic_SetAccessBufferChar16(access, buffer, bufferLength, index, value); }

        /// <summary>
        /// The string setters take text and textLength by value and return no length, unlike the
        /// matching getters.
        /// </summary>
        public int SymbolicSetAccessBufferString8(nint access, byte[] buffer, int bufferLength, int index, byte[] text, int textLength) { return AGL_Symbolic_SetAccessBufferString8(access, buffer, bufferLength, index, text, textLength); }

        public int SymbolicSetAccessBufferString16(nint access, byte[] buffer, int bufferLength, int index, ushort[] text, int textLength) { return AGL_Symbolic_SetAccessBufferString16(access, buffer, bufferLength, index, text, textLength); }

        /// <summary>
        /// weekday is a parameter here as in the getter, and it is forwarded unchanged along with
        /// every other field.
        /// </summary>
        public int SymbolicSetAccessBufferS7DtlParts(nint access, byte[] buffer, int bufferLength, int index, ushort year, byte month, byte day, byte weekday, byte hour,
            byte minute, byte second, uint nanosecond)
        {
            return AGL_Symbolic_SetAccessBufferS7_DTLParts(access, buffer, bufferLength, index, year, month, day, weekday, hour, minute, second, nanosecond);
        }

        public int SymbolicSetAccessBufferS7S5TimeParts(nint access, byte[] buffer, int bufferLength, int index, ushort timeBase, ushort timeValue) { return AGL_Symbolic_SetAccessBufferS7_S5TimeParts(access, buffer, bufferLength, index, timeBase, timeValue); }

        /// <summary>
        /// The millisecond setter takes an extra rounding int that the matching getter lacks. It is
        /// forwarded as given.
        /// </summary>
        public int SymbolicSetAccessBufferS7S5TimeMs(nint access, byte[] buffer, int bufferLength, int index, uint milliseconds, int rounding) { return AGL_Symbolic_SetAccessBufferS7_S5TimeMs(access, buffer, bufferLength, index, milliseconds, rounding); }
    }
}
