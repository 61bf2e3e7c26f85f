/*
 * Exposes the library's device, connection, PLC data, messaging and value-conversion calls as
 * public instance methods of AglinkSession, with each method calling exactly one library function.
 * Each method passes its arguments straight through and returns the call's result, adding no state
 * of its own. Any order in which the library expects calls, such as an Init, Get and Exit sequence
 * or a connect before a disconnect, is therefore kept by the caller. Buffers, pointers and handles
 * cross as raw nint, pointer, ref or array arguments, so their size, pinning and lifetime are the
 * caller's to manage.
 */
namespace AglinkSessions;

using Melrelio.AGLink.AGL4;

internal partial class AglinkSession : wO3hk8InVqBbnDRG7Nsk.AglinkSessionBase
{
    /// <summary>
    /// Every method here hands its arguments to the matching library call unchanged and returns
    /// that call's result unchanged. None validates, converts or stores anything, and none raises
    /// an exception of its own on a failure result, so callers must check each returned code.
    /// </summary>
    public void Forward001(nint activationKey)
    {
        // The key travels as a native-sized integer, so it is 8 bytes wide in a 64-bit process and
        // 4 bytes wide in a 32-bit one; no width check or conversion happens here.
        AGL_Activate(activationKey);
    }

    /// <summary>
    /// Each pointer must address writable memory of the needed size. A pointer into a managed array
    /// or field must stay pinned, for example inside fixed, at least until this call returns.
    /// </summary>
    public unsafe void GetVersion(int* major, int* minor)
    {
        // The method is void, so the version comes back only through the two pointers. Locals
        // passed as &major and &minor need no fixed block, because stack variables are not moved
        // by the garbage collector.
        AGL_GetVersion(major, minor);
    }

    /// <summary>
    /// No length is passed along with date, so nothing here limits what is written to it; the
    /// caller sizes that buffer.
    /// </summary>
    public unsafe void GetVersionEx(int* major, int* minor, int* build, int* revision, byte* date)
    {
        // The four int pointers follow the same pinning rule as GetVersion; date differs only in
        // being a byte buffer with no size beside it.
        AGL_GetVersionEx(major, minor, build, revision, date);
    }

    public int Forward004()
    {
        // The value is returned as a plain int with no decoding here, so any meaning of its bits
        // is left to the library.
        return AGL_GetOptions();
    }

    public int Forward005()
    {
        // Nothing is cached, so each call goes back to the library.
        return AGL_GetSerialNumber();
    }

    /// <summary>
    /// maxLen is forwarded as given and must not exceed the space at message, since nothing here
    /// measures it. GetPccpConnNames, GetTapiModemNames and GetParaPath take maxLen the same way.
    /// </summary>
    public nint GetClientName(nint nameBuffer)
    {
        // No length travels with nameBuffer, so the caller alone decides how much space it offers.
        // The returned nint is handed back without being read or freed here.
        return AGL_GetClientName(nameBuffer);
    }

    public int GetMaxDevices()
    {
        // Nothing is cached here, so each call reaches the library again. A loop bound written as
        // d < GetMaxDevices() makes one library call per iteration; reading the value once into a
        // local avoids that.
        return AGL_GetMaxDevices();
    }

    public int GetMaxQueues()
    {
        // Like GetMaxDevices, this is read fresh from the library on each call.
        return AGL_GetMaxQueues();
    }

    public int GetMaxPlcPerDevice()
    {
        // Returned as an int and not cached. No method in this class checks a plcNr against it.
        return AGL_GetMaxPLCPerDevice();
    }

    /// <summary>
    /// Taken as an int, not a bool, and passed on as it is; no value is mapped here.
    /// </summary>
    public void UseSystemTime(int useSystemTime)
    {
        AGL_UseSystemTime(useSystemTime);
    }

    public void ReturnJobNr(bool returnJobNr)
    {
        // Unlike UseSystemTime, this takes a bool. How the bool is marshalled is set by the
        // declaration of AGL_ReturnJobNr, not here.
        AGL_ReturnJobNr(returnJobNr);
    }

    public int GetPccpConnNames(nint names, int maxLen)
    {
        // maxLen is the only size hint the library gets for names. A caller that allocates a
        // 256-byte unmanaged block passes 256 here and must not pass more.
        return AGL_GetPCCPConnNames(names, maxLen);
    }

    public int GetPccpProtocol(nint protocol)
    {
        // protocol is a raw address that the library can write through. No size goes with it, so
        // the caller allocates what the library expects.
        return AGL_GetPCCPProtocol(protocol);
    }

    public int GetTapiModemNames(nint names, int maxLen)
    {
        // This follows the same contract as GetPccpConnNames: names is raw memory, and maxLen is
        // its caller-declared size.
        return AGL_GetTapiModemNames(names, maxLen);
    }

    public int GetLocalIpAddresses(nint addresses, uint count)
    {
        // count is unsigned, so a caller holding an int must cast it. An unchecked cast turns a
        // negative int into a very large count; for example, (uint)-1 becomes 4294967295.
        return AGL_GetLocalIPAddresses(addresses, count);
    }

    public uint GetTickCount()
    {
        // The tick count is a uint, so it wraps. In an unchecked context, later minus earlier
        // still gives the elapsed amount across one wrap: with an earlier value of 4294967290 and
        // a later value of 5, the subtraction yields 11.
        return AGL_GetTickCount();
    }

    public uint GetMicroSecs()
    {
        // This is also a uint, so the same unchecked subtraction measures across one wrap. Two
        // readings that are a full range or more apart cannot be told apart.
        return AGL_GetMicroSecs();
    }

    public int Config(int devNr)
    {
        // devNr is the same number that OpenDevice, ReadDevice and the other devNr methods take.
        // Nothing here checks it against GetMaxDevices.
        return AGL_Config(devNr);
    }

    public int ConfigEx(int devNr, nint commandLine)
    {
        // commandLine is a raw pointer, so the caller encodes and terminates the text and keeps
        // that memory valid until the call returns.
        return AGL_ConfigEx(devNr, commandLine);
    }

    public int SetParas(int devNr, int paraType, nint paras, int len)
    {
        // paraType and len describe the block at paras. Both reach the library unchanged, so they
        // must agree with each other and with the actual allocation.
        return AGL_SetParas(devNr, paraType, paras, len);
    }

    public int GetParas(int devNr, int paraType, nint paras, int len)
    {
        // This takes the same arguments as SetParas, but the library can write into paras, so the
        // block must be writable for len bytes.
        return AGL_GetParas(devNr, paraType, paras, len);
    }

    public int SetDevType(int devNr, int devType)
    {
        // No enum maps devType here; the int reaches the library exactly as given.
        return AGL_SetDevType(devNr, devType);
    }

    public int GetDevType(int devNr)
    {
        return AGL_GetDevType(devNr);
    }

    public int ReadParas(int devNr, int devType)
    {
        // ReadParas and WriteParas take devType as an argument and do not look it up through
        // GetDevType, so the caller passes the type that matches devNr.
        return AGL_ReadParas(devNr, devType);
    }

    public int WriteParas(int devNr, int devType)
    {
        return AGL_WriteParas(devNr, devType);
    }

    public int ReadDevice(int devNr)
    {
        // ReadDevice and WriteDevice take only devNr. Nothing is copied into or out of this class
        // by either call.
        return AGL_ReadDevice(devNr);
    }

    public int WriteDevice(int devNr)
    {
        return AGL_WriteDevice(devNr);
    }

    public int ReadParasFromFile(int devNr, nint fileName)
    {
        // fileName is an address, not a string. The caller converts the path into memory it owns
        // and keeps that memory valid until the call returns.
        return AGL_ReadParasFromFile(devNr, fileName);
    }

    public int WriteParasToFile(int devNr, nint fileName)
    {
        // The path is handled the same way as in ReadParasFromFile.
        return AGL_WriteParasToFile(devNr, fileName);
    }

    public int GetParaPath(nint path, int maxLen)
    {
        // maxLen is the only bound on what the library may write to path.
        return AGL_GetParaPath(path, maxLen);
    }

    public int SetParaPath(nint path)
    {
        // path is only passed in. Its memory must stay valid until the call returns.
        return AGL_SetParaPath(path);
    }

    /// <summary>
    /// The arrays are handed over as they are. Nothing checks that path holds at least maxLen bytes
    /// or that any array is non-null.
    /// </summary>
    public int SetAndGetParaPath(byte[] companyName, byte[] productName, byte[] path, int maxLen)
    {
        // The managed arrays go straight to the library call, and their pinning or copying is set
        // by the declaration of AGL_SetAndGetParaPath. A caller that allocates path as new
        // byte[260] passes 260 or less as maxLen.
        return AGL_SetAndGetParaPath(companyName, productName, path, maxLen);
    }

    public int GetPlcType(int devNr, int plcNr)
    {
        // The PLC type comes back as a plain int; no mapping to a named type happens here.
        return AGL_GetPLCType(devNr, plcNr);
    }

    public int HasFunc(int devNr, int plcNr, int function)
    {
        // function is passed as an int code, and the library's answer is returned as is, so a
        // caller testing for support makes the comparison itself.
        return AGL_HasFunc(devNr, plcNr, function);
    }

    public int LoadErrorFile(nint fileName)
    {
        // fileName follows the same raw-address rule as the parameter file paths above.
        return AGL_LoadErrorFile(fileName);
    }

    public int GetErrorMsg(int errorNr, nint message, int maxLen)
    {
        // A result from another method here can be passed as errorNr to get its text. message must
        // hold at least maxLen bytes.
        return AGL_GetErrorMsg(errorNr, message, maxLen);
    }

    /// <summary>
    /// name is passed by ref, so after the call the caller's variable holds whatever address the
    /// library stored there; this method neither reads nor releases it.
    /// </summary>
    public int GetErrorCodeName(int errorNr, ref nint name)
    {
        // Unlike GetErrorMsg, no caller buffer or maxLen is involved; the only output is the
        // address placed in name.
        return AGL_GetErrorCodeName(errorNr, ref name);
    }

    public int OpenDevice(int devNr)
    {
        // Nothing records which devNr is open, so the caller pairs OpenDevice with CloseDevice
        // itself, for example in a try/finally around the work done on that device.
        return AGL_OpenDevice(devNr);
    }

    public int CloseDevice(int devNr)
    {
        return AGL_CloseDevice(devNr);
    }

    /// <summary>
    /// notification is passed by ref, so the library call can change the caller's ChannelInfo in
    /// place; a copy passed from a temporary loses any such change. SetConnNotification and SetOptNotification
    /// behave the same.
    /// </summary>
    public int SetDevNotification(int devNr, ref ChannelInfo notification)
    {
        return AGL_SetDevNotification(devNr, ref notification);
    }

    public int SetConnNotification(int connNr, ref ChannelInfo notification)
    {
        // This takes a connection number where SetDevNotification takes a device number.
        return AGL_SetConnNotification(connNr, ref notification);
    }

    public int GetJobResult(int devNr, int jobNr, nint result)
    {
        // jobNr identifies a job on devNr. result is an address the library can fill, and the
        // caller sizes it.
        return AGL_GetJobResult(devNr, jobNr, result);
    }

    public int GetLastJobResult(int connNr, nint result)
    {
        // This takes connNr and no job number, unlike GetJobResult, which takes devNr and jobNr.
        return AGL_GetLastJobResult(connNr, result);
    }

    public int DeleteJob(int devNr, int jobNr)
    {
        return AGL_DeleteJob(devNr, jobNr);
    }

    public int WaitForJob(int devNr, int jobNr)
    {
        // No timeout argument is passed here, unlike the connection calls that take one.
        return AGL_WaitForJob(devNr, jobNr);
    }

    public unsafe int WaitForJobEx(int devNr, int jobNr, RESULT40* result)
    {
        // result must point to a writable RESULT40. A stack local passed as &r needs no pinning.
        return AGL_WaitForJobEx(devNr, jobNr, result);
    }

    public int DialUp(int devNr, int timeout, nint userVal)
    {
        // The timeout and userVal pair recurs on most calls from here on, and both are forwarded
        // untouched. userVal is opaque to this class, so any meaning it carries is agreed between
        // the caller and the library.
        return AGL_DialUp(devNr, timeout, userVal);
    }

    public int HangUp(int devNr, int timeout, nint userVal)
    {
        return AGL_HangUp(devNr, timeout, userVal);
    }

    public int InitAdapter(int devNr, int timeout, nint userVal)
    {
        // InitAdapter and ExitAdapter form a pair that nothing here enforces; the caller keeps the
        // order.
        return AGL_InitAdapter(devNr, timeout, userVal);
    }

    public int ExitAdapter(int devNr, int timeout, nint userVal)
    {
        return AGL_ExitAdapter(devNr, timeout, userVal);
    }

    public unsafe int GetLifelist(int devNr, byte* list, int timeout, nint userVal)
    {
        // list is a byte buffer with no length beside it, so its size is the caller's
        // responsibility.
        return AGL_GetLifelist(devNr, list, timeout, userVal);
    }

    public unsafe int GetDirectPlc(int devNr, byte* plc, int timeout, nint userVal)
    {
        // plc follows the same unsized-buffer rule as list in GetLifelist.
        return AGL_GetDirectPLC(devNr, plc, timeout, userVal);
    }

    public unsafe int PlcConnect(int devNr, int plcNr, int* connNr, int timeout, nint userVal)
    {
        // connNr is passed by address, so the connection number can come back through it. That
        // number is what PlcDisconnect and every connNr method below take.
        return AGL_PLCConnect(devNr, plcNr, connNr, timeout, userVal);
    }

    public unsafe int PlcConnectEx(int devNr, int plcNr, int rackNr, int slotNr, int* connNr, int timeout, nint userVal)
    {
        // This adds rackNr and slotNr to PlcConnect's arguments. All of the ints are forwarded
        // with no range check.
        return AGL_PLCConnectEx(devNr, plcNr, rackNr, slotNr, connNr, timeout, userVal);
    }

    public int PlcDisconnect(int connNr, int timeout, nint userVal)
    {
        // Nothing here tracks open connections, so connNr must be kept by the caller until this
        // call is made.
        return AGL_PLCDisconnect(connNr, timeout, userVal);
    }

    public int ReadMaxPacketSize(int connNr)
    {
        // The returned size can bound count in the reads below, but no method here consults it, so
        // a larger count reaches the library unchanged.
        return AGL_ReadMaxPacketSize(connNr);
    }

    public int GetRedConnState(int connNr, nint state)
    {
        // GetRedConnState takes no timeout while GetRedConnStateMsg does; both pass state as a raw
        // address.
        return AGL_GetRedConnState(connNr, state);
    }

    public int GetRedConnStateMsg(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_GetRedConnStateMsg(connNr, state, timeout, userVal);
    }

    public int ReadOpState(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ReadOpState(connNr, state, timeout, userVal);
    }

    public int ReadOpStateEx(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ReadOpStateEx(connNr, state, timeout, userVal);
    }

    public int GetPlcStartOptions(int connNr, nint options, int timeout, nint userVal)
    {
        return AGL_GetPLCStartOptions(connNr, options, timeout, userVal);
    }

    public int PlcStop(int connNr, int timeout, nint userVal)
    {
        // PlcStop, PlcStart, PlcResume and PlcColdStart each forward one call. None of them reads
        // the current state first; ReadOpState is a separate call.
        return AGL_PLCStop(connNr, timeout, userVal);
    }

    public int PlcStart(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCStart(connNr, timeout, userVal);
    }

    public int PlcResume(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCResume(connNr, timeout, userVal);
    }

    public int PlcColdStart(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCColdStart(connNr, timeout, userVal);
    }

    public int IsHplc(int connNr, nint isHPLC, int timeout, nint userVal)
    {
        // isHPLC is an address the library can write through. The HplcStop, HplcStart and
        // HplcColdStart calls that follow add a cpuNr argument.
        return AGL_IsHPLC(connNr, isHPLC, timeout, userVal);
    }

    public int HplcStop(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCStop(connNr, cpuNr, timeout, userVal);
    }

    public int HplcStart(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCStart(connNr, cpuNr, timeout, userVal);
    }

    public int HplcColdStart(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCColdStart(connNr, cpuNr, timeout, userVal);
    }

    public unsafe int GetPlcClock(int connNr, TimeOfDay* time, int timeout, nint userVal)
    {
        // time points to a single TimeOfDay. It needs pinning only if it lives inside a managed
        // object; a stack local passed as &t does not.
        return AGL_GetPLCClock(connNr, time, timeout, userVal);
    }

    public unsafe int SetPlcClock(int connNr, TimeOfDay* time, int timeout, nint userVal)
    {
        // This uses the same TimeOfDay pointer rule as GetPlcClock.
        return AGL_SetPLCClock(connNr, time, timeout, userVal);
    }

    public int SyncPlcClock(int connNr, int timeout, nint userVal)
    {
        // Unlike SetPlcClock, no time value is passed.
        return AGL_SyncPLCClock(connNr, timeout, userVal);
    }

    public int ReadMlfbNr(int connNr, nint mlfb, int timeout, nint userVal)
    {
        return AGL_ReadMLFBNr(connNr, mlfb, timeout, userVal);
    }

    public int ReadMlfbNrEx(int connNr, nint mlfb, int timeout, nint userVal)
    {
        return AGL_ReadMLFBNrEx(connNr, mlfb, timeout, userVal);
    }

    public unsafe int ReadPlcInfo(int connNr, PLCINFO* info, int timeout, nint userVal)
    {
        // Each typed pointer here and in the next two methods must address one whole struct of its
        // type. A stack local such as a PLCINFO passed as &info meets that.
        return AGL_ReadPLCInfo(connNr, info, timeout, userVal);
    }

    public unsafe int ReadCycleTime(int connNr, CYCLETIME* cycleTime, int timeout, nint userVal)
    {
        return AGL_ReadCycleTime(connNr, cycleTime, timeout, userVal);
    }

    public unsafe int ReadProtLevel(int connNr, PROTLEVEL* protLevel, int timeout, nint userVal)
    {
        return AGL_ReadProtLevel(connNr, protLevel, timeout, userVal);
    }

    public int ReadS7Ident(int connNr, nint ident, int timeout, nint userVal)
    {
        return AGL_ReadS7Ident(connNr, ident, timeout, userVal);
    }

    public int S7IdentToString(nint ident, int index, nint text, int maxLen)
    {
        // This takes no connNr or timeout, so it works on an ident block already in memory, such
        // as the one given to ReadS7Ident. index picks an entry, and maxLen bounds text.
        return AGL_S7Ident2String(ident, index, text, maxLen);
    }

    public int ReadS7Led(int connNr, nint leds, int timeout, nint userVal)
    {
        return AGL_ReadS7LED(connNr, leds, timeout, userVal);
    }

    public int GetExtModuleInfo(int connNr, nint info, int timeout, nint userVal)
    {
        return AGL_GetExtModuleInfo(connNr, info, timeout, userVal);
    }

    /// <summary>
    /// len is passed by address, so the library can both read and rewrite it. Nothing here ties its
    /// value to the real size of buffer.
    /// </summary>
    public unsafe int ReadSzl(int connNr, int szlId, int index, byte* buffer, int* len, int timeout, nint userVal)
    {
        return AGL_ReadSzl(connNr, szlId, index, buffer, len, timeout, userVal);
    }

    public int IsPasswordReq(int connNr, nint isRequired, int timeout, nint userVal)
    {
        return AGL_IsPasswordReq(connNr, isRequired, timeout, userVal);
    }

    public int SetPassword(int connNr, nint password, int timeout, nint userVal)
    {
        // password is a raw address that the caller encodes and owns. Nothing here records whether
        // a password is currently set.
        return AGL_SetPassword(connNr, password, timeout, userVal);
    }

    public int UnSetPassword(int connNr, int timeout, nint userVal)
    {
        return AGL_UnSetPassword(connNr, timeout, userVal);
    }

    public unsafe int ReadDiagBufferEntrys(int connNr, int* count, int timeout, nint userVal)
    {
        return AGL_ReadDiagBufferEntrys(connNr, count, timeout, userVal);
    }

    public unsafe int ReadDiagBuffer(int connNr, int* count, byte* buffer, int timeout, nint userVal)
    {
        // count is an address, so a number from ReadDiagBufferEntrys can size buffer here. This
        // class does not carry that number between the two calls.
        return AGL_ReadDiagBuffer(connNr, count, buffer, timeout, userVal);
    }

    public unsafe int GetDiagBufferEntry(int index, byte* buffer, byte* text, int maxLen)
    {
        // This takes no connection, so it works on a buffer already in memory. index picks the
        // entry, and maxLen bounds text.
        return AGL_GetDiagBufferEntry(index, buffer, text, maxLen);
    }

    public unsafe int ReadDbCount(int connNr, int* count, int timeout, nint userVal)
    {
        return AGL_ReadDBCount(connNr, count, timeout, userVal);
    }

    public unsafe int ReadDbList(int connNr, int* count, ushort* list, int timeout, nint userVal)
    {
        // list holds ushort elements, so room for 30 entries takes 60 bytes. count is an address,
        // as in ReadDbCount.
        return AGL_ReadDBList(connNr, count, list, timeout, userVal);
    }

    public int ReadDbLen(int connNr, int dbNr, nint len, int timeout, nint userVal)
    {
        return AGL_ReadDBLen(connNr, dbNr, len, timeout, userVal);
    }

    public int ReadAllBlockCount(int connNr, nint counts, int timeout, nint userVal)
    {
        return AGL_ReadAllBlockCount(connNr, counts, timeout, userVal);
    }

    public int ReadBlockCount(int connNr, int blockType, nint count, int timeout, nint userVal)
    {
        return AGL_ReadBlockCount(connNr, blockType, count, timeout, userVal);
    }

    /// <summary>
    /// count and list are raw addresses here, unlike ReadDbList, which uses typed pointers. The
    /// caller sizes list and keeps both blocks valid.
    /// </summary>
    public int ReadBlockList(int connNr, int blockType, nint count, nint list, int timeout, nint userVal)
    {
        return AGL_ReadBlockList(connNr, blockType, count, list, timeout, userVal);
    }

    public int ReadBlockLen(int connNr, int blockType, int blockNr, nint len, int timeout, nint userVal)
    {
        return AGL_ReadBlockLen(connNr, blockType, blockNr, len, timeout, userVal);
    }

    /// <summary>
    /// Nothing checks that buffer spans count elements from start; the caller sizes it. The same
    /// holds for every read and write below that takes start, count and a buffer.
    /// </summary>
    public unsafe int ReadInBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadPInBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadPInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadOutBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadSFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadSFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadVarBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadVarBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadDataBytes(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        // dbNr is the only argument added over the other byte reads. start and count are ints, so
        // a negative value reaches the library as is.
        return AGL_ReadDataBytes(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    /// <summary>
    /// buffer is ushort* here, so each element takes two bytes: an array pinned for 10 elements
    /// covers 20 bytes. No element or byte conversion happens in this method.
    /// </summary>
    public unsafe int ReadDataWords(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_ReadDataWords(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadTimerWords(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        // Timer values also arrive as ushort elements of two bytes each, as in ReadDataWords;
        // ReadCounterWords below does the same.
        return AGL_ReadTimerWords(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int ReadCounterWords(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_ReadCounterWords(connNr, start, count, buffer, timeout, userVal);
    }

    public int ReadMix(int connNr, nint data, int count, int timeout, nint userVal)
    {
        // data is one raw block for the whole mixed request, and count is its element count. The
        // element layout is the library's and is not defined here.
        return AGL_ReadMix(connNr, data, count, timeout, userVal);
    }

    public int ReadMixEx(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_ReadMixEx(connNr, data, count, timeout, userVal);
    }

    /// <summary>
    /// The bytes at buffer are handed over without a copy, so the caller must keep them unchanged
    /// until this call returns.
    /// </summary>
    public unsafe int WriteInBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteOutBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WritePOutBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        // WritePOutBytes has no read counterpart here; the only P-prefixed read is ReadPInBytes.
        return AGL_WritePOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteSFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteSFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteVarBytes(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteVarBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteDataBytes(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteDataBytes(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteDataWords(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        // count is in ushort elements here, so a count of 10 covers 20 bytes at buffer.
        return AGL_WriteDataWords(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteTimerWords(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_WriteTimerWords(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int WriteCounterWords(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_WriteCounterWords(connNr, start, count, buffer, timeout, userVal);
    }

    public int WriteMix(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_WriteMix(connNr, data, count, timeout, userVal);
    }

    public int WriteMixEx(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_WriteMixEx(connNr, data, count, timeout, userVal);
    }

    /// <summary>
    /// No handle is kept here. Whatever comes back through handle must be passed on by the caller
    /// to the later calls that take a handle.
    /// </summary>
    public int InitOptReadMix(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptReadMix(connNr, data, count, handle);
    }

    public int ReadOptReadMix(int connNr, nint handle, int timeout, nint userVal)
    {
        // The handle is passed by value here, so the same nint from InitOptReadMix must be reused
        // unchanged for this call and for EndOptReadMix.
        return AGL_ReadOptReadMix(connNr, handle, timeout, userVal);
    }

    public int EndOptReadMix(nint handle)
    {
        // This takes only the handle, with no connNr or timeout.
        return AGL_EndOptReadMix(handle);
    }

    public int InitOptReadMixEx(int connNr, nint data, int count, nint handle)
    {
        // The Ex set follows the same Init, Read and End order through its own library functions,
        // passing one handle from InitOptReadMixEx on to the other two.
        return AGL_InitOptReadMixEx(connNr, data, count, handle);
    }

    public int ReadOptReadMixEx(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_ReadOptReadMixEx(connNr, handle, timeout, userVal);
    }

    public int EndOptReadMixEx(nint handle)
    {
        return AGL_EndOptReadMixEx(handle);
    }

    public int InitOptWriteMix(int connNr, nint data, int count, nint handle)
    {
        // Write jobs mirror the read jobs: InitOptWriteMix, then WriteOptWriteMix, then
        // EndOptWriteMix, each taking the same handle.
        return AGL_InitOptWriteMix(connNr, data, count, handle);
    }

    public int WriteOptWriteMix(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_WriteOptWriteMix(connNr, handle, timeout, userVal);
    }

    public int EndOptWriteMix(nint handle)
    {
        return AGL_EndOptWriteMix(handle);
    }

    public int InitOptWriteMixEx(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptWriteMixEx(connNr, data, count, handle);
    }

    public int WriteOptWriteMixEx(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_WriteOptWriteMixEx(connNr, handle, timeout, userVal);
    }

    public int EndOptWriteMixEx(nint handle)
    {
        return AGL_EndOptWriteMixEx(handle);
    }

    public int SetOptNotification(nint handle, ref ChannelInfo notification)
    {
        return AGL_SetOptNotification(handle, ref notification);
    }

    public int WaitForOptJob(int connNr, nint handle)
    {
        // WaitForOptJob, DeleteOptJob and GetOptJobResult take connNr and handle together, unlike
        // the End calls, which take only the handle.
        return AGL_WaitForOptJob(connNr, handle);
    }

    public int DeleteOptJob(int connNr, nint handle)
    {
        return AGL_DeleteOptJob(connNr, handle);
    }

    public int GetOptJobResult(int connNr, nint handle, nint result)
    {
        return AGL_GetOptJobResult(connNr, handle, result);
    }

    public int RkSend(int connNr, nint data, int timeout, nint userVal)
    {
        // The RK calls all take connNr, data, timeout and userVal. data is a raw block that the
        // caller lays out for the library.
        return AGL_RKSend(connNr, data, timeout, userVal);
    }

    public int RkSendEx(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKSendEx(connNr, data, timeout, userVal);
    }

    public int RkFetch(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKFetch(connNr, data, timeout, userVal);
    }

    public int SendRkSend(int connNr, nint data, int timeout, nint userVal)
    {
        // SendRkSend, SendRkFetch and their Recv counterparts are distinct from RkSend and
        // RkFetch, and each maps to its own library call.
        return AGL_Send_RKSend(connNr, data, timeout, userVal);
    }

    public int SendRkFetch(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Send_RKFetch(connNr, data, timeout, userVal);
    }

    public int RecvRkSend(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Recv_RKSend(connNr, data, timeout, userVal);
    }

    public int RecvRkFetch(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Recv_RKFetch(connNr, data, timeout, userVal);
    }

    public int Send3964(int devNr, nint buffer, int len, int timeout, nint userVal)
    {
        // len is a plain int here: the number of bytes at buffer to hand over.
        return AGL_Send_3964(devNr, buffer, len, timeout, userVal);
    }

    /// <summary>
    /// len is an address here but a plain int in Send3964, so the library can write a length back
    /// through it.
    /// </summary>
    public int Recv3964(int devNr, nint buffer, nint len, int timeout, nint userVal)
    {
        return AGL_Recv_3964(devNr, buffer, len, timeout, userVal);
    }

    public unsafe int BSend(int connNr, RecordBuffer* record, int timeout, nint userVal)
    {
        // BSend and BReceive each take one RecordBuffer by pointer; BSendEx takes several with a
        // count.
        return AGL_BSend(connNr, record, timeout, userVal);
    }

    public unsafe int BReceive(int connNr, RecordBuffer* record, int timeout, nint userVal)
    {
        return AGL_BReceive(connNr, record, timeout, userVal);
    }

    public unsafe int BSendEx(int connNr, RecordBuffer* records, int count, int timeout, nint userVal)
    {
        // records and count go out by value here, while BReceiveEx takes count as an address that
        // the library can fill.
        return AGL_BSendEx(connNr, records, count, timeout, userVal);
    }

    public int BReceiveEx(int connNr, nint records, nint count, int timeout, nint userVal)
    {
        // records and count are both raw addresses, so the caller allocates room for the records
        // and for the count the library can write.
        return AGL_BReceiveEx(connNr, records, count, timeout, userVal);
    }

    public int USend(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_USend(connNr, data, timeout, userVal);
    }

    public int UReceive(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_UReceive(connNr, data, timeout, userVal);
    }

    public void SetBSendAutoResponse(bool autoResponse)
    {
        // No field in this class records the flag; it goes only to the library.
        AGL_SetBSendAutoResponse(autoResponse);
    }

    /// <summary>
    /// The setting is read back from the library on each call; this class does not cache the value
    /// given to SetBSendAutoResponse.
    /// </summary>
    public bool GetBSendAutoResponse()
    {
        return AGL_GetBSendAutoResponse();
    }

    public int InitOpStateMsg(int connNr, nint state, int timeout, nint userVal)
    {
        // InitOpStateMsg, GetOpStateMsg and ExitOpStateMsg are separate calls that the caller
        // orders; no registration is tracked here.
        return AGL_InitOpStateMsg(connNr, state, timeout, userVal);
    }

    public int ExitOpStateMsg(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ExitOpStateMsg(connNr, state, timeout, userVal);
    }

    public int GetOpStateMsg(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_GetOpStateMsg(connNr, state, timeout, userVal);
    }

    public int InitDiagMsg(int connNr, nint data, int count, int timeout, nint userVal)
    {
        // InitDiagMsg passes count with data, while ExitDiagMsg and GetDiagMsg do not.
        return AGL_InitDiagMsg(connNr, data, count, timeout, userVal);
    }

    public int ExitDiagMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitDiagMsg(connNr, data, timeout, userVal);
    }

    public int GetDiagMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetDiagMsg(connNr, data, timeout, userVal);
    }

    public int InitCyclicRead(int connNr, int cycleTime, int mode, nint data, int count, nint handle, int timeout, nint userVal)
    {
        // handle is an nint address through which the library can return the cyclic handle.
        // StartCyclicRead and the later calls take that handle as an int.
        return AGL_InitCyclicRead(connNr, cycleTime, mode, data, count, handle, timeout, userVal);
    }

    public int InitCyclicReadEx(int connNr, int cycleTime, int mode, nint data, int count, nint handle, int timeout, nint userVal)
    {
        return AGL_InitCyclicReadEx(connNr, cycleTime, mode, data, count, handle, timeout, userVal);
    }

    /// <summary>
    /// handle is an int value here but an nint in InitCyclicRead and InitCyclicReadEx; nothing here converts
    /// between the two.
    /// </summary>
    public int StartCyclicRead(int connNr, int handle, int timeout, nint userVal)
    {
        return AGL_StartCyclicRead(connNr, handle, timeout, userVal);
    }

    public int StopCyclicRead(int connNr, int handle, int timeout, nint userVal)
    {
        // StopCyclicRead and ExitCyclicRead are separate calls, and nothing here calls one on
        // behalf of the other.
        return AGL_StopCyclicRead(connNr, handle, timeout, userVal);
    }

    public int ExitCyclicRead(int connNr, int handle, int timeout, nint userVal)
    {
        return AGL_ExitCyclicRead(connNr, handle, timeout, userVal);
    }

    public int GetCyclicRead(int connNr, nint data, int count, int handle, int timeout, nint userVal)
    {
        // count travels with data, so the caller states how many elements data holds.
        return AGL_GetCyclicRead(connNr, data, count, handle, timeout, userVal);
    }

    public int GetCyclicReadEx(int connNr, nint data, int count, int handle, int timeout, nint userVal)
    {
        return AGL_GetCyclicReadEx(connNr, data, count, handle, timeout, userVal);
    }

    public int InitScanMsg(int connNr, nint data, int timeout, nint userVal)
    {
        // Scan messages follow the same Init, Get and Exit shape as the alarm and operating-state
        // messages, with no tracking here.
        return AGL_InitScanMsg(connNr, data, timeout, userVal);
    }

    public int ExitScanMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitScanMsg(connNr, data, timeout, userVal);
    }

    public int GetScanMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetScanMsg(connNr, data, timeout, userVal);
    }

    public int HasAckTriggeredMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_HasAckTriggeredMsg(connNr, data, timeout, userVal);
    }

    public int InitAlarmMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_InitAlarmMsg(connNr, data, timeout, userVal);
    }

    public int ExitAlarmMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitAlarmMsg(connNr, data, timeout, userVal);
    }

    public int GetAlarmMsg(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetAlarmMsg(connNr, data, timeout, userVal);
    }

    /// <summary>
    /// count is an address here, unlike the plain int counts of AckMsg to UnlockMsg, so the
    /// library can write a count back through it.
    /// </summary>
    public int ReadOpenMsg(int connNr, nint messages, nint count, int mode, int timeout, nint userVal)
    {
        return AGL_ReadOpenMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int GetMsgStateChange(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetMsgStateChange(connNr, data, timeout, userVal);
    }

    public int AckMsg(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        // count is the number of entries at messages, and mode is passed as an int with no
        // mapping; LockMsg and UnlockMsg take the same arguments.
        return AGL_AckMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int LockMsg(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        return AGL_LockMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int UnlockMsg(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        return AGL_UnlockMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int InitArSend(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_InitARSend(connNr, data, count, timeout, userVal);
    }

    public int ExitArSend(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_ExitARSend(connNr, data, count, timeout, userVal);
    }

    public int GetArSend(int connNr, nint buffer, nint len, int timeout, nint userVal)
    {
        // len is an address here, as in Recv3964, so a length can come back through it.
        return AGL_GetARSend(connNr, buffer, len, timeout, userVal);
    }

    /// <summary>
    /// No length travels with buffer, so the caller must point it at enough bytes for the value
    /// read. The same holds for every conversion below that takes a raw pointer.
    /// </summary>
    public unsafe short ReadInt16(byte* buffer)
    {
        return AGL_ReadInt16(buffer);
    }

    public unsafe int ReadInt32(byte* buffer)
    {
        // The return types fix only the width of the result: int here, short for ReadInt16, ushort
        // for ReadWord. How many bytes each reads from buffer is up to the library.
        return AGL_ReadInt32(buffer);
    }

    public unsafe ushort ReadWord(byte* buffer)
    {
        return AGL_ReadWord(buffer);
    }

    public unsafe uint ReadDWord(byte* buffer)
    {
        return AGL_ReadDWord(buffer);
    }

    public unsafe float ReadReal(byte* buffer)
    {
        // The float is returned as is, with no rounding or NaN check here.
        return AGL_ReadReal(buffer);
    }

    public unsafe int ReadS5Time(byte* buffer)
    {
        // The S5 time value comes back as an int, the same type WriteS5Time takes, so a value read
        // here can be written back without conversion.
        return AGL_ReadS5Time(buffer);
    }

    /// <summary>
    /// This takes a ushort pointer where ReadS5Time takes a byte pointer; no conversion between the
    /// two happens here. WriteS5TimeW and WriteS5Time differ in the same way.
    /// </summary>
    public unsafe int ReadS5TimeW(ushort* buffer)
    {
        return AGL_ReadS5TimeW(buffer);
    }

    public unsafe void WriteInt16(byte* buffer, short value)
    {
        // The write methods are void and return no result code. buffer must be writable for at
        // least the width of the value.
        AGL_WriteInt16(buffer, value);
    }

    public unsafe void WriteInt32(byte* buffer, int value)
    {
        AGL_WriteInt32(buffer, value);
    }

    public unsafe void WriteWord(byte* buffer, ushort value)
    {
        AGL_WriteWord(buffer, value);
    }

    public unsafe void WriteDWord(byte* buffer, uint value)
    {
        AGL_WriteDWord(buffer, value);
    }

    public unsafe void WriteReal(byte* buffer, float value)
    {
        AGL_WriteReal(buffer, value);
    }

    public unsafe void WriteS5Time(byte* buffer, int value)
    {
        AGL_WriteS5Time(buffer, value);
    }

    public unsafe void WriteS5TimeW(ushort* buffer, int value)
    {
        AGL_WriteS5TimeW(buffer, value);
    }

    /// <summary>
    /// words and bytes share one count, and neither buffer is checked against it here.
    /// </summary>
    public unsafe void ByteToWord(ushort* words, byte* bytes, int count)
    {
        // The two pointer types differ, so passing them in the wrong order fails to compile. With
        // a count of 4, words spans 4 ushorts, which is 8 bytes.
        AGL_Byte2Word(words, bytes, count);
    }
}
