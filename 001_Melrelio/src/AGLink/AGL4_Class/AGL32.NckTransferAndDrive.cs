/*
 * Implements IAGL members for the NCK, drive and symbolic call groups. Each method forwards to the
 * AGL_ method with the same name minus the leading I. Every wrapper passes its arguments through
 * unchanged and in the same order, and returns that method's int result untouched, so any error
 * code comes straight from the callee. None of these wrappers checks a range, converts a string,
 * copies a buffer or keeps state of its own between calls. Any required call order, such as
 * opening before seeking or allocating before freeing, is not enforced here.
 */
namespace Melrelio.AGLink.AGL4_Class
{
    using Melrelio.AGLink;
    using System;

    internal partial class AGL32 : IAGL
    {
        /// <summary>
        /// OldFileName and NewFileName are raw addresses. The wrapper neither reads nor copies the
        /// memory behind them, so that memory stays owned by the caller.
        /// </summary>
        public int IAGL_NCK_PI_F_RENA(int ConnNr, IntPtr OldFileName, IntPtr NewFileName, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_RENA(ConnNr, OldFileName, NewFileName, Timeout, UserVal);
        }

        /// <summary>
        /// Password is likewise forwarded only as an address; nothing here copies, inspects or
        /// clears the bytes it points to.
        /// </summary>
        public int IAGL_NCK_PI_LOGIN(int ConnNr, IntPtr Password, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_LOGIN(ConnNr, Password, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_F_OPEN(int ConnNr, IntPtr FileName, IntPtr WindowName, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_OPEN(ConnNr, FileName, WindowName, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_F_OPER(int ConnNr, IntPtr FileName, IntPtr WindowName, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_OPER(ConnNr, FileName, WindowName, Timeout, UserVal);
        }

        /// <summary>
        /// SeekMode, SeekPointer, WindowSize and SkipCount reach the callee as plain ints without
        /// any range check here. Out-of-range values show up only in the returned code.
        /// </summary>
        public int IAGL_NCK_PI_F_SEEK(int ConnNr, IntPtr WindowName, int SeekMode, int SeekPointer, int WindowSize, IntPtr CompareString, int SkipCount, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_SEEK(ConnNr, WindowName, SeekMode, SeekPointer, WindowSize, CompareString, SkipCount, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_F_CLOS(int ConnNr, IntPtr WindowName, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_CLOS(ConnNr, WindowName, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_LOGOUT(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_LOGOUT(ConnNr, Timeout, UserVal);
        }

        /// <summary>
        /// Unlike the IntPtr-based file calls above, these names are managed byte arrays. The array
        /// references are passed as given, so a null array reaches the callee as null.
        /// </summary>
        public int IAGL_NCK_PI_F_COPY(int ConnNr, int Direction, byte[] SourceFileName, byte[] DestinationFileName, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_COPY(ConnNr, Direction, SourceFileName, DestinationFileName, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_F_PROR(int ConnNr, byte[] FileName, byte[] Protection, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_F_PROR(ConnNr, FileName, Protection, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_CANCEL(int ConnNr, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_CANCEL(ConnNr, Timeout, UserVal);
        }

        /// <summary>
        /// ToolArea, TNumber and DNumber are forwarded as is. Nothing here checks that the tool or
        /// edge exists before the call.
        /// </summary>
        public int IAGL_NCK_PI_CRCEDN(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_CRCEDN(ConnNr, ToolArea, TNumber, DNumber, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_DELECE(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_DELECE(ConnNr, ToolArea, TNumber, DNumber, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_DELETO(int ConnNr, int ToolArea, int TNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_DELETO(ConnNr, ToolArea, TNumber, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_CREATO(int ConnNr, int ToolArea, int TNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_CREATO(ConnNr, ToolArea, TNumber, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_IBN_SS(int ConnNr, int Switch, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_IBN_SS(ConnNr, Switch, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_MMCSEM(int ConnNr, int ChannelNumber, int FunctionNumber, int SemaValue, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_MMCSEM(ConnNr, ChannelNumber, FunctionNumber, SemaValue, Timeout, UserVal);
        }

        /// <summary>
        /// ToolID is a byte array, followed by ToolNumber and DuploNumber in that order. The TMCRTC
        /// wrapper below adds EdgeNumber after DuploNumber and otherwise keeps the same order.
        /// </summary>
        public int IAGL_NCK_PI_TMCRTO(int ConnNr, int ToolArea, byte[] ToolID, int ToolNumber, int DuploNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_TMCRTO(ConnNr, ToolArea, ToolID, ToolNumber, DuploNumber, Timeout, UserVal);
        }

        public int IAGL_NCK_PI_TMCRTC(int ConnNr, int ToolArea, byte[] ToolID, int ToolNumber, int DuploNumber, int EdgeNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_TMCRTC(ConnNr, ToolArea, ToolID, ToolNumber, DuploNumber, EdgeNumber, Timeout, UserVal);
        }

        /// <summary>
        /// All seven numbers are int, with the source place and magazine before the destination
        /// ones. Swapping any two therefore still compiles and changes which move is requested.
        /// </summary>
        public int IAGL_NCK_PI_TMMVTL(int ConnNr, int ToolArea, int ToolNumber, int SourcePlaceNumber, int SourceMagazineNumber, int DestinationPlaceNumber, int DestinationMagazineNumber, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_PI_TMMVTL(ConnNr, ToolArea, ToolNumber, SourcePlaceNumber, SourceMagazineNumber, DestinationPlaceNumber, DestinationMagazineNumber, Timeout, UserVal);
        }

        /// <summary>
        /// Buff and BuffLen travel separately. Nothing here relates BuffLen to the real size of the
        /// memory at Buff, so the caller must keep the two consistent.
        /// </summary>
        public int IAGL_NCK_CopyToNC(int ConnNr, IntPtr FileNameAsByteField, IntPtr Buff, int BuffLen, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_CopyToNC(ConnNr, FileNameAsByteField, Buff, BuffLen, Timeout, UserVal);
        }

        /// <summary>
        /// NeededLen is an IntPtr passed by value. Any length the callee reports can only come back
        /// by being written into the memory at that address, not through the return value.
        /// </summary>
        public int IAGL_NCK_CopyFromNC(int ConnNr, IntPtr FileNameAsByteField, IntPtr Buff, int BuffLen, IntPtr NeededLen, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_CopyFromNC(ConnNr, FileNameAsByteField, Buff, BuffLen, NeededLen, Timeout, UserVal);
        }

        /// <summary>
        /// BuffAsPointer and BuffLen are both addresses passed by value, so whatever the callee
        /// produces for them is written into the caller's memory behind those addresses.
        /// </summary>
        public int IAGL_NCK_CopyFromNCAlloc(int ConnNr, IntPtr FileNameAsByteField, IntPtr BuffAsPointer, IntPtr BuffLen, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_CopyFromNCAlloc(ConnNr, FileNameAsByteField, BuffAsPointer, BuffLen, Timeout, UserVal);
        }

        /// <summary>
        /// Takes only the buffer address and no connection number, and forwards it unchanged.
        /// </summary>
        public int IAGL_NCK_FreeBuff(IntPtr Buff)
        {
            return AGL_NCK_FreeBuff(Buff);
        }

        public int IAGL_NCK_CopyFileToNC(int ConnNr, IntPtr NCFileNameAsByteField, IntPtr PCFileNameAsByteField, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_CopyFileToNC(ConnNr, NCFileNameAsByteField, PCFileNameAsByteField, Timeout, UserVal);
        }

        public int IAGL_NCK_CopyFileFromNC(int ConnNr, IntPtr NCFileNameAsByteField, IntPtr PCFileNameAsByteField, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_CopyFileFromNC(ConnNr, NCFileNameAsByteField, PCFileNameAsByteField, Timeout, UserVal);
        }

        /// <summary>
        /// pn is passed by ref, so the callee works on the caller's NOTIFICATION variable itself
        /// rather than a copy. Any change it makes is visible to the caller after return.
        /// </summary>
        public int IAGL_NCK_SetConnProgressNotification(int ConnNr, ref AGL4.NOTIFICATION pn)
        {
            return AGL_NCK_SetConnProgressNotification(ConnNr, ref pn);
        }

        /// <summary>
        /// Num is a count forwarded without a check against the memory at Buff. The Ex variant
        /// below has an identical parameter list, so calling the wrong one still compiles.
        /// </summary>
        public int IAGL_Drive_ReadMix(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_Drive_ReadMix(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public int IAGL_Drive_ReadMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_Drive_ReadMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public int IAGL_Drive_WriteMix(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_Drive_WriteMix(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public int IAGL_Drive_WriteMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal)
        {
            return AGL_Drive_WriteMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }

        /// <summary>
        /// CycleTime is passed by ref, like CheckSums and Communication in the next two wrappers.
        /// Values the callee stores land directly in the caller's struct.
        /// </summary>
        public int IAGL_ReadConfiguredCycleTime(int ConnNr, ref AGL4.CYCLETIME CycleTime, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadConfiguredCycleTime(ConnNr, ref CycleTime, Timeout, UserVal);
        }

        public int IAGL_ReadChecksums(int ConnNr, ref AGL4.CHECKSUMS CheckSums, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadChecksums(ConnNr, ref CheckSums, Timeout, UserVal);
        }

        public int IAGL_ReadCommunicationParas(int ConnNr, ref AGL4.COMMUNICATION Communication, int Timeout, IntPtr UserVal)
        {
            return AGL_ReadCommunicationParas(ConnNr, ref Communication, Timeout, UserVal);
        }

        /// <summary>
        /// Init takes no timeout or user value. The Opt address it receives is the same kind of
        /// value later passed to the read, end, notification, delete, result and wait wrappers, and
        /// no wrapper keeps a copy of it, so the caller must hold on to it.
        /// </summary>
        public int IAGL_NCK_InitOptReadMixEx(int ConnNr, IntPtr Buff, int Num, IntPtr Opt)
        {
            return AGL_NCK_InitOptReadMixEx(ConnNr, Buff, Num, Opt);
        }

        public int IAGL_NCK_ReadOptReadMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_ReadOptReadMixEx(ConnNr, Opt, Timeout, UserVal);

        }

        /// <summary>
        /// End takes only Opt, with no connection number or timeout, unlike the Init and Read calls
        /// that precede it.
        /// </summary>
        public int IAGL_NCK_EndOptReadMixEx(IntPtr Opt)
        {
            return AGL_NCK_EndOptReadMixEx(Opt);
        }

        public int IAGL_NCK_InitOptWriteMixEx(int ConnNr, IntPtr Buff, int Num, IntPtr Opt)
        {
            return AGL_NCK_InitOptWriteMixEx(ConnNr, Buff, Num, Opt);
        }

        public int IAGL_NCK_WriteOptWriteMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal)
        {
            return AGL_NCK_WriteOptWriteMixEx(ConnNr, Opt, Timeout, UserVal);
        }

        public int IAGL_NCK_EndOptWriteMixEx(IntPtr Opt)
        {
            return AGL_NCK_EndOptWriteMixEx(Opt);
        }

        /// <summary>
        /// N is passed by ref in the same way as pn in SetConnProgressNotification.
        /// </summary>
        public int IAGL_NCK_SetOptNotification(IntPtr Opt, ref AGL4.NOTIFICATION N)
        {
            return AGL_NCK_SetOptNotification(Opt, ref N);
        }

        public int IAGL_NCK_DeleteOptJob(int ConnNr, IntPtr Opt)
        {
            return AGL_NCK_DeleteOptJob(ConnNr, Opt);
        }

        /// <summary>
        /// R is an address, so the job result can only reach the caller through the memory it
        /// points to.
        /// </summary>
        public int IAGL_NCK_GetOptJobResult(int ConnNr, IntPtr Opt, IntPtr R)
        {
            return AGL_NCK_GetOptJobResult(ConnNr, Opt, R);
        }

        public int IAGL_NCK_WaitForOptJob(int ConnNr, IntPtr Opt)
        {
            return AGL_NCK_WaitForOptJob(ConnNr, Opt);
        }

        /// <summary>
        /// Unlike LoadGUD below, Load takes no connection number. RootNodeHandle is passed by ref,
        /// so a handle the callee sets ends up in the caller's variable.
        /// </summary>
        public int IAGL_NCK_Symbolic_Load(ref AGL4.NckNodeHandle RootNodeHandle, AGL4.NCK_NcSoftware NckNcSoftware)
        {
            return AGL_NCK_Symbolic_Load(ref RootNodeHandle, NckNcSoftware);
        }

        public int IAGL_NCK_Symbolic_LoadGUD(int ConnNr, ref AGL4.NckNodeHandle RootNodeHandle)
        {
            return AGL_NCK_Symbolic_LoadGUD(ConnNr, ref RootNodeHandle);
        }

        /// <summary>
        /// The handle is passed by ref, so the callee may change the caller's variable as well as
        /// release what it refers to.
        /// </summary>
        public int IAGL_NCK_Symbolic_FreeRootHandle(ref AGL4.NckNodeHandle RootNodeHandle)
        {
            return AGL_NCK_Symbolic_FreeRootHandle(ref RootNodeHandle);
        }

        /// <summary>
        /// NameBufferLen is forwarded separately from NameBuffer.Length, and nothing here compares
        /// the two. NameLength comes back through the ref parameter.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNodeName(ref AGL4.NckNodeHandle NodeHandle, byte[] NameBuffer, int NameBufferLen, ref int NameLength)
        {
            return AGL_NCK_Symbolic_GetNodeName(ref NodeHandle, NameBuffer, NameBufferLen, ref NameLength);
        }

        /// <summary>
        /// Success is an out parameter. The language requires the callee to assign it before a
        /// normal return, and because it is forwarded directly, the caller's own variable is the
        /// one assigned.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNextSibling(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle SiblingNodeHandle, out int Success)
        {
            return AGL_NCK_Symbolic_GetNextSibling(ref NodeHandle, ref SiblingNodeHandle, out Success);
        }

        public int IAGL_NCK_Symbolic_GetFirstChild(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle ChildNodeHandle, out int Success)
        {
            return AGL_NCK_Symbolic_GetFirstChild(ref NodeHandle, ref ChildNodeHandle, out Success);
        }

        /// <summary>
        /// HasChilds comes back as an int rather than a bool.
        /// </summary>
        public int IAGL_NCK_Symbolic_HasChilds(ref AGL4.NckNodeHandle NodeHandle, out int HasChilds)
        {
            return AGL_NCK_Symbolic_HasChilds(ref NodeHandle, out HasChilds);
        }

        public int IAGL_NCK_Symbolic_GetChildCount(ref AGL4.NckNodeHandle NodeHandle, ref int ChildCount)
        {
            return AGL_NCK_Symbolic_GetChildCount(ref NodeHandle, ref ChildCount);
        }

        public int IAGL_NCK_Symbolic_GetNodeType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_NodeType NodeType)
        {
            return AGL_NCK_Symbolic_GetNodeType(ref NodeHandle, ref NodeType);
        }

        public int IAGL_NCK_Symbolic_GetDataType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_DDEVarFormat DataType)
        {
            return AGL_NCK_Symbolic_GetDataType(ref NodeHandle, ref DataType);
        }

        public int IAGL_NCK_Symbolic_GetAttributes(ref AGL4.NckNodeHandle NodeHandle, ref int Attributes)
        {
            return AGL_NCK_Symbolic_GetAttributes(ref NodeHandle, ref Attributes);
        }

        public int IAGL_NCK_Symbolic_GetBTSSItemName(ref AGL4.NckNodeHandle NodeHandle, byte[] NameBuffer, int NameBufferLen, ref int NameLength)
        {
            return AGL_NCK_Symbolic_GetBTSSItemName(ref NodeHandle, NameBuffer, NameBufferLen, ref NameLength);
        }

        /// <summary>
        /// ErrorPosition is passed by ref, so a position the callee writes is visible to the
        /// caller.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNodeByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] ItemPath, ref AGL4.NckNodeHandle NodeHandle, ref int ErrorPosition)
        {
            return AGL_NCK_Symbolic_GetNodeByBTSSItem(ref RootNodeHandle, ItemPath, ref NodeHandle, ref ErrorPosition);
        }

        public int IAGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] BtssItem, IntPtr DataRW, ref int ErrorPosition)
        {
            return AGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref RootNodeHandle, BtssItem, DataRW, ref ErrorPosition);
        }

        public int IAGL_NCK_Symbolic_GetNCKDataRW(ref AGL4.NckNodeHandle NodeHandle, IntPtr DataRW)
        {
            return AGL_NCK_Symbolic_GetNCKDataRW(ref NodeHandle, DataRW);
        }

        public int IAGL_NCK_Symbolic_GetArrayDimensionCount(ref AGL4.NckNodeHandle ArrayNodeHandle, ref int DimensionCount)
        {
            return AGL_NCK_Symbolic_GetArrayDimensionCount(ref ArrayNodeHandle, ref DimensionCount);
        }

        /// <summary>
        /// DimensionIndex is forwarded without a check against the count from
        /// GetArrayDimensionCount.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetArrayDimensionSize(ref AGL4.NckNodeHandle ArrayNodeHandle, int DimensionIndex, ref int Size)
        {
            return AGL_NCK_Symbolic_GetArrayDimensionSize(ref ArrayNodeHandle, DimensionIndex, ref Size);
        }
    }
}
