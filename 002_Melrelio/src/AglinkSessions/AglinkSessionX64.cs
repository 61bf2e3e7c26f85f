using System;
using System.Runtime.InteropServices;

namespace AglinkSessions
{
    partial class AglinkSessionX64 : AglinkSessionBase
    {
        /// <summary>
        /// Static, so one instance is shared by every session object of this class and by every
        /// thread that uses them.
        /// </summary>
        static object syncRoot;

        /// <summary>
        /// Every import in this class names the 64-bit native library "AGLink40_x64". Windows adds
        /// the .dll extension and finds the file through the normal loader search. In a 32-bit
        /// process the first call throws BadImageFormatException. No CallingConvention is given,
        /// which on x64 has no effect because there is only one native calling convention.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Activate")]
        private static extern void AGL_Activate(IntPtr p0);
        
        /// <summary>
        /// Both pointers must point at writable int storage, such as a fixed local or the address
        /// of a local. The native side writes through them.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetVersion")]
        private static extern unsafe void AGL_GetVersion(int* p0, int* p1);
        
        /// <summary>
        /// p4 is a raw byte pointer with no length argument. The buffer the caller pins must be big
        /// enough for whatever the native side writes, because nothing here limits it.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetVersionEx")]
        private static extern unsafe void AGL_GetVersionEx(int* p0, int* p1, int* p2, int* p3, byte* p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetOptions")]
        private static extern int AGL_GetOptions();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetSerialNumber")]
        private static extern int AGL_GetSerialNumber();
        
        /// <summary>
        /// The result is an unmanaged pointer that is not marshaled and never freed automatically.
        /// Read it with Marshal.PtrToString* while the memory it points at is still valid.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetClientName")]
        private static extern IntPtr AGL_GetClientName(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetMaxDevices")]
        private static extern int AGL_GetMaxDevices();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetMaxQueues")]
        private static extern int AGL_GetMaxQueues();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetMaxPLCPerDevice")]
        private static extern int AGL_GetMaxPLCPerDevice();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_UseSystemTime")]
        private static extern void AGL_UseSystemTime(int p0);
        
        /// <summary>
        /// A C# bool parameter is marshaled by default as a 4-byte Win32 BOOL, so true arrives as a
        /// nonzero int.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReturnJobNr")]
        private static extern void AGL_ReturnJobNr(bool p0);
        
        /// <summary>
        /// p0 is caller-owned unmanaged memory and p1 is a size passed with it. The buffer must
        /// stay allocated until the call returns.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetPCCPConnNames")]
        private static extern int AGL_GetPCCPConnNames(IntPtr p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetPCCPProtocol")]
        private static extern int AGL_GetPCCPProtocol(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetTapiModemNames")]
        private static extern int AGL_GetTapiModemNames(IntPtr p0, int p1);
        
        /// <summary>
        /// Unlike the neighbouring name-list calls, the size here is uint.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetLocalIPAddresses")]
        private static extern int AGL_GetLocalIPAddresses(IntPtr p0, uint p1);
        
        /// <summary>
        /// uint tick and microsecond counters wrap around. Compare them with unchecked subtraction,
        /// not with &lt; or &gt;. For example, 5 - 4294967290 in uint gives 11.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetTickCount")]
        private static extern uint AGL_GetTickCount();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetMicroSecs")]
        private static extern uint AGL_GetMicroSecs();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Config")]
        private static extern int AGL_Config(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ConfigEx")]
        private static extern int AGL_ConfigEx(int p0, IntPtr p1);
        
        /// <summary>
        /// AGL_SetParas and AGL_GetParas have the same signature. p2 is an unmanaged block and p3
        /// is an int passed with it. Whoever frees p2 must wait until the call has returned.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetParas")]
        private static extern int AGL_SetParas(int p0, int p1, IntPtr p2, int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetParas")]
        private static extern int AGL_GetParas(int p0, int p1, IntPtr p2, int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetDevType")]
        private static extern int AGL_SetDevType(int p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetDevType")]
        private static extern int AGL_GetDevType(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadParas")]
        private static extern int AGL_ReadParas(int p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteParas")]
        private static extern int AGL_WriteParas(int p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDevice")]
        private static extern int AGL_ReadDevice(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteDevice")]
        private static extern int AGL_WriteDevice(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadParasFromFile")]
        private static extern int AGL_ReadParasFromFile(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteParasToFile")]
        private static extern int AGL_WriteParasToFile(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetParaPath")]
        private static extern int AGL_GetParaPath(IntPtr p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetParaPath")]
        private static extern int AGL_SetParaPath(IntPtr p0);
        
        /// <summary>
        /// A blittable byte[] is pinned and passed as a pointer for the length of the call, so [In,
        /// Out] on p2 makes native writes visible in the managed array. The [In] arrays are not
        /// copied back. Any text in p0 or p1 has to be encoded and terminated by the caller,
        /// because no string marshaling is declared.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetAndGetParaPath")]
        private static extern int AGL_SetAndGetParaPath([In]byte[] p0, [In]byte[] p1, [In, Out]byte[] p2, [In]int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetPLCType")]
        private static extern int AGL_GetPLCType(int p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HasFunc")]
        private static extern int AGL_HasFunc(int p0, int p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_LoadErrorFile")]
        private static extern int AGL_LoadErrorFile(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetErrorMsg")]
        private static extern int AGL_GetErrorMsg(int p0, IntPtr p1, int p2);
        
        /// <summary>
        /// The native side writes a pointer into p1. The pointer is not converted or freed by the
        /// marshaler.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetErrorCodeName")]
        private static extern int AGL_GetErrorCodeName([In]int p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_OpenDevice")]
        private static extern int AGL_OpenDevice(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_CloseDevice")]
        private static extern int AGL_CloseDevice(int p0);
        
        /// <summary>
        /// The struct is passed by reference, so its managed layout must match the native one field
        /// for field. The same struct type is used by every *Notification import in this class.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetDevNotification")]
        private static extern int AGL_SetDevNotification(int p0, ref Melrelio.AGLink.AGL4.NOTIFICATION p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetConnNotification")]
        private static extern int AGL_SetConnNotification(int p0, ref Melrelio.AGLink.AGL4.NOTIFICATION p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetJobResult")]
        private static extern int AGL_GetJobResult(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetLastJobResult")]
        private static extern int AGL_GetLastJobResult(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DeleteJob")]
        private static extern int AGL_DeleteJob(int p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WaitForJob")]
        private static extern int AGL_WaitForJob(int p0, int p1);
        
        /// <summary>
        /// p2 must point at a RESULT40 the caller has pinned or put on the stack. The native side
        /// writes the job result into it.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WaitForJobEx")]
        private static extern unsafe int AGL_WaitForJobEx(int p0, int p1, Melrelio.AGLink.AGL4.RESULT40* p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DialUp")]
        private static extern int AGL_DialUp(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HangUp")]
        private static extern int AGL_HangUp(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitAdapter")]
        private static extern int AGL_InitAdapter(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitAdapter")]
        private static extern int AGL_ExitAdapter(int p0, int p1, IntPtr p2);
        
        /// <summary>
        /// p1 is a raw byte buffer whose size the caller passes in p2. A fixed array of at least
        /// that size keeps native writes in bounds.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetLifelist")]
        private static extern unsafe int AGL_GetLifelist(int p0, byte* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetDirectPLC")]
        private static extern unsafe int AGL_GetDirectPLC(int p0, byte* p1, int p2, IntPtr p3);
        
        /// <summary>
        /// p2 is an int* the caller supplies, through which the native side can write back a value.
        /// The storage must stay pinned for the length of the call.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCConnect")]
        private static extern unsafe int AGL_PLCConnect(int p0, int p1, int* p2, int p3, IntPtr p4);
        
        /// <summary>
        /// This is the extended form of AGL_PLCConnect. It takes two more int arguments before the
        /// int* and keeps the same pinning rule.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCConnectEx")]
        private static extern unsafe int AGL_PLCConnectEx(int p0, int p1, int p2, int p3, int* p4, int p5, IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCDisconnect")]
        private static extern int AGL_PLCDisconnect(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadMaxPacketSize")]
        private static extern int AGL_ReadMaxPacketSize(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetRedConnState")]
        private static extern int AGL_GetRedConnState(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetRedConnStateMsg")]
        private static extern int AGL_GetRedConnStateMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOpState")]
        private static extern int AGL_ReadOpState(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOpStateEx")]
        private static extern int AGL_ReadOpStateEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetPLCStartOptions")]
        private static extern int AGL_GetPLCStartOptions(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCStop")]
        private static extern int AGL_PLCStop(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCStart")]
        private static extern int AGL_PLCStart(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCResume")]
        private static extern int AGL_PLCResume(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLCColdStart")]
        private static extern int AGL_PLCColdStart(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_IsHPLC")]
        private static extern int AGL_IsHPLC(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HPLCStop")]
        private static extern int AGL_HPLCStop(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HPLCStart")]
        private static extern int AGL_HPLCStart(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HPLCColdStart")]
        private static extern int AGL_HPLCColdStart(int p0, int p1, int p2, IntPtr p3);
        
        /// <summary>
        /// The TOD struct is read or written through a raw pointer, so it has to be pinned or live
        /// on the stack. Its layout is fixed by the Melrelio.AGLink.AGL4 declaration.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetPLCClock")]
        private static extern unsafe int AGL_GetPLCClock(int p0, Melrelio.AGLink.AGL4.TOD* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetPLCClock")]
        private static extern unsafe int AGL_SetPLCClock(int p0, Melrelio.AGLink.AGL4.TOD* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SyncPLCClock")]
        private static extern int AGL_SyncPLCClock(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadMLFBNr")]
        private static extern int AGL_ReadMLFBNr(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadMLFBNrEx")]
        private static extern int AGL_ReadMLFBNrEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadPLCInfo")]
        private static extern unsafe int AGL_ReadPLCInfo(int p0, Melrelio.AGLink.AGL4.PLCINFO* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadCycleTime")]
        private static extern unsafe int AGL_ReadCycleTime(int p0, Melrelio.AGLink.AGL4.CYCLETIME* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadProtLevel")]
        private static extern unsafe int AGL_ReadProtLevel(int p0, Melrelio.AGLink.AGL4.PROTLEVEL* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadS7Ident")]
        private static extern int AGL_ReadS7Ident(int p0, IntPtr p1, int p2, IntPtr p3);
        
        /// <summary>
        /// This is the only import here marked internal rather than private, so other types in the
        /// assembly can call it directly.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_S7Ident2String")]
        internal static extern int AGL_S7Ident2String(IntPtr p0, int p1, IntPtr p2, int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadS7LED")]
        private static extern int AGL_ReadS7LED(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetExtModuleInfo")]
        private static extern int AGL_GetExtModuleInfo(int p0, IntPtr p1, int p2, IntPtr p3);
        
        /// <summary>
        /// p3 is the data buffer and p4 is an int* alongside it. Both pointers must stay valid for
        /// the length of the call.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadSzl")]
        private static extern unsafe int AGL_ReadSzl(int p0, int p1, int p2, byte* p3, int* p4, int p5, IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_IsPasswordReq")]
        private static extern int AGL_IsPasswordReq(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetPassword")]
        private static extern int AGL_SetPassword(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_UnSetPassword")]
        private static extern int AGL_UnSetPassword(int p0, int p1, IntPtr p2);
        
        /// <summary>
        /// The diagnostics-buffer calls take raw int* and byte* arguments. The caller keeps the
        /// memory pinned and sized as the int arguments passed with it describe.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDiagBufferEntrys")]
        private static extern unsafe int AGL_ReadDiagBufferEntrys(int p0, int* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDiagBuffer")]
        private static extern unsafe int AGL_ReadDiagBuffer(int p0, int* p1, byte* p2, int p3, IntPtr p4);
        
        /// <summary>
        /// This call takes no connection handle. It works only on the buffers passed to it.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetDiagBufferEntry")]
        private static extern unsafe int AGL_GetDiagBufferEntry(int p0, byte* p1, byte* p2, int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDBCount")]
        private static extern unsafe int AGL_ReadDBCount(int p0, int* p1, int p2, IntPtr p3);
        
        /// <summary>
        /// p2 is a ushort* array. Its capacity must cover every entry the native side may write,
        /// together with the count passed in p1.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDBList")]
        private static extern unsafe int AGL_ReadDBList(int p0, int* p1, ushort* p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDBLen")]
        private static extern int AGL_ReadDBLen(int p0, int p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadAllBlockCount")]
        private static extern int AGL_ReadAllBlockCount(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadBlockCount")]
        private static extern int AGL_ReadBlockCount(int p0, int p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadBlockList")]
        private static extern int AGL_ReadBlockList(int p0, int p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadBlockLen")]
        private static extern int AGL_ReadBlockLen(int p0, int p1, int p2, IntPtr p3, int p4, IntPtr p5);
        
        /// <summary>
        /// The byte read and write imports all share one shape: three ints, a raw byte buffer, an
        /// int, and a trailing IntPtr. The buffer must be pinned and big enough for the count the
        /// caller passes.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadInBytes")]
        private static extern unsafe int AGL_ReadInBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadPInBytes")]
        private static extern unsafe int AGL_ReadPInBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOutBytes")]
        private static extern unsafe int AGL_ReadOutBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadFlagBytes")]
        private static extern unsafe int AGL_ReadFlagBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadSFlagBytes")]
        private static extern unsafe int AGL_ReadSFlagBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadVarBytes")]
        private static extern unsafe int AGL_ReadVarBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        /// <summary>
        /// The data-block forms take one more int before the buffer than the input, output and flag
        /// forms.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDataBytes")]
        private static extern unsafe int AGL_ReadDataBytes(int p0, int p1, int p2, int p3, byte* p4, int p5, IntPtr p6);
        
        /// <summary>
        /// The word forms use ushort*, so the buffer is counted in 16-bit elements, not bytes.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDataWords")]
        private static extern unsafe int AGL_ReadDataWords(int p0, int p1, int p2, int p3, ushort* p4, int p5, IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadTimerWords")]
        private static extern unsafe int AGL_ReadTimerWords(int p0, int p1, int p2, ushort* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadCounterWords")]
        private static extern unsafe int AGL_ReadCounterWords(int p0, int p1, int p2, ushort* p3, int p4, IntPtr p5);
        
        /// <summary>
        /// p1 is an unmanaged block of request records. The memory must stay allocated until the
        /// native side has finished with it.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadMix")]
        private static extern int AGL_ReadMix(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadMixEx")]
        private static extern int AGL_ReadMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteInBytes")]
        private static extern unsafe int AGL_WriteInBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteOutBytes")]
        private static extern unsafe int AGL_WriteOutBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WritePOutBytes")]
        private static extern unsafe int AGL_WritePOutBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteFlagBytes")]
        private static extern unsafe int AGL_WriteFlagBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteSFlagBytes")]
        private static extern unsafe int AGL_WriteSFlagBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteVarBytes")]
        private static extern unsafe int AGL_WriteVarBytes(int p0, int p1, int p2, byte* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteDataBytes")]
        private static extern unsafe int AGL_WriteDataBytes(int p0, int p1, int p2, int p3, byte* p4, int p5, IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteDataWords")]
        private static extern unsafe int AGL_WriteDataWords(int p0, int p1, int p2, int p3, ushort* p4, int p5, IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteTimerWords")]
        private static extern unsafe int AGL_WriteTimerWords(int p0, int p1, int p2, ushort* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteCounterWords")]
        private static extern unsafe int AGL_WriteCounterWords(int p0, int p1, int p2, ushort* p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteMix")]
        private static extern int AGL_WriteMix(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteMixEx")]
        private static extern int AGL_WriteMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        /// <summary>
        /// The Init, Read or Write, and End imports for the optimized mix calls take the same
        /// IntPtr type. The End call takes only that IntPtr and no connection handle.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitOptReadMix")]
        private static extern int AGL_InitOptReadMix(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOptReadMix")]
        private static extern int AGL_ReadOptReadMix(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_EndOptReadMix")]
        private static extern int AGL_EndOptReadMix(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitOptReadMixEx")]
        private static extern int AGL_InitOptReadMixEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOptReadMixEx")]
        private static extern int AGL_ReadOptReadMixEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_EndOptReadMixEx")]
        private static extern int AGL_EndOptReadMixEx(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitOptWriteMix")]
        private static extern int AGL_InitOptWriteMix(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteOptWriteMix")]
        private static extern int AGL_WriteOptWriteMix(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_EndOptWriteMix")]
        private static extern int AGL_EndOptWriteMix(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitOptWriteMixEx")]
        private static extern int AGL_InitOptWriteMixEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteOptWriteMixEx")]
        private static extern int AGL_WriteOptWriteMixEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_EndOptWriteMixEx")]
        private static extern int AGL_EndOptWriteMixEx(IntPtr p0);
        
        /// <summary>
        /// This is the same notification struct as the device and connection forms, but here the
        /// first argument is an IntPtr, not an int.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetOptNotification")]
        private static extern int AGL_SetOptNotification(IntPtr p0, ref Melrelio.AGLink.AGL4.NOTIFICATION p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WaitForOptJob")]
        private static extern int AGL_WaitForOptJob(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DeleteOptJob")]
        private static extern int AGL_DeleteOptJob(int p0, IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetOptJobResult")]
        private static extern int AGL_GetOptJobResult(int p0, IntPtr p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RKSend")]
        private static extern int AGL_RKSend(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RKSendEx")]
        private static extern int AGL_RKSendEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RKFetch")]
        private static extern int AGL_RKFetch(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RKFetchEx")]
        private static extern int AGL_RKFetchEx(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Send_RKFetch")]
        private static extern int AGL_Send_RKFetch(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Recv_RKSend")]
        private static extern int AGL_Recv_RKSend(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Recv_RKFetch")]
        private static extern int AGL_Recv_RKFetch(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Send_3964")]
        private static extern int AGL_Send_3964(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Recv_3964")]
        private static extern int AGL_Recv_3964(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        /// <summary>
        /// p1 is a raw pointer to an Melrelio.AGLink.AGL4 struct. Its layout must match the native
        /// struct exactly and it must stay pinned for the call.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BSend")]
        private static extern unsafe int AGL_BSend(int p0, Melrelio.AGLink.AGL4.WSABUF* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BReceive")]
        private static extern unsafe int AGL_BReceive(int p0, Melrelio.AGLink.AGL4.WSABUF* p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BSendEx")]
        private static extern unsafe int AGL_BSendEx(int p0, Melrelio.AGLink.AGL4.WSABUF* p1, int p2, int p3, IntPtr p4);
        
        /// <summary>
        /// Unlike AGL_BSendEx, the receive variant takes two IntPtr blocks and no typed struct
        /// pointer.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BReceiveEx")]
        private static extern int AGL_BReceiveEx(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_USend")]
        private static extern int AGL_USend(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_UReceive")]
        private static extern int AGL_UReceive(int p0, IntPtr p1, int p2, IntPtr p3);
        
        /// <summary>
        /// The bool argument and the bool result of the getter below are both marshaled as a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetBSendAutoResponse")]
        private static extern int AGL_SetBSendAutoResponse(bool p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetBSendAutoResponse")]
        private static extern bool AGL_GetBSendAutoResponse();
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitOpStateMsg")]
        private static extern int AGL_InitOpStateMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitOpStateMsg")]
        private static extern int AGL_ExitOpStateMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetOpStateMsg")]
        private static extern int AGL_GetOpStateMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitDiagMsg")]
        private static extern int AGL_InitDiagMsg(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitDiagMsg")]
        private static extern int AGL_ExitDiagMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetDiagMsg")]
        private static extern int AGL_GetDiagMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        /// <summary>
        /// The cyclic-read Init, Start, Stop, Exit and Get imports share the int handle arguments.
        /// The IntPtr blocks passed to Init must still be valid whenever the native side writes to
        /// them.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitCyclicRead")]
        private static extern int AGL_InitCyclicRead(int p0, int p1, int p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitCyclicReadEx")]
        private static extern int AGL_InitCyclicReadEx(int p0, int p1, int p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_StartCyclicRead")]
        private static extern int AGL_StartCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_StopCyclicRead")]
        private static extern int AGL_StopCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitCyclicRead")]
        private static extern int AGL_ExitCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetCyclicRead")]
        private static extern int AGL_GetCyclicRead(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetCyclicReadEx")]
        private static extern int AGL_GetCyclicReadEx(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitScanMsg")]
        private static extern int AGL_InitScanMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitScanMsg")]
        private static extern int AGL_ExitScanMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetScanMsg")]
        private static extern int AGL_GetScanMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_HasAckTriggeredMsg")]
        private static extern int AGL_HasAckTriggeredMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitAlarmMsg")]
        private static extern int AGL_InitAlarmMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitAlarmMsg")]
        private static extern int AGL_ExitAlarmMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetAlarmMsg")]
        private static extern int AGL_GetAlarmMsg(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadOpenMsg")]
        private static extern int AGL_ReadOpenMsg(int p0, IntPtr p1, IntPtr p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetMsgStateChange")]
        private static extern int AGL_GetMsgStateChange(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_AckMsg")]
        private static extern int AGL_AckMsg(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_LockMsg")]
        private static extern int AGL_LockMsg(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_UnlockMsg")]
        private static extern int AGL_UnlockMsg(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_InitARSend")]
        private static extern int AGL_InitARSend(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ExitARSend")]
        private static extern int AGL_ExitARSend(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetARSend")]
        private static extern int AGL_GetARSend(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        /// <summary>
        /// The Read* and Write* value converters take a raw pointer with no length. Each reads or
        /// writes exactly as many bytes as its type holds, for example 2 for Int16 and 4 for Real,
        /// so the pointer must have that much room left.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadInt16")]
        private static extern unsafe short AGL_ReadInt16(byte* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadInt32")]
        private static extern unsafe int AGL_ReadInt32(byte* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadWord")]
        private static extern unsafe ushort AGL_ReadWord(byte* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadDWord")]
        private static extern unsafe uint AGL_ReadDWord(byte* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadReal")]
        private static extern unsafe float AGL_ReadReal(byte* p0);
        
        /// <summary>
        /// AGL_ReadS5Time returns an int decoded from the bytes at p0. The W variant reads from a
        /// ushort* instead.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadS5Time")]
        private static extern unsafe int AGL_ReadS5Time(byte* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ReadS5TimeW")]
        private static extern unsafe int AGL_ReadS5TimeW(ushort* p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteInt16")]
        private static extern unsafe void AGL_WriteInt16(byte* p0, short p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteInt32")]
        private static extern unsafe void AGL_WriteInt32(byte* p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteWord")]
        private static extern unsafe void AGL_WriteWord(byte* p0, ushort p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteDWord")]
        private static extern unsafe void AGL_WriteDWord(byte* p0, uint p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteReal")]
        private static extern unsafe void AGL_WriteReal(byte* p0, float p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteS5Time")]
        private static extern unsafe void AGL_WriteS5Time(byte* p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WriteS5TimeW")]
        private static extern unsafe void AGL_WriteS5TimeW(ushort* p0, int p1);
        
        /// <summary>
        /// The Byte2* and *2Byte converters take a destination, a source and an int count. The
        /// destination must hold the converted elements. The count is of elements, so a ushort
        /// destination needs half as many slots as source bytes.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Byte2Word")]
        private static extern unsafe void AGL_Byte2Word(ushort* p0, byte* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Byte2DWord")]
        private static extern unsafe void AGL_Byte2DWord(uint* p0, byte* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Byte2Real")]
        private static extern unsafe void AGL_Byte2Real(float* p0, byte* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Word2Byte")]
        private static extern unsafe void AGL_Word2Byte(byte* p0, ushort* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DWord2Byte")]
        private static extern unsafe void AGL_DWord2Byte(byte* p0, uint* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Real2Byte")]
        private static extern unsafe void AGL_Real2Byte(byte* p0, float* p1, int p2);
        
        /// <summary>
        /// The byte is passed by value and only the int result reports the bit. The setters below
        /// take a byte*, change the byte in place, and also return a byte.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_GetBit")]
        private static extern int AGL_GetBit(byte p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetBit")]
        private static extern unsafe byte AGL_SetBit(byte* p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_ResetBit")]
        private static extern unsafe byte AGL_ResetBit(byte* p0, int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SetBitVal")]
        private static extern unsafe byte AGL_SetBitVal(byte* p0, int p1, int p2);
        
        /// <summary>
        /// The two buffer-string converters take raw byte pointers plus a size. Any encoding and
        /// termination are left to the native side and the buffer owner.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Buff2String")]
        private static extern unsafe int AGL_Buff2String(byte* p0, byte* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_String2Buff")]
        private static extern unsafe int AGL_String2Buff(byte* p0, byte* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_S7String2String")]
        private static extern int AGL_S7String2String(IntPtr p0, IntPtr p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_String2S7String")]
        private static extern int AGL_String2S7String(IntPtr p0, IntPtr p1, int p2);
        
        /// <summary>
        /// Both BCD directions return an int and write the converted value through the pointer. The
        /// output is valid only once the return value has been checked.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BCD2Int16")]
        private static extern unsafe int AGL_BCD2Int16(short p0, short* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Int162BCD")]
        private static extern unsafe int AGL_Int162BCD(short p0, short* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_BCD2Int32")]
        private static extern unsafe int AGL_BCD2Int32(int p0, int* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Int322BCD")]
        private static extern unsafe int AGL_Int322BCD(int p0, int* p1);
        
        /// <summary>
        /// These reinterpret bits through native calls. For example, the int 0x3F800000 seen as a
        /// float is 1.0.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_LongAsFloat")]
        private static extern float AGL_LongAsFloat(int p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_FloatAsLong")]
        private static extern int AGL_FloatAsLong(float p0);
        
        /// <summary>
        /// Both text conversions use a raw pointer to an Melrelio.AGLink.AGL4 struct whose layout must
        /// match the native one.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Text2DataRW")]
        private static extern unsafe int AGL_Text2DataRW(byte* p0, Melrelio.AGLink.AGL4.DATA_RW40_* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DataRW2Text")]
        private static extern unsafe int AGL_DataRW2Text(Melrelio.AGLink.AGL4.DATA_RW40_* p0, byte* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_S7DT2SysTime")]
        private static extern unsafe int AGL_S7DT2SysTime(byte* p0, Melrelio.AGLink.AGL4.SYSTEMTIME* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SysTime2S7DT")]
        private static extern unsafe int AGL_SysTime2S7DT(Melrelio.AGLink.AGL4.SYSTEMTIME* p0, byte* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_TOD2SysTime")]
        private static extern unsafe int AGL_TOD2SysTime(Melrelio.AGLink.AGL4.TOD* p0, Melrelio.AGLink.AGL4.SYSTEMTIME* p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_SysTime2TOD")]
        private static extern unsafe int AGL_SysTime2TOD(Melrelio.AGLink.AGL4.SYSTEMTIME* p0, Melrelio.AGLink.AGL4.TOD* p1);
        
        /// <summary>
        /// Three out ushort values are filled from one packed date argument.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_S7Date2YMD")]
        private static extern int AGL_S7Date2YMD(ushort p0, out ushort p1, out ushort p2, out ushort p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Float2KG")]
        private static extern unsafe int AGL_Float2KG(ushort* p0, float* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_KG2Float")]
        private static extern unsafe int AGL_KG2Float(float* p0, ushort* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Float2DWKG")]
        private static extern unsafe int AGL_Float2DWKG(uint* p0, float* p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_DWKG2Float")]
        private static extern unsafe int AGL_DWKG2Float(float* p0, uint* p1, int p2);
        
        /// <summary>
        /// The block comes from the native library's allocator. This class gives AGL_free for it.
        /// Memory from other allocators should not be passed to that call.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_calloc")]
        private static extern IntPtr AGL_calloc(int p0, int p1);
        
        /// <summary>
        /// p2 is a byte count. With AGL_memcpy the two regions must not overlap. AGL_memmove is the
        /// form declared for overlapping copies.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_memcpy")]
        private static extern IntPtr AGL_memcpy(IntPtr p0, IntPtr p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_memmove")]
        private static extern IntPtr AGL_memmove(IntPtr p0, IntPtr p1, int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_free")]
        private static extern void AGL_free(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RFC1006_Connect")]
        private static extern int AGL_RFC1006_Connect(int p0, int p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RFC1006_Disconnect")]
        private static extern int AGL_RFC1006_Disconnect(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RFC1006_Receive")]
        private static extern int AGL_RFC1006_Receive(int p0, IntPtr p1, int p2, IntPtr p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_RFC1006_Send")]
        private static extern int AGL_RFC1006_Send(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CheckNSKVarLine")]
        private static extern int AGL_NCK_CheckNSKVarLine(byte[] p0, IntPtr p1, byte[] p2, int p3);
        
        /// <summary>
        /// The native side writes two pointers back through p1 and p2. AGL_NCK_FreeVarBuff takes
        /// the same pair of ref IntPtr arguments.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ReadNSKVarFile")]
        private static extern int AGL_NCK_ReadNSKVarFile([In]byte[] p0, [In, Out]ref IntPtr p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CheckCSVVarLine")]
        private static extern int AGL_NCK_CheckCSVVarLine(byte[] p0, IntPtr p1, byte[] p2, int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ReadCSVVarFile")]
        private static extern int AGL_NCK_ReadCSVVarFile([In]byte[] p0, [In, Out]ref IntPtr p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ReadGUDVarFile")]
        private static extern int AGL_NCK_ReadGUDVarFile([In]byte[] p0, [In, Out]ref IntPtr p1, [In, Out]ref IntPtr p2);
        
        /// <summary>
        /// This is the extended GUD reader. It takes two extra ints before the same pair of
        /// pointers passed back by reference.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ReadGUDVarFileEx")]
        private static extern int AGL_NCK_ReadGUDVarFileEx([In]byte[] p0, int p1, int p2, [In, Out]ref IntPtr p3, [In, Out]ref IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_FreeVarBuff")]
        private static extern int AGL_NCK_FreeVarBuff([In, Out]ref IntPtr p0, [In, Out]ref IntPtr p1, [In]int p2);
        
        /// <summary>
        /// p1 is an unmanaged output block. The ref int is read and written by the native side.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_GetNCKDataRWByNCDDEItem")]
        private static extern int AGL_NCK_GetNCKDataRWByNCDDEItem([In]byte[] p0, IntPtr p1, [In, Out]ref int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ReadMixEx")]
        private static extern int AGL_NCK_ReadMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_WriteMixEx")]
        private static extern int AGL_NCK_WriteMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CheckVarSize")]
        private static extern int AGL_NCK_CheckVarSize(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_InitCyclicReadEx")]
        private static extern int AGL_NCK_InitCyclicReadEx(int p0, int p1, int p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_StartCyclicRead")]
        private static extern int AGL_NCK_StartCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_StopCyclicRead")]
        private static extern int AGL_NCK_StopCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ExitCyclicRead")]
        private static extern int AGL_NCK_ExitCyclicRead(int p0, int p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_GetCyclicReadEx")]
        private static extern int AGL_NCK_GetCyclicReadEx(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
        
        /// <summary>
        /// The struct is passed by reference, so the native side fills the caller's instance
        /// directly. Its layout must match the native struct.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_ExtractNckAlarm")]
        private static extern int AGL_NCK_ExtractNckAlarm([In]byte[] p0, [In]int p1, [In, Out]ref Melrelio.AGLink.AGL4.NCKAlarm_ p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_StartAll")]
        private static extern int AGL_NCK_PI_StartAll(int p0, IntPtr p1, int p2, IntPtr p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_EXTERN")]
        private static extern int AGL_NCK_PI_EXTERN(int p0, int p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_EXTMOD")]
        private static extern int AGL_NCK_PI_EXTMOD(int p0, int p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_SELECT")]
        private static extern int AGL_NCK_PI_SELECT(int p0, int p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_DELE")]
        private static extern int AGL_NCK_PI_F_DELE(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_XFER")]
        private static extern int AGL_NCK_PI_F_XFER(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_PROT")]
        private static extern int AGL_NCK_PI_F_PROT(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_RENA")]
        private static extern int AGL_NCK_PI_F_RENA(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_LOGIN")]
        private static extern int AGL_NCK_PI_LOGIN(int p0, IntPtr p1, int p2, IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_LOGOUT")]
        private static extern int AGL_NCK_PI_LOGOUT(int p0, int p1, IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_OPEN")]
        private static extern int AGL_NCK_PI_F_OPEN(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_OPER")]
        private static extern int AGL_NCK_PI_F_OPER(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        /// <summary>
        /// This has the longest positional list in the file. Arguments are matched by position
        /// only, so their order must not change.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_SEEK")]
        private static extern int AGL_NCK_PI_F_SEEK(int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5, int p6, int p7, IntPtr p8);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_CLOS")]
        private static extern int AGL_NCK_PI_F_CLOS(int p0, IntPtr p1, int p2, IntPtr p3);
        
        /// <summary>
        /// The two byte[] paths are pinned only for the duration of the call. Any termination must
        /// already be in the arrays.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_COPY")]
        private static extern int AGL_NCK_PI_F_COPY([In]int p0, [In]int p1, [In]byte[] p2, [In]byte[] p3, [In]int p4, [In]IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_F_PROR")]
        private static extern int AGL_NCK_PI_F_PROR([In]int p0, [In]byte[] p1, [In]byte[] p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_CANCEL")]
        private static extern int AGL_NCK_PI_CANCEL([In]int p0, [In]int p1, [In]IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_CRCEDN")]
        private static extern int AGL_NCK_PI_CRCEDN([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]int p4, [In]IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_DELECE")]
        private static extern int AGL_NCK_PI_DELECE([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]int p4, [In]IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_DELETO")]
        private static extern int AGL_NCK_PI_DELETO([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_IBN_SS")]
        private static extern int AGL_NCK_PI_IBN_SS([In]int p0, [In]int p1, [In]int p2, [In]IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_MMCSEM")]
        private static extern int AGL_NCK_PI_MMCSEM([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]int p4, [In]IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_TMCRTO")]
        private static extern int AGL_NCK_PI_TMCRTO([In]int p0, [In]int p1, [In]byte[] p2, [In]int p3, [In]int p4, [In]int p5, [In]IntPtr p6);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_TMCRTC")]
        private static extern int AGL_NCK_PI_TMCRTC([In]int p0, [In]int p1, [In]byte[] p2, [In]int p3, [In]int p4, [In]int p5, [In]int p6, [In]IntPtr p7);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_TMMVTL")]
        private static extern int AGL_NCK_PI_TMMVTL([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]int p4, [In]int p5, [In]int p6, [In]int p7, [In]IntPtr p8);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_PI_CREATO")]
        private static extern int AGL_NCK_PI_CREATO([In]int p0, [In]int p1, [In]int p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CopyToNC")]
        private static extern int AGL_NCK_CopyToNC(int p0, IntPtr p1, IntPtr p2, int p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CopyFromNC")]
        private static extern int AGL_NCK_CopyFromNC(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4, int p5, IntPtr p6);
        
        /// <summary>
        /// The native side allocates the result itself. AGL_NCK_FreeBuff, declared below, takes a
        /// single IntPtr of that kind.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CopyFromNCAlloc")]
        private static extern int AGL_NCK_CopyFromNCAlloc(int p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_FreeBuff")]
        private static extern int AGL_NCK_FreeBuff(IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CopyFileToNC")]
        private static extern int AGL_NCK_CopyFileToNC(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_CopyFileFromNC")]
        private static extern int AGL_NCK_CopyFileFromNC(int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_NCK_SetConnProgressNotification")]
        private static extern int AGL_NCK_SetConnProgressNotification(int p0, ref Melrelio.AGLink.AGL4.NOTIFICATION p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Drive_ReadMix")]
        private static extern int AGL_Drive_ReadMix(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Drive_ReadMixEx")]
        private static extern int AGL_Drive_ReadMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Drive_WriteMix")]
        private static extern int AGL_Drive_WriteMix(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Drive_WriteMixEx")]
        private static extern int AGL_Drive_WriteMixEx(int p0, IntPtr p1, int p2, int p3, IntPtr p4);
        
        /// <summary>
        /// On success p2 receives a handle. AGL_WLD_CloseFile is the declared counterpart that
        /// takes it.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_OpenFile")]
        private static extern int AGL_WLD_OpenFile([In]byte[] p0, [In]int p1, out IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_CloseFile")]
        private static extern int AGL_WLD_CloseFile([In]IntPtr p0);
        
        /// <summary>
        /// The key bytes and their uint length travel together as p2 and p3. The same pairing
        /// appears in the encrypt and decrypt calls.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_OpenFileEncrypted")]
        private static extern int AGL_WLD_OpenFileEncrypted([In]byte[] p0, [In]int p1, [In]byte[] p2, [In]uint p3, out IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_EncryptFile")]
        private static extern int AGL_WLD_EncryptFile([In]byte[] p0, [In]byte[] p1, [In]int p2, [In]byte[] p3, [In]uint p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_DecryptFile")]
        private static extern int AGL_WLD_DecryptFile([In]byte[] p0, [In]byte[] p1, [In]byte[] p2, [In]uint p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_ReadAllBlockCount")]
        private static extern int AGL_WLD_ReadAllBlockCount([In]IntPtr p0, [In, Out]IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_ReadBlockCount")]
        private static extern int AGL_WLD_ReadBlockCount([In]IntPtr p0, [In]int p1, out int p2);
        
        /// <summary>
        /// p2 is read as the capacity and written back with a count. The [Out] ushort[] must have
        /// at least that many elements.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_ReadBlockList")]
        private static extern int AGL_WLD_ReadBlockList([In]IntPtr p0, [In]int p1, [In, Out]ref int p2, [Out]ushort[] p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_ReadBlockLen")]
        private static extern int AGL_WLD_ReadBlockLen([In]IntPtr p0, [In]int p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_DeleteBlocks")]
        private static extern int AGL_WLD_DeleteBlocks([In]IntPtr p0, [In]byte[] p1);
        
        /// <summary>
        /// p1 is the buffer size passed in and updated by the native side. The report is written
        /// into p2, which is pinned.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_WLD_GetReport")]
        private static extern int AGL_WLD_GetReport([In]IntPtr p0, [In, Out]ref int p1, [In, Out]byte[] p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLC_Backup")]
        private static extern int AGL_PLC_Backup([In]int p0, [In]IntPtr p1, [In]byte[] p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLC_Restore")]
        private static extern int AGL_PLC_Restore([In]int p0, [In]IntPtr p1, [In]byte[] p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_PLC_DeleteBlocks")]
        private static extern int AGL_PLC_DeleteBlocks([In]int p0, [In]byte[] p1, [In]int p2, [In]IntPtr p3);
        
        /// <summary>
        /// The symbolic mix calls take two in/out unmanaged blocks. Both must remain allocated
        /// until the native side has finished with them.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_ReadMixEx")]
        private static extern int AGL_Symbolic_ReadMixEx([In]int p0, [In, Out]IntPtr p1, [In]int p2, [In, Out]IntPtr p3, [In]int p4, [In]IntPtr p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_WriteMixEx")]
        private static extern int AGL_Symbolic_WriteMixEx([In]int p0, [In, Out]IntPtr p1, [In]int p2, [In, Out]IntPtr p3, [In]int p4, [In]IntPtr p5);
        
        /// <summary>
        /// A handle comes back through ref IntPtr. AGL_Symbolic_FreeHandle is the declared call
        /// that takes a handle of this type.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadTIAProjectSymbols")]
        private static extern int AGL_Symbolic_LoadTIAProjectSymbols([In]byte[] p0, [In, Out]ref IntPtr p1, [In]int p2);
        
        /// <summary>
        /// The filter bytes and their uint length go in as p2 and p3. The two ref ints are written
        /// by the native side.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadTIAProjectSymbolsWithFilter")]
        private static extern int AGL_Symbolic_LoadTIAProjectSymbolsWithFilter([In]byte[] p0, [In, Out]ref IntPtr p1, [In]byte[] p2, [In]uint p3, [In, Out]ref int p4, [In, Out]ref int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_FreeHandle")]
        private static extern int AGL_Symbolic_FreeHandle([In]IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SaveAGLinkSymbolsToFile")]
        private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFile([In]IntPtr p0, [In]byte[] p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter")]
        private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter([In]IntPtr p0, [In]byte[] p1, [In]byte[] p2, [In]uint p3, [In, Out]ref int p4, [In, Out]ref int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromFile")]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromFile([In]byte[] p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromPLC")]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLC([In]int p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx")]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx([In]int p0, [In, Out]ref IntPtr p1, [In]uint p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetChildCount")]
        private static extern int AGL_Symbolic_GetChildCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetChild")]
        private static extern int AGL_Symbolic_GetChild([In]IntPtr p0, [In]int p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetChildByName")]
        private static extern int AGL_Symbolic_GetChildByName([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2);
        
        /// <summary>
        /// The name is written into p1 up to the size given in p2. The ref int p3 is read and
        /// written by the native side.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetName")]
        private static extern int AGL_Symbolic_GetName([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetLocalOffset")]
        private static extern int AGL_Symbolic_GetLocalOffset([In]IntPtr p0, [In, Out]ref uint p1, [In, Out]ref uint p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSystemType")]
        private static extern int AGL_Symbolic_GetSystemType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SystemType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetHierarchyType")]
        private static extern int AGL_Symbolic_GetHierarchyType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.HierarchyType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetArrayDimensionCount")]
        private static extern int AGL_Symbolic_GetArrayDimensionCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetArrayDimension")]
        private static extern int AGL_Symbolic_GetArrayDimension([In]IntPtr p0, [In]int p1, [In, Out]ref int p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetMaxStringSize")]
        private static extern int AGL_Symbolic_GetMaxStringSize([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetValueType")]
        private static extern int AGL_Symbolic_GetValueType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.ValueType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetTypeState")]
        private static extern int AGL_Symbolic_GetTypeState([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.TypeState p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSegmentType")]
        private static extern int AGL_Symbolic_GetSegmentType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SegmentType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetPermissionType")]
        private static extern int AGL_Symbolic_GetPermissionType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.PermissionType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_EscapeString")]
        private static extern int AGL_Symbolic_EscapeString([In]byte[] p0, [In, Out]byte[] p1, [In]int p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetNodeByPath")]
        private static extern int AGL_Symbolic_GetNodeByPath([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2, [In, Out]ref int p3);
        
        /// <summary>
        /// nuint is pointer-sized, so it is 8 bytes in this 64-bit process, matching a native
        /// size_t.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetIndexSize")]
        private static extern int AGL_Symbolic_GetIndexSize([In]IntPtr p0, [In, Out]ref nuint p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetIndex")]
        private static extern int AGL_Symbolic_GetIndex([In]IntPtr p0, [In]int p1, [In, Out]ref int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetLinearIndex")]
        private static extern int AGL_Symbolic_GetLinearIndex([In]IntPtr p0, [In, Out]ref nuint p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetArrayElementCount")]
        private static extern int AGL_Symbolic_GetArrayElementCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_Expand")]
        private static extern int AGL_Symbolic_Expand([In]IntPtr p0, [In]int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_Collapse")]
        private static extern int AGL_Symbolic_Collapse([In]IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSystemScope")]
        private static extern int AGL_Symbolic_GetSystemScope([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SystemType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSystemTypeState")]
        private static extern int AGL_Symbolic_GetSystemTypeState([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SystemTypeState p1);
        
        /// <summary>
        /// The access handle is written back through p1. It is a separate native object from the
        /// node handle passed in p0.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateAccess")]
        private static extern int AGL_Symbolic_CreateAccess([In]IntPtr p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateAccessByPath")]
        private static extern int AGL_Symbolic_CreateAccessByPath([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2, [In, Out]ref int p3);
        
        /// <summary>
        /// The DATA_RW40 struct is passed by reference and filled in place, so its layout must
        /// match the native one.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_Get_DATA_RW40")]
        private static extern int AGL_Symbolic_Get_DATA_RW40([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.DATA_RW40 p1, [In, Out]ref int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_Get_DATA_RW40_ByPath")]
        private static extern int AGL_Symbolic_Get_DATA_RW40_ByPath([In]IntPtr p0, [In]byte[] p1, [In, Out]ref Melrelio.AGLink.AGL4.DATA_RW40 p2, [In, Out]ref int p3, [In, Out]ref int p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetType")]
        private static extern int AGL_Symbolic_GetType([In]IntPtr p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferSize")]
        private static extern int AGL_Symbolic_GetAccessBufferSize([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferElementSize")]
        private static extern int AGL_Symbolic_GetAccessBufferElementSize([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessStringSize")]
        private static extern int AGL_Symbolic_GetAccessStringSize([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferElementCount")]
        private static extern int AGL_Symbolic_GetAccessBufferElementCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessElementSystemType")]
        private static extern int AGL_Symbolic_GetAccessElementSystemType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SystemType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessElementValueType")]
        private static extern int AGL_Symbolic_GetAccessElementValueType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.ValueType p1);
        
        /// <summary>
        /// p1 carries one int per dimension and p2 is the number passed with it. The array is
        /// pinned only during the call.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetArrayIndexAsLinearIndex")]
        private static extern int AGL_Symbolic_GetArrayIndexAsLinearIndex([In]IntPtr p0, [In]int[] p1, [In]int p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetArrayLinearIndexAsIndex")]
        private static extern int AGL_Symbolic_GetArrayLinearIndexAsIndex([In]IntPtr p0, [In]int p1, [In, Out]int[] p2, [In]int p3, [In, Out]ref int p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateArrayAccessByLinearIndex")]
        private static extern int AGL_Symbolic_CreateArrayAccessByLinearIndex([In]IntPtr p0, [In]int p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateArrayRangeAccessByLinearIndex")]
        private static extern int AGL_Symbolic_CreateArrayRangeAccessByLinearIndex([In]IntPtr p0, [In]int p1, [In]int p2, [In, Out]ref IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateArrayAccessByIndex")]
        private static extern int AGL_Symbolic_CreateArrayAccessByIndex([In]IntPtr p0, [In]int[] p1, [In]int p2, [In, Out]ref IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateArrayRangeAccessByIndex")]
        private static extern int AGL_Symbolic_CreateArrayRangeAccessByIndex([In]IntPtr p0, [In]int[] p1, [In]int p2, [In]int p3, [In, Out]ref IntPtr p4);
        
        /// <summary>
        /// The Get/SetAccessBuffer imports take the access handle, the byte buffer, and two int
        /// arguments. The getters write the value through ref. The setters change the byte[] in
        /// place, which is why it is marked [In, Out].
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferUInt8")]
        private static extern int AGL_Symbolic_GetAccessBufferUInt8([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref byte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferUInt16")]
        private static extern int AGL_Symbolic_GetAccessBufferUInt16([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferUInt32")]
        private static extern int AGL_Symbolic_GetAccessBufferUInt32([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref uint p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferUInt64")]
        private static extern int AGL_Symbolic_GetAccessBufferUInt64([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ulong p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferInt8")]
        private static extern int AGL_Symbolic_GetAccessBufferInt8([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref sbyte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferInt16")]
        private static extern int AGL_Symbolic_GetAccessBufferInt16([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref short p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferInt32")]
        private static extern int AGL_Symbolic_GetAccessBufferInt32([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref int p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferInt64")]
        private static extern int AGL_Symbolic_GetAccessBufferInt64([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref long p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferFloat32")]
        private static extern int AGL_Symbolic_GetAccessBufferFloat32([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref float p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferFloat64")]
        private static extern int AGL_Symbolic_GetAccessBufferFloat64([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref double p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferChar8")]
        private static extern int AGL_Symbolic_GetAccessBufferChar8([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref byte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferChar16")]
        private static extern int AGL_Symbolic_GetAccessBufferChar16([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4);
        
        /// <summary>
        /// The 8-bit string getter writes into p4, up to the int size in p5, and writes through the
        /// ref int p6.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferString8")]
        private static extern int AGL_Symbolic_GetAccessBufferString8([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]byte[] p4, [In]int p5, [In, Out]ref int p6);
        
        /// <summary>
        /// p6 is declared [In] ref int. Because int is blittable, the call still passes a pointer
        /// to the caller's variable.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferString16")]
        private static extern int AGL_Symbolic_GetAccessBufferString16([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ushort[] p4, [In]int p5, [In]ref int p6);
        
        /// <summary>
        /// The DTL parts are taken in one fixed positional order, with a ushort first, six bytes,
        /// then a uint. The setter below takes the same order by value.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferS7_DTLParts")]
        private static extern int AGL_Symbolic_GetAccessBufferS7_DTLParts([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4, [In, Out]ref byte p5, [In, Out]ref byte p6, [In, Out]ref byte p7, [In, Out]ref byte p8, [In, Out]ref byte p9, [In, Out]ref byte p10, [In, Out]ref uint p11);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferS7_S5TimeParts")]
        private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeParts([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4, [In, Out]ref ushort p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferS7_S5TimeMs")]
        private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeMs([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref uint p4);
        
        /// <summary>
        /// This has the same positional pattern as the DTL parts, but the last value is a ushort,
        /// not a uint.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts")]
        private static extern int AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4, [In, Out]ref byte p5, [In, Out]ref byte p6, [In, Out]ref byte p7, [In, Out]ref byte p8, [In, Out]ref byte p9, [In, Out]ref byte p10, [In, Out]ref ushort p11);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAccessBufferS7_Counter")]
        private static extern int AGL_Symbolic_GetAccessBufferS7_Counter([In]IntPtr p0, [In]byte[] p1, [In]int p2, [In]int p3, [In, Out]ref ushort p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferUInt8")]
        private static extern int AGL_Symbolic_SetAccessBufferUInt8([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]byte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferUInt16")]
        private static extern int AGL_Symbolic_SetAccessBufferUInt16([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferUInt32")]
        private static extern int AGL_Symbolic_SetAccessBufferUInt32([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]uint p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferUInt64")]
        private static extern int AGL_Symbolic_SetAccessBufferUInt64([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ulong p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferInt8")]
        private static extern int AGL_Symbolic_SetAccessBufferInt8([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]sbyte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferInt16")]
        private static extern int AGL_Symbolic_SetAccessBufferInt16([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]short p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferInt32")]
        private static extern int AGL_Symbolic_SetAccessBufferInt32([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]int p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferInt64")]
        private static extern int AGL_Symbolic_SetAccessBufferInt64([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]long p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferFloat32")]
        private static extern int AGL_Symbolic_SetAccessBufferFloat32([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]float p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferFloat64")]
        private static extern int AGL_Symbolic_SetAccessBufferFloat64([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]double p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferChar8")]
        private static extern int AGL_Symbolic_SetAccessBufferChar8([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]byte p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferChar16")]
        private static extern int AGL_Symbolic_SetAccessBufferChar16([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferString8")]
        private static extern int AGL_Symbolic_SetAccessBufferString8([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]byte[] p4, [In]int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferString16")]
        private static extern int AGL_Symbolic_SetAccessBufferString16([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort[] p4, [In]int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferS7_DTLParts")]
        private static extern int AGL_Symbolic_SetAccessBufferS7_DTLParts([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4, [In]byte p5, [In]byte p6, [In]byte p7, [In]byte p8, [In]byte p9, [In]byte p10, [In]uint p11);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferS7_S5TimeParts")]
        private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeParts([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4, [In]ushort p5);
        
        /// <summary>
        /// Unlike the other setters, this one takes an extra int after the millisecond value.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferS7_S5TimeMs")]
        private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeMs([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]uint p4, [In]int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferS7_Counter")]
        private static extern int AGL_Symbolic_SetAccessBufferS7_Counter([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts")]
        private static extern int AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, [In]int p3, [In]ushort p4, [In]byte p5, [In]byte p6, [In]byte p7, [In]byte p8, [In]byte p9, [In]byte p10, [In]ushort p11);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetProjectEditingCulture")]
        private static extern int AGL_Symbolic_GetProjectEditingCulture([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetProjectReferenceCulture")]
        private static extern int AGL_Symbolic_GetProjectReferenceCulture([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetProjectCultureCount")]
        private static extern int AGL_Symbolic_GetProjectCultureCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetProjectCulture")]
        private static extern int AGL_Symbolic_GetProjectCulture([In]IntPtr p0, [In]int p1, [In, Out]ref int p2);
        
        /// <summary>
        /// p1 is an int selector. The text goes into p2, up to the size in p3, and p4 is written
        /// back.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetComment")]
        private static extern int AGL_Symbolic_GetComment([In]IntPtr p0, [In]int p1, [In, Out]byte[] p2, [In]int p3, [In, Out]ref int p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetCommentCultureCount")]
        private static extern int AGL_Symbolic_GetCommentCultureCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetCommentCulture")]
        private static extern int AGL_Symbolic_GetCommentCulture([In]IntPtr p0, [In]int p1, [In, Out]ref int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_DatablockGetNumber")]
        private static extern int AGL_Symbolic_DatablockGetNumber([In]IntPtr p0, out int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetPath")]
        private static extern int AGL_Symbolic_GetPath([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetEscapedPath")]
        private static extern int AGL_Symbolic_GetEscapedPath([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAttributeHMIAccessible")]
        private static extern int AGL_Symbolic_GetAttributeHMIAccessible([In]IntPtr p0, out int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAttributeHMIVisible")]
        private static extern int AGL_Symbolic_GetAttributeHMIVisible([In]IntPtr p0, out int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAttributeRemanent")]
        private static extern int AGL_Symbolic_GetAttributeRemanent([In]IntPtr p0, out int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_DatablockGetType")]
        private static extern int AGL_Symbolic_DatablockGetType([In]IntPtr p0, out Melrelio.AGLink.AGL4.DatablockTypes_t p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_DatablockIsSymbolic")]
        private static extern int AGL_Symbolic_DatablockIsSymbolic([In]IntPtr p0, out int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetS7PlcTypeName")]
        private static extern int AGL_Symbolic_GetS7PlcTypeName([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetS7PlcFirmware")]
        private static extern int AGL_Symbolic_GetS7PlcFirmware([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetS7PlcMLFB")]
        private static extern int AGL_Symbolic_GetS7PlcMLFB([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2, out int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetS7PlcFamily")]
        private static extern int AGL_Symbolic_GetS7PlcFamily([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.S7PlcFamily p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_SaveSingleValueAccessSymbolsToFile")]
        private static extern int AGL_Symbolic_SaveSingleValueAccessSymbolsToFile([In]IntPtr p0, [In]byte[] p1, [In]byte[] p2, [In]byte[] p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile")]
        private static extern int AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile([In]byte[] p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols")]
        private static extern int AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSingleValueAccessSymbolCount")]
        private static extern int AGL_Symbolic_GetSingleValueAccessSymbolCount([In]IntPtr p0, [In, Out]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetSingleValueAccessSymbolPath")]
        private static extern int AGL_Symbolic_GetSingleValueAccessSymbolPath([In]IntPtr p0, [In]int p1, [In, Out]byte[] p2, [In]int p3, [In, Out]ref int p4);
        
        /// <summary>
        /// FindFirst and FindNext write the next id through ref uint. FindClose takes the same
        /// handle.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_FindFirstAlarmData")]
        private static extern int AGL_Symbolic_FindFirstAlarmData([In]IntPtr p0, [In, Out]ref uint p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_FindNextAlarmData")]
        private static extern int AGL_Symbolic_FindNextAlarmData([In]IntPtr p0, [In, Out]ref uint p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_FindCloseAlarmData")]
        private static extern int AGL_Symbolic_FindCloseAlarmData([In]IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAlarmText")]
        private static extern int AGL_Symbolic_GetAlarmText([In]IntPtr p0, [In]uint p1, [In]int p2, [In, Out]byte[] p3, [In]int p4, out int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAlarmInfo")]
        private static extern int AGL_Symbolic_GetAlarmInfo([In]IntPtr p0, [In]uint p1, [In]int p2, [In, Out]byte[] p3, [In]int p4, out int p5);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAlarmAddText")]
        private static extern int AGL_Symbolic_GetAlarmAddText([In]IntPtr p0, [In]uint p1, [In]int p2, [In]int p3, [In, Out]byte[] p4, [In]int p5, out int p6);
        
        /// <summary>
        /// The struct is filled in place by reference. Its layout comes from the Melrelio.AGLink.AGL4
        /// declaration.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetAlarmData")]
        private static extern int AGL_Symbolic_GetAlarmData([In]IntPtr p0, [In]uint p1, [In]int p2, [In, Out]ref Melrelio.AGLink.AGL4.DATA_ALARM40_TIA_ p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_ReadOpenMsg")]
        private static extern int AGL_Symbolic_ReadOpenMsg([In]int p0, IntPtr p1, [In]int p2, [In, Out]IntPtr p3, [In]int p4, [In]IntPtr p5);
        
        /// <summary>
        /// p0 has no direction attribute, unlike p1. An IntPtr is passed by value either way.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_FormatAlarmMessage")]
        private static extern int AGL_Symbolic_FormatAlarmMessage(IntPtr p0, [In]IntPtr p1, [In]int p2, [In]byte[] p3, [In, Out]byte[] p4, [In]int p5, out int p6);
        
        /// <summary>
        /// The message id is a ulong here, while the non-symbolic AGL_AckMsg passes IntPtr blocks.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_AckMsg")]
        private static extern int AGL_Symbolic_AckMsg([In]int p0, [In]ulong p1, [In]int p2, [In]IntPtr p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Symbolic_GetCurrentProtectionLevel")]
        private static extern int AGL_Symbolic_GetCurrentProtectionLevel([In]int p0, [In, Out]IntPtr p1, [In]int p2, [In]IntPtr p3);
        
        /// <summary>
        /// A handle is returned through ref IntPtr. AGL_Simotion_FreeHandle is the declared call
        /// that takes such a handle.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_LoadSTISymbols")]
        private static extern int AGL_Simotion_LoadSTISymbols([In]byte[] p0, [In, Out]ref IntPtr p1, [In]int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_FreeHandle")]
        private static extern int AGL_Simotion_FreeHandle([In]IntPtr p0);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetName")]
        private static extern int AGL_Simotion_GetName([In]IntPtr p0, [In, Out]byte[] p1, [In]int p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetHierarchyType")]
        private static extern int AGL_Simotion_GetHierarchyType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.HierarchyType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetValueType")]
        private static extern int AGL_Simotion_GetValueType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.ValueType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetSystemType")]
        private static extern int AGL_Simotion_GetSystemType([In]IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.SystemType p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetPermissionType")]
        private static extern int AGL_Simotion_GetPermissionType(IntPtr p0, [In, Out]ref Melrelio.AGLink.AGL4.PermissionType p1);
        
        /// <summary>
        /// p1 is declared [In] ref int. For a blittable int the call still passes a pointer to the
        /// caller's variable.
        /// </summary>
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetChildCount")]
        private static extern int AGL_Simotion_GetChildCount([In]IntPtr p0, [In]ref int p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetChild")]
        private static extern int AGL_Simotion_GetChild([In]IntPtr p0, [In]int p1, [In, Out]ref IntPtr p2);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_GetNodeByPath")]
        private static extern int AGL_Simotion_GetNodeByPath([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_CreateAccess")]
        private static extern int AGL_Simotion_CreateAccess([In]IntPtr p0, [In, Out]ref IntPtr p1);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_CreateAccessByPath")]
        private static extern int AGL_Simotion_CreateAccessByPath([In]IntPtr p0, [In]byte[] p1, [In, Out]ref IntPtr p2, [In, Out]ref int p3);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_ReadMixEx")]
        private static extern int AGL_Simotion_ReadMixEx([In]int p0, [In, Out]IntPtr p1, [In]int p2, [In]int p3, [In]IntPtr p4);
        
        [DllImport("AGLink40_x64",  EntryPoint = "AGL_Simotion_WriteMixEx")]
        private static extern int AGL_Simotion_WriteMixEx([In]int p0, [In, Out]IntPtr p1, [In]int p2, [In]int p3, [In]IntPtr p4);
    }
}
