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
        AGL_Activate(activationKey);
    }

    /// <summary>
    /// Each pointer must address writable memory of the needed size. A pointer into a managed array
    /// or field must stay pinned, for example inside fixed, at least until this call returns.
    /// </summary>
    public unsafe void Forward002(int* major, int* minor)
    {
        AGL_GetVersion(major, minor);
    }

    /// <summary>
    /// No length is passed along with date, so nothing here limits what is written to it; the
    /// caller sizes that buffer.
    /// </summary>
    public unsafe void Forward003(int* major, int* minor, int* build, int* revision, byte* date)
    {
        AGL_GetVersionEx(major, minor, build, revision, date);
    }

    public int Forward004()
    {
        return AGL_GetOptions();
    }

    public int Forward005()
    {
        return AGL_GetSerialNumber();
    }

    /// <summary>
    /// maxLen is forwarded as given and must not exceed the space at message, since nothing here
    /// measures it. Forward012, Forward014 and Forward030 take maxLen the same way.
    /// </summary>
    public nint Forward006(nint nameBuffer)
    {
        return AGL_GetClientName(nameBuffer);
    }

    public int Forward007()
    {
        return AGL_GetMaxDevices();
    }

    public int Forward008()
    {
        return AGL_GetMaxQueues();
    }

    public int Forward009()
    {
        return AGL_GetMaxPLCPerDevice();
    }

    /// <summary>
    /// Taken as an int, not a bool, and passed on as it is; no value is mapped here.
    /// </summary>
    public void Forward010(int useSystemTime)
    {
        AGL_UseSystemTime(useSystemTime);
    }

    public void Forward011(bool returnJobNr)
    {
        AGL_ReturnJobNr(returnJobNr);
    }

    public int Forward012(nint names, int maxLen)
    {
        return AGL_GetPCCPConnNames(names, maxLen);
    }

    public int Forward013(nint protocol)
    {
        return AGL_GetPCCPProtocol(protocol);
    }

    public int Forward014(nint names, int maxLen)
    {
        return AGL_GetTapiModemNames(names, maxLen);
    }

    public int Forward015(nint addresses, uint count)
    {
        return AGL_GetLocalIPAddresses(addresses, count);
    }

    public uint Forward016()
    {
        return AGL_GetTickCount();
    }

    public uint Forward017()
    {
        return AGL_GetMicroSecs();
    }

    public int Forward018(int devNr)
    {
        return AGL_Config(devNr);
    }

    public int Forward019(int devNr, nint commandLine)
    {
        return AGL_ConfigEx(devNr, commandLine);
    }

    public int Forward020(int devNr, int paraType, nint paras, int len)
    {
        return AGL_SetParas(devNr, paraType, paras, len);
    }

    public int Forward021(int devNr, int paraType, nint paras, int len)
    {
        return AGL_GetParas(devNr, paraType, paras, len);
    }

    public int Forward022(int devNr, int devType)
    {
        return AGL_SetDevType(devNr, devType);
    }

    public int Forward023(int devNr)
    {
        return AGL_GetDevType(devNr);
    }

    public int Forward024(int devNr, int devType)
    {
        return AGL_ReadParas(devNr, devType);
    }

    public int Forward025(int devNr, int devType)
    {
        return AGL_WriteParas(devNr, devType);
    }

    public int Forward026(int devNr)
    {
        return AGL_ReadDevice(devNr);
    }

    public int Forward027(int devNr)
    {
        return AGL_WriteDevice(devNr);
    }

    public int Forward028(int devNr, nint fileName)
    {
        return AGL_ReadParasFromFile(devNr, fileName);
    }

    public int Forward029(int devNr, nint fileName)
    {
        return AGL_WriteParasToFile(devNr, fileName);
    }

    public int Forward030(nint path, int maxLen)
    {
        return AGL_GetParaPath(path, maxLen);
    }

    public int Forward031(nint path)
    {
        return AGL_SetParaPath(path);
    }

    /// <summary>
    /// The arrays are handed over as they are. Nothing checks that path holds at least maxLen bytes
    /// or that any array is non-null.
    /// </summary>
    public int Forward032(byte[] companyName, byte[] productName, byte[] path, int maxLen)
    {
        return AGL_SetAndGetParaPath(companyName, productName, path, maxLen);
    }

    public int Forward033(int devNr, int plcNr)
    {
        return AGL_GetPLCType(devNr, plcNr);
    }

    public int Forward034(int devNr, int plcNr, int function)
    {
        return AGL_HasFunc(devNr, plcNr, function);
    }

    public int Forward035(nint fileName)
    {
        return AGL_LoadErrorFile(fileName);
    }

    public int Forward036(int errorNr, nint message, int maxLen)
    {
        return AGL_GetErrorMsg(errorNr, message, maxLen);
    }

    /// <summary>
    /// name is passed by ref, so after the call the caller's variable holds whatever address the
    /// library stored there; this method neither reads nor releases it.
    /// </summary>
    public int Forward037(int errorNr, ref nint name)
    {
        return AGL_GetErrorCodeName(errorNr, ref name);
    }

    public int Forward038(int devNr)
    {
        return AGL_OpenDevice(devNr);
    }

    public int Forward039(int devNr)
    {
        return AGL_CloseDevice(devNr);
    }

    /// <summary>
    /// notification is passed by ref, so the library call can change the caller's ChannelInfo in
    /// place; a copy passed from a temporary loses any such change. Forward041 and Forward132
    /// behave the same.
    /// </summary>
    public int Forward040(int devNr, ref ChannelInfo notification)
    {
        return AGL_SetDevNotification(devNr, ref notification);
    }

    public int Forward041(int connNr, ref ChannelInfo notification)
    {
        return AGL_SetConnNotification(connNr, ref notification);
    }

    public int Forward042(int devNr, int jobNr, nint result)
    {
        return AGL_GetJobResult(devNr, jobNr, result);
    }

    public int Forward043(int connNr, nint result)
    {
        return AGL_GetLastJobResult(connNr, result);
    }

    public int Forward044(int devNr, int jobNr)
    {
        return AGL_DeleteJob(devNr, jobNr);
    }

    public int Forward045(int devNr, int jobNr)
    {
        return AGL_WaitForJob(devNr, jobNr);
    }

    public unsafe int Forward046(int devNr, int jobNr, RESULT40* result)
    {
        return AGL_WaitForJobEx(devNr, jobNr, result);
    }

    public int Forward047(int devNr, int timeout, nint userVal)
    {
        return AGL_DialUp(devNr, timeout, userVal);
    }

    public int Forward048(int devNr, int timeout, nint userVal)
    {
        return AGL_HangUp(devNr, timeout, userVal);
    }

    public int Forward049(int devNr, int timeout, nint userVal)
    {
        return AGL_InitAdapter(devNr, timeout, userVal);
    }

    public int Forward050(int devNr, int timeout, nint userVal)
    {
        return AGL_ExitAdapter(devNr, timeout, userVal);
    }

    public unsafe int Forward051(int devNr, byte* list, int timeout, nint userVal)
    {
        return AGL_GetLifelist(devNr, list, timeout, userVal);
    }

    public unsafe int Forward052(int devNr, byte* plc, int timeout, nint userVal)
    {
        return AGL_GetDirectPLC(devNr, plc, timeout, userVal);
    }

    public unsafe int Forward053(int devNr, int plcNr, int* connNr, int timeout, nint userVal)
    {
        return AGL_PLCConnect(devNr, plcNr, connNr, timeout, userVal);
    }

    public unsafe int Forward054(int devNr, int plcNr, int rackNr, int slotNr, int* connNr, int timeout, nint userVal)
    {
        return AGL_PLCConnectEx(devNr, plcNr, rackNr, slotNr, connNr, timeout, userVal);
    }

    public int Forward055(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCDisconnect(connNr, timeout, userVal);
    }

    public int Forward056(int connNr)
    {
        return AGL_ReadMaxPacketSize(connNr);
    }

    public int Forward057(int connNr, nint state)
    {
        return AGL_GetRedConnState(connNr, state);
    }

    public int Forward058(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_GetRedConnStateMsg(connNr, state, timeout, userVal);
    }

    public int Forward059(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ReadOpState(connNr, state, timeout, userVal);
    }

    public int Forward060(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ReadOpStateEx(connNr, state, timeout, userVal);
    }

    public int Forward061(int connNr, nint options, int timeout, nint userVal)
    {
        return AGL_GetPLCStartOptions(connNr, options, timeout, userVal);
    }

    public int Forward062(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCStop(connNr, timeout, userVal);
    }

    public int Forward063(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCStart(connNr, timeout, userVal);
    }

    public int Forward064(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCResume(connNr, timeout, userVal);
    }

    public int Forward065(int connNr, int timeout, nint userVal)
    {
        return AGL_PLCColdStart(connNr, timeout, userVal);
    }

    public int Forward066(int connNr, nint isHPLC, int timeout, nint userVal)
    {
        return AGL_IsHPLC(connNr, isHPLC, timeout, userVal);
    }

    public int Forward067(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCStop(connNr, cpuNr, timeout, userVal);
    }

    public int Forward068(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCStart(connNr, cpuNr, timeout, userVal);
    }

    public int Forward069(int connNr, int cpuNr, int timeout, nint userVal)
    {
        return AGL_HPLCColdStart(connNr, cpuNr, timeout, userVal);
    }

    public unsafe int Forward070(int connNr, TimeOfDay* time, int timeout, nint userVal)
    {
        return AGL_GetPLCClock(connNr, time, timeout, userVal);
    }

    public unsafe int Forward071(int connNr, TimeOfDay* time, int timeout, nint userVal)
    {
        return AGL_SetPLCClock(connNr, time, timeout, userVal);
    }

    public int Forward072(int connNr, int timeout, nint userVal)
    {
        return AGL_SyncPLCClock(connNr, timeout, userVal);
    }

    public int Forward073(int connNr, nint mlfb, int timeout, nint userVal)
    {
        return AGL_ReadMLFBNr(connNr, mlfb, timeout, userVal);
    }

    public int Forward074(int connNr, nint mlfb, int timeout, nint userVal)
    {
        return AGL_ReadMLFBNrEx(connNr, mlfb, timeout, userVal);
    }

    public unsafe int Forward075(int connNr, PLCINFO* info, int timeout, nint userVal)
    {
        return AGL_ReadPLCInfo(connNr, info, timeout, userVal);
    }

    public unsafe int Forward076(int connNr, CYCLETIME* cycleTime, int timeout, nint userVal)
    {
        return AGL_ReadCycleTime(connNr, cycleTime, timeout, userVal);
    }

    public unsafe int Forward077(int connNr, PROTLEVEL* protLevel, int timeout, nint userVal)
    {
        return AGL_ReadProtLevel(connNr, protLevel, timeout, userVal);
    }

    public int Forward078(int connNr, nint ident, int timeout, nint userVal)
    {
        return AGL_ReadS7Ident(connNr, ident, timeout, userVal);
    }

    public int Forward079(nint ident, int index, nint text, int maxLen)
    {
        return AGL_S7Ident2String(ident, index, text, maxLen);
    }

    public int Forward080(int connNr, nint leds, int timeout, nint userVal)
    {
        return AGL_ReadS7LED(connNr, leds, timeout, userVal);
    }

    public int Forward081(int connNr, nint info, int timeout, nint userVal)
    {
        return AGL_GetExtModuleInfo(connNr, info, timeout, userVal);
    }

    /// <summary>
    /// len is passed by address, so the library can both read and rewrite it. Nothing here ties its
    /// value to the real size of buffer.
    /// </summary>
    public unsafe int Forward082(int connNr, int szlId, int index, byte* buffer, int* len, int timeout, nint userVal)
    {
        return AGL_ReadSzl(connNr, szlId, index, buffer, len, timeout, userVal);
    }

    public int Forward083(int connNr, nint isRequired, int timeout, nint userVal)
    {
        return AGL_IsPasswordReq(connNr, isRequired, timeout, userVal);
    }

    public int Forward084(int connNr, nint password, int timeout, nint userVal)
    {
        return AGL_SetPassword(connNr, password, timeout, userVal);
    }

    public int Forward085(int connNr, int timeout, nint userVal)
    {
        return AGL_UnSetPassword(connNr, timeout, userVal);
    }

    public unsafe int Forward086(int connNr, int* count, int timeout, nint userVal)
    {
        return AGL_ReadDiagBufferEntrys(connNr, count, timeout, userVal);
    }

    public unsafe int Forward087(int connNr, int* count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadDiagBuffer(connNr, count, buffer, timeout, userVal);
    }

    public unsafe int Forward088(int index, byte* buffer, byte* text, int maxLen)
    {
        return AGL_GetDiagBufferEntry(index, buffer, text, maxLen);
    }

    public unsafe int Forward089(int connNr, int* count, int timeout, nint userVal)
    {
        return AGL_ReadDBCount(connNr, count, timeout, userVal);
    }

    public unsafe int Forward090(int connNr, int* count, ushort* list, int timeout, nint userVal)
    {
        return AGL_ReadDBList(connNr, count, list, timeout, userVal);
    }

    public int Forward091(int connNr, int dbNr, nint len, int timeout, nint userVal)
    {
        return AGL_ReadDBLen(connNr, dbNr, len, timeout, userVal);
    }

    public int Forward092(int connNr, nint counts, int timeout, nint userVal)
    {
        return AGL_ReadAllBlockCount(connNr, counts, timeout, userVal);
    }

    public int Forward093(int connNr, int blockType, nint count, int timeout, nint userVal)
    {
        return AGL_ReadBlockCount(connNr, blockType, count, timeout, userVal);
    }

    public int Forward094(int connNr, int blockType, nint count, nint list, int timeout, nint userVal)
    {
        return AGL_ReadBlockList(connNr, blockType, count, list, timeout, userVal);
    }

    public int Forward095(int connNr, int blockType, int blockNr, nint len, int timeout, nint userVal)
    {
        return AGL_ReadBlockLen(connNr, blockType, blockNr, len, timeout, userVal);
    }

    /// <summary>
    /// Nothing checks that buffer spans count elements from start; the caller sizes it. The same
    /// holds for every read and write below that takes start, count and a buffer.
    /// </summary>
    public unsafe int Forward096(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward097(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadPInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward098(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward099(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward100(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadSFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward101(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadVarBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward102(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_ReadDataBytes(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    /// <summary>
    /// buffer is ushort* here, so each element takes two bytes: an array pinned for 10 elements
    /// covers 20 bytes. No element or byte conversion happens in this method.
    /// </summary>
    public unsafe int Forward103(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_ReadDataWords(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward104(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_ReadTimerWords(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward105(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_ReadCounterWords(connNr, start, count, buffer, timeout, userVal);
    }

    public int Forward106(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_ReadMix(connNr, data, count, timeout, userVal);
    }

    public int Forward107(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_ReadMixEx(connNr, data, count, timeout, userVal);
    }

    /// <summary>
    /// The bytes at buffer are handed over without a copy, so the caller must keep them unchanged
    /// until this call returns.
    /// </summary>
    public unsafe int Forward108(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteInBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward109(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward110(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WritePOutBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward111(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward112(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteSFlagBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward113(int connNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteVarBytes(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward114(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, nint userVal)
    {
        return AGL_WriteDataBytes(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward115(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_WriteDataWords(connNr, dbNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward116(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_WriteTimerWords(connNr, start, count, buffer, timeout, userVal);
    }

    public unsafe int Forward117(int connNr, int start, int count, ushort* buffer, int timeout, nint userVal)
    {
        return AGL_WriteCounterWords(connNr, start, count, buffer, timeout, userVal);
    }

    public int Forward118(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_WriteMix(connNr, data, count, timeout, userVal);
    }

    public int Forward119(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_WriteMixEx(connNr, data, count, timeout, userVal);
    }

    /// <summary>
    /// No handle is kept here. Whatever comes back through handle must be passed on by the caller
    /// to the later calls that take a handle.
    /// </summary>
    public int Forward120(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptReadMix(connNr, data, count, handle);
    }

    public int Forward121(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_ReadOptReadMix(connNr, handle, timeout, userVal);
    }

    public int Forward122(nint handle)
    {
        return AGL_EndOptReadMix(handle);
    }

    public int Forward123(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptReadMixEx(connNr, data, count, handle);
    }

    public int Forward124(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_ReadOptReadMixEx(connNr, handle, timeout, userVal);
    }

    public int Forward125(nint handle)
    {
        return AGL_EndOptReadMixEx(handle);
    }

    public int Forward126(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptWriteMix(connNr, data, count, handle);
    }

    public int Forward127(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_WriteOptWriteMix(connNr, handle, timeout, userVal);
    }

    public int Forward128(nint handle)
    {
        return AGL_EndOptWriteMix(handle);
    }

    public int Forward129(int connNr, nint data, int count, nint handle)
    {
        return AGL_InitOptWriteMixEx(connNr, data, count, handle);
    }

    public int Forward130(int connNr, nint handle, int timeout, nint userVal)
    {
        return AGL_WriteOptWriteMixEx(connNr, handle, timeout, userVal);
    }

    public int Forward131(nint handle)
    {
        return AGL_EndOptWriteMixEx(handle);
    }

    public int Forward132(nint handle, ref ChannelInfo notification)
    {
        return AGL_SetOptNotification(handle, ref notification);
    }

    public int Forward133(int connNr, nint handle)
    {
        return AGL_WaitForOptJob(connNr, handle);
    }

    public int Forward134(int connNr, nint handle)
    {
        return AGL_DeleteOptJob(connNr, handle);
    }

    public int Forward135(int connNr, nint handle, nint result)
    {
        return AGL_GetOptJobResult(connNr, handle, result);
    }

    public int Forward136(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKSend(connNr, data, timeout, userVal);
    }

    public int Forward137(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKSendEx(connNr, data, timeout, userVal);
    }

    public int Forward138(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKFetch(connNr, data, timeout, userVal);
    }

    public int Forward139(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_RKFetchEx(connNr, data, timeout, userVal);
    }

    public int Forward140(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Send_RKFetch(connNr, data, timeout, userVal);
    }

    public int Forward141(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Recv_RKSend(connNr, data, timeout, userVal);
    }

    public int Forward142(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_Recv_RKFetch(connNr, data, timeout, userVal);
    }

    public int Forward143(int devNr, nint buffer, int len, int timeout, nint userVal)
    {
        return AGL_Send_3964(devNr, buffer, len, timeout, userVal);
    }

    /// <summary>
    /// len is an address here but a plain int in Forward143, so the library can write a length back
    /// through it.
    /// </summary>
    public int Forward144(int devNr, nint buffer, nint len, int timeout, nint userVal)
    {
        return AGL_Recv_3964(devNr, buffer, len, timeout, userVal);
    }

    public unsafe int Forward145(int connNr, RecordBuffer* record, int timeout, nint userVal)
    {
        return AGL_BSend(connNr, record, timeout, userVal);
    }

    public unsafe int Forward146(int connNr, RecordBuffer* record, int timeout, nint userVal)
    {
        return AGL_BReceive(connNr, record, timeout, userVal);
    }

    public unsafe int Forward147(int connNr, RecordBuffer* records, int count, int timeout, nint userVal)
    {
        // records and count go out by value here, while Forward148 takes count as an address that
        // the library can fill.
        return AGL_BSendEx(connNr, records, count, timeout, userVal);
    }

    public int Forward148(int connNr, nint records, nint count, int timeout, nint userVal)
    {
        return AGL_BReceiveEx(connNr, records, count, timeout, userVal);
    }

    public int Forward149(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_USend(connNr, data, timeout, userVal);
    }

    public int Forward150(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_UReceive(connNr, data, timeout, userVal);
    }

    public void Forward151(bool autoResponse)
    {
        AGL_SetBSendAutoResponse(autoResponse);
    }

    /// <summary>
    /// The setting is read back from the library on each call; this class does not cache the value
    /// given to Forward151.
    /// </summary>
    public bool Forward152()
    {
        return AGL_GetBSendAutoResponse();
    }

    public int Forward153(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_InitOpStateMsg(connNr, state, timeout, userVal);
    }

    public int Forward154(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_ExitOpStateMsg(connNr, state, timeout, userVal);
    }

    public int Forward155(int connNr, nint state, int timeout, nint userVal)
    {
        return AGL_GetOpStateMsg(connNr, state, timeout, userVal);
    }

    public int Forward156(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_InitDiagMsg(connNr, data, count, timeout, userVal);
    }

    public int Forward157(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitDiagMsg(connNr, data, timeout, userVal);
    }

    public int Forward158(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetDiagMsg(connNr, data, timeout, userVal);
    }

    public int Forward159(int connNr, int cycleTime, int mode, nint data, int count, nint handle, int timeout, nint userVal)
    {
        return AGL_InitCyclicRead(connNr, cycleTime, mode, data, count, handle, timeout, userVal);
    }

    public int Forward160(int connNr, int cycleTime, int mode, nint data, int count, nint handle, int timeout, nint userVal)
    {
        return AGL_InitCyclicReadEx(connNr, cycleTime, mode, data, count, handle, timeout, userVal);
    }

    /// <summary>
    /// handle is an int value here but an nint in Forward159 and Forward160; nothing here converts
    /// between the two.
    /// </summary>
    public int Forward161(int connNr, int handle, int timeout, nint userVal)
    {
        return AGL_StartCyclicRead(connNr, handle, timeout, userVal);
    }

    public int Forward162(int connNr, int handle, int timeout, nint userVal)
    {
        return AGL_StopCyclicRead(connNr, handle, timeout, userVal);
    }

    public int Forward163(int connNr, int handle, int timeout, nint userVal)
    {
        return AGL_ExitCyclicRead(connNr, handle, timeout, userVal);
    }

    public int Forward164(int connNr, nint data, int count, int handle, int timeout, nint userVal)
    {
        return AGL_GetCyclicRead(connNr, data, count, handle, timeout, userVal);
    }

    public int Forward165(int connNr, nint data, int count, int handle, int timeout, nint userVal)
    {
        return AGL_GetCyclicReadEx(connNr, data, count, handle, timeout, userVal);
    }

    public int Forward166(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_InitScanMsg(connNr, data, timeout, userVal);
    }

    public int Forward167(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitScanMsg(connNr, data, timeout, userVal);
    }

    public int Forward168(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetScanMsg(connNr, data, timeout, userVal);
    }

    public int Forward169(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_HasAckTriggeredMsg(connNr, data, timeout, userVal);
    }

    public int Forward170(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_InitAlarmMsg(connNr, data, timeout, userVal);
    }

    public int Forward171(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_ExitAlarmMsg(connNr, data, timeout, userVal);
    }

    public int Forward172(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetAlarmMsg(connNr, data, timeout, userVal);
    }

    /// <summary>
    /// count is an address here, unlike the plain int counts of Forward175 to Forward177, so the
    /// library can write a count back through it.
    /// </summary>
    public int Forward173(int connNr, nint messages, nint count, int mode, int timeout, nint userVal)
    {
        return AGL_ReadOpenMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int Forward174(int connNr, nint data, int timeout, nint userVal)
    {
        return AGL_GetMsgStateChange(connNr, data, timeout, userVal);
    }

    public int Forward175(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        return AGL_AckMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int Forward176(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        return AGL_LockMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int Forward177(int connNr, nint messages, int count, int mode, int timeout, nint userVal)
    {
        return AGL_UnlockMsg(connNr, messages, count, mode, timeout, userVal);
    }

    public int Forward178(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_InitARSend(connNr, data, count, timeout, userVal);
    }

    public int Forward179(int connNr, nint data, int count, int timeout, nint userVal)
    {
        return AGL_ExitARSend(connNr, data, count, timeout, userVal);
    }

    public int Forward180(int connNr, nint buffer, nint len, int timeout, nint userVal)
    {
        return AGL_GetARSend(connNr, buffer, len, timeout, userVal);
    }

    /// <summary>
    /// No length travels with buffer, so the caller must point it at enough bytes for the value
    /// read. The same holds for every conversion below that takes a raw pointer.
    /// </summary>
    public unsafe short Forward181(byte* buffer)
    {
        return AGL_ReadInt16(buffer);
    }

    public unsafe int Forward182(byte* buffer)
    {
        return AGL_ReadInt32(buffer);
    }

    public unsafe ushort Forward183(byte* buffer)
    {
        return AGL_ReadWord(buffer);
    }

    public unsafe uint Forward184(byte* buffer)
    {
        return AGL_ReadDWord(buffer);
    }

    public unsafe float Forward185(byte* buffer)
    {
        return AGL_ReadReal(buffer);
    }

    public unsafe int Forward186(byte* buffer)
    {
        return AGL_ReadS5Time(buffer);
    }

    /// <summary>
    /// This takes a ushort pointer where Forward186 takes a byte pointer; no conversion between the
    /// two happens here. Forward194 and Forward193 differ in the same way.
    /// </summary>
    public unsafe int Forward187(ushort* buffer)
    {
        return AGL_ReadS5TimeW(buffer);
    }

    public unsafe void Forward188(byte* buffer, short value)
    {
        AGL_WriteInt16(buffer, value);
    }

    public unsafe void Forward189(byte* buffer, int value)
    {
        AGL_WriteInt32(buffer, value);
    }

    public unsafe void Forward190(byte* buffer, ushort value)
    {
        AGL_WriteWord(buffer, value);
    }

    public unsafe void Forward191(byte* buffer, uint value)
    {
        AGL_WriteDWord(buffer, value);
    }

    public unsafe void Forward192(byte* buffer, float value)
    {
        AGL_WriteReal(buffer, value);
    }

    public unsafe void Forward193(byte* buffer, int value)
    {
        AGL_WriteS5Time(buffer, value);
    }

    public unsafe void Forward194(ushort* buffer, int value)
    {
        AGL_WriteS5TimeW(buffer, value);
    }

    /// <summary>
    /// words and bytes share one count, and neither buffer is checked against it here.
    /// </summary>
    public unsafe void Forward195(ushort* words, byte* bytes, int count)
    {
        AGL_Byte2Word(words, bytes, count);
    }
}
