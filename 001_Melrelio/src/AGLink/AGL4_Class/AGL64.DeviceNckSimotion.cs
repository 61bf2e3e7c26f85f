/*
 * Exposes the IAGL interface on AGL64 by passing each call straight to the AGL_ method of the same
 * name, with the IAGL_ prefix removed. Each wrapper passes its arguments through in the same order
 * and returns the callee's result untouched. There is no validation, exception handling or error
 * translation here. Only IAGL_Simotion_LoadSTISymbols changes an argument on the way. The grouping
 * covers variable-list files, mixed and cyclic reads, PI services, file copies, optimized jobs,
 * symbol trees, drives, device setup and job handling; any call order or buffer ownership rules
 * belong to the callees.
 */
using System;

namespace Melrelio.AGLink.AGL4_Class
{
    internal partial class AGL64 : IAGL
    {
        #region AGL_OO methods
        /// <summary>
        /// Line and Name are arrays passed by reference, so anything the callee writes into them
        /// shows up in the caller's arrays. NameLen is not compared with Name.Length here, so a
        /// mismatch reaches the callee as given.
        /// </summary>
        public int IAGL_NCK_CheckNSKVarLine(byte[] Line, nint pRW, byte[] Name, int NameLen)
        {
            return AGL_NCK_CheckNSKVarLine(Line, pRW, Name, NameLen);
        }
        /// <summary>
        /// The ref parameters let the callee replace the caller's two pointer variables, so after
        /// return they hold whatever the callee stored. IAGL_NCK_FreeVarBuff takes the same pair of
        /// ref pointers plus a count.
        /// </summary>
        public int IAGL_NCK_ReadNSKVarFile(byte[] FileName, ref nint ppRW, ref nint pName)
        {
            return AGL_NCK_ReadNSKVarFile(FileName, ref ppRW, ref pName);
        }
        /// <summary>
        /// Same shape as the NSK line check, with every argument passed through unchanged.
        /// </summary>
        public int IAGL_NCK_CheckCSVVarLine(byte[] Line, nint pRW, byte[] Name, int NameLen)
        {
            return AGL_NCK_CheckCSVVarLine(Line, pRW, Name, NameLen);
        }
        /// <summary>
        /// Same ref-pointer pattern as IAGL_NCK_ReadNSKVarFile: the caller's ppRW and pName
        /// variables may be overwritten by the callee.
        /// </summary>
        public int IAGL_NCK_ReadCSVVarFile(byte[] FileName, ref nint ppRW, ref nint pName)
        {
            return AGL_NCK_ReadCSVVarFile(FileName, ref ppRW, ref pName);
        }
        public int IAGL_NCK_ReadGUDVarFile(byte[] FileName, ref nint ppRW, ref nint pName)
        {
            return AGL_NCK_ReadGUDVarFile(FileName, ref ppRW, ref pName);
        }
        /// <summary>
        /// Adds GUDNr and Area to the plain GUD reader. Both go through as plain ints with no range
        /// check here.
        /// </summary>
        public int IAGL_NCK_ReadGUDVarFileEx(byte[] FileName, int GUDNr, int Area, ref nint ppRW, ref nint pName)
        {
            return AGL_NCK_ReadGUDVarFileEx(FileName, GUDNr, Area, ref ppRW, ref pName);
        }
        /// <summary>
        /// Because both pointers are taken by ref, the callee can change the caller's own variables
        /// as well as the memory behind them. Anz is passed as given.
        /// </summary>
        public int IAGL_NCK_FreeVarBuff(ref nint ppRW, ref nint pName, int Anz)
        {
            return AGL_NCK_FreeVarBuff(ref ppRW, ref pName, Anz);
        }
        /// <summary>
        /// Unlike the file readers, ppRW is passed by value. The callee can write through the
        /// address but cannot change the caller's variable; only ErrorPosition comes back by ref.
        /// </summary>
        public int IAGL_NCK_GetNCKDataRWByNCDDEItem(byte[] Item, nint ppRW, ref int ErrorPosition)
        {
            return AGL_NCK_GetNCKDataRWByNCDDEItem(Item, ppRW, ref ErrorPosition);
        }
        /// <summary>
        /// Buff crosses as a bare address, so the memory behind it must stay valid and unmoved for
        /// as long as the callee uses it. Managed arrays need pinning for that. Num, Timeout and
        /// UserVal pass through unchanged.
        /// </summary>
        public int IAGL_NCK_ReadMixEx(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_NCK_ReadMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }
        public int IAGL_NCK_WriteMixEx(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_NCK_WriteMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }
        /// <summary>
        /// Takes the same argument list as ReadMixEx and WriteMixEx and forwards it without change.
        /// </summary>
        public int IAGL_NCK_CheckVarSize(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_NCK_CheckVarSize(ConnNr, Buff, Num, Timeout, UserVal);
        }

        /// <summary>
        /// Handle is an nint here, while Start, Stop, Exit and GetCyclicReadEx take Handle as an
        /// int. A caller moving a handle between these methods has to convert it.
        /// </summary>
        public int IAGL_NCK_InitCyclicReadEx(int ConnNr, int CycleTime, int OnlyChanged, nint Buff, int Num, nint Handle, int Timeout, nint UserVal)
        {
            return AGL_NCK_InitCyclicReadEx(ConnNr, CycleTime, OnlyChanged, Buff, Num, Handle, Timeout, UserVal);
        }
        /// <summary>
        /// Handle is an int here, unlike the nint Handle of IAGL_NCK_InitCyclicReadEx.
        /// </summary>
        public int IAGL_NCK_StartCyclicRead(int ConnNr, int Handle, int Timeout, nint UserVal)
        {
            return AGL_NCK_StartCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        public int IAGL_NCK_StopCyclicRead(int ConnNr, int Handle, int Timeout, nint UserVal)
        {
            return AGL_NCK_StopCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        public int IAGL_NCK_ExitCyclicRead(int ConnNr, int Handle, int Timeout, nint UserVal)
        {
            return AGL_NCK_ExitCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }
        /// <summary>
        /// Buff and Num are passed as with the mixed reads; Handle is the int form used by Start,
        /// Stop and Exit.
        /// </summary>
        public int IAGL_NCK_GetCyclicReadEx(int ConnNr, nint Buff, int Num, int Handle, int Timeout, nint UserVal)
        {
            return AGL_NCK_GetCyclicReadEx(ConnNr, Buff, Num, Handle, Timeout, UserVal);
        }
        /// <summary>
        /// The alarm struct is passed by ref, so the callee fills the caller's struct in place.
        /// bufferSize travels separately and is not checked against buffer.Length.
        /// </summary>
        public int IAGL_NCK_ExtractNckAlarm(byte[] buffer, int bufferSize, ref AGL4.NCKAlarm_ nckAlarm)
        {
            return AGL_NCK_ExtractNckAlarm(buffer, bufferSize, ref nckAlarm);
        }
        /// <summary>
        /// Para, Cmd and ParaLen are forwarded as raw values; nothing here ties ParaLen to the
        /// memory behind Para.
        /// </summary>
        public int IAGL_NCK_PI_StartAll(int ConnNr, nint Para, int ParaLen, nint Cmd, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_StartAll(ConnNr, Para, ParaLen, Cmd, Timeout, UserVal);
        }
        /// <summary>
        /// Channel and the ProgName address are forwarded unchanged; EXTMOD and SELECT below take
        /// exactly the same parameters.
        /// </summary>
        public int IAGL_NCK_PI_EXTERN(int ConnNr, int Channel, nint ProgName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_EXTERN(ConnNr, Channel, ProgName, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_EXTMOD(int ConnNr, int Channel, nint ProgName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_EXTMOD(ConnNr, Channel, ProgName, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_SELECT(int ConnNr, int Channel, nint ProgName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_SELECT(ConnNr, Channel, ProgName, Timeout, UserVal);
        }
        /// <summary>
        /// FileName is a raw address, so the name's bytes must stay in place for the duration of
        /// the call.
        /// </summary>
        public int IAGL_NCK_PI_F_DELE(int ConnNr, nint FileName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_DELE(ConnNr, FileName, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_F_XFER(int ConnNr, nint FileName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_XFER(ConnNr, FileName, Timeout, UserVal);
        }
        /// <summary>
        /// Both FileName and Protection arrive as addresses, unlike IAGL_NCK_PI_F_PROR, which takes
        /// byte arrays.
        /// </summary>
        public int IAGL_NCK_PI_F_PROT(int ConnNr, nint FileName, nint Protection, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_PROT(ConnNr, FileName, Protection, Timeout, UserVal);
        }
        /// <summary>
        /// The old and new names are two separate addresses passed in that order.
        /// </summary>
        public int IAGL_NCK_PI_F_RENA(int ConnNr, nint OldFileName, nint NewFileName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_RENA(ConnNr, OldFileName, NewFileName, Timeout, UserVal);
        }
        /// <summary>
        /// The password crosses only as an address; this method neither copies nor clears the
        /// memory behind it.
        /// </summary>
        public int IAGL_NCK_PI_LOGIN(int ConnNr, nint Password, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_LOGIN(ConnNr, Password, Timeout, UserVal);
        }
        /// <summary>
        /// Takes no payload beyond the connection, timeout and user value.
        /// </summary>
        public int IAGL_NCK_PI_LOGOUT(int ConnNr, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_LOGOUT(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// FileName and WindowName are both addresses. The window name is what IAGL_NCK_PI_F_SEEK
        /// and IAGL_NCK_PI_F_CLOS take in turn.
        /// </summary>
        public int IAGL_NCK_PI_F_OPEN(int ConnNr, nint FileName, nint WindowName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_OPEN(ConnNr, FileName, WindowName, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_F_OPER(int ConnNr, nint FileName, nint WindowName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_OPER(ConnNr, FileName, WindowName, Timeout, UserVal);
        }
        /// <summary>
        /// This has the longest PI parameter list in the file. All seven operation values go
        /// through in declaration order, so the order of arguments at the call site must match
        /// exactly.
        /// </summary>
        public int IAGL_NCK_PI_F_SEEK(int ConnNr, nint WindowName, int SeekMode, int SeekPointer, int WindowSize, nint CompareString, int SkipCount, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_SEEK(ConnNr, WindowName, SeekMode, SeekPointer, WindowSize, CompareString, SkipCount, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_F_CLOS(int ConnNr, nint WindowName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_CLOS(ConnNr, WindowName, Timeout, UserVal);
        }
        /// <summary>
        /// The file name is passed as the address of a byte field rather than as a string. BuffLen
        /// is not checked against the buffer here.
        /// </summary>
        public int IAGL_NCK_CopyToNC(int ConnNr, nint FileNameAsByteField, nint Buff, int BuffLen, int Timeout, nint UserVal)
        {
            return AGL_NCK_CopyToNC(ConnNr, FileNameAsByteField, Buff, BuffLen, Timeout, UserVal);
        }
        /// <summary>
        /// NeededLen is an nint passed by value. Any length the callee reports back can only travel
        /// through memory at that address, not through a caller variable.
        /// </summary>
        public int IAGL_NCK_CopyFromNC(int ConnNr, nint FileNameAsByteField, nint Buff, int BuffLen, nint NeededLen, int Timeout, nint UserVal)
        {
            return AGL_NCK_CopyFromNC(ConnNr, FileNameAsByteField, Buff, BuffLen, NeededLen, Timeout, UserVal);
        }
        /// <summary>
        /// BuffAsPointer and BuffLen are both addresses passed by value. Any allocated buffer and
        /// its length must come back through the memory they point to. IAGL_NCK_FreeBuff takes a
        /// single nint.
        /// </summary>
        public int IAGL_NCK_CopyFromNCAlloc(int ConnNr, nint FileNameAsByteField, nint BuffAsPointer, nint BuffLen, int Timeout, nint UserVal)
        {
            return AGL_NCK_CopyFromNCAlloc(ConnNr, FileNameAsByteField, BuffAsPointer, BuffLen, Timeout, UserVal);
        }
        public int IAGL_NCK_FreeBuff(nint Buff)
        {
            return AGL_NCK_FreeBuff(Buff);
        }
        /// <summary>
        /// The NC-side and PC-side names are separate addresses, in the same order as in
        /// IAGL_NCK_CopyFileFromNC.
        /// </summary>
        public int IAGL_NCK_CopyFileToNC(int ConnNr, nint NCFileNameAsByteField, nint PCFileNameAsByteField, int Timeout, nint UserVal)
        {
            return AGL_NCK_CopyFileToNC(ConnNr, NCFileNameAsByteField, PCFileNameAsByteField, Timeout, UserVal);
        }
        public int IAGL_NCK_CopyFileFromNC(int ConnNr, nint NCFileNameAsByteField, nint PCFileNameAsByteField, int Timeout, nint UserVal)
        {
            return AGL_NCK_CopyFileFromNC(ConnNr, NCFileNameAsByteField, PCFileNameAsByteField, Timeout, UserVal);
        }
        /// <summary>
        /// The notification struct is passed by ref, so the callee works on the caller's struct
        /// itself, not on a copy.
        /// </summary>
        public int IAGL_NCK_SetConnProgressNotification(int ConnNr, ref AGL4.NOTIFICATION pn)
        {
            return AGL_NCK_SetConnProgressNotification(ConnNr, ref pn);
        }
        /// <summary>
        /// Unlike the pointer-based F_ services above, the two names here are byte arrays.
        /// Direction is passed as a plain int.
        /// </summary>
        public int IAGL_NCK_PI_F_COPY(int ConnNr, int Direction, byte[] SourceFileName, byte[] DestinationFileName, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_COPY(ConnNr,Direction, SourceFileName, DestinationFileName, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_F_PROR(int ConnNr, byte[] FileName, byte[] Protection, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_F_PROR(ConnNr, FileName, Protection, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_CANCEL(int ConnNr, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_CANCEL(ConnNr, Timeout, UserVal);
        }
        /// <summary>
        /// ToolArea, TNumber and DNumber pass through unchanged; IAGL_NCK_PI_DELECE has exactly the
        /// same signature.
        /// </summary>
        public int IAGL_NCK_PI_CRCEDN(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_CRCEDN(ConnNr, ToolArea, TNumber, DNumber, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_DELECE(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_DELECE(ConnNr, ToolArea, TNumber, DNumber, Timeout, UserVal);
        }
        /// <summary>
        /// These tool calls take no D number, unlike the edge calls above.
        /// </summary>
        public int IAGL_NCK_PI_DELETO(int ConnNr, int ToolArea, int TNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_DELETO(ConnNr, ToolArea, TNumber, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_CREATO(int ConnNr, int ToolArea, int TNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_CREATO(ConnNr, ToolArea, TNumber, Timeout, UserVal);
        }
        /// <summary>
        /// Switch is forwarded as an int, with no mapping of its value.
        /// </summary>
        public int IAGL_NCK_PI_IBN_SS(int ConnNr, int Switch, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_IBN_SS(ConnNr, Switch, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_MMCSEM(int ConnNr, int ChannelNumber, int FunctionNumber, int SemaValue, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_MMCSEM(ConnNr, ChannelNumber, FunctionNumber, SemaValue, Timeout, UserVal);
        }
        /// <summary>
        /// ToolID is a byte array, while the numeric tool fields are plain ints.
        /// </summary>
        public int IAGL_NCK_PI_TMCRTO(int ConnNr, int ToolArea, byte[] ToolID, int ToolNumber, int DuploNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_TMCRTO(ConnNr, ToolArea, ToolID, ToolNumber, DuploNumber, Timeout, UserVal);
        }
        public int IAGL_NCK_PI_TMCRTC(int ConnNr, int ToolArea, byte[] ToolID, int ToolNumber, int DuploNumber, int EdgeNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_TMCRTC(ConnNr, ToolArea, ToolID, ToolNumber, DuploNumber, EdgeNumber, Timeout, UserVal);
        }
        /// <summary>
        /// Source and destination place and magazine numbers go through in declaration order.
        /// Swapping them at the call site would not be caught here.
        /// </summary>
        public int IAGL_NCK_PI_TMMVTL(int ConnNr, int ToolArea, int ToolNumber, int SourcePlaceNumber, int SourceMagazineNumber, int DestinationPlaceNumber, int DestinationMagazineNumber, int Timeout, nint UserVal)
        {
            return AGL_NCK_PI_TMMVTL(ConnNr, ToolArea, ToolNumber, SourcePlaceNumber, SourceMagazineNumber, DestinationPlaceNumber, DestinationMagazineNumber, Timeout, UserVal);
        }
        /// <summary>
        /// The four drive methods mirror the NCK mixed read and write signatures, with Buff as a
        /// raw address.
        /// </summary>
        public int IAGL_Drive_ReadMix(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_Drive_ReadMix(ConnNr, Buff, Num, Timeout, UserVal);
        }
        public int IAGL_Drive_ReadMixEx(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_Drive_ReadMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }
        public int IAGL_Drive_WriteMix(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_Drive_WriteMix(ConnNr, Buff, Num, Timeout, UserVal);
        }
        public int IAGL_Drive_WriteMixEx(int ConnNr, nint Buff, int Num, int Timeout, nint UserVal)
        {
            return AGL_Drive_WriteMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }
        /// <summary>
        /// The struct is passed by ref, so the callee's results land directly in the caller's
        /// CYCLETIME value; the checksum and communication reads do the same.
        /// </summary>
        public int IAGL_ReadConfiguredCycleTime(int ConnNr, ref AGL4.CYCLETIME CycleTime, int Timeout, nint UserVal)
        {
            return AGL_ReadConfiguredCycleTime(ConnNr, ref CycleTime, Timeout, UserVal);
        }
        public int IAGL_ReadChecksums(int ConnNr, ref AGL4.CHECKSUMS CheckSums, int Timeout, nint UserVal)
        {
            return AGL_ReadChecksums(ConnNr, ref CheckSums, Timeout, UserVal);
        }
        public int IAGL_ReadCommunicationParas(int ConnNr, ref AGL4.COMMUNICATION Communication, int Timeout, nint UserVal)
        {
            return AGL_ReadCommunicationParas(ConnNr, ref Communication, Timeout, UserVal);
        }
        /// <summary>
        /// Opt is an nint passed by value in every Opt method, so the job state must live in the
        /// memory it addresses, not in the caller's variable.
        /// </summary>
        public int IAGL_NCK_InitOptReadMixEx(int ConnNr, nint Buff, int Num, nint Opt)
        {
            return AGL_NCK_InitOptReadMixEx(ConnNr, Buff, Num, Opt);
        }
        public int IAGL_NCK_ReadOptReadMixEx(int ConnNr, nint Opt, int Timeout, nint UserVal)
        {
            return AGL_NCK_ReadOptReadMixEx(ConnNr, Opt, Timeout, UserVal);
        }
        /// <summary>
        /// Takes only Opt, with no connection or timeout; IAGL_NCK_EndOptWriteMixEx is the matching
        /// write-side call.
        /// </summary>
        public int IAGL_NCK_EndOptReadMixEx(nint Opt)
        {
            return AGL_NCK_EndOptReadMixEx(Opt);
        }
        public int IAGL_NCK_InitOptWriteMixEx(int ConnNr, nint Buff, int Num, nint Opt)
        {
            return AGL_NCK_InitOptWriteMixEx(ConnNr, Buff, Num, Opt);
        }
        public int IAGL_NCK_WriteOptWriteMixEx(int ConnNr, nint Opt, int Timeout, nint UserVal)
        {
            return AGL_NCK_WriteOptWriteMixEx(ConnNr, Opt, Timeout, UserVal);
        }
        public int IAGL_NCK_EndOptWriteMixEx(nint Opt)
        {
            return AGL_NCK_EndOptWriteMixEx(Opt);
        }
        /// <summary>
        /// The notification struct is passed by ref, as in the device and connection notification
        /// setters.
        /// </summary>
        public int IAGL_NCK_SetOptNotification(nint Opt, ref AGL4.NOTIFICATION N)
        {
            return AGL_NCK_SetOptNotification(Opt, ref N);
        }
        public int IAGL_NCK_DeleteOptJob(int ConnNr, nint Opt)
        {
            return AGL_NCK_DeleteOptJob(ConnNr, Opt);
        }
        /// <summary>
        /// R is a raw address, so any result written by the callee goes into memory the caller
        /// supplies.
        /// </summary>
        public int IAGL_NCK_GetOptJobResult(int ConnNr, nint Opt, nint R)
        {
            return AGL_NCK_GetOptJobResult(ConnNr, Opt, R);
        }
        public int IAGL_NCK_WaitForOptJob(int ConnNr, nint Opt)
        {
            return AGL_NCK_WaitForOptJob(ConnNr, Opt);
        }
        /// <summary>
        /// RootNodeHandle is a ref struct that the callee may fill. NckNcSoftware is passed by
        /// value.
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
        /// Takes the root handle by ref, so the callee can update the caller's handle struct.
        /// </summary>
        public int IAGL_NCK_Symbolic_FreeRootHandle(ref AGL4.NckNodeHandle RootNodeHandle)
        {
            return AGL_NCK_Symbolic_FreeRootHandle(ref RootNodeHandle);
        }
        /// <summary>
        /// NameBufferLen is passed separately from NameBuffer.Length. NameLength comes back through
        /// ref.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNodeName(ref AGL4.NckNodeHandle NodeHandle, byte[] NameBuffer, int NameBufferLen, ref int NameLength)
        {
            return AGL_NCK_Symbolic_GetNodeName(ref NodeHandle, NameBuffer, NameBufferLen, ref NameLength);
        }
        /// <summary>
        /// Success is an out parameter, so C# requires the callee to assign it before any normal
        /// return. The caller therefore always receives a value.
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
        /// HasChilds uses out, like Success in the sibling and child navigation calls.
        /// </summary>
        public int IAGL_NCK_Symbolic_HasChilds(ref AGL4.NckNodeHandle NodeHandle, out int HasChilds)
        {
            return AGL_NCK_Symbolic_HasChilds(ref NodeHandle, out HasChilds);
        }
        /// <summary>
        /// ChildCount is ref rather than out, so the caller's variable must be initialized before
        /// the call.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetChildCount(ref AGL4.NckNodeHandle NodeHandle, ref int ChildCount)
        {
            return AGL_NCK_Symbolic_GetChildCount(ref NodeHandle, ref ChildCount);
        }
        public int IAGL_NCK_Symbolic_GetNodeType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_NodeType NodeType)
        {
            return AGL_NCK_Symbolic_GetNodeType(ref NodeHandle, ref NodeType);
        }
        /// <summary>
        /// The data type is written into the caller's enum variable through ref.
        /// </summary>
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
        /// The root handle, found handle and ErrorPosition are all ref. ItemPath is a byte array.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNodeByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] ItemPath, ref AGL4.NckNodeHandle NodeHandle, ref int ErrorPosition)
        {
            return AGL_NCK_Symbolic_GetNodeByBTSSItem(ref RootNodeHandle, ItemPath, ref NodeHandle, ref ErrorPosition);
        }
        /// <summary>
        /// DataRW is a raw address passed by value; any filled record goes to the memory it points
        /// to.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] BtssItem, nint DataRW, ref int ErrorPosition)
        {
            return AGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref RootNodeHandle, BtssItem, DataRW, ref ErrorPosition);
        }
        public int IAGL_NCK_Symbolic_GetNCKDataRW(ref AGL4.NckNodeHandle NodeHandle, nint DataRW)
        {
            return AGL_NCK_Symbolic_GetNCKDataRW( ref NodeHandle, DataRW);
        }
        public int IAGL_NCK_Symbolic_GetArrayDimensionCount(ref AGL4.NckNodeHandle ArrayNodeHandle, ref int DimensionCount)
        {
            return AGL_NCK_Symbolic_GetArrayDimensionCount( ref ArrayNodeHandle, ref DimensionCount);
        }
        /// <summary>
        /// DimensionIndex goes through unchecked, and Size comes back through ref.
        /// </summary>
        public int IAGL_NCK_Symbolic_GetArrayDimensionSize(ref AGL4.NckNodeHandle ArrayNodeHandle, int DimensionIndex, ref int Size)
        {
            return AGL_NCK_Symbolic_GetArrayDimensionSize(ref ArrayNodeHandle, DimensionIndex, ref Size);
        }
        /// <summary>
        /// The bool flatArrays becomes an int for the callee: true sends 1, false sends 0.
        /// rootNodeHandle is an nint by ref, unlike the NckNodeHandle structs used by the NCK
        /// symbol methods.
        /// </summary>
        public int IAGL_Simotion_LoadSTISymbols(byte[] stiFile, ref nint rootNodeHandle, bool flatArrays)
        {
            return AGL_Simotion_LoadSTISymbols(stiFile, ref rootNodeHandle, flatArrays ? 1 : 0);
        }
        /// <summary>
        /// The Simotion node methods take handles as IntPtr by value. Only calls that produce a new
        /// handle, such as GetChild, GetNodeByPath and the CreateAccess pair, take one by ref.
        /// </summary>
        public int IAGL_Simotion_FreeHandle(IntPtr rootNodeHandle)
        {
            return AGL_Simotion_FreeHandle(rootNodeHandle);
        }
        /// <summary>
        /// nameBufferLen is passed alongside nameBuffer and is not checked against its length here.
        /// </summary>
        public int IAGL_Simotion_GetName(IntPtr nodeHandle, byte[] nameBuffer, int nameBufferLen)
        {
            return AGL_Simotion_GetName(nodeHandle, nameBuffer, nameBufferLen);
        }
        public int IAGL_Simotion_GetHierarchyType(IntPtr nodeHandle, ref AGL4.HierarchyType hierarchyType)
        {
            return AGL_Simotion_GetHierarchyType(nodeHandle, ref hierarchyType);
        }
        public int IAGL_Simotion_GetValueType(IntPtr nodeHandle, ref AGL4.ValueType valueType)
        {
            return AGL_Simotion_GetValueType(nodeHandle, ref valueType);
        }
        public int IAGL_Simotion_GetSystemType(IntPtr nodeHandle, ref AGL4.SystemType systemType)
        {
            return AGL_Simotion_GetSystemType(nodeHandle, ref systemType);
        }
        public int IAGL_Simotion_GetPermissionType(IntPtr nodeHandle, ref AGL4.PermissionType permissionType)
        {
            return AGL_Simotion_GetPermissionType(nodeHandle, ref permissionType);
        }
        public int IAGL_Simotion_GetChildCount(IntPtr nodeHandle, ref int childCount)
        {
            return AGL_Simotion_GetChildCount(nodeHandle, ref childCount);
        }
        /// <summary>
        /// childIndex is forwarded without a bounds check against IAGL_Simotion_GetChildCount.
        /// </summary>
        public int IAGL_Simotion_GetChild(IntPtr nodeHandle, int childIndex, ref IntPtr childNodeHandle)
        {
            return AGL_Simotion_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }
        public int IAGL_Simotion_GetNodeByPath(IntPtr nodeHandle, byte[] itemPath, ref IntPtr foundNodeHandle, ref int errorPosition)
        {
            return AGL_Simotion_GetNodeByPath(nodeHandle, itemPath, ref foundNodeHandle, ref errorPosition);
        }
        public int IAGL_Simotion_CreateAccess(IntPtr nodeHandle, ref IntPtr accessHandle)
        {
            return AGL_Simotion_CreateAccess(nodeHandle, ref accessHandle);
        }
        /// <summary>
        /// Combines a path lookup with access creation. errorPosition comes back by ref, as in
        /// IAGL_Simotion_GetNodeByPath.
        /// </summary>
        public int IAGL_Simotion_CreateAccessByPath(IntPtr parentNodeHandle, byte[] itemPath, ref IntPtr accessHandle, ref int errorPosition)
        {
            return AGL_Simotion_CreateAccessByPath(parentNodeHandle, itemPath, ref accessHandle, ref errorPosition);
        }
        /// <summary>
        /// Same shape as the NCK mixed read, using IntPtr instead of nint for the buffer and user
        /// value.
        /// </summary>
        public int IAGL_Simotion_ReadMixEx(int connNr, IntPtr buff, int num, int timeout, IntPtr userVal)
        {
            return AGL_Simotion_ReadMixEx(connNr, buff, num, timeout, userVal);
        }
        public int IAGL_Simotion_WriteMixEx(int connNr, IntPtr buff, int num, int timeout, IntPtr userVal)
        {
            return AGL_Simotion_WriteMixEx(connNr, buff, num, timeout, userVal);
        }
        /// <summary>
        /// Returns nothing, so no status from the callee reaches the caller of this method.
        /// </summary>
        public void IAGL_Activate(nint KeyPointer)
        {
            AGL_Activate(KeyPointer);
        }
        /// <summary>
        /// Major and Minor are raw int pointers. Callers need an unsafe context and must point them
        /// at writable storage.
        /// </summary>
        unsafe public void IAGL_GetVersion(int* Major, int* Minor)
        {
            AGL_GetVersion(Major, Minor);
        }
        /// <summary>
        /// Date is a byte pointer with no length passed, so the callee decides how many bytes it
        /// writes there.
        /// </summary>
        unsafe public void IAGL_GetVersionEx(int* Major, int* Minor, int* Build, int* Revision, byte* Date)
        {
            AGL_GetVersionEx(Major, Minor, Build, Revision, Date);
        }
        public int IAGL_GetOptions()
        {
            return AGL_GetOptions();
        }
        public int IAGL_GetSerialNumber()
        {
            return AGL_GetSerialNumber();
        }
        public nint IAGL_GetClientName(nint NamePointer)
        {
            return AGL_GetClientName(NamePointer);
        }
        public int IAGL_GetMaxDevices()
        {
            return AGL_GetMaxDevices();
        }
        public int IAGL_GetMaxQueues()
        {
            return AGL_GetMaxQueues();
        }
        public int IAGL_GetMaxPLCPerDevice()
        {
            return AGL_GetMaxPLCPerDevice();
        }
        /// <summary>
        /// Flag is an int here, while IAGL_ReturnJobNr forwards a bool unchanged; only
        /// LoadSTISymbols converts its bool.
        /// </summary>
        public void IAGL_UseSystemTime(int Flag)
        {
            AGL_UseSystemTime(Flag);
        }
        public void IAGL_ReturnJobNr(bool flag)
        {
            AGL_ReturnJobNr(flag);
        }
        /// <summary>
        /// NamePointer and Len are passed as given; nothing ties Len to the memory at that address.
        /// </summary>
        public int IAGL_GetPCCPConnNames(nint NamePointer, int Len)
        {
            return AGL_GetPCCPConnNames(NamePointer, Len);
        }
        public int IAGL_GetPCCPProtocol(nint NamePointer)
        {
            return AGL_GetPCCPProtocol(NamePointer);
        }
        public int IAGL_GetTapiModemNames(nint NamePointer, int Len)
        {
            return AGL_GetTapiModemNames(NamePointer, Len);
        }
        /// <summary>
        /// NumAddresses is unsigned, unlike the int lengths used elsewhere in this class.
        /// </summary>
        public int IAGL_GetLocalIPAddresses(nint pAddresses, uint NumAddresses)
        {
            return AGL_GetLocalIPAddresses(pAddresses, NumAddresses);
        }
        /// <summary>
        /// The tick and microsecond results are uint values returned unchanged.
        /// </summary>
        public uint IAGL_GetTickCount()
        {
            return AGL_GetTickCount();
        }
        public uint IAGL_GetMicroSecs()
        {
            return AGL_GetMicroSecs();
        }
        public int IAGL_Config(int DevNr)
        {
            return AGL_Config(DevNr);
        }
        /// <summary>
        /// The command line is a raw address, passed alongside DevNr.
        /// </summary>
        public int IAGL_ConfigEx(int DevNr, nint commandLinePointer)
        {
            return AGL_ConfigEx(DevNr, commandLinePointer);
        }
        /// <summary>
        /// Para and Len are forwarded as given, as in IAGL_GetParas.
        /// </summary>
        public int IAGL_SetParas(int DevNr, int ParaType, nint Para, int Len)
        {
            return AGL_SetParas(DevNr, ParaType, Para, Len);
        }
        public int IAGL_GetParas(int DevNr, int ParaType, nint Para, int Len)
        {
            return AGL_GetParas(DevNr, ParaType, Para, Len);
        }
        public int IAGL_SetDevType(int DevNr, int DevType)
        {
            return AGL_SetDevType(DevNr, DevType);
        }
        public int IAGL_GetDevType(int DevNr)
        {
            return AGL_GetDevType(DevNr);
        }
        public int IAGL_ReadParas(int DevNr, int ParaType)
        {
            return AGL_ReadParas(DevNr, ParaType);
        }
        public int IAGL_WriteParas(int DevNr, int ParaType)
        {
            return AGL_WriteParas(DevNr, ParaType);
        }
        public int IAGL_ReadDevice(int DevNr)
        {
            return AGL_ReadDevice(DevNr);
        }
        public int IAGL_WriteDevice(int DevNr)
        {
            return AGL_WriteDevice(DevNr);
        }
        public int IAGL_ReadParasFromFile(int DevNr, nint FilePointer)
        {
            return AGL_ReadParasFromFile(DevNr, FilePointer);
        }
        public int IAGL_WriteParasToFile(int DevNr, nint FilePointer)
        {
            return AGL_WriteParasToFile(DevNr, FilePointer);
        }
        public int IAGL_GetParaPath(nint DirName, int MaxLen)
        {
            return AGL_GetParaPath(DirName, MaxLen);
        }
        public int IAGL_SetParaPath(nint DirName)
        {
            return AGL_SetParaPath(DirName);
        }
        /// <summary>
        /// All three paths are byte arrays. maxLen is not compared with aktPath.Length here.
        /// </summary>
        public int IAGL_SetAndGetParaPath(byte[] companyName, byte[] productName, byte[] aktPath, int maxLen)
        {
            return AGL_SetAndGetParaPath(companyName, productName, aktPath, maxLen);
        }
        public int IAGL_GetPLCType(int DevNr, int PlcNr)
        {
            return AGL_GetPLCType(DevNr, PlcNr);
        }
        public int IAGL_HasFunc(int DevNr, int PlcNr, int Func)
        {
            return AGL_HasFunc(DevNr, PlcNr, Func);
        }
        public int IAGL_LoadErrorFile(nint FileNamePointer)
        {
            return AGL_LoadErrorFile(FileNamePointer);
        }
        public int IAGL_GetErrorMsg(int ErrNr, nint MsgPointer, int MaxLen)
        {
            return AGL_GetErrorMsg(ErrNr, MsgPointer, MaxLen);
        }
        /// <summary>
        /// MsgPointer is ref, so the callee can store a new address in the caller's variable.
        /// </summary>
        public int IAGL_GetErrorCodeName(int ErrNr, ref nint MsgPointer)
        {
            return AGL_GetErrorCodeName(ErrNr, ref MsgPointer);
        }
        public int IAGL_OpenDevice(int DevNr)
        {
            return AGL_OpenDevice(DevNr);
        }
        public int IAGL_CloseDevice(int DevNr)
        {
            return AGL_CloseDevice(DevNr);
        }
        public int IAGL_SetDevNotification(int DevNr, ref AGL4.NOTIFICATION pn)
        {
            return AGL_SetDevNotification(DevNr, ref pn);
        }
        public int IAGL_SetConnNotification(int ConnNr, ref AGL4.NOTIFICATION pn)
        {
            return AGL_SetConnNotification(ConnNr, ref pn);
        }
        /// <summary>
        /// pr is a raw address for the result, unlike IAGL_WaitForJobEx, which takes a typed
        /// RESULT40 pointer.
        /// </summary>
        public int IAGL_GetJobResult(int DevNr, int JobNr, nint pr)
        {
            return AGL_GetJobResult(DevNr, JobNr, pr);
        }
        public int IAGL_GetLastJobResult(int ConnNr, nint pR)
        {
            return AGL_GetLastJobResult(ConnNr, pR);
        }
        public int IAGL_DeleteJob(int DevNr, int JobNr)
        {
            return AGL_DeleteJob(DevNr, JobNr);
        }
        public int IAGL_WaitForJob(int DevNr, int JobNr)
        {
            return AGL_WaitForJob(DevNr, JobNr);
        }
        /// <summary>
        /// Result is a typed unsafe pointer; the caller must pass valid, fixed storage for one
        /// RESULT40.
        /// </summary>
        unsafe public int IAGL_WaitForJobEx(int DevNr, int JobNr, AGL4.RESULT40* Result)
        {
            return AGL_WaitForJobEx(DevNr, JobNr, Result);
        }
        public int IAGL_DialUp(int DevNr, int Timeout, nint UserVal)
        {
            return AGL_DialUp(DevNr, Timeout, UserVal);
        }
        public int IAGL_HangUp(int DevNr, int Timeout, nint UserVal)
        {
            return AGL_HangUp(DevNr, Timeout, UserVal);
        }
        public int IAGL_InitAdapter(int DevNr, int Timeout, nint UserVal)
        {
            return AGL_InitAdapter(DevNr, Timeout, UserVal);
        }
        public int IAGL_ExitAdapter(int DevNr, int Timeout, nint UserVal)
        {
            return AGL_ExitAdapter(DevNr, Timeout, UserVal);
        }
        /// <summary>
        /// List is a byte pointer with no length argument, so the callee alone decides how much it
        /// writes.
        /// </summary>
        unsafe public int IAGL_GetLifelist(int DevNr, byte* List, int Timeout, nint UserVal)
        {
            return AGL_GetLifelist(DevNr, List, Timeout, UserVal);
        }
        /// <summary>
        /// pPlc is a byte pointer passed as given, with the timeout and user value.
        /// </summary>
        unsafe public int IAGL_GetDirectPLC(int DevNr, byte* pPlc, int Timeout, nint UserVal)
        {
            return AGL_GetDirectPLC(DevNr, pPlc, Timeout, UserVal);
        }
        #endregion //AGL_OO methods
    }
}
