/*
 * Exposes the IAGL members for bit and string buffers, number and time conversions, RFC1006
 * transport, memory helpers, WLD file and PLC block work, SSL setup and symbolic access. Each
 * member is a one-line forward to the AGL_ member with the same name minus the leading I, and it
 * returns that member's result unchanged. Out and ref arguments pass straight through, so values
 * written by the AGL_ member reach the caller directly. Three methods convert an argument on the
 * way: autoExpand becomes 1 or 0, and two filter-flag enums are cast to uint. No state is kept, so
 * the class adds no call order of its own.
 */
using System;

namespace Melrelio.AGLink.AGL4_Class
{
    internal partial class AGL64 : IAGL
    {
        /// <summary>
        /// Buff is a raw pointer, so the caller must keep the memory it addresses at a fixed
        /// location, for example inside a fixed block, for the whole call. BitNr and Val go through
        /// without any range check, so their valid ranges are those AGL_SetBitVal accepts.
        /// </summary>
        public unsafe byte IAGL_SetBitVal(byte* Buff, int BitNr, int Val)
        {
            return AGL_SetBitVal(Buff, BitNr, Val);
        }

        /// <summary>
        /// Nothing here compares AnzBytes with the real sizes of the Buff and Text buffers, so the
        /// caller is responsible for making both large enough.
        /// </summary>
        public unsafe int IAGL_Buff2String(byte* Buff, byte* Text, int AnzBytes)
        {
            return AGL_Buff2String(Buff, Text, AnzBytes);
        }

        /// <summary>
        /// Takes the same argument order as IAGL_Buff2String, Buff first and Text second, so
        /// switching between the two methods changes only the method name.
        /// </summary>
        public unsafe int IAGL_String2Buff(byte* Buff, byte* Text, int AnzBytes)
        {
            return AGL_String2Buff(Buff, Text, AnzBytes);
        }

        /// <summary>
        /// Addresses arrive as nint rather than typed pointers, so no unsafe context is needed. The
        /// caller still owns both memory blocks and must keep them valid while the call runs.
        /// </summary>
        public int IAGL_S7String2String(nint S7String, nint Text, int MaxChars)
        {
            return AGL_S7String2String(S7String, Text, MaxChars);
        }

        /// <summary>
        /// Uses the same parameter order as IAGL_S7String2String, with S7String first and Text
        /// second, and passes MaxChars through unchanged.
        /// </summary>
        public int IAGL_String2S7String(nint S7String, nint Text, int MaxChars)
        {
            return AGL_String2S7String(S7String, Text, MaxChars);
        }

        /// <summary>
        /// The caller gets two outputs: whatever AGL_BCD2Int16 writes through Dual, and the int it
        /// returns. This method inspects neither of them.
        /// </summary>
        public unsafe int IAGL_BCD2Int16(short BCD, short* Dual)
        {
            return AGL_BCD2Int16(BCD, Dual);
        }

        /// <summary>
        /// Has the same shape as IAGL_BCD2Int16 with the roles swapped: Dual is passed by value and
        /// BCD is the pointer target.
        /// </summary>
        public unsafe int IAGL_Int162BCD(short Dual, short* BCD)
        {
            return AGL_Int162BCD(Dual, BCD);
        }

        /// <summary>
        /// This is the 32-bit form of IAGL_BCD2Int16, and Dual must address an int-sized, four-byte
        /// location.
        /// </summary>
        public unsafe int IAGL_BCD2Int32(int BCD, int* Dual)
        {
            return AGL_BCD2Int32(BCD, Dual);
        }

        /// <summary>
        /// Dual is passed by value and BCD is the int* target, matching the 16-bit IAGL_Int162BCD
        /// pattern.
        /// </summary>
        public unsafe int IAGL_Int322BCD(int Dual, int* BCD)
        {
            return AGL_Int322BCD(Dual, BCD);
        }

        /// <summary>
        /// Takes and returns plain values, so unlike the pointer-based converters around it, this
        /// one needs no unsafe context or pinned memory.
        /// </summary>
        public float IAGL_LongAsFloat(int Var)
        {
            return AGL_LongAsFloat(Var);
        }

        /// <summary>
        /// Follows the same value-only pattern as IAGL_LongAsFloat, with a float going in and an
        /// int coming out.
        /// </summary>
        public int IAGL_FloatAsLong(float Var)
        {
            return AGL_FloatAsLong(Var);
        }

        /// <summary>
        /// RW points at AGL4.DATA_RW40_, with a trailing underscore, which is not the
        /// AGL4.DATA_RW40 type that the symbolic methods below take by ref. The struct must stay at
        /// a fixed address for the call.
        /// </summary>
        public unsafe int IAGL_Text2DataRW(byte* Text, AGL4.DATA_RW40_* RW)
        {
            return AGL_Text2DataRW(Text, RW);
        }

        /// <summary>
        /// Takes the same two arguments as IAGL_Text2DataRW in reverse order: the struct pointer
        /// comes first and the text pointer second.
        /// </summary>
        public unsafe int IAGL_DataRW2Text(AGL4.DATA_RW40_* RW, byte* Text)
        {
            return AGL_DataRW2Text(RW, Text);
        }

        /// <summary>
        /// SysTime can be the address of a local AGL4.SYSTEMTIME taken with the &amp; operator,
        /// since a stack local needs no pinning. Buff must be fixed if it lies inside a managed
        /// array.
        /// </summary>
        public unsafe int IAGL_S7DT2SysTime(byte* Buff, AGL4.SYSTEMTIME* SysTime)
        {
            return AGL_S7DT2SysTime(Buff, SysTime);
        }

        /// <summary>
        /// Reverses the parameter order of IAGL_S7DT2SysTime, with the SYSTEMTIME pointer first and
        /// the byte buffer second.
        /// </summary>
        public unsafe int IAGL_SysTime2S7DT(AGL4.SYSTEMTIME* SysTime, byte* Buff)
        {
            return AGL_SysTime2S7DT(SysTime, Buff);
        }

        /// <summary>
        /// Neither argument is a managed array, so both can be addresses of locals of type AGL4.TOD
        /// and AGL4.SYSTEMTIME.
        /// </summary>
        public unsafe int IAGL_TOD2SysTime(AGL4.TOD* pTOD, AGL4.SYSTEMTIME* SysTime)
        {
            return AGL_TOD2SysTime(pTOD, SysTime);
        }

        /// <summary>
        /// The SYSTEMTIME pointer leads here, which is the reverse of IAGL_TOD2SysTime.
        /// </summary>
        public unsafe int IAGL_SysTime2TOD(AGL4.SYSTEMTIME* SysTime, AGL4.TOD* pTOD)
        {
            return AGL_SysTime2TOD(SysTime, pTOD);
        }

        /// <summary>
        /// Uses out parameters instead of pointers, so it needs no unsafe context. year, month and
        /// day hold exactly what AGL_S7Date2YMD assigns.
        /// </summary>
        public int IAGL_S7Date2YMD(ushort date, out ushort year, out ushort month, out ushort day)
        {
            return AGL_S7Date2YMD(date, out year, out month, out day);
        }

        /// <summary>
        /// pKG comes first and pFloat second. AnzFloats is passed on unchanged, and nothing here
        /// checks either buffer against it.
        /// </summary>
        public unsafe int IAGL_Float2KG(ushort* pKG, float* pFloat, int AnzFloats)
        {
            return AGL_Float2KG(pKG, pFloat, AnzFloats);
        }

        /// <summary>
        /// The float pointer leads here, which is the reverse of IAGL_Float2KG.
        /// </summary>
        public unsafe int IAGL_KG2Float(float* pFloat, ushort* pKG, int AnzFloats)
        {
            return AGL_KG2Float(pFloat, pKG, AnzFloats);
        }

        /// <summary>
        /// The KG side is a uint* instead of the ushort* used by IAGL_Float2KG, so each KG element
        /// occupies four bytes instead of two. For AnzFloats = 10, that means 40 bytes behind pKG
        /// rather than 20.
        /// </summary>
        public unsafe int IAGL_Float2DWKG(uint* pKG, float* pFloat, int AnzFloats)
        {
            return AGL_Float2DWKG(pKG, pFloat, AnzFloats);
        }

        /// <summary>
        /// This is the four-byte KG counterpart of IAGL_KG2Float, with the float pointer leading.
        /// </summary>
        public unsafe int IAGL_DWKG2Float(float* pFloat, uint* pKG, int AnzFloats)
        {
            return AGL_DWKG2Float(pFloat, pKG, AnzFloats);
        }

        /// <summary>
        /// ConnNr arrives as an nint address here, while Disconnect, Receive and Send take it as an
        /// int value. The caller therefore passes a memory location to this call rather than a
        /// number. ConnInfo and UserVal are addresses as well.
        /// </summary>
        public int IAGL_RFC1006_Connect(int DevNr, int PlcNr, nint ConnNr, nint ConnInfo, int Timeout, nint UserVal)
        {
            return AGL_RFC1006_Connect(DevNr, PlcNr, ConnNr, ConnInfo, Timeout, UserVal);
        }

        /// <summary>
        /// Takes ConnNr by value, unlike IAGL_RFC1006_Connect. Timeout and UserVal pass through
        /// with no defaults applied here.
        /// </summary>
        public int IAGL_RFC1006_Disconnect(int ConnNr, int Timeout, nint UserVal)
        {
            return AGL_RFC1006_Disconnect(ConnNr, Timeout, UserVal);
        }

        /// <summary>
        /// Buff and BuffLen describe the caller's buffer as an address plus a length. ReceivedLen
        /// is a separate address, not an int, so the caller must provide memory for it as well.
        /// </summary>
        public int IAGL_RFC1006_Receive(int ConnNr, nint Buff, int BuffLen, nint ReceivedLen, int Timeout, nint UserVal)
        {
            return AGL_RFC1006_Receive(ConnNr, Buff, BuffLen, ReceivedLen, Timeout, UserVal);
        }

        /// <summary>
        /// Unlike IAGL_RFC1006_Receive, this has no length output: only the buffer address and
        /// BuffLen are passed.
        /// </summary>
        public int IAGL_RFC1006_Send(int ConnNr, nint Buff, int BuffLen, int Timeout, nint UserVal)
        {
            return AGL_RFC1006_Send(ConnNr, Buff, BuffLen, Timeout, UserVal);
        }

        /// <summary>
        /// Returns the nint from AGL_calloc as is. This class keeps no record of allocations, so
        /// the caller holds the only reference to the returned address.
        /// </summary>
        public nint IAGL_calloc(int Size, int Anz)
        {
            return AGL_calloc(Size, Anz);
        }

        /// <summary>
        /// The destination comes before the source, and the nint returned by AGL_memcpy is handed
        /// back unchanged.
        /// </summary>
        public nint IAGL_memcpy(nint DestPtr, nint SrcPtr, int Len)
        {
            return AGL_memcpy(DestPtr, SrcPtr, Len);
        }

        /// <summary>
        /// Has the same parameter list and order as IAGL_memcpy, with DestPtr first.
        /// </summary>
        public nint IAGL_memmove(nint DestPtr, nint SrcPtr, int Len)
        {
            return AGL_memmove(DestPtr, SrcPtr, Len);
        }

        /// <summary>
        /// This is the only void member here, so it reports no status code to the caller.
        /// </summary>
        public void IAGL_free(nint Ptr)
        {
            AGL_free(Ptr);
        }

        /// <summary>
        /// Flags is a 64-bit ulong passed through without masking, so all of its bits reach
        /// AGL_EnableUTF8SupportForFunctionsGroup.
        /// </summary>
        public int IAGL_EnableUTF8SupportForFunctionsGroup(ulong Flags)
        {
            return AGL_EnableUTF8SupportForFunctionsGroup(Flags);
        }

        /// <summary>
        /// FileName is a byte array rather than a string, so the caller picks the encoding and any
        /// terminator. Handle is an out parameter set by AGL_WLD_OpenFile.
        /// </summary>
        public int IAGL_WLD_OpenFile(byte[] FileName, int Access, out nint Handle)
        {
            return AGL_WLD_OpenFile(FileName, Access, out Handle);
        }

        /// <summary>
        /// Takes the handle by value. Since no open handles are tracked here, closing each one is
        /// up to the caller.
        /// </summary>
        public int IAGL_WLD_CloseFile(nint Handle)
        {
            return AGL_WLD_CloseFile(Handle);
        }

        /// <summary>
        /// Key and Len are separate arguments, and nothing here ties Len to Key.Length, so the
        /// caller has to keep the two consistent.
        /// </summary>
        public int IAGL_WLD_OpenFileEncrypted(byte[] FileName, int Access, byte[] Key, uint Len, out nint Handle)
        {
            return AGL_WLD_OpenFileEncrypted(FileName, Access, Key, Len, out Handle);
        }

        /// <summary>
        /// Takes two file names as byte arrays, one for input and one for output, plus Access and
        /// the Key/Len pair.
        /// </summary>
        public int IAGL_WLD_EncryptFile(byte[] InFileName, byte[] OutFileName, int Access, byte[] Key, uint Len)
        {
            return AGL_WLD_EncryptFile(InFileName, OutFileName, Access, Key, Len);
        }

        /// <summary>
        /// Same as IAGL_WLD_EncryptFile, but with no Access argument.
        /// </summary>
        public int IAGL_WLD_DecryptFile(byte[] InFileName, byte[] OutFileName, byte[] Key, uint Len)
        {
            return AGL_WLD_DecryptFile(InFileName, OutFileName, Key, Len);
        }

        /// <summary>
        /// pBC is a raw address rather than an out parameter, unlike IAGL_WLD_ReadBlockCount below,
        /// so the caller allocates the memory it points to.
        /// </summary>
        public int IAGL_WLD_ReadAllBlockCount(nint Handle, nint pBC)
        {
            return AGL_WLD_ReadAllBlockCount(Handle, pBC);
        }

        public int IAGL_WLD_ReadBlockCount(nint Handle, int BlockType, out int BlockCount)
        {
            return AGL_WLD_ReadBlockCount(Handle, BlockType, out BlockCount);
        }

        /// <summary>
        /// BlockCount is ref, so the caller's value goes into the call and whatever
        /// AGL_WLD_ReadBlockList leaves there comes back. BlockList is the caller's ushort array,
        /// passed as is.
        /// </summary>
        public int IAGL_WLD_ReadBlockList(nint Handle, int BlockType, ref int BlockCount, ushort[] BlockList)
        {
            return AGL_WLD_ReadBlockList(Handle, BlockType, ref BlockCount, BlockList);
        }

        public int IAGL_WLD_ReadBlockLen(nint Handle, int BlockType, int BlockNr, out int BlockLen)
        {
            return AGL_WLD_ReadBlockLen(Handle, BlockType, BlockNr, out BlockLen);
        }

        public int IAGL_WLD_DeleteBlocks(nint Handle, byte[] Blocks)
        {
            return AGL_WLD_DeleteBlocks(Handle, Blocks);
        }

        /// <summary>
        /// Length is ref and Buffer is a caller-owned byte array, so they follow the same
        /// in-and-out count pattern as IAGL_WLD_ReadBlockList.
        /// </summary>
        public int IAGL_WLD_GetReport(nint Handle, ref int Length, byte[] Buffer)
        {
            return AGL_WLD_GetReport(Handle, ref Length, Buffer);
        }

        /// <summary>
        /// Combines an int connection number with a WLD handle from IAGL_WLD_OpenFile or
        /// IAGL_WLD_OpenFileEncrypted. Blocks, Timeout and UserVal are forwarded unchanged.
        /// </summary>
        public int IAGL_PLC_Backup(int ConnNr, nint Handle, byte[] Blocks, int Timeout, nint UserVal)
        {
            return AGL_PLC_Backup(ConnNr, Handle, Blocks, Timeout, UserVal);
        }

        /// <summary>
        /// Has the same parameter list as IAGL_PLC_Backup: ConnNr, Handle, Blocks, Timeout and
        /// UserVal.
        /// </summary>
        public int IAGL_PLC_Restore(int ConnNr, nint Handle, byte[] Blocks, int Timeout, nint UserVal)
        {
            return AGL_PLC_Restore(ConnNr, Handle, Blocks, Timeout, UserVal);
        }

        /// <summary>
        /// Needs no WLD handle, only the connection and the Blocks byte array.
        /// </summary>
        public int IAGL_PLC_DeleteBlocks(int ConnNr, byte[] Blocks, int Timeout, nint UserVal)
        {
            return AGL_PLC_DeleteBlocks(ConnNr, Blocks, Timeout, UserVal);
        }

        public int IAGL_SSL_Init()
        {
            return AGL_SSL_Init();
        }

        public int IAGL_SSL_SetLibraryPath(nint LibraryPath)
        {
            return AGL_SSL_SetLibraryPath(LibraryPath);
        }

        public int IAGL_SSL_SetLibraryPathEx(nint LibraryBasePath, nint LibraryNameLibcrypto, nint LibraryNameLibSSL)
        {
            return AGL_SSL_SetLibraryPathEx(LibraryBasePath, LibraryNameLibcrypto, LibraryNameLibSSL);
        }

        /// <summary>
        /// LibraryPath is an address and MaxLen an int, so the caller supplies the memory and its
        /// size.
        /// </summary>
        public int IAGL_SSL_GetLibraryPath(nint LibraryPath, int MaxLen)
        {
            return AGL_SSL_GetLibraryPath(LibraryPath, MaxLen);
        }

        public int IAGL_SSL_AddTrustedCertificateFromDERFile(nint FileWithPath)
        {
            return AGL_SSL_AddTrustedCertificateFromDERFile(FileWithPath);
        }

        public int IAGL_SSL_AddTrustedCertificateFromPEMFile(nint FileWithPath)
        {
            return AGL_SSL_AddTrustedCertificateFromPEMFile(FileWithPath);
        }

        /// <summary>
        /// The certificate comes as an address plus a length, unlike the two file-based variants,
        /// which take a single path address.
        /// </summary>
        public int IAGL_SSL_AddTrustedCertificateFromBuffer(nint DERCert, int CertLen)
        {
            return AGL_SSL_AddTrustedCertificateFromBuffer(DERCert, CertLen);
        }

        /// <summary>
        /// Count and Cert are addresses. OnlyUntrusted is an int and goes through unconverted,
        /// unlike autoExpand in IAGL_Symbolic_LoadTIAProjectSymbols.
        /// </summary>
        public int IAGL_SSL_GetPlcCommunicationCertificates(int DevNr, int PlcNr, nint Count, nint Cert, int OnlyUntrusted)
        {
            return AGL_SSL_GetPlcCommunicationCertificates(DevNr, PlcNr, Count, Cert, OnlyUntrusted);
        }

        public int IAGL_SSL_ResetCertificateStore()
        {
            return AGL_SSL_ResetCertificateStore();
        }

        /// <summary>
        /// symbolicRW and sError are raw addresses and num is passed as is, so the caller sizes
        /// both blocks to match num.
        /// </summary>
        public int IAGL_Symbolic_ReadMixEx(int connNr, nint symbolicRW, int num, nint sError, int timeout, nint userVal)
        {
            return AGL_Symbolic_ReadMixEx(connNr, symbolicRW, num, sError, timeout, userVal);
        }

        public int IAGL_Symbolic_WriteMixEx(int connNr, nint symbolicRW, int num, nint sError, int timeout, nint userVal)
        {
            return AGL_Symbolic_WriteMixEx(connNr, symbolicRW, num, sError, timeout, userVal);
        }

        public int IAGL_Symbolic_LoadTIAProjectSymbols(byte[] projectFile, ref nint rootSchemaNodeHandle, bool autoExpand)
        {
            // This is one of the few members that changes an argument: the bool is mapped to an
            // int, so autoExpand = true arrives as 1 and false as 0. rootSchemaNodeHandle is ref,
            // so the handle set by the callee reaches the caller.
            return AGL_Symbolic_LoadTIAProjectSymbols(projectFile, ref rootSchemaNodeHandle, autoExpand ? 1 : 0);
        }

        public int IAGL_Symbolic_LoadTIAProjectSymbolsWithFilter(byte[] projectFile, ref nint rootSchemaNodeHandle, byte[] symbolFilter, AGL4.TiaFilterFlags flags, ref int errorLine, ref int errorPos)
        {
            // (uint)flags passes the enum's underlying value, so a TiaFilterFlags value of 3
            // arrives as 3u. errorLine and errorPos are ref and come back with whatever the callee
            // leaves there.
            return AGL_Symbolic_LoadTIAProjectSymbolsWithFilter(projectFile, ref rootSchemaNodeHandle, symbolFilter, (uint)flags, ref errorLine, ref errorPos);
        }

        /// <summary>
        /// This is the single release call in this group for nint handles taken by ref from the
        /// load, child and access methods.
        /// </summary>
        public int IAGL_Symbolic_FreeHandle(nint handle)
        {
            return AGL_Symbolic_FreeHandle(handle);
        }

        public int IAGL_Symbolic_SaveAGLinkSymbolsToFile(nint rootNodeHandle, byte[] aGLinkSymbolsFile)
        {
            return AGL_Symbolic_SaveAGLinkSymbolsToFile(rootNodeHandle, aGLinkSymbolsFile);
        }

        public int IAGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(nint rootNodeHandle, byte[] aGLinkSymbolsFile, byte[] symbolFilter, AGL4.AglFilterFlags flags, ref int errorLine, ref int errorPos)
        {
            // Uses the same uint cast as IAGL_Symbolic_LoadTIAProjectSymbolsWithFilter, applied
            // here to AGL4.AglFilterFlags.
            return AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(rootNodeHandle, aGLinkSymbolsFile, symbolFilter, (uint)flags, ref errorLine, ref errorPos);
        }

        public int IAGL_Symbolic_LoadAGLinkSymbolsFromFile(byte[] aGLinkSymbolsFile, ref nint rootNodeHandle)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromFile(aGLinkSymbolsFile, ref rootNodeHandle);
        }

        public int IAGL_Symbolic_LoadAGLinkSymbolsFromPLC(int connection, ref nint rootNodeHandle)
        {
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLC(connection, ref rootNodeHandle);
        }

        public int IAGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(int connection, ref nint rootNodeHandle, uint flags)
        {
            // Identical to IAGL_Symbolic_LoadAGLinkSymbolsFromPLC apart from the extra flags,
            // which are already a uint and so need no cast.
            return AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(connection, ref rootNodeHandle, flags);
        }

        public int IAGL_Symbolic_GetChildCount(nint nodeHandle, ref int childCount)
        {
            return AGL_Symbolic_GetChildCount(nodeHandle, ref childCount);
        }

        /// <summary>
        /// childIndex is an int passed through unchanged; its valid range is given by what
        /// IAGL_Symbolic_GetChildCount reports.
        /// </summary>
        public int IAGL_Symbolic_GetChild(nint nodeHandle, int childIndex, ref nint childNodeHandle)
        {
            return AGL_Symbolic_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        public int IAGL_Symbolic_GetChildByName(nint nodeHandle, byte[] childName, ref nint childNodeHandle)
        {
            return AGL_Symbolic_GetChildByName(nodeHandle, childName, ref childNodeHandle);
        }

        public int IAGL_Symbolic_GetName(nint nodeHandle, ref byte[] nameBuffer, int nameBufferLen, ref int nameLen)
        {
            // nameBuffer is declared ref but forwarded without ref, so the callee can change the
            // array's contents but never replace the caller's array reference.
            return AGL_Symbolic_GetName(nodeHandle, nameBuffer, nameBufferLen, ref nameLen);
        }

        public int IAGL_Symbolic_GetLocalOffset(nint nodeHandle, ref uint localByteOffset, ref uint localBitOffset)
        {
            return AGL_Symbolic_GetLocalOffset(nodeHandle, ref localByteOffset, ref localBitOffset);
        }

        public int IAGL_Symbolic_GetSystemType(nint nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemType(nodeHandle, ref systemType);
        }

        public int IAGL_Symbolic_GetHierarchyType(nint nodeHandle, ref AGL4.HierarchyType hierarchyType)
        {
            return AGL_Symbolic_GetHierarchyType(nodeHandle, ref hierarchyType);
        }

        public int IAGL_Symbolic_GetArrayDimensionCount(nint arrayNodeHandle, ref int dimensionCount)
        {
            return AGL_Symbolic_GetArrayDimensionCount(arrayNodeHandle, ref dimensionCount);
        }

        /// <summary>
        /// dimension selects one dimension, and lower and upper return its bounds.
        /// IAGL_Symbolic_GetArrayDimensionCount gives how many dimensions there are.
        /// </summary>
        public int IAGL_Symbolic_GetArrayDimension(nint arrayNodeHandle, int dimension, ref int lower, ref int upper)
        {
            return AGL_Symbolic_GetArrayDimension(arrayNodeHandle, dimension, ref lower, ref upper);
        }

        public int IAGL_Symbolic_GetMaxStringSize(nint stringNodeHandle, ref int stringSize)
        {
            return AGL_Symbolic_GetMaxStringSize(stringNodeHandle, ref stringSize);
        }

        public int IAGL_Symbolic_GetValueType(nint nodeHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetValueType(nodeHandle, ref valueType);
        }

        public int IAGL_Symbolic_GetTypeState(nint nodeHandle, ref AGL4.TypeState typeState)
        {
            return AGL_Symbolic_GetTypeState(nodeHandle, ref typeState);
        }

        public int IAGL_Symbolic_GetSegmentType(nint nodeHandle, ref AGL4.SegmentType segementType)
        {
            return AGL_Symbolic_GetSegmentType(nodeHandle, ref segementType);
        }

        public int IAGL_Symbolic_GetPermissionType(nint nodeHandle, ref AGL4.PermissionType permissionType)
        {
            return AGL_Symbolic_GetPermissionType(nodeHandle, ref permissionType);
        }

        public int IAGL_Symbolic_EscapeString(byte[] rawString, ref byte[] escapedString, int escapedStringMaxSize, ref int errorPosition)
        {
            // As with IAGL_Symbolic_GetName, escapedString is ref here but forwarded by value, so
            // only the contents of the caller's existing array can change.
            return AGL_Symbolic_EscapeString(rawString, escapedString, escapedStringMaxSize, ref errorPosition);
        }

        /// <summary>
        /// errorPosition is ref, so it comes back alongside foundNodeHandle with whatever value the
        /// callee assigns.
        /// </summary>
        public int IAGL_Symbolic_GetNodeByPath(nint nodeHandle, byte[] itemPath, ref nint foundNodeHandle, ref int errorPosition)
        {
            return AGL_Symbolic_GetNodeByPath(nodeHandle, itemPath, ref foundNodeHandle, ref errorPosition);
        }

        /// <summary>
        /// indexSize is a nuint, so its width follows the process pointer size rather than being
        /// fixed at 32 bits.
        /// </summary>
        public int IAGL_Symbolic_GetIndexSize(nint indexNodeHandle, ref nuint indexSize)
        {
            return AGL_Symbolic_GetIndexSize(indexNodeHandle, ref indexSize);
        }

        public int IAGL_Symbolic_GetIndex(nint indexNodeHandle, int element, ref int value)
        {
            return AGL_Symbolic_GetIndex(indexNodeHandle, element, ref value);
        }

        /// <summary>
        /// Also returns a nuint, whereas IAGL_Symbolic_GetArrayIndexAsLinearIndex below reports its
        /// linear index as an int.
        /// </summary>
        public int IAGL_Symbolic_GetLinearIndex(nint indexNodeHandle, ref nuint value)
        {
            return AGL_Symbolic_GetLinearIndex(indexNodeHandle, ref value);
        }

        public int IAGL_Symbolic_GetArrayElementCount(nint arrayNodeHandle, ref int elementCount)
        {
            return AGL_Symbolic_GetArrayElementCount(arrayNodeHandle, ref elementCount);
        }

        public int IAGL_Symbolic_Expand(nint nodeHandle, int depth)
        {
            return AGL_Symbolic_Expand(nodeHandle, depth);
        }

        public int IAGL_Symbolic_Collapse(nint nodeHandle)
        {
            return AGL_Symbolic_Collapse(nodeHandle);
        }

        public int IAGL_Symbolic_GetSystemScope(nint nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetSystemScope(nodeHandle, ref systemType);
        }

        public int IAGL_Symbolic_GetSystemTypeState(nint nodeHandle, ref AGL4.SystemTypeState systemTypeState)
        {
            return AGL_Symbolic_GetSystemTypeState(nodeHandle, ref systemTypeState);
        }

        public int IAGL_Symbolic_CreateAccess(nint nodeHandle, ref nint accessHandle)
        {
            return AGL_Symbolic_CreateAccess(nodeHandle, ref accessHandle);
        }

        public int IAGL_Symbolic_CreateAccessByPath(nint parentNodeHandle, byte[] itemPath, ref nint accessHandle, ref int errorPosition)
        {
            return AGL_Symbolic_CreateAccessByPath(parentNodeHandle, itemPath, ref accessHandle, ref errorPosition);
        }

        /// <summary>
        /// dataRW is the AGL4.DATA_RW40 struct passed by ref, not the DATA_RW40_ pointer type used
        /// by IAGL_DataRW2Text. size comes back by ref as well.
        /// </summary>
        public int IAGL_Symbolic_Get_DATA_RW40(nint nodeHandle, ref AGL4.DATA_RW40 dataRW, ref int size)
        {
            return AGL_Symbolic_Get_DATA_RW40(nodeHandle, ref dataRW, ref size);
        }

        public int IAGL_Symbolic_Get_DATA_RW40_ByPath(nint nodeHandle, byte[] itemPath, ref AGL4.DATA_RW40 dataRW, ref int errorPosition, ref int size)
        {
            return AGL_Symbolic_Get_DATA_RW40_ByPath(nodeHandle, itemPath, ref dataRW, ref errorPosition, ref size);
        }

        public int IAGL_Symbolic_GetType(nint nodeHandle, ref nint typeNodeHandle)
        {
            return AGL_Symbolic_GetType(nodeHandle, ref typeNodeHandle);
        }

        public int IAGL_Symbolic_GetAccessBufferSize(nint accessHandle, ref int bufferSize)
        {
            return AGL_Symbolic_GetAccessBufferSize(accessHandle, ref bufferSize);
        }

        public int IAGL_Symbolic_GetAccessBufferElementSize(nint accessHandle, ref int elementSize)
        {
            return AGL_Symbolic_GetAccessBufferElementSize(accessHandle, ref elementSize);
        }

        public int IAGL_Symbolic_GetAccessStringSize(nint accessHandle, ref int stringSize)
        {
            return AGL_Symbolic_GetAccessStringSize(accessHandle, ref stringSize);
        }

        public int IAGL_Symbolic_GetAccessBufferElementCount(nint accessHandle, ref int elementCount)
        {
            return AGL_Symbolic_GetAccessBufferElementCount(accessHandle, ref elementCount);
        }

        public int IAGL_Symbolic_GetAccessElementSystemType(nint accessHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Symbolic_GetAccessElementSystemType(accessHandle, ref systemType);
        }

        public int IAGL_Symbolic_GetAccessElementValueType(nint accessHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Symbolic_GetAccessElementValueType(accessHandle, ref valueType);
        }

        public int IAGL_Symbolic_GetArrayIndexAsLinearIndex(nint arrayNodeHandle, int[] index, int indexCount, ref int linearIndex)
        {
            // index is the caller's int array, and indexCount says how many of its entries are
            // passed; the array length is not checked against indexCount here.
            return AGL_Symbolic_GetArrayIndexAsLinearIndex(arrayNodeHandle, index, indexCount, ref linearIndex);
        }

        public int IAGL_Symbolic_GetArrayLinearIndexAsIndex(nint arrayNodeHandle, int linearIndex, int[] index, int maxIndexCount, ref int indexCount)
        {
            // maxIndexCount gives the room the caller has in index, and indexCount is ref, so the
            // count set by the callee comes back to the caller.
            return AGL_Symbolic_GetArrayLinearIndexAsIndex(arrayNodeHandle, linearIndex, index, maxIndexCount, ref indexCount);
        }

        public int IAGL_Symbolic_CreateArrayAccessByLinearIndex(nint arrayNodeHandle, int linearIndex, ref nint accessHandle)
        {
            return AGL_Symbolic_CreateArrayAccessByLinearIndex(arrayNodeHandle, linearIndex, ref accessHandle);
        }

        public int IAGL_Symbolic_CreateArrayRangeAccessByLinearIndex(nint arrayNodeHandle, int linearIndex, int count, ref nint accessHandle)
        {
            // The range form of IAGL_Symbolic_CreateArrayAccessByLinearIndex, with count added
            // after linearIndex.
            return AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(arrayNodeHandle, linearIndex, count, ref accessHandle);
        }

        public int IAGL_Symbolic_CreateArrayAccessByIndex(nint arrayNodeHandle, int[] index, int indexCount, ref nint accessHandle)
        {
            return AGL_Symbolic_CreateArrayAccessByIndex(arrayNodeHandle, index, indexCount, ref accessHandle);
        }

        public int IAGL_Symbolic_CreateArrayRangeAccessByIndex(nint arrayNodeHandle, int[] index, int indexCount, int count, ref nint accessHandle)
        {
            // The range form of IAGL_Symbolic_CreateArrayAccessByIndex, with count following
            // indexCount.
            return AGL_Symbolic_CreateArrayRangeAccessByIndex(arrayNodeHandle, index, indexCount, count, ref accessHandle);
        }

        public int IAGL_Symbolic_GetAccessBufferUInt8(nint accessHandle, byte[] buffer, int bufferLen, int element, ref byte value)
        {
            // Each buffer getter from here on shares one shape: access handle, caller buffer,
            // bufferLen, element index, then a ref output of the element type. Only the output
            // type changes between them.
            return AGL_Symbolic_GetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferUInt16(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort value)
        {
            return AGL_Symbolic_GetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferUInt32(nint accessHandle, byte[] buffer, int bufferLen, int element, ref uint value)
        {
            return AGL_Symbolic_GetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferUInt64(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ulong value)
        {
            return AGL_Symbolic_GetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferInt8(nint accessHandle, byte[] buffer, int bufferLen, int element, ref sbyte value)
        {
            return AGL_Symbolic_GetAccessBufferInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferInt16(nint accessHandle, byte[] buffer, int bufferLen, int element, ref short value)
        {
            return AGL_Symbolic_GetAccessBufferInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferInt32(nint accessHandle, byte[] buffer, int bufferLen, int element, ref int value)
        {
            return AGL_Symbolic_GetAccessBufferInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferInt64(nint accessHandle, byte[] buffer, int bufferLen, int element, ref long value)
        {
            return AGL_Symbolic_GetAccessBufferInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferFloat32(nint accessHandle, byte[] buffer, int bufferLen, int element, ref float value)
        {
            return AGL_Symbolic_GetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferFloat64(nint accessHandle, byte[] buffer, int bufferLen, int element, ref double value)
        {
            return AGL_Symbolic_GetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Char8 returns a byte, just like UInt8; the two methods differ only in which AGL_ member
        /// they call.
        /// </summary>
        public int IAGL_Symbolic_GetAccessBufferChar8(nint accessHandle, byte[] buffer, int bufferLen, int element, ref byte value)
        {
            return AGL_Symbolic_GetAccessBufferChar8(accessHandle, buffer, bufferLen, element, ref value);
        }

        public int IAGL_Symbolic_GetAccessBufferChar16(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort value)
        {
            return AGL_Symbolic_GetAccessBufferChar16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// The string is written into stringBuffer with room for maxCharCount characters, and
        /// charCount is ref so the length set by the callee comes back.
        /// </summary>
        public int IAGL_Symbolic_GetAccessBufferString8(nint accessHandle, byte[] buffer, int bufferLen, int element, byte[] stringBuffer, int maxCharCount, ref int charCount)
        {
            return AGL_Symbolic_GetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, maxCharCount, ref charCount);
        }

        /// <summary>
        /// Same as the String8 getter but with a ushort array, one element per 16-bit character.
        /// </summary>
        public int IAGL_Symbolic_GetAccessBufferString16(nint accessHandle, byte[] buffer, int bufferLen, int element, ushort[] stringBuffer, int maxCharCount, ref int charCount)
        {
            return AGL_Symbolic_GetAccessBufferString16(accessHandle, buffer, bufferLen, element, stringBuffer, maxCharCount, ref charCount);
        }

        /// <summary>
        /// Splits one element into eight ref parts, with nanoseconds as a uint where the
        /// Date_and_Time variant below uses a ushort millisecond.
        /// </summary>
        public int IAGL_Symbolic_GetAccessBufferS7_DTLParts(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref uint nanoseconds)
        {
            return AGL_Symbolic_GetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref nanoseconds);
        }

        public int IAGL_Symbolic_GetAccessBufferS7_S5TimeParts(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort timeBase, ref ushort timeValue)
        {
            return AGL_Symbolic_GetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element, ref timeBase, ref timeValue);
        }

        /// <summary>
        /// Gives the same element as a single uint millisecond count instead of the timeBase and
        /// timeValue pair from IAGL_Symbolic_GetAccessBufferS7_S5TimeParts.
        /// </summary>
        public int IAGL_Symbolic_GetAccessBufferS7_S5TimeMs(nint accessHandle, byte[] buffer, int bufferLen, int element, ref uint milliseconds)
        {
            return AGL_Symbolic_GetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element, ref milliseconds);
        }

        public int IAGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref ushort millisecond)
        {
            return AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref millisecond);
        }

        public int IAGL_Symbolic_GetAccessBufferS7_Counter(nint accessHandle, byte[] buffer, int bufferLen, int element, ref ushort value)
        {
            return AGL_Symbolic_GetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Each setter from here on mirrors its getter but takes value by value instead of by ref,
        /// while buffer, bufferLen and element keep the same order.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferUInt8(nint accessHandle, byte[] buffer, int bufferLen, int element, byte value)
        {
            return AGL_Symbolic_SetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferUInt16(nint accessHandle, byte[] buffer, int bufferLen, int element, ushort value)
        {
            return AGL_Symbolic_SetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferUInt32(nint accessHandle, byte[] buffer, int bufferLen, int element, uint value)
        {
            return AGL_Symbolic_SetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferUInt64(nint accessHandle, byte[] buffer, int bufferLen, int element, ulong value)
        {
            return AGL_Symbolic_SetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferInt8(nint accessHandle, byte[] buffer, int bufferLen, int element, sbyte value)
        {
            return AGL_Symbolic_SetAccessBufferInt8(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferInt16(nint accessHandle, byte[] buffer, int bufferLen, int element, short value)
        {
            return AGL_Symbolic_SetAccessBufferInt16(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferInt32(nint accessHandle, byte[] buffer, int bufferLen, int element, int value)
        {
            return AGL_Symbolic_SetAccessBufferInt32(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferInt64(nint accessHandle, byte[] buffer, int bufferLen, int element, long value)
        {
            return AGL_Symbolic_SetAccessBufferInt64(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferFloat32(nint accessHandle, byte[] buffer, int bufferLen, int element, float value)
        {
            return AGL_Symbolic_SetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferFloat64(nint accessHandle, byte[] buffer, int bufferLen, int element, double value)
        {
            return AGL_Symbolic_SetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferChar8(nint accessHandle, byte[] buffer, int bufferLen, int element, byte value)
        {
            return AGL_Symbolic_SetAccessBufferChar8(accessHandle, buffer, bufferLen, element, value);
        }

        public int IAGL_Symbolic_SetAccessBufferChar16(nint accessHandle, byte[] buffer, int bufferLen, int element, ushort value)
        {
            return AGL_Symbolic_SetAccessBufferChar16(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// charCount is passed by value, so it must give the number of characters to take from
        /// stringBuffer.
        /// </summary>
        public int IAGL_Symbolic_SetAccessBufferString8(nint accessHandle, byte[] buffer, int bufferLen, int element, byte[] stringBuffer, int charCount)
        {
            return AGL_Symbolic_SetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, charCount);
        }
    }
}
