/*
 * Binds hundreds of functions exported by the native AGLink40 library as static extern methods of
 * the partial class AGL32, so that platform invoke can call them directly. None of these methods
 * has a managed body. Each call passes its arguments straight into native code and returns the
 * native Int32, float or pointer unchanged. Values cross in three ways: integers and floats by
 * value; caller-owned buffers as raw pointers, IntPtr or arrays; and native numbers or handles
 * written back through ref, out or pointer parameters. The calls are chained by those written-back
 * values. A device number feeds a connect call, and the connection number it writes feeds the
 * read, write and message calls. Likewise a loaded symbol root handle feeds the node, access and
 * free calls. All but one of the methods are private, so only members of AGL32 can call them, and
 * those members must prepare argument memory and read the results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink.AGL4_Class {
  internal partial class AGL32 : IAGL {
    /// <summary>
    /// Every DllImport below names the library through this constant, so changing it here redirects
    /// all entry points at once. Because it is a const, its value is baked into each attribute at
    /// compile time. No CallingConvention is set on any import, so all of them use the DllImport
    /// default of Winapi, which is StdCall in a 32-bit Windows process.
    /// </summary>
    private const String NATIVEDLL = "AGLink40";

    #region DLL_Functions

    /// <summary>
    /// The key is handed over only as an unmanaged pointer, so the caller must keep those bytes in
    /// unmanaged or pinned memory until the call returns. CharSet.Ansi is repeated on every import
    /// but only governs string and char parameters. None of these signatures uses either type, so
    /// text always crosses as bytes or pointers that the caller prepares.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern void AGL_Activate(IntPtr KeyPointer);

    /// <summary>
    /// Both results come back through Int32 pointers, so inside an unsafe block the caller passes
    /// the addresses of two locals, such as &amp;major and &amp;minor. Stack locals never move, so
    /// they need no fixed statement.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern unsafe void AGL_GetVersion(Int32* Major, Int32* Minor);

    /// <summary>
    /// Extends the version query with two more Int32 outputs and a Byte pointer for the date. No
    /// length travels with Date, so the size of that buffer is fixed by agreement with the library
    /// rather than by this declaration.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern unsafe void AGL_GetVersionEx(Int32* Major, Int32* Minor, Int32* Build, Int32* Revision, Byte* Date);

    /// <summary>
    /// Takes no arguments and returns an Int32 exactly as the library produced it. The same holds
    /// for the serial-number query that follows.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetOptions();

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetSerialNumber();

    /// <summary>
    /// Takes a pointer to a caller buffer and also returns an IntPtr. The marshaller converts
    /// neither to a string, so the caller reads the text itself, for example with one of the
    /// Marshal.PtrToString methods.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern IntPtr AGL_GetClientName(IntPtr NamePointer);

    /// <summary>
    /// These limit queries return plain Int32 values and take no device or connection number, so
    /// their results describe the library as a whole, not one device.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetMaxDevices();

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetMaxQueues();

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetMaxPLCPerDevice();

    /// <summary>
    /// Takes its switch as an Int32, whereas AGL_ReturnJobNr below takes a C# bool. Both arrive as
    /// four bytes, because the default P/Invoke marshalling of bool is the 4-byte Win32 BOOL, with
    /// true sent as 1.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern void AGL_UseSystemTime(Int32 Flag);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern void AGL_ReturnJobNr(bool flag);

    /// <summary>
    /// Writes into the unmanaged buffer at NamePointer, with its capacity given in Len. The caller
    /// allocates the buffer, for example with Marshal.AllocHGlobal, and frees it with the matching
    /// method once the text has been read.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetPCCPConnNames(IntPtr NamePointer, Int32 Len);

    /// <summary>
    /// Unlike the name-list calls next to it, this passes only a pointer and no length. The buffer
    /// must therefore meet a size fixed by the library.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetPCCPProtocol(IntPtr NamePointer);

    /// <summary>
    /// Same buffer-and-capacity shape as AGL_GetPCCPConnNames: native code writes into NamePointer
    /// and learns the buffer's capacity only through Len.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetTapiModemNames(IntPtr NamePointer, Int32 Len);

    /// <summary>
    /// NumAddresses is declared uint, so a caller holding an int count must cast it. Cast
    /// unchecked, a negative int turns into a huge count; for example, -1 becomes 4294967295.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetLocalIPAddresses(IntPtr pAddresses, uint NumAddresses);
    /// <summary>
    /// The counter comes back as UInt32, so if it keeps rising it must pass 4294967295 and start
    /// again at 0. Intervals are therefore taken with unsigned subtraction. For example, a start of
    /// 4294967290 and a later reading of 5 give 5 - 4294967290 = 11 in unchecked UInt32 arithmetic.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern UInt32 AGL_GetTickCount();
    /// <summary>
    /// Also a UInt32 counter, so the same wrap-safe subtraction applies whatever unit it counts in.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern UInt32 AGL_GetMicroSecs();

    /// <summary>
    /// Takes only the device number and returns the native status as an Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_Config(Int32 DevNr);

    /// <summary>
    /// Adds a pointer to command-line text. The parameter is an IntPtr rather than a string, so the
    /// caller converts and frees the text itself, for example with Marshal.StringToHGlobalAnsi and
    /// Marshal.FreeHGlobal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ConfigEx(Int32 DevNr, IntPtr commandLinePointer);

    /// <summary>
    /// SetParas and GetParas share one shape: a device number, a ParaType, a pointer to unmanaged
    /// memory and its Len. A caller that keeps the block as a struct can copy it in with
    /// Marshal.StructureToPtr before SetParas, and copy it out with Marshal.PtrToStructure after
    /// GetParas. Len must match the bytes that were actually allocated.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetParas(Int32 DevNr, Int32 ParaType, IntPtr Para, Int32 Len);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetParas(Int32 DevNr, Int32 ParaType, IntPtr Para, Int32 Len);

    /// <summary>
    /// Takes the device type as a plain Int32, and AGL_GetDevType returns it the same way. Any enum
    /// the caller uses must be cast to and from Int32 at this boundary.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_SetDevType(Int32 DevNr, Int32 DevType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_GetDevType(Int32 DevNr);

    /// <summary>
    /// ReadParas, WriteParas, ReadDevice and WriteDevice take only numbers and no buffer. Any data
    /// they move therefore stays inside the native library, and the caller sees only the Int32
    /// result.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_ReadParas(Int32 DevNr, Int32 ParaType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_WriteParas(Int32 DevNr, Int32 ParaType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_ReadDevice(Int32 DevNr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]

    static extern Int32 AGL_WriteDevice(Int32 DevNr);

    /// <summary>
    /// The file name crosses as an IntPtr to unmanaged text, not as a string. The caller allocates
    /// that memory before the call and frees it afterwards; the same applies to WriteParasToFile.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadParasFromFile(Int32 DevNr, IntPtr FilePointer);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WriteParasToFile(Int32 DevNr, IntPtr FilePointer);

    /// <summary>
    /// Fills DirName up to MaxLen. AGL_SetParaPath takes the same kind of pointer with no length,
    /// so its text must be complete in unmanaged memory before the call.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetParaPath(IntPtr DirName, Int32 MaxLen);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetParaPath(IntPtr DirName);

    /// <summary>
    /// Unlike the IntPtr path calls above, this one takes managed byte arrays. companyName and
    /// productName are only read. aktPath is [In, Out], so the path written by native code is
    /// visible in the array after the call. Only a pointer to each array's data crosses, so maxLen
    /// must not exceed aktPath.Length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetAndGetParaPath([In]Byte[] companyName, [In]Byte[] productName, [In, Out]Byte[] aktPath, [In]Int32 maxLen);

    /// <summary>
    /// Addresses a PLC by device number plus PLC number. AGL_HasFunc adds a function code and
    /// returns the answer as an Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetPLCType(Int32 DevNr, Int32 PlcNr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HasFunc(Int32 DevNr, Int32 PlcNr, Int32 Func);

    /// <summary>
    /// The error-file name crosses as an IntPtr to unmanaged text. AGL_GetErrorMsg then writes
    /// message text into the caller's buffer, bounded by MaxLen.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_LoadErrorFile(IntPtr FileNamePointer);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetErrorMsg(Int32 ErrNr, IntPtr MsgPointer, Int32 MaxLen);

    /// <summary>
    /// Instead of filling a caller buffer as AGL_GetErrorMsg does, this call overwrites MsgPointer
    /// itself. The caller passes an IntPtr variable by ref and afterwards reads text from the
    /// address left in it.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern int AGL_GetErrorCodeName([In] Int32 ErrNr, [In, Out]ref IntPtr MsgPointer);

    /// <summary>
    /// Takes only DevNr, as AGL_CloseDevice does. The same device number is the first argument of
    /// the dial, adapter, lifelist and connect calls below.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_OpenDevice(Int32 DevNr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_CloseDevice(Int32 DevNr);

    /// <summary>
    /// Passes the NOTIFICATION structure by ref, so native code receives its address. The device
    /// variant is keyed by DevNr and the connection variant below by ConnNr, matching the two kinds
    /// of number used throughout these imports.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetDevNotification(Int32 DevNr, ref AGL4.NOTIFICATION pn);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetConnNotification(Int32 ConnNr, ref AGL4.NOTIFICATION pn);

    /// <summary>
    /// Results are addressed in two ways. This call uses a device and job number, while
    /// AGL_GetLastJobResult uses only a connection number. Both write into caller memory at the
    /// IntPtr, which must stay allocated until the call returns.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetJobResult(Int32 DevNr, Int32 JobNr, IntPtr pr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetLastJobResult(Int32 ConnNr, IntPtr pR);

    /// <summary>
    /// Takes the same device and job number pair as AGL_GetJobResult and returns only an Int32.
    /// AGL_WaitForJob has the same shape.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_DeleteJob(Int32 DevNr, Int32 JobNr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WaitForJob(Int32 DevNr, Int32 JobNr);

    /// <summary>
    /// Writes through a typed RESULT40 pointer, so the caller can pass &amp;result for a local
    /// struct inside an unsafe block. AGL_GetJobResult instead takes an untyped IntPtr.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WaitForJobEx(Int32 DevNr, Int32 JobNr, AGL4.RESULT40* Result);

    /// <summary>
    /// The dial, hang-up and adapter calls end with Timeout and UserVal, as most calls below do.
    /// UserVal is pointer-sized and passes through the marshaller unchanged: 4 bytes in a 32-bit
    /// process and 8 bytes in a 64-bit one.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_DialUp(Int32 DevNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HangUp(Int32 DevNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitAdapter(Int32 DevNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitAdapter(Int32 DevNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes into the byte buffer at List without any length argument. Its size is fixed by
    /// agreement with the library, and the caller pins a fixed array or uses a stackalloc buffer of
    /// that size for the call.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_GetLifelist(Int32 DevNr, Byte* List, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Like AGL_GetLifelist, the output byte buffer has no length argument, so the caller must
    /// supply the size the library expects.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_GetDirectPLC(Int32 DevNr, Byte* pPlc, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the new connection number through the ConnNr pointer. That Int32 is the first
    /// argument of the PLC, message, read and write calls that follow. AGL_PLCConnectEx below adds
    /// RackNr and SlotNr ahead of the same output pointer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_PLCConnect(Int32 DevNr, Int32 PlcNr, Int32* ConnNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_PLCConnectEx(Int32 DevNr, Int32 PlcNr, Int32 RackNr, Int32 SlotNr, Int32* ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes the connection number by value, the same number that AGL_PLCConnect or
    /// AGL_PLCConnectEx wrote out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLCDisconnect(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Needs only the connection number and has no Timeout or UserVal, so it returns its Int32
    /// without any wait parameter.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadMaxPacketSize(Int32 ConnNr);

    /// <summary>
    /// Reads the state into caller memory without a Timeout. The ...Msg variant below takes the
    /// same output pointer plus Timeout and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetRedConnState(Int32 ConnNr, IntPtr StatePointer);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetRedConnStateMsg(Int32 ConnNr, IntPtr pState, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Both the plain and Ex operating-state reads write into caller memory at an IntPtr. The
    /// caller must allocate memory that fits whichever structure each variant fills.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadOpState(Int32 ConnNr, IntPtr State, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadOpStateEx(Int32 ConnNr, IntPtr pState, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the start options into the caller's memory at pStartOptions, and like most connection
    /// calls takes Timeout and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetPLCStartOptions(Int32 ConnNr, IntPtr pStartOptions, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Stop, start, resume and cold start share the same shape: only a connection, a Timeout and
    /// UserVal, with no data buffer. Their only result is the returned Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLCStop(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLCStart(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLCResume(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLCColdStart(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Reports its answer by writing into the memory at IsHPLC rather than through the return
    /// value. The HPLC calls below add a CPUNr so that a single CPU can be addressed.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_IsHPLC(Int32 ConnNr, IntPtr IsHPLC, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HPLCStop(Int32 ConnNr, Int32 CPUNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HPLCStart(Int32 ConnNr, Int32 CPUNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HPLCColdStart(Int32 ConnNr, Int32 CPUNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes a typed TOD pointer, so the struct must be unmanaged for the caller to take its
    /// address. Native code reads or writes the caller's struct in place through that address.
    /// AGL_SetPLCClock has the same shape.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_GetPLCClock(Int32 ConnNr, AGL4.TOD* pTOD, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_SetPLCClock(Int32 ConnNr, AGL4.TOD* pTOD, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Carries no time value at all, unlike AGL_SetPLCClock, so the time it applies comes from the
    /// native side.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SyncPLCClock(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The plain and Ex variants write into caller memory at an IntPtr. The two outputs may differ
    /// in size, so each needs a buffer matched to its own variant.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadMLFBNr(Int32 ConnNr, IntPtr pMLFBNr, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadMLFBNrEx(Int32 ConnNr, IntPtr pMLFBNrEx, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The PLC info, cycle time and protection level reads each take a typed pointer to an AGL4
    /// struct. The caller passes the address of a local struct in an unsafe block, and the layout
    /// in AGL4 must match the native one byte for byte.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadPLCInfo(Int32 ConnNr, AGL4.PLCINFO* pPLCInfo, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadCycleTime(Int32 ConnNr, AGL4.CYCLETIME* pCycleTime, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadProtLevel(Int32 ConnNr, AGL4.PROTLEVEL* pProtLevel, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the identity data into caller memory at pIdent. That memory can then be handed to
    /// AGL_S7Ident2String to extract individual entries as text.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadS7Ident(Int32 ConnNr, IntPtr pIdent, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The only import declared internal rather than private, so other types in the assembly can
    /// call it directly. It takes the identity bytes, an Index, and an output text buffer bounded
    /// by MaxChars.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    internal static extern Int32 AGL_S7Ident2String(IntPtr pIdentBytes, Int32 Index, IntPtr pText, Int32 MaxChars);

    /// <summary>
    /// The LED and extended module information reads both write into caller memory at an IntPtr,
    /// with the usual Timeout and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadS7LED(Int32 ConnNr, IntPtr pLed, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetExtModuleInfo(Int32 ConnNr, IntPtr pInfo, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// BuffLen is an Int32 pointer, so native code can both read the capacity of Buff and write a
    /// length back. Both pointers must stay valid for the call, for example a fixed statement over
    /// a byte array plus the address of a local int.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadSzl(Int32 ConnNr, Int32 SzlId, Int32 Index, Byte* Buff, Int32* BuffLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes its answer into the memory at IsPWReq. AGL_SetPassword takes the text as an IntPtr,
    /// so the caller allocates unmanaged memory for it and frees it after the call.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_IsPasswordReq(Int32 ConnNr, IntPtr IsPWReq, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetPassword(Int32 ConnNr, IntPtr PW, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_UnSetPassword(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the number of entries through an Int32 pointer. The next call takes the same kind of
    /// pointer along with the byte buffer that receives the entries.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDiagBufferEntrys(Int32 ConnNr, Int32* Entrys, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Entrys is passed by pointer, so it can carry a count into the call and a count back out.
    /// pDiagBuff has no length of its own, so its capacity must cover the number of entries
    /// requested.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDiagBuffer(Int32 ConnNr, Int32* Entrys, Byte* pDiagBuff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes no connection number. It works only on a buffer the caller already holds, together
    /// with an entry Index, and writes text bounded by TextLen. PreserveSig = true is the DllImport
    /// default, so the Int32 returns unchanged, as for every other import here.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi, PreserveSig = true)]
    static extern unsafe Int32 AGL_GetDiagBufferEntry(Int32 Index, Byte* pDiagBuff, Byte* Text, Int32 TextLen);

    /// <summary>
    /// Writes the count through an Int32 pointer. AGL_ReadDBList below takes DBCount again, also as
    /// a pointer, next to a UInt16 list. A list sized for 12 entries needs 12 × 2 = 24 bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDBCount(Int32 ConnNr, Int32* DBCount, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDBList(Int32 ConnNr, Int32* DBCount, UInt16* DBList, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The length is written into caller memory at DBLenPtr, which must hold at least the Int32
    /// that the other count calls use.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadDBLen(Int32 ConnNr, Int32 DBNr, IntPtr DBLenPtr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The block count and list calls return their values through IntPtr memory. ReadBlockList
    /// takes both a count pointer and a list pointer, and the list memory must cover the count that
    /// is passed in.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadAllBlockCount(Int32 ConnNr, IntPtr pBC, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadBlockCount(Int32 ConnNr, Int32 BlockType, IntPtr BlockCount, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadBlockList(Int32 ConnNr, Int32 BlockType, IntPtr BlockCount, IntPtr BlockList, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadBlockLen(Int32 ConnNr, Int32 BlockType, Int32 BlockNr, IntPtr BlockLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The input, process-input, output, flag, S-flag and variable reads share one shape: Start and
    /// Num choose a range and Buff receives the bytes. Buff carries no length of its own, so Num is
    /// the only bound. Reading Num = 8 requires a buffer of at least 8 bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadInBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadPInBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadOutBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadFlagBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadSFlagBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadVarBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Adds a DBNr in front of Start and Num but otherwise matches the byte-area reads: Buff must
    /// hold at least Num bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDataBytes(Int32 ConnNr, Int32 DBNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Here Num counts UInt16 words, not bytes, so Num = 10 needs a 10-element ushort buffer, which
    /// is 20 bytes. The timer and counter word reads below follow the same rule.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadDataWords(Int32 ConnNr, Int32 DBNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadTimerWords(Int32 ConnNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadCounterWords(Int32 ConnNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Passes a block of Num request entries at DataRWBuff. The caller lays out that array in
    /// unmanaged memory, one struct per entry, and reads the results back from the same memory
    /// after the call.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadMix(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, Int32 Timeout, IntPtr UserVal);
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadMixEx(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The byte-area writes mirror the reads: Start and Num give the range, and Buff must hold Num
    /// bytes that native code reads from. For example, writing Num = 4 bytes requires a 4-byte
    /// buffer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteInBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteOutBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WritePOutBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteFlagBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteSFlagBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteVarBytes(Int32 ConnNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// As with the read, DBNr selects the data block and Num bytes are taken from Buff.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteDataBytes(Int32 ConnNr, Int32 DBNr, Int32 Start, Int32 Num, Byte* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Num counts UInt16 words, so writing 6 words reads 12 bytes from the caller's ushort buffer.
    /// The timer and counter word writes below use the same count rule.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteDataWords(Int32 ConnNr, Int32 DBNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteTimerWords(Int32 ConnNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_WriteCounterWords(Int32 ConnNr, Int32 Start, Int32 Num, UInt16* Buff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes Num entries from DataRWBuff as the mixed read does. The Ex variant below has an
    /// identical signature, so the compiler cannot catch a buffer laid out for the wrong variant.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WriteMix(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WriteMixEx(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The optimised mixed read comes as a group of three calls. Init takes the connection, the
    /// DataRWBuff with its Num entries, and an IntPtr named OptHandle. The read call then takes an
    /// IntPtr Opt with Timeout and UserVal. The end call takes nothing but Opt, so it can run
    /// without a connection number.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitOptReadMix(Int32 ConnNr, IntPtr DataRwBuff, Int32 Num, IntPtr OptHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadOptReadMix(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_EndOptReadMix(IntPtr Opt);

    /// <summary>
    /// The Ex variants of the optimised read repeat the same three-call shape with identical
    /// parameter types.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitOptReadMixEx(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, IntPtr OptHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadOptReadMixEx(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_EndOptReadMixEx(IntPtr Opt);

    /// <summary>
    /// The optimised mixed write uses the same Init, write and End shape as the optimised read,
    /// with the End call again taking only Opt.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitOptWriteMix(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, IntPtr OptHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WriteOptWriteMix(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_EndOptWriteMix(IntPtr Opt);

    /// <summary>
    /// The Ex optimised write repeats the three-call shape with identical parameter types.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitOptWriteMixEx(Int32 ConnNr, IntPtr DataRWBuff, Int32 Num, IntPtr OptHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WriteOptWriteMixEx(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_EndOptWriteMixEx(IntPtr Opt);

    /// <summary>
    /// Attaches a NOTIFICATION to an optimised job by its Opt pointer alone, with no connection
    /// number.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetOptNotification(IntPtr Opt, ref AGL4.NOTIFICATION pn);

    /// <summary>
    /// The wait, delete and result calls for optimised jobs take the connection number together
    /// with Opt. GetOptJobResult writes into caller memory at pResult40.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WaitForOptJob(Int32 connNr, IntPtr Opt);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_DeleteOptJob(Int32 connNr, IntPtr Opt);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetOptJobResult(Int32 connNr, IntPtr Opt, IntPtr pResult40);

    /// <summary>
    /// The RK send and fetch calls and their Ex variants all take one IntPtr buffer per job, which
    /// the caller lays out in unmanaged memory.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RKSend(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RKSendEx(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RKFetch(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RKFetchEx(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The Send_ and Recv_ calls share the same parameter list as AGL_RKSend. Only the entry point
    /// differs, so calling the wrong one still compiles.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Send_RKFetch(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Recv_RKSend(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Recv_RKFetch(Int32 ConnNr, IntPtr DataRWRKBuff, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Sends BuffLen bytes taken from ByteField. The receive call below takes BuffLen as an IntPtr
    /// instead, so that a length can be written back into caller memory.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Send_3964(Int32 ConnNr, IntPtr ByteField, Int32 BuffLen, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Recv_3964(Int32 ConnNr, IntPtr ByteField, IntPtr BuffLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes a typed WSABUF pointer. The WSABUF struct and any buffer it refers to must stay in
    /// place until the call returns.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_BSend(Int32 ConnNr, AGL4.WSABUF* pwsa, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_BReceive(Int32 ConnNr, AGL4.WSABUF* pwsa, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// R_ID is passed by value here. AGL_BReceiveEx below takes both pwsa and R_ID as IntPtr, so
    /// native code can write an ID back into the caller's memory.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_BSendEx(Int32 ConnNr, AGL4.WSABUF* pwsa, Int32 R_ID, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_BReceiveEx(Int32 ConnNr, IntPtr pwsa, IntPtr R_ID, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Both USend and UReceive take a single IntPtr to the caller's request memory, plus Timeout
    /// and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_USend(Int32 ConnNr, IntPtr pUSR, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_UReceive(Int32 ConnNr, IntPtr pUSR, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Both the bool argument and the bool result of AGL_GetBSendAutoResponse use the default
    /// 4-byte BOOL marshalling. Any nonzero value returned by native code reads as true.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SetBSendAutoResponse(bool autoRespond);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern bool AGL_GetBSendAutoResponse();

    /// <summary>
    /// The Init, Exit and Get calls for operating-state messages share one signature. The caller
    /// passes the same kind of unmanaged memory to each.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitOpStateMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitOpStateMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetOpStateMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Adds a DiagMask Int32 to the Init call. The Exit and Get calls that follow do not take the
    /// mask.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitDiagMsg(Int32 ConnNr, IntPtr pOpState, Int32 DiagMask, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitDiagMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetDiagMsg(Int32 ConnNr, IntPtr pS7DiagMsg, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// pHandle points to caller storage that the init call can fill. Start, Stop, Exit and Get
    /// below take the handle as an Int32 by value, so the caller reads a 4-byte value from that
    /// storage before passing it on.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitCyclicRead(Int32 ConnNr, Int32 CycleTime, Int32 Start, IntPtr pDataRWBuff, Int32 Num, IntPtr pHandle, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The Ex variant has the same parameters and the same handle flow as AGL_InitCyclicRead.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitCyclicReadEx(Int32 ConnNr, Int32 CycleTime, Int32 Start, IntPtr pDataRwBuff, Int32 Num, IntPtr pHandle, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_StartCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_StopCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes the Int32 handle by value together with Num buffer entries, which receive the current
    /// values.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetCyclicRead(Int32 ConnNr, IntPtr pDataRwBuff, Int32 Num, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetCyclicReadEx(Int32 ConnNr, IntPtr pDataRwBuff, Int32 Num, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Scan messages use the same Init, Exit and Get pattern as operating-state messages. The Get
    /// call takes its own output memory.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitScanMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitScanMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetScanMsg(Int32 ConnNr, IntPtr pS7Scan, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the mode into caller memory at pMode, so the result is not the Int32 return value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_HasAckTriggeredMsg(Int32 ConnNr, IntPtr pMode, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Alarm messages use the Init, Exit and Get pattern again. Get writes into the memory at
    /// pS7Alarm.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitAlarmMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitAlarmMsg(Int32 ConnNr, IntPtr pOpState, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetAlarmMsg(Int32 ConnNr, IntPtr pS7Alarm, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// pMsgAnz is an IntPtr, so the count of open messages comes back through caller memory. The
    /// Ack, Lock and Unlock calls below take MsgAnz as a plain Int32 by value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadOpenMsg(Int32 ConnNr, IntPtr pS7OpenMsgState, IntPtr pMsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetMsgStateChange(Int32 ConnNr, IntPtr pS7RcvMsgState, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Acknowledge, lock and unlock each take MsgAnz entries from pChangeMessageState along with
    /// MsgType.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_AckMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_LockMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_UnlockMsg(Int32 ConnNr, IntPtr pChangeMessageState, Int32 MsgAnz, Int32 MsgType, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The Init and Exit calls take ArAnz entries. AGL_GetARSend instead takes WSABUF memory and an
    /// AR_ID pointer, which can carry the ID back to the caller.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_InitARSend(Int32 ConnNr, IntPtr pChangeMessageState, Int32 ArAnz, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ExitARSend(Int32 ConnNr, IntPtr pChangeMessageState, Int32 ArAnz, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetARSend(Int32 ConnNr, IntPtr pWsaBuf, IntPtr AR_ID, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Reads from the caller's byte buffer without a length, so the buffer must hold the value's
    /// full width. That is 2 bytes for Int16 and Word, and 4 bytes for Int32, DWord and Real.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int16 AGL_ReadInt16(Byte* Buff);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadInt32(Byte* Buff);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe UInt16 AGL_ReadWord(Byte* Buff);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe UInt32 AGL_ReadDWord(Byte* Buff);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe float AGL_ReadReal(Byte* Buff);

    /// <summary>
    /// The byte-pointer and the UInt16-pointer variants read the same kind of value from different
    /// buffer types.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadS5Time(Byte* Buff);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_ReadS5TimeW(UInt16* Buff);

    /// <summary>
    /// Each write variant stores a value into the caller's buffer. The buffer needs 2 bytes for
    /// Int16 and Word, and 4 bytes for Int32, DWord and Real.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteInt16(Byte* Buff, Int16 Val);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteInt32(Byte* Buff, Int32 Val);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteWord(Byte* Buff, UInt16 Val);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteDWord(Byte* Buff, UInt32 Val);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteReal(Byte* Buff, float Val);

    /// <summary>
    /// Like the reads, one variant takes a byte pointer and the other a UInt16 pointer, with the
    /// value passed as an Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteS5Time(Byte* Buff, Int32 Val);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_WriteS5TimeW(UInt16* Buff, Int32 Val);

    /// <summary>
    /// Converts AnzWords values between a byte buffer and a UInt16 buffer. With AnzWords = 4 the
    /// output holds 4 UInt16s (8 bytes), and the byte side needs the same 8 bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_Byte2Word(UInt16* OutBuff, Byte* InBuff, Int32 AnzWords);

    /// <summary>
    /// The DWord count works the same way: AnzDWords = 3 fills 3 UInt32s, so both sides hold 12
    /// bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_Byte2DWord(UInt32* OutBuff, Byte* InBuff, Int32 AnzDWords);

    /// <summary>
    /// AnzReals floats take 4 bytes each, so 5 reals need 20 bytes in InBuff.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_Byte2Real(float* OutBuff, Byte* InBuff, Int32 AnzReals);

    /// <summary>
    /// The reverse conversions take the typed buffer as input and the byte buffer as output, with
    /// the same byte totals as the forward calls.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_Word2Byte(Byte* OutBuff, UInt16* InBuff, Int32 AnzWords);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_DWord2Byte(Byte* OutBuff, UInt32* InBuff, Int32 AnzDWords);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe void AGL_Real2Byte(Byte* OutBuff, float* InBuff, Int32 AnzReals);

    /// <summary>
    /// Takes the byte by value, so it cannot change the caller's data. The Set and Reset calls
    /// below take a byte pointer and modify the byte in place.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_GetBit(Byte Wert, Int32 BitNr);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Byte AGL_SetBit(Byte* Buff, Int32 BitNr);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Byte AGL_ResetBit(Byte* Buff, Int32 BitNr);
    
    /// <summary>
    /// Takes the new bit value as an Int32 and writes through Buff. A Byte is returned as well.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Byte AGL_SetBitVal(Byte* Buff, Int32 BitNr, Int32 Val);
    
    /// <summary>
    /// Both calls take AnzBytes and two raw byte pointers. Neither buffer carries its own size, so
    /// both must cover AnzBytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Buff2String(Byte* Buff, Byte* Text, Int32 AnzBytes);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_String2Buff(Byte* Buff, Byte* Text, Int32 AnzBytes);
    
    /// <summary>
    /// Uses IntPtr for both sides with a MaxChars bound. The caller manages the unmanaged memory
    /// for both the S7 string and the text.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_S7String2String(IntPtr S7String, IntPtr Text, Int32 MaxChars);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_String2S7String(IntPtr S7String, IntPtr Text, Int32 MaxChars);
    
    /// <summary>
    /// The converted value is written through the pointer. The Int32 return is separate from the
    /// result and must not be read as the converted number.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_BCD2Int16(Int16 BCD, Int16* Dual);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Int162BCD(Int16 Dual, Int16* BCD);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_BCD2Int32(Int32 BCD, Int32* Dual);
    
    /// <summary>
    /// The 32-bit BCD pair mirrors the 16-bit pair, writing its result through an Int32 pointer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Int322BCD(Int32 Dual, Int32* BCD);
    
    /// <summary>
    /// Both calls pass a 4-byte value by value in one direction and return the other type. Nothing
    /// is written to memory.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern float AGL_LongAsFloat(Int32 Var);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_FloatAsLong(float Var);
    
    /// <summary>
    /// The text buffer has no length argument. The typed DATA_RW40_ pointer needs the AGL4 layout
    /// to match the native struct.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Text2DataRW(Byte* Text, AGL4.DATA_RW40_* RW);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_DataRW2Text(AGL4.DATA_RW40_* RW, Byte* Text);
    
    /// <summary>
    /// Converts between a byte buffer and a typed SYSTEMTIME struct. The caller passes the address
    /// of a local struct and a buffer of the size the library expects.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_S7DT2SysTime(Byte* Buff, AGL4.SYSTEMTIME* SysTime);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_SysTime2S7DT(AGL4.SYSTEMTIME* SysTime, Byte* Buff);
    
    /// <summary>
    /// The TOD and SYSTEMTIME conversions pass both structs by typed pointer, so both layouts in
    /// AGL4 must be unmanaged.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_TOD2SysTime(AGL4.TOD* pTOD, AGL4.SYSTEMTIME* SysTime);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_SysTime2TOD(AGL4.SYSTEMTIME* SysTime, AGL4.TOD* pTOD);
    
    /// <summary>
    /// The only conversion here that returns its results through out parameters instead of
    /// pointers, so it can be called without unsafe code. The year, month and day come back as
    /// UInt16.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_S7Date2YMD(UInt16 date, out UInt16 year, out UInt16 month, out UInt16 day);

    /// <summary>
    /// Each float maps to one UInt16 in the KG conversions, so AnzFloats = 5 needs 10 bytes in the
    /// UInt16 buffer and 20 bytes in the float buffer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Float2KG(UInt16* pKG, float* pFloat, Int32 AnzFloats);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_KG2Float(float* pFloat, UInt16* pKG, Int32 AnzFloats);

    /// <summary>
    /// The DWKG conversions map each float to one UInt32, so AnzFloats = 5 needs 20 bytes on both
    /// sides.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_Float2DWKG(UInt32* pKG, float* pFloat, Int32 AnzFloats);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern unsafe Int32 AGL_DWKG2Float(float* pFloat, UInt32* pKG, Int32 AnzFloats);
    
    /// <summary>
    /// Returns memory allocated by the native library for Anz items of Size bytes each. Pair it
    /// with AGL_free, not with a Marshal free method, because the two need not share an allocator.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern IntPtr AGL_calloc(Int32 Size, Int32 Anz);

    /// <summary>
    /// AGL_memcpy and AGL_memmove both take Len and return an IntPtr. They use raw pointers, so
    /// both regions must hold Len bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern IntPtr AGL_memcpy(IntPtr DestPtr, IntPtr SrcPtr, Int32 Len);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern IntPtr AGL_memmove(IntPtr DestPtr, IntPtr SrcPtr, Int32 Len);
    
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern void AGL_free(IntPtr Ptr);
    
    /// <summary>
    /// Flags is 64 bits wide, so a mask built from int constants is widened to UInt64 before the
    /// call. A negative int sign-extends when widened; for example, -1 becomes 0xFFFFFFFFFFFFFFFF.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_EnableUTF8SupportForFunctionsGroup(UInt64 Flags);
    
    /// <summary>
    /// Unlike AGL_PLCConnect, the connection number is passed as an IntPtr to caller memory. A
    /// ConnInfo pointer is added alongside it.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RFC1006_Connect(Int32 DevNr, Int32 PlcNr, IntPtr ConnNr, IntPtr ConnInfo, Int32 Timeout, IntPtr UserVal);
    /// <summary>
    /// Takes the connection number by value, as the other disconnect calls do.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RFC1006_Disconnect(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);
    /// <summary>
    /// Reports the received length through the ReceivedLen pointer. BuffLen is the only bound on
    /// Buff.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RFC1006_Receive(Int32 ConnNr, IntPtr Buff, Int32 BuffLen, IntPtr ReceivedLen, Int32 Timeout, IntPtr UserVal);
    /// <summary>
    /// Sends BuffLen bytes from Buff. The caller keeps that memory allocated until the call
    /// returns.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_RFC1006_Send(Int32 ConnNr, IntPtr Buff, Int32 BuffLen, Int32 Timeout, IntPtr UserVal);

    // WindowsLocalDirectory
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_OpenFile([In]Byte[] FileName, [In]Int32 Access, out IntPtr Handle);
    /// <summary>
    /// Takes the IntPtr that AGL_WLD_OpenFile writes out through its out parameter.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_CloseFile([In]IntPtr Handle);
    /// <summary>
    /// Len is passed separately from Key because only a pointer to the array's data crosses. It
    /// should equal Key.Length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_OpenFileEncrypted([In]Byte[] FileName, [In]Int32 Access, [In]Byte[] Key, [In]UInt32 Len, out IntPtr Handle);
    /// <summary>
    /// The encrypt and decrypt calls take file names as byte arrays, plus a key together with its
    /// length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_EncryptFile([In]Byte[] InFileName, [In]Byte[] OutFileName, [In]Int32 Access, [In]Byte[] Key, [In]UInt32 Len);
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_DecryptFile([In]Byte[] InFileName, [In]Byte[] OutFileName, [In]Byte[] Key, [In]UInt32 Len);

    /// <summary>
    /// Writes the counts into caller memory at pBC and takes the file handle from the WLD open
    /// calls.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_ReadAllBlockCount([In] IntPtr Handle, [In, Out] IntPtr pBC);
    /// <summary>
    /// Returns the count through an out parameter, so no unsafe code or unmanaged memory is needed.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_ReadBlockCount([In] IntPtr Handle, [In] Int32 BlockType, out Int32 BlockCount);
    /// <summary>
    /// BlockCount crosses by reference, so it can carry the array's capacity in and the number of
    /// entries back out. Set it to BlockList.Length before the call, for example 50 for a
    /// 50-element array.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_ReadBlockList([In] IntPtr Handle, [In] Int32 BlockType, [In, Out] ref Int32 BlockCount, [Out] UInt16[] BlockList);
    /// <summary>
    /// The block length comes back through an out Int32 for the given block type and number.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_ReadBlockLen([In] IntPtr Handle, [In] Int32 BlockType, [In] Int32 BlockNr, out Int32 BlockLen);
    /// <summary>
    /// The block list is passed as a managed byte array, and the native side sees only a pointer to
    /// its data.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_DeleteBlocks([In] IntPtr Handle, [In] Byte[] Blocks);
    /// <summary>
    /// Length is passed by ref next to Buffer, so it can carry the buffer's capacity in and a
    /// length back out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_WLD_GetReport([In] IntPtr Handle, [In, Out] ref Int32 Length, [In, Out] Byte[] Buffer);

    /// <summary>
    /// Handle has the same IntPtr shape as the handle that AGL_WLD_OpenFile writes out. Blocks is a
    /// byte array read by native code; AGL_PLC_Restore has the same signature.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLC_Backup([In]Int32 ConnNr, [In]IntPtr Handle, [In]Byte[] Blocks, [In]Int32 Timeout, [In]IntPtr UserVal);
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLC_Restore([In]Int32 ConnNr, [In]IntPtr Handle, [In]Byte[] Blocks, [In]Int32 Timeout, [In]IntPtr UserVal);
    /// <summary>
    /// Takes no file handle, only the connection and the block list.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_PLC_DeleteBlocks([In]Int32 ConnNr, [In]Byte[] Blocks, [In]Int32 Timeout, [In]IntPtr UserVal);
    
    /// <summary>
    /// Fills rootNodeHandle by ref. flatArrays is an Int32 switch rather than a bool.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_LoadSTISymbols([In] Byte[] stiFile, [In, Out] ref IntPtr rootNodeHandle, [In] Int32 flatArrays);

    /// <summary>
    /// Takes the root handle that AGL_Simotion_LoadSTISymbols filled.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_FreeHandle([In] IntPtr rootNodeHandle);

    /// <summary>
    /// Writes into nameBuffer up to nameBufferLen. Unlike AGL_Symbolic_GetName, it reports no used
    /// length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetName([In] IntPtr nodeHandle, [In, Out] Byte[] nameBuffer, [In] Int32 nameBufferLen);

    /// <summary>
    /// The hierarchy, value, system and permission type queries pass AGL4 enums by ref. Each enum
    /// crosses as its underlying integer, so its width must match the native type.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetHierarchyType([In] IntPtr nodeHandle, [In, Out] ref AGL4.HierarchyType hierarchyType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetValueType([In] IntPtr nodeHandle, [In, Out] ref AGL4.ValueType valueType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetSystemType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetPermissionType(IntPtr nodeHandle, [In, Out] ref AGL4.PermissionType permissionType);

    /// <summary>
    /// Returns the child count through a ref Int32. AGL_Simotion_GetChild then fetches one child by
    /// index into a ref IntPtr.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetChildCount([In] IntPtr nodeHandle, [In] ref Int32 childCount);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetChild([In] IntPtr nodeHandle, [In] Int32 childIndex, [In, Out] ref IntPtr childNodeHandle);

    /// <summary>
    /// errorPosition is passed by ref next to the path bytes, so native code can report a position
    /// inside itemPath.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_GetNodeByPath([In] IntPtr nodeHandle, [In] Byte[] itemPath, [In, Out] ref IntPtr foundNodeHandle, [In, Out] ref Int32 errorPosition);

    /// <summary>
    /// Both access-creation calls write an access handle by ref. The ByPath form takes a parent
    /// node and path bytes, and adds errorPosition.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_CreateAccess([In] IntPtr nodeHandle, [In, Out] ref IntPtr accessHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_CreateAccessByPath([In] IntPtr parentNodeHandle, [In] Byte[] itemPath, [In, Out] ref IntPtr accessHandle, [In, Out] ref Int32 errorPosition);

    /// <summary>
    /// The Simotion mixed read and write take Num entries of caller-managed memory at buff.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_ReadMixEx([In] Int32 connNr, [In, Out] IntPtr buff, [In] Int32 num, [In] Int32 timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Simotion_WriteMixEx([In] Int32 connNr, [In, Out] IntPtr buff, [In] Int32 num, [In] Int32 timeout, [In] IntPtr UserVal);

    //
    // SSL connections
    //
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_Init();

    /// <summary>
    /// Takes the library path as an IntPtr to unmanaged text. The Ex form below takes a base path
    /// plus two separate library names.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_SetLibraryPath(IntPtr LibraryPath);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_SetLibraryPathEx(IntPtr LibraryBasePath, IntPtr LibraryNameLibcrypto, IntPtr LibraryNameLibSSL);

    /// <summary>
    /// Writes the current path into caller memory, bounded by MaxLen.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_GetLibraryPath(IntPtr LibraryPath, Int32 MaxLen);

    /// <summary>
    /// The DER and PEM loaders each take a file path as an IntPtr to unmanaged text.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_AddTrustedCertificateFromDERFile(IntPtr FileWithPath);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_AddTrustedCertificateFromPEMFile(IntPtr FileWithPath);

    /// <summary>
    /// CertLen gives the byte length of the DER data at DERCert, because no other size reaches the
    /// library.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_AddTrustedCertificateFromBuffer(IntPtr DERCert, Int32 CertLen);

    /// <summary>
    /// Count and Cert are IntPtrs into caller memory. OnlyUntrusted is an Int32 switch.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_GetPlcCommunicationCertificates(Int32 DevNr, Int32 PlcNr, IntPtr Count, IntPtr Cert, Int32 OnlyUntrusted);

    /// <summary>
    /// Takes no arguments and returns only the Int32 result.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_SSL_ResetCertificateStore();

    //
    // Symbol files
    //
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_ReadMixEx([In] Int32 connNr, [In, Out] IntPtr symbolicRW, [In] Int32 num, [In, Out] IntPtr sError, [In] Int32 timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Takes the same parameters as AGL_Symbolic_ReadMixEx: num entries at symbolicRW, plus caller
    /// memory at sError.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_WriteMixEx([In] Int32 connNr, [In, Out] IntPtr symbolicRW, [In] Int32 num, [In, Out] IntPtr sError, [In] Int32 timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Fills the root schema handle by ref from project-file path bytes. autoExpand is an Int32
    /// switch.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadTIAProjectSymbols([In] Byte[] projectFile, [In, Out] ref IntPtr rootSchemaNodeHandle, [In] Int32 autoExpand);

    /// <summary>
    /// The filtered load adds filter bytes, a UInt32 Flags, and an errorLine with errorPos pair
    /// that native code can set.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadTIAProjectSymbolsWithFilter([In] Byte[] projectFile, [In, Out] ref IntPtr rootSchemaNodeHandle, [In] Byte[] symbolFilter, [In] UInt32 Flags, [In, Out] ref Int32 errorLine, [In, Out] ref Int32 errorPos);

    /// <summary>
    /// Takes a single IntPtr handle, the same type as the handles the load calls write out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FreeHandle([In] IntPtr handle);

    /// <summary>
    /// Writes the tree under rootNodeHandle to a file whose name is given as bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SaveAGLinkSymbolsToFile([In] IntPtr rootNodeHandle, [In] Byte[] aGLinkSymbolsFile);

    /// <summary>
    /// The filtered save carries the same errorLine and errorPos outputs as the filtered load.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter([In] IntPtr rootNodeHandle, [In] Byte[] aGLinkSymbolsFile, [In] Byte[] symbolFilter, [In] UInt32 Flags, [In, Out] ref Int32 errorLine, [In, Out] ref Int32 errorPos);

    /// <summary>
    /// Loading from a file, from a PLC, or from a PLC with Flags all write a root handle by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadAGLinkSymbolsFromFile([In] Byte[] aGLinkSymbolsFile, [In, Out] ref IntPtr rootNodeHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadAGLinkSymbolsFromPLC(Int32 connection, [In, Out] ref IntPtr rootNodeHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx([In] Int32 connection, [In, Out] ref IntPtr rootNodeHandle, [In] UInt32 Flags);

    /// <summary>
    /// The child count comes back by ref. GetChild takes an index and GetChildByName takes name
    /// bytes, and both write the child handle by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetChildCount([In] IntPtr nodeHandle, [In, Out] ref Int32 childCount);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetChild([In] IntPtr nodeHandle, [In] Int32 childIndex, [In, Out] ref IntPtr childNodeHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetChildByName([In] IntPtr nodeHandle, [In] Byte[] childName, [In, Out] ref IntPtr childNodeHandle);

    /// <summary>
    /// Writes into nameBuffer up to nameBufferLen and reports the name's length in nameLen.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetName([In] IntPtr nodeHandle, [In, Out] Byte[] nameBuffer, [In] Int32 nameBufferLen, [In, Out] ref Int32 nameLen);

    /// <summary>
    /// Returns a byte offset and a bit offset as two separate UInt32 values.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetLocalOffset([In] IntPtr nodeHandle, [In, Out] ref UInt32 localByteOffset, [In, Out] ref UInt32 localBitOffset);

    /// <summary>
    /// The system type and hierarchy type come back as AGL4 enums by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSystemType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetHierarchyType([In] IntPtr nodeHandle, [In, Out] ref AGL4.HierarchyType hierarchyType);

    /// <summary>
    /// The dimension count and each dimension's lower and upper bounds come back as Int32 values
    /// through ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetArrayDimensionCount([In] IntPtr arrayNodeHandle, [In, Out] ref Int32 dimensionCount);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetArrayDimension([In] IntPtr arrayNodeHandle, [In] Int32 dimension, [In, Out] ref Int32 lower, [In, Out] ref Int32 upper);

    /// <summary>
    /// Returns the maximum string size for a string node through a ref Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetMaxStringSize([In] IntPtr stringNodeHandle, [In, Out] ref Int32 stringSize);

    /// <summary>
    /// The value, type state, segment and permission queries all write AGL4 enums by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetValueType([In] IntPtr nodeHandle, [In, Out] ref AGL4.ValueType valueType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetTypeState([In] IntPtr nodeHandle, [In, Out] ref AGL4.TypeState typeState);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSegmentType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SegmentType segementType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetPermissionType([In] IntPtr nodeHandle, [In, Out] ref AGL4.PermissionType permissionType);

    /// <summary>
    /// Writes into escapedString bounded by escapedStringMaxSize, with errorPosition able to mark a
    /// position in rawString.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_EscapeString([In] Byte[] rawString, [In, Out] Byte[] escapedString, [In] Int32 escapedStringMaxSize, [In, Out] ref Int32 errorPosition);

    /// <summary>
    /// Resolves path bytes relative to nodeHandle and writes the found handle and errorPosition by
    /// ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetNodeByPath([In] IntPtr nodeHandle, [In] Byte[] itemPath, [In, Out] ref IntPtr foundNodeHandle, [In, Out] ref Int32 errorPosition);

    /// <summary>
    /// UIntPtr is pointer-sized: 4 bytes in a 32-bit process and 8 bytes in a 64-bit one.
    /// Converting with ToUInt64 keeps the calling code the same on both.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetIndexSize([In] IntPtr indexNodeHandle, [In, Out] ref UIntPtr indexSize);

    /// <summary>
    /// Reads one Int32 index component by element position. GetLinearIndex returns a UIntPtr
    /// instead.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetIndex([In] IntPtr indexNodeHandle, [In] Int32 element, [In, Out] ref Int32 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetLinearIndex([In] IntPtr indexNodeHandle, [In, Out] ref UIntPtr value);

    /// <summary>
    /// Returns the array's element count through a ref Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetArrayElementCount([In] IntPtr arrayNodeHandle, [In, Out] ref Int32 elementCount);

    /// <summary>
    /// Expand takes a depth as an Int32. Collapse takes only the node.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_Expand([In] IntPtr nodeHandle, [In] Int32 depth);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_Collapse([In] IntPtr nodeHandle);

    /// <summary>
    /// Writes the system scope into an AGL4.SystemType, the same enum type used for the system type
    /// query.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSystemScope([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSystemTypeState([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemTypeState systemTypeState);

    /// <summary>
    /// Both calls write an access handle by ref. The ByPath form adds path bytes and errorPosition.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateAccess([In] IntPtr nodeHandle, [In, Out] ref IntPtr accessHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateAccessByPath([In] IntPtr parentNodeHandle, [In] Byte[] itemPath, [In, Out] ref IntPtr accessHandle, [In, Out] ref Int32 errorPosition);

    /// <summary>
    /// The DATA_RW40 struct and its size both cross by ref, so native code can write into each. The
    /// ByPath form also reports errorPosition.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_Get_DATA_RW40([In] IntPtr nodeHandle, [In, Out] ref AGL4.DATA_RW40 dataRW, [In, Out] ref Int32 size);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_Get_DATA_RW40_ByPath([In] IntPtr nodeHandle, [In] Byte[] itemPath, [In, Out] ref AGL4.DATA_RW40 dataRW, [In, Out] ref Int32 errorPosition, [In, Out] ref Int32 size);

    /// <summary>
    /// Writes the handle of the node's type into typeNodeHandle.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetType([In] IntPtr nodeHandle, [In, Out] ref IntPtr typeNodeHandle);

    // Symbol access functions
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferSize([In] IntPtr accessHandle, [In, Out] ref Int32 bufferSize);

    /// <summary>
    /// The element size, string size and element count queries each write a single Int32 for an
    /// access handle.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferElementSize([In] IntPtr accessHandle, [In, Out] ref Int32 elementSize);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessStringSize([In] IntPtr accessHandle, [In, Out] ref Int32 stringSize);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferElementCount([In] IntPtr accessHandle, [In, Out] ref Int32 elementCount);

    /// <summary>
    /// The element's system type and value type come back as AGL4 enums.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessElementSystemType([In] IntPtr accessHandle, [In, Out] ref AGL4.SystemType systemType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessElementValueType([In] IntPtr accessHandle, [In, Out] ref AGL4.ValueType valueType);


    /// <summary>
    /// Converts an index array of indexCount entries into one linear index. The reverse call below
    /// writes up to maxIndexCount entries and reports the count used.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetArrayIndexAsLinearIndex([In] IntPtr arrayNodeHandle, [In] Int32[] index, [In] Int32 indexCount, [In, Out] ref Int32 linearIndex);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetArrayLinearIndexAsIndex([In] IntPtr arrayNodeHandle, [In] Int32 linearIndex, [In, Out] Int32[] index, [In] Int32 maxIndexCount, [In, Out] ref Int32 indexCount);

    /// <summary>
    /// Creates an access handle for one element, or for a range of count elements, starting at a
    /// linear index.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateArrayAccessByLinearIndex([In] IntPtr arrayNodeHandle, [In] Int32 linearIndex, [In, Out] ref IntPtr accessHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateArrayRangeAccessByLinearIndex([In] IntPtr arrayNodeHandle, [In] Int32 linearIndex, [In] Int32 count, [In, Out] ref IntPtr accessHandle);

    /// <summary>
    /// The index-array forms take indexCount entries from the index array. Only a pointer crosses,
    /// so indexCount must not exceed the array's length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateArrayAccessByIndex([In] IntPtr arrayNodeHandle, [In] Int32[] index, [In] Int32 indexCount, [In, Out] ref IntPtr accessHandle);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateArrayRangeAccessByIndex([In] IntPtr arrayNodeHandle, [In] Int32[] index, [In] Int32 indexCount, [In] Int32 count, [In, Out] ref IntPtr accessHandle);

    /// <summary>
    /// Each typed read takes the byte buffer, its bufferLen and an element number, and writes one
    /// value by ref. A managed array crosses as a bare pointer, so bufferLen is the only size the
    /// native side sees.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferUInt8([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Byte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferUInt16([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferUInt32([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt32 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferUInt64([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt64 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferInt8([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref SByte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferInt16([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Int16 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferInt32([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Int32 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferInt64([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Int64 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferFloat32([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Single value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferFloat64([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Double value);

    /// <summary>
    /// Char8 uses a Byte and Char16 a UInt16, so UTF-16 code units cross as plain numbers, not as
    /// C# char.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferChar8([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref Byte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferChar16([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 value);

    /// <summary>
    /// Writes up to maxCharCount bytes into stringBuffer and reports the count in charCount.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferString8([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] Byte[] stringBuffer, [In] Int32 maxCharCount, [In, Out] ref Int32 charCount);

    /// <summary>
    /// Like the 8-bit form but with a UInt16 array, where maxCharCount counts 2-byte units. A
    /// 40-unit maximum therefore needs 80 bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferString16([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] UInt16[] stringBuffer, [In] Int32 maxCharCount, [In, Out] ref Int32 charCount);

    /// <summary>
    /// Splits the value into separate ref fields. year and nanoseconds are wider than the one-byte
    /// fields.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferS7_DTLParts([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 year, [In, Out] ref Byte month, [In, Out] ref Byte day, [In, Out] ref Byte weekDay, [In, Out] ref Byte hour, [In, Out] ref Byte minute, [In, Out] ref Byte second, [In, Out] ref UInt32 nanoseconds);

    /// <summary>
    /// Returns a time base and a time value as two UInt16s. The Ms form below returns a single
    /// UInt32 instead.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferS7_S5TimeParts([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 timeBase, [In, Out] ref UInt16 timeValue);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferS7_S5TimeMs([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt32 milliseconds);

    /// <summary>
    /// Matches the DTL split but ends with a UInt16 millisecond field instead of a UInt32
    /// nanosecond field.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 year, [In, Out] ref Byte month, [In, Out] ref Byte day, [In, Out] ref Byte weekDay, [In, Out] ref Byte hour, [In, Out] ref Byte minute, [In, Out] ref Byte second, [In, Out] ref UInt16 millisecond);

    /// <summary>
    /// Writes one UInt16 counter value for the given element.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAccessBufferS7_Counter([In] IntPtr accessHandle, [In] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In, Out] ref UInt16 value);

    /// <summary>
    /// The typed writers mark the buffer [In, Out] and take the value by value, so the updated
    /// bytes remain in the caller's array after the call.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferUInt8([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Byte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferUInt16([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferUInt32([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt32 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferUInt64([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt64 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferInt8([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] SByte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferInt16([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Int16 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferInt32([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Int32 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferInt64([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Int64 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferFloat32([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] float value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferFloat64([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Double value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferChar8([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Byte value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferChar16([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 value);

    /// <summary>
    /// Writes charCount bytes from stringBuffer into the element. The 16-bit form below takes
    /// UInt16 units.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferString8([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] Byte[] stringBuffer, [In] Int32 charCount);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferString16([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16[] stringBuffer, [In] Int32 charCount);

    /// <summary>
    /// The DTL and date-and-time setters take the same fields as the getters, passed by value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferS7_DTLParts([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 year, [In] Byte month, [In] Byte day, [In] Byte weekDay, [In] Byte hour, [In] Byte minute, [In] Byte second, [In] UInt32 nanoseconds);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferS7_S5TimeParts([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 timeBase, [In] UInt16 timeValue);

    /// <summary>
    /// round is an Int32 switch passed next to the millisecond value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferS7_S5TimeMs([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt32 milliseconds, [In] Int32 round);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferS7_Counter([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 value);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts([In] IntPtr accessHandle, [In, Out] Byte[] buffer, [In] Int32 bufferLen, [In] Int32 element, [In] UInt16 year, [In] Byte month, [In] Byte day, [In] Byte weekDay, [In] Byte hour, [In] Byte minute, [In] Byte second, [In] UInt16 milliseconds);

    // Get symbolic engineering settings
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetProjectEditingCulture(IntPtr rootNodeHandle, [In, Out] ref Int32 lcid);

    /// <summary>
    /// The reference culture, culture count and indexed culture calls each write an Int32 lcid or
    /// count by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetProjectReferenceCulture(IntPtr rootNodeHandle, [In, Out] ref Int32 lcid);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetProjectCultureCount(IntPtr rootNodeHandle, [In, Out] ref Int32 count);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetProjectCulture(IntPtr rootNodeHandle, Int32 cultureIndex, [In, Out] ref Int32 lcid);

    /// <summary>
    /// Writes up to commentMaxSize bytes for one lcid and reports the bytes used in usedByteCount.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetComment(IntPtr nodeHandle, Int32 lcid, [In, Out] Byte[] comment, Int32 commentMaxSize, [In, Out] ref Int32 usedByteCount);

    /// <summary>
    /// The comment culture count and each culture by index come back as Int32 values through ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetCommentCultureCount(IntPtr nodeHandle, [In, Out] ref Int32 count);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetCommentCulture(IntPtr nodeHandle, Int32 cultureIndex, [In, Out] ref Int32 lcid);

    /// <summary>
    /// Returns the data block number through an out Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_DatablockGetNumber(
        IntPtr nodeHandle,
        out Int32 number
    );

    /// <summary>
    /// The plain and escaped path calls both write up to maxPathBufferSize bytes and report the
    /// bytes used.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetPath(
        [In] IntPtr nodeHandle,
        [In, Out] Byte[] pathBuffer,
        int maxPathBufferSize,
        out Int32 usedPathBufferSize
    );

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetEscapedPath(
        [In] IntPtr nodeHandle,
        [In, Out] Byte[] pathBuffer,
        int maxPathBufferSize,
        out Int32 usedPathBufferSize
    );

    /// <summary>
    /// The attribute queries return their flags as Int32 rather than bool, so callers test the
    /// value against zero.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAttributeHMIAccessible(
        IntPtr nodeHandle,
        out Int32 booleanValue
    );

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAttributeHMIVisible(
        IntPtr nodeHandle,
        out Int32 booleanValue
    );

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAttributeRemanent(
        IntPtr nodeHandle,
        out Int32 booleanValue
    );

    /// <summary>
    /// The data block type comes back as an AGL4 enum through out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_DatablockGetType(
        IntPtr nodeHandle,
        out AGL4.DatablockTypes_t Type
    );

    /// <summary>
    /// Reports its flag as an Int32 through out, like the attribute queries.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_DatablockIsSymbolic(
        IntPtr nodeHandle,
        out Int32 booleanValue
    );

    /// <summary>
    /// The type name, firmware and MLFB calls each write into a byte buffer and report the length
    /// through out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetS7PlcTypeName(
        [In] IntPtr nodeHandle,
        [In, Out] Byte[] typeNameBuffer,
        int typeNameBufferLen,
        out Int32 typeNameLen
    );

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetS7PlcFirmware(
        [In] IntPtr nodeHandle,
        [In, Out] Byte[] firmwareBuffer,
        int firmwareBufferLen,
        out Int32 firmwareLen
    );

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetS7PlcMLFB(
        [In] IntPtr nodeHandle,
        [In, Out] Byte[] mLFBBuffer,
        int mLFBBufferLen,
        out Int32 mLFBLen
    );

    /// <summary>
    /// The family comes back as an AGL4 enum by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetS7PlcFamily(
        [In] IntPtr nodeHandle,
        [In, Out] ref AGL4.S7PlcFamily s7PlcFamily
    );

    // Single value access symbols
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_SaveSingleValueAccessSymbolsToFile([In] IntPtr rootHandle, [In] Byte[] singleValueFilterFile, [In] Byte[] logFile, [In] Byte[] aglinkSingleValueAccessSymbolFile);

    /// <summary>
    /// Fills a handle by ref from file-name bytes. That handle is then taken by the create-access,
    /// count and path calls.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile([In] Byte[] aglinkSingleValueAccessSymbolsFile, [In, Out] ref IntPtr singleValueAccessSymbolsHandle);

    /// <summary>
    /// Builds an access handle from symbol-name bytes and the loaded symbols handle.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols([In] IntPtr singleValueAccessSymbolsHandle, [In] Byte[] symbol, [In, Out] ref IntPtr accessHandle);

    /// <summary>
    /// Writes the symbol count through a ref Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSingleValueAccessSymbolCount([In] IntPtr singleValueAccessSymbolsHandle, [In, Out] ref Int32 symbolCount);

    /// <summary>
    /// Takes an initial buffer byte count and reports a needed byte count by ref. A caller whose
    /// buffer is too small can size a new buffer from that value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetSingleValueAccessSymbolPath([In] IntPtr singleValueAccessSymbolsHandle, [In] Int32 index, [In, Out] Byte[] pathBuffer, [In] Int32 initialPathBufferByteCount, [In, Out] ref Int32 neededPathByteCount);

    // Get DB attribute
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern int AGL_Symbolic_GetDBAttribute(IntPtr DBNodeHandle, int AttributeID, ref int OutValue);

    //Textlist
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetTextListCount(
        [In] IntPtr plcNodeHandle,
        [In, Out] ref Int32 TextListCount);

    /// <summary>
    /// The name buffer and the comment buffer each have their own capacity and returned length. The
    /// list ID comes back by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetTextListByIndex(
        [In] IntPtr plcNodeHandle,
        Int32 Index,
        Int32 Language,
        [In, Out] ref Int32 TextListID,
        Byte[] TextListNameBuffer,
        [In] Int32 TextListNameBufferLen,
        [In, Out] ref Int32 TextListNameLen,
        Byte[] TextListCommentBuffer,
        [In] Int32 TextListCommentBufferLen,
        [In, Out] ref Int32 TextListCommentLen);

    /// <summary>
    /// Returns the number of entries in one text list, identified by TextListID.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetTextListEntryCount(
        [In] IntPtr plcNodeHandle,
        Int32 TextListID,
        [In, Out] ref Int32 TextListEntryCount);

    /// <summary>
    /// RangeFrom and RangeTo come back by ref along with the entry text and its length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetTextListEntryByIndex(
        [In] IntPtr plcNodeHandle,
        Int32 TextListID,
        Int32 Index,
        Int32 Language,
        [In, Out] ref Int32 RangeFrom,
        [In, Out] ref Int32 RangeTo,
        Byte[] EntryTextBuffer,
        Int32 EntryTextBufferLen,
        [In, Out] ref Int32 EntryTextLen);

    // Alarms

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FindFirstAlarmData([In] IntPtr plcNodeHandle, [In, Out] ref UInt32 alarmNr);

    /// <summary>
    /// Takes alarmNr by ref, so it can carry the last number in and the next one out. FindClose
    /// below takes only the node handle.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FindNextAlarmData([In] IntPtr plcNodeHandle, [In, Out] ref UInt32 alarmNr);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FindCloseAlarmData([In] IntPtr plcNodeHandle);

    /// <summary>
    /// Writes up to buffLen bytes of text and reports neededBuffLen through out. The info and
    /// additional-text calls have the same output pair.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAlarmText([In] IntPtr plcNodeHandle, [In] UInt32 alarmNr, [In] Int32 language, [In, Out] Byte[] textBuff, [In] Int32 buffLen, [Out] out Int32 neededBuffLen);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAlarmInfo([In] IntPtr plcNodeHandle, [In] UInt32 alarmNr, [In] Int32 language, [In, Out] Byte[] textBuff, [In] Int32 buffLen, [Out] out Int32 neededBuffLen);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAlarmAddText([In] IntPtr plcNodeHandle, [In] UInt32 alarmNr, [In] Int32 Index, [In] Int32 language, [In, Out] Byte[] textBuff, [In] Int32 buffLen, [Out] out Int32 neededBuffLen);

    /// <summary>
    /// Fills an AGL4 alarm data struct by ref for one alarm number and language.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetAlarmData([In] IntPtr plcNodeHandle, [In] UInt32 alarmNr, [In] Int32 language, [In, Out] ref AGL4.DATA_ALARM40_TIA_ alarmData);

    /// <summary>
    /// NeededAlarmCount is an IntPtr to caller memory, so a count can come back alongside
    /// AlarmCount entries at s7AlarmTiaNative.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_ReadOpenMsg([In] Int32 connNr, IntPtr s7AlarmTiaNative, Int32 AlarmCount, [In, Out] IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The Ex form adds an LCID and a struct version number in front of the same entries.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_ReadOpenMsgEx([In] Int32 connNr, Int32 LCID, IntPtr s7AlarmTiaNative, Int32 s7AlarmTiaStructVersion, Int32 AlarmCount, [In, Out] IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Formats AlarmText into textBuff and reports the needed length. The Ex form below takes a
    /// struct version and a code page instead of a node handle and language.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FormatAlarmMessage(IntPtr AlarmData, [In] IntPtr plcNodeHandle, [In] Int32 language, [In] Byte[] AlarmText, [In, Out] Byte[] textBuff, [In]Int32 buffLen, [Out]out Int32 neededBuffLength);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_FormatAlarmMessageEx(IntPtr AlarmData, Int32 AlarmDataStructVersion, UInt32 AlarmAddValCodePage, [In] Byte[] AlarmText, [In, Out] Byte[] textBuff, [In]Int32 buffLen, [Out]out Int32 neededBuffLength);

    /// <summary>
    /// The alarm ID is passed as a 64-bit unsigned value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_AckMsg([In] Int32 connNr, [In] UInt64 CPUAlarmID, Int32 timeout, IntPtr UserVal);

    /// <summary>
    /// Writes the level into caller memory at CurrentProtectionLevel.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_GetCurrentProtectionLevel([In] Int32 connNr, [In, Out] IntPtr CurrentProtectionLevel, Int32 timeout, IntPtr UserVal);

    // Status for whole PLC
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Symbolic_ReadLastPLCChangeFromPLC([In] Int32 connNr, [Out] out UInt32 changeCounter, [Out] out UInt64 lastDownloadTimestamp, Int32 timeout, IntPtr userVal);

    //NSK and CSV Support
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CheckNSKVarLine(Byte[] Line, IntPtr pRW, [In, Out] Byte[] Name, [In] Int32 NameLen);

    /// <summary>
    /// Writes two pointers by ref: one to request entries and one to names. AGL_NCK_FreeVarBuff
    /// takes the same pair of slots back with a count.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadNSKVarFile([In] Byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

    /// <summary>
    /// Checks one line given as bytes and fills caller memory at pRW. The Name array is bounded by
    /// NameLen.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CheckCSVVarLine(Byte[] Line, IntPtr pRW, Byte[] Name, Int32 NameLen);

    /// <summary>
    /// The CSV and GUD file readers fill the same ppRW and pName pair as the NSK reader.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadCSVVarFile([In] Byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadGUDVarFile([In] Byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

    /// <summary>
    /// The Ex form adds a GUDNr and an Area in front of the same two output slots.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadGUDVarFileEx([In] Byte[] FileName, Int32 GUDNr, Int32 Area, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

    /// <summary>
    /// Takes the pointer pair by ref, so native code can also change the caller's variables,
    /// together with Anz entries.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_FreeVarBuff([In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName, Int32 Anz);

    /// <summary>
    /// errorPosition is passed by ref, so it can mark a position inside the Item bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_GetNCKDataRWByNCDDEItem(Byte[] Item, IntPtr ppRW, [In, Out] ref Int32 ErrorPosition);

    /// <summary>
    /// Both mixed calls take Num entries of caller memory at Buff, plus Timeout and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_WriteMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);


    /// <summary>
    /// Takes the same entries as the mixed read and write.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CheckVarSize(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// OnlyChanged is an Int32 switch. Handle is an IntPtr to storage, while the Start, Stop, Exit
    /// and Get calls take the handle as an Int32 by value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_InitCyclicReadEx(Int32 ConnNr, Int32 CycleTime, Int32 OnlyChanged, IntPtr Buff, Int32 Num, IntPtr Handle, Int32 Timeout, IntPtr UserVal);




    /// <summary>
    /// Take the Int32 handle by value, as the non-NCK cyclic calls do.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_StartCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);



    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_StopCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);



    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ExitCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Fills Num entries at Buff for the handle that is passed in.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_GetCyclicReadEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Handle, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Reads from a byte array bounded by bufferSize and fills an AGL4 alarm struct by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ExtractNckAlarm([In] Byte[] buffer, [In] Int32 bufferSize, [In, Out] ref AGL4.NCKAlarm_ nckAlarm);

    /// <summary>
    /// Takes ParaLen bytes at Para and a command pointer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_StartAll(Int32 ConnNr, IntPtr Para, Int32 ParaLen, IntPtr Cmd, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// These calls each take a channel number and a program name as an IntPtr to unmanaged text.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_EXTERN(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_EXTMOD(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_SELECT(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The file calls take names as IntPtrs to unmanaged text, which the caller allocates and
    /// frees.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_DELE(Int32 ConnNr, IntPtr FileName, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_XFER(Int32 ConnNr, IntPtr FileName, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_PROT(Int32 ConnNr, IntPtr FileName, IntPtr Protection, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_RENA(Int32 ConnNr, IntPtr OldFileName, IntPtr NewFileName, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes the password as an IntPtr to unmanaged text. AGL_NCK_PI_LOGOUT takes only the
    /// connection.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_LOGIN(Int32 ConnNr, IntPtr Password, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_LOGOUT(Int32 ConnNr, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Open and operate each take a file name and a window name as unmanaged text.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_OPEN(Int32 ConnNr, IntPtr FileName, IntPtr WindowName, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_OPER(Int32 ConnNr, IntPtr FileName, IntPtr WindowName, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Carries seek mode, seek pointer, window size, a compare string and a skip count. All are
    /// passed by value except the two text pointers.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_SEEK(Int32 ConnNr, IntPtr WindowName, Int32 SeekMode, Int32 SeekPointer, Int32 WindowSize, IntPtr CompareString, Int32 SkipCount, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes only the window name and the connection.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_CLOS(Int32 ConnNr, IntPtr WindowName, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Unlike the IntPtr file calls, the names here are byte arrays. Direction is an Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_COPY([In] Int32 ConnNr, [In] Int32 Direction, [In] Byte[] SourceFileName, [In] Byte[] DestinationFileName, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Takes the file name and the protection as byte arrays.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_F_PROR([In] Int32 ConnNr, [In] Byte[] FileName, [In] Byte[] Protection, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Takes only the connection, a Timeout and UserVal.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_CANCEL([In] Int32 ConnNr, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// The tool calls take their numbers as Int32 values by value.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_CRCEDN([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Int32 TNumber, [In] Int32 DNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_DELECE([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Int32 TNumber, [In] Int32 DNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_DELETO([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Int32 TNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_IBN_SS([In] Int32 ConnNr, [In] Int32 Switch, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_MMCSEM([In] Int32 ConnNr, [In] Int32 ChannelNumber, [In] Int32 FunctionNumber, [In] Int32 SemaValue, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// The tool ID crosses as a byte array next to numeric arguments.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_TMCRTO([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Byte[] ToolID, [In] Int32 ToolNumber, [In] Int32 DuploNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_TMCRTC([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Byte[] ToolID, [In] Int32 ToolNumber, [In] Int32 DuploNumber, [In] Int32 EdgeNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Takes source and destination place and magazine numbers as four Int32 values.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_TMMVTL([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Int32 ToolNumber, [In] Int32 SourcePlaceNumber, [In] Int32 SourceMagazineNumber, [In] Int32 DestinationPlaceNumber, [In] Int32 DestinationMagazineNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_PI_CREATO([In] Int32 ConnNr, [In] Int32 ToolArea, [In] Int32 TNumber, [In] Int32 Timeout, [In] IntPtr UserVal);

    /// <summary>
    /// Sends BuffLen bytes from Buff under a file name given as unmanaged bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CopyToNC(Int32 ConnNr, IntPtr FileNameAsByteField, IntPtr Buff, Int32 BuffLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Reports the needed length through NeededLen, so a caller can retry with a larger Buff.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CopyFromNC(Int32 ConnNr, IntPtr FileNameAsByteField, IntPtr Buff, Int32 BuffLen, IntPtr NeededLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Writes a buffer pointer and its length through IntPtrs. That buffer is released with
    /// AGL_NCK_FreeBuff below.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CopyFromNCAlloc(Int32 ConnNr32, IntPtr FileNameAsByteField, IntPtr BuffAsPointer, IntPtr BuffLen, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Takes the pointer that AGL_NCK_CopyFromNCAlloc wrote out.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_FreeBuff(IntPtr Buff);

    /// <summary>
    /// Both file-copy calls take an NC name and a PC name as unmanaged bytes.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CopyFileToNC(Int32 ConnNr, IntPtr NCFileNameAsByteField, IntPtr PCFileNameAsByteField, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_CopyFileFromNC(Int32 ConnNr, IntPtr NCFileNameAsByteField, IntPtr PCFileNameAsByteField, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Attaches a NOTIFICATION by ref to a connection.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_SetConnProgressNotification(Int32 ConnNr, ref AGL4.NOTIFICATION pn);

    /// <summary>
    /// The drive mixed read and write take Num entries at Buff, and their Ex forms share the same
    /// parameter list.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Drive_ReadMix(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Drive_ReadMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Drive_WriteMix(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_Drive_WriteMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// Fills the CYCLETIME struct by ref. AGL_ReadCycleTime above takes the same struct through a
    /// typed pointer.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadConfiguredCycleTime(Int32 ConnNr, ref AGL4.CYCLETIME CycleTime, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The checksum and communication reads each fill an AGL4 struct by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadChecksums(Int32 ConnNr, ref AGL4.CHECKSUMS CheckSums, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_ReadCommunicationParas(Int32 ConnNr, ref AGL4.COMMUNICATION Communication, Int32 Timeout, IntPtr UserVal);

    /// <summary>
    /// The NCK optimised read uses the same Init, read and End shape as the plain one, with End
    /// taking only Opt.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_InitOptReadMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, IntPtr Opt);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_ReadOptReadMixEx(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_EndOptReadMixEx(IntPtr Opt);

    /// <summary>
    /// The NCK optimised write repeats that shape.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_InitOptWriteMixEx(Int32 ConnNr, IntPtr pBuff, Int32 Num, IntPtr Opt);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_WriteOptWriteMixEx(Int32 ConnNr, IntPtr Opt, Int32 Timeout, IntPtr UserVal);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_EndOptWriteMixEx(IntPtr Opt);

    /// <summary>
    /// Attaches a NOTIFICATION to an Opt handle by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_SetOptNotification(IntPtr Opt, ref AGL4.NOTIFICATION N);

    /// <summary>
    /// The delete, result and wait calls take the connection together with Opt.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_DeleteOptJob(Int32 ConnNr, IntPtr Opt);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_GetOptJobResult(Int32 ConnNr, IntPtr Opt, IntPtr R);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_WaitForOptJob(Int32 ConnNr, IntPtr Opt);

    //
    // NCK Symbolic
    //
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_Load(ref AGL4.NckNodeHandle RootNodeHandle, AGL4.NCK_NcSoftware NckNcSoftware);

    /// <summary>
    /// Fills a NckNodeHandle struct by ref. Unlike the symbolic handles, NCK handles are structs,
    /// so only their address crosses.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_LoadGUD(Int32 ConnNr, ref AGL4.NckNodeHandle RootNodeHandle);

    /// <summary>
    /// Takes the root handle by ref, so native code can also clear or change the caller's variable.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_FreeRootHandle(ref AGL4.NckNodeHandle RootNodeHandle);

    /// <summary>
    /// Writes up to NameBufferLen bytes of the name and reports its length through NameLength.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNodeName(ref AGL4.NckNodeHandle NodeHandle, Byte[] NameBuffer, [In] Int32 NameBufferLen, ref Int32 NameLength);

    /// <summary>
    /// Reports through Success whether a node was written. The same holds for
    /// AGL_NCK_Symbolic_GetFirstChild.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNextSibling(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle SiblingNodeHandle, out Int32 Success);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetFirstChild(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle ChildNodeHandle, out Int32 Success);

    /// <summary>
    /// Reports children through an out Int32 rather than a bool.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_HasChilds(ref AGL4.NckNodeHandle NodeHandle, out Int32 HasChilds);

    /// <summary>
    /// Returns the child count through a ref Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetChildCount(ref AGL4.NckNodeHandle NodeHandle, ref Int32 ChildCount);

    /// <summary>
    /// The node type and data type come back as AGL4 enums by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNodeType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_NodeType NodeType);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetDataType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_DDEVarFormat DataType);

    /// <summary>
    /// Returns the node's attributes through a ref Int32.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetAttributes(ref AGL4.NckNodeHandle NodeHandle, ref Int32 Attributes);

    /// <summary>
    /// Writes the item name into NameBuffer up to NameBufferLen and reports its length.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetBTSSItemName(ref AGL4.NckNodeHandle NodeHandle, Byte[] NameBuffer, [In] Int32 NameBufferLen, ref Int32 NameLength);

    /// <summary>
    /// Resolves item bytes from the root and writes a handle and an ErrorPosition by ref.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNodeByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, Byte[] ItemPath, ref AGL4.NckNodeHandle NodeHandle, ref Int32 ErrorPosition);

    /// <summary>
    /// Fills caller memory at DataRW from an item path, and can report ErrorPosition.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, Byte[] BtssItem, IntPtr DataRW, ref Int32 ErrorPosition);

    /// <summary>
    /// Fills DataRW directly from a handle that has already been resolved.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetNCKDataRW(ref AGL4.NckNodeHandle NodeHandle, IntPtr DataRW);

    /// <summary>
    /// Returns the dimension count. AGL_NCK_Symbolic_GetArrayDimensionSize below takes a
    /// DimensionIndex and returns that dimension's size.
    /// </summary>
    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetArrayDimensionCount(ref AGL4.NckNodeHandle ArrayNodeHandle, ref Int32 DimensionCount);

    [DllImport(NATIVEDLL, CharSet = CharSet.Ansi)]
    static extern Int32 AGL_NCK_Symbolic_GetArrayDimensionSize(ref AGL4.NckNodeHandle ArrayNodeHandle, Int32 DimensionIndex, ref Int32 Size);

    #endregion
  }

}
