/*
 * Declares the exports of the native AGLink40 library as static extern methods through DllImport.
 * They cover the NCK, drive, Simotion, WLD file, PLC, messaging, conversion and symbolic groups.
 * None has a managed body, so each call goes straight to native code with its arguments marshaled
 * by the default rules. The library is loaded on the first call to any declaration. An export the
 * library lacks surfaces only when that declaration is first called, as
 * EntryPointNotFoundException. Load, open, connect and init calls write a handle or number through
 * a ref, out or pointer parameter. Later calls take that value by value, and Free, Close, Exit or
 * End entry points take the same value back.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink.AGL4;

namespace AglinkInterop
{
  internal partial class AglinkNativeDriver : IAglinkDriver
  {
    /// <summary>
    /// varLine is a byte[] and crosses as a pinned pointer with no length and no added terminator,
    /// so the caller must encode it and end it with a zero byte. nckDataRw is unmanaged memory the
    /// caller owns. bufferLen must not exceed buffer.Length, because only the pointer to the
    /// array's first element is passed.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CheckNSKVarLine")]
    private static extern int AGL_NCK_CheckNSKVarLine(byte[] varLine, IntPtr nckDataRw, [In, Out] byte[] buffer, [In] int bufferLen);

    /// <summary>
    /// varBuffer and errorBuffer are passed as the addresses of two IntPtr slots, so the native
    /// side can replace both pointers. AGL_NCK_FreeVarBuff takes the same pair of slots by ref with
    /// a count, which is the declared way to hand them back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ReadNSKVarFile")]
    private static extern int AGL_NCK_ReadNSKVarFile([In] byte[] fileName, [In, Out] ref IntPtr varBuffer, [In, Out] ref IntPtr errorBuffer);

    /// <summary>
    /// Same shape as the NSK line check. buffer is an array of a blittable type, so it is pinned
    /// for the call and whatever native code writes into it is visible afterwards without a copy.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CheckCSVVarLine")]
    private static extern int AGL_NCK_CheckCSVVarLine(byte[] varLine, IntPtr nckDataRw, byte[] buffer, int bufferLen);

    /// <summary>
    /// CSV counterpart of the NSK file read. fileName is a zero-terminated byte string the caller
    /// encodes, and the two IntPtr slots are left open for the native side to overwrite.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ReadCSVVarFile")]
    private static extern int AGL_NCK_ReadCSVVarFile([In] byte[] fileName, [In, Out] ref IntPtr varBuffer, [In, Out] ref IntPtr errorBuffer);

    /// <summary>
    /// GUD file read with the same two-slot result as the NSK and CSV reads.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ReadGUDVarFile")]
    private static extern int AGL_NCK_ReadGUDVarFile([In] byte[] fileName, [In, Out] ref IntPtr varBuffer, [In, Out] ref IntPtr errorBuffer);

    /// <summary>
    /// The extended GUD read passes unit and area by value between fileName and the two result
    /// slots; the rest matches AGL_NCK_ReadGUDVarFile.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ReadGUDVarFileEx")]
    private static extern int AGL_NCK_ReadGUDVarFileEx([In] byte[] fileName, [In] int unit, [In] int area, [In, Out] ref IntPtr varBuffer, [In, Out] ref IntPtr errorBuffer);

    /// <summary>
    /// Both slots go by ref, so native code may also overwrite them while taking them back. The
    /// caller passes the IntPtr values obtained from one of the Read...VarFile calls, together with
    /// a count.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_FreeVarBuff")]
    private static extern int AGL_NCK_FreeVarBuff([In, Out] ref IntPtr varBuffer, [In, Out] ref IntPtr errorBuffer, [In] int count);

    /// <summary>
    /// item is a byte string and the result goes into the caller's unmanaged nckDataRw block.
    /// errorPos is passed by address, so a position can come back alongside the int status.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_GetNCKDataRWByNCDDEItem")]
    private static extern int AGL_NCK_GetNCKDataRWByNCDDEItem([In] byte[] item, IntPtr nckDataRw, [In, Out] ref int errorPos);

    /// <summary>
    /// data points to count entries in unmanaged memory the caller owns, which must stay allocated
    /// until the call returns. The trailing timeout and userVal pair recurs in most
    /// connection-level declarations below.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ReadMixEx")]
    private static extern int AGL_NCK_ReadMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// The signature is identical to AGL_NCK_ReadMixEx, so the compiler cannot stop a block
    /// prepared for a read from being passed to the write, or the other way round.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_WriteMixEx")]
    private static extern int AGL_NCK_WriteMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// Takes the same data pointer and count as the NCK mix read and write.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CheckVarSize")]
    private static extern int AGL_NCK_CheckVarSize(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// handle is an IntPtr at init, while the NCK start, stop, exit and GetCyclicReadEx calls take
    /// handle as an int. The caller therefore supplies memory here and turns what it holds after
    /// the call into the int those later calls expect.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_InitCyclicReadEx")]
    private static extern int AGL_NCK_InitCyclicReadEx(int connNr, int cycleTime, int mode, IntPtr data, int count, IntPtr handle, int timeout, IntPtr userVal);

    /// <summary>
    /// Start, stop and exit share one signature and take the int handle by value, not the pointer
    /// passed to AGL_NCK_InitCyclicReadEx.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_StartCyclicRead")]
    private static extern int AGL_NCK_StartCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_StopCyclicRead")]
    private static extern int AGL_NCK_StopCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ExitCyclicRead")]
    private static extern int AGL_NCK_ExitCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    /// <summary>
    /// data and count are passed again here, separately from the block given at init, together with
    /// the int handle.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_GetCyclicReadEx")]
    private static extern int AGL_NCK_GetCyclicReadEx(int connNr, IntPtr data, int count, int handle, int timeout, IntPtr userVal);

    /// <summary>
    /// buffer and length travel separately because the byte[] crosses as a bare pointer. alarm is
    /// passed by ref, so the result lands directly in the caller's NCKAlarm_ variable.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_ExtractNckAlarm")]
    private static extern int AGL_NCK_ExtractNckAlarm([In] byte[] buffer, [In] int length, [In, Out] ref NCKAlarm_ alarm);

    /// <summary>
    /// serviceName and parameters are raw pointers. The caller must copy the service name and
    /// paramCount parameters into unmanaged memory itself and free that memory after the call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_StartAll")]
    private static extern int AGL_NCK_PI_StartAll(int connNr, IntPtr serviceName, int paramCount, IntPtr parameters, int timeout, IntPtr userVal);

    /// <summary>
    /// EXTERN, EXTMOD and SELECT share one shape: the connection, channel as an int, and program as
    /// an unmanaged pointer the caller allocates and fills.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_EXTERN")]
    private static extern int AGL_NCK_PI_EXTERN(int connNr, int channel, IntPtr program, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_EXTMOD")]
    private static extern int AGL_NCK_PI_EXTMOD(int connNr, int channel, IntPtr program, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_SELECT")]
    private static extern int AGL_NCK_PI_SELECT(int connNr, int channel, IntPtr program, int timeout, IntPtr userVal);

    /// <summary>
    /// F_DELE and F_XFER take only a fileName pointer. The caller must place that name in unmanaged
    /// memory, unlike the byte[] file names of the var file reads, which the marshaler pins.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_DELE")]
    private static extern int AGL_NCK_PI_F_DELE(int connNr, IntPtr fileName, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_XFER")]
    private static extern int AGL_NCK_PI_F_XFER(int connNr, IntPtr fileName, int timeout, IntPtr userVal);

    /// <summary>
    /// Takes fileName and protection as unmanaged pointers. AGL_NCK_PI_F_PROR takes the same pair
    /// as byte[] and so needs no manual allocation.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_PROT")]
    private static extern int AGL_NCK_PI_F_PROT(int connNr, IntPtr fileName, IntPtr protection, int timeout, IntPtr userVal);

    /// <summary>
    /// oldName and newName are both caller-owned unmanaged pointers that must stay valid for the
    /// whole call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_RENA")]
    private static extern int AGL_NCK_PI_F_RENA(int connNr, IntPtr oldName, IntPtr newName, int timeout, IntPtr userVal);

    /// <summary>
    /// The password goes in as an unmanaged pointer. A caller that copies it there from a managed
    /// string owns that copy and decides when to clear and free it.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_LOGIN")]
    private static extern int AGL_NCK_PI_LOGIN(int connNr, IntPtr password, int timeout, IntPtr userVal);

    /// <summary>
    /// LOGOUT carries nothing beyond the connection number, timeout and userVal.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_LOGOUT")]
    private static extern int AGL_NCK_PI_LOGOUT(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// F_OPEN and F_OPER both take fileName and windowName pointers. windowName is also the first
    /// pointer argument of F_SEEK and F_CLOS.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_OPEN")]
    private static extern int AGL_NCK_PI_F_OPEN(int connNr, IntPtr fileName, IntPtr windowName, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_OPER")]
    private static extern int AGL_NCK_PI_F_OPER(int connNr, IntPtr fileName, IntPtr windowName, int timeout, IntPtr userVal);

    /// <summary>
    /// seekMode, seekPointer and windowSize are ints by value, compareString is another unmanaged
    /// pointer, and skipCount is an int. P/Invoke maps arguments by position, not by name, so this
    /// order must match the export exactly.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_SEEK")]
    private static extern int AGL_NCK_PI_F_SEEK(int connNr, IntPtr windowName, int seekMode, int seekPointer, int windowSize, IntPtr compareString, int skipCount, int timeout, IntPtr userVal);

    /// <summary>
    /// Takes only windowName, with no fileName, so the window name is the key shared from F_OPEN
    /// through F_SEEK to this call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_CLOS")]
    private static extern int AGL_NCK_PI_F_CLOS(int connNr, IntPtr windowName, int timeout, IntPtr userVal);

    /// <summary>
    /// sourceName and targetName are byte[], so the marshaler pins them. The caller encodes each
    /// name and appends a zero byte but allocates nothing unmanaged; direction is a plain int.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_COPY")]
    private static extern int AGL_NCK_PI_F_COPY([In] int connNr, [In] int direction, [In] byte[] sourceName, [In] byte[] targetName, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// byte[] form of the fileName and protection pair that AGL_NCK_PI_F_PROT takes as pointers.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_F_PROR")]
    private static extern int AGL_NCK_PI_F_PROR([In] int connNr, [In] byte[] fileName, [In] byte[] protection, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_CANCEL")]
    private static extern int AGL_NCK_PI_CANCEL([In] int connNr, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// CRCEDN and DELECE take toolArea, toolNumber and cuttingEdge as ints; DELETO and CREATO drop
    /// cuttingEdge.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_CRCEDN")]
    private static extern int AGL_NCK_PI_CRCEDN([In] int connNr, [In] int toolArea, [In] int toolNumber, [In] int cuttingEdge, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_DELECE")]
    private static extern int AGL_NCK_PI_DELECE([In] int connNr, [In] int toolArea, [In] int toolNumber, [In] int cuttingEdge, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_DELETO")]
    private static extern int AGL_NCK_PI_DELETO([In] int connNr, [In] int toolArea, [In] int toolNumber, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_IBN_SS")]
    private static extern int AGL_NCK_PI_IBN_SS([In] int connNr, [In] int switchValue, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// channel, functionNr and semaphoreValue are three ints in that order. Swapping two of them
    /// still compiles, because they share a type.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_MMCSEM")]
    private static extern int AGL_NCK_PI_MMCSEM([In] int connNr, [In] int channel, [In] int functionNr, [In] int semaphoreValue, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// toolId is a byte[] string placed between toolArea and toolNumber. TMCRTC adds edgeNumber
    /// after duploNr and is otherwise the same.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_TMCRTO")]
    private static extern int AGL_NCK_PI_TMCRTO([In] int connNr, [In] int toolArea, [In] byte[] toolId, [In] int toolNumber, [In] int duploNr, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_TMCRTC")]
    private static extern int AGL_NCK_PI_TMCRTC([In] int connNr, [In] int toolArea, [In] byte[] toolId, [In] int toolNumber, [In] int duploNr, [In] int edgeNumber, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// Six ints follow connNr: toolArea, toolNumber, then place before magazine for the source and
    /// again for the target. The compiler sees only ints, so a swapped place and magazine is not
    /// caught.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_TMMVTL")]
    private static extern int AGL_NCK_PI_TMMVTL([In] int connNr, [In] int toolArea, [In] int toolNumber, [In] int sourcePlace, [In] int sourceMagazine, [In] int targetPlace, [In] int targetMagazine, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_PI_CREATO")]
    private static extern int AGL_NCK_PI_CREATO([In] int connNr, [In] int toolArea, [In] int toolNumber, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// Passes bufferLen bytes starting at the caller's unmanaged buffer, together with the fileName
    /// pointer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CopyToNC")]
    private static extern int AGL_NCK_CopyToNC(int connNr, IntPtr fileName, IntPtr buffer, int bufferLen, int timeout, IntPtr userVal);

    /// <summary>
    /// The caller preallocates buffer with bufferLen bytes and supplies receivedLen as a pointer to
    /// a slot it owns, so a byte count can come back outside the return value.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CopyFromNC")]
    private static extern int AGL_NCK_CopyFromNC(int connNr, IntPtr fileName, IntPtr buffer, int bufferLen, IntPtr receivedLen, int timeout, IntPtr userVal);

    /// <summary>
    /// buffer is passed by value as an IntPtr, so to receive a pointer the caller must pass the
    /// address of its own pointer-sized slot. AGL_NCK_FreeBuff is the declared single-pointer
    /// release for such a buffer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CopyFromNCAlloc")]
    private static extern int AGL_NCK_CopyFromNCAlloc(int connNr, IntPtr fileName, IntPtr buffer, IntPtr bufferLen, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_FreeBuff")]
    private static extern int AGL_NCK_FreeBuff(IntPtr buffer);

    /// <summary>
    /// Both file copies take ncFileName before pcFileName as unmanaged pointers, so only the method
    /// chosen decides the direction.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CopyFileToNC")]
    private static extern int AGL_NCK_CopyFileToNC(int connNr, IntPtr ncFileName, IntPtr pcFileName, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_NCK_CopyFileFromNC")]
    private static extern int AGL_NCK_CopyFileFromNC(int connNr, IntPtr ncFileName, IntPtr pcFileName, int timeout, IntPtr userVal);

    /// <summary>
    /// Takes a NOTIFICATION by ref for one connection; AGL_SetDevNotification and
    /// AGL_SetConnNotification take the same ref parameter.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_NCK_SetConnProgressNotification")]
    private static extern int AGL_NCK_SetConnProgressNotification(int connNr, ref NOTIFICATION notification);

    /// <summary>
    /// Drive mix calls come in plain and Ex pairs with identical signatures, so picking the wrong
    /// one is not caught at compile time. data and count follow the same unmanaged-block convention
    /// as the NCK mix calls.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Drive_ReadMix")]
    private static extern int AGL_Drive_ReadMix(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Drive_ReadMixEx")]
    private static extern int AGL_Drive_ReadMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Drive_WriteMix")]
    private static extern int AGL_Drive_WriteMix(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Drive_WriteMixEx")]
    private static extern int AGL_Drive_WriteMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// fileName is a zero-terminated byte[] and rootHandle receives a handle by ref. The other
    /// Simotion calls take that handle, or nodes reached from it, and AGL_Simotion_FreeHandle takes
    /// a handle back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_LoadSTISymbols")]
    private static extern int AGL_Simotion_LoadSTISymbols([In] byte[] fileName, [In, Out] ref IntPtr rootHandle, [In] int flags);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_FreeHandle")]
    private static extern int AGL_Simotion_FreeHandle([In] IntPtr handle);

    /// <summary>
    /// The capacity of name goes in nameLen and must not exceed name.Length. Unlike
    /// AGL_Symbolic_GetName, there is no requiredLen argument.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetName")]
    private static extern int AGL_Simotion_GetName([In] IntPtr handle, [In, Out] byte[] name, [In] int nameLen);

    /// <summary>
    /// The type getters take an enum by ref. The enums are int-based, so each call hands the native
    /// side the address of a four-byte slot.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetHierarchyType")]
    private static extern int AGL_Simotion_GetHierarchyType([In] IntPtr handle, [In, Out] ref HierarchyType hierarchyType);

    /// <summary>
    /// ValueType carries its namespace because System is also imported, and System.ValueType would
    /// otherwise make the plain name ambiguous.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetValueType")]
    private static extern int AGL_Simotion_GetValueType([In] IntPtr handle, [In, Out] ref Melrelio.AGLink.AGL4.ValueType valueType);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetSystemType")]
    private static extern int AGL_Simotion_GetSystemType([In] IntPtr handle, [In, Out] ref SystemType systemType);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetPermissionType")]
    private static extern int AGL_Simotion_GetPermissionType(IntPtr handle, [In, Out] ref PermissionType permissionType);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetChildCount")]
    private static extern int AGL_Simotion_GetChildCount([In] IntPtr handle, [In] ref int count);

    /// <summary>
    /// Works with GetChildCount: the caller picks index, and the child handle comes back through
    /// the ref slot.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetChild")]
    private static extern int AGL_Simotion_GetChild([In] IntPtr handle, [In] int index, [In, Out] ref IntPtr child);

    /// <summary>
    /// path is a zero-terminated byte string; errorPos comes back by ref beside node.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_GetNodeByPath")]
    private static extern int AGL_Simotion_GetNodeByPath([In] IntPtr handle, [In] byte[] path, [In, Out] ref IntPtr node, [In, Out] ref int errorPos);

    /// <summary>
    /// Writes an access handle from a node handle. CreateAccessByPath adds a path and an errorPos,
    /// as in GetNodeByPath.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_CreateAccess")]
    private static extern int AGL_Simotion_CreateAccess([In] IntPtr handle, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_CreateAccessByPath")]
    private static extern int AGL_Simotion_CreateAccessByPath([In] IntPtr handle, [In] byte[] path, [In, Out] ref IntPtr access, [In, Out] ref int errorPos);

    /// <summary>
    /// data is marked [In, Out] but is an IntPtr, so the attribute has no marshaling effect, and
    /// any results are written into the unmanaged memory it points at.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_ReadMixEx")]
    private static extern int AGL_Simotion_ReadMixEx([In] int connNr, [In, Out] IntPtr data, [In] int count, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Simotion_WriteMixEx")]
    private static extern int AGL_Simotion_WriteMixEx([In] int connNr, [In, Out] IntPtr data, [In] int count, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// access is an int mode by value and handle is out, so the caller needs no initial value.
    /// AGL_WLD_CloseFile takes that handle back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_OpenFile")]
    private static extern int AGL_WLD_OpenFile([In] byte[] fileName, [In] int access, out IntPtr handle);

    [DllImport("AGLink40", EntryPoint = "AGL_WLD_CloseFile")]
    private static extern int AGL_WLD_CloseFile([In] IntPtr handle);

    /// <summary>
    /// The encrypted open adds key as a byte[] with its length as a uint. The array crosses as a
    /// pointer, so keyLen must not exceed key.Length.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_OpenFileEncrypted")]
    private static extern int AGL_WLD_OpenFileEncrypted([In] byte[] fileName, [In] int access, [In] byte[] key, [In] uint keyLen, out IntPtr handle);

    /// <summary>
    /// EncryptFile takes mode between targetFile and key, but DecryptFile has no mode; both take
    /// the key and its uint length last.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_EncryptFile")]
    private static extern int AGL_WLD_EncryptFile([In] byte[] sourceFile, [In] byte[] targetFile, [In] int mode, [In] byte[] key, [In] uint keyLen);

    [DllImport("AGLink40", EntryPoint = "AGL_WLD_DecryptFile")]
    private static extern int AGL_WLD_DecryptFile([In] byte[] sourceFile, [In] byte[] targetFile, [In] byte[] key, [In] uint keyLen);

    /// <summary>
    /// blockCount is a plain IntPtr rather than out, so the caller provides unmanaged memory for
    /// the result.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_ReadAllBlockCount")]
    private static extern int AGL_WLD_ReadAllBlockCount([In] IntPtr handle, [In, Out] IntPtr blockCount);

    /// <summary>
    /// count comes back through out and can then be passed by ref to AGL_WLD_ReadBlockList.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_ReadBlockCount")]
    private static extern int AGL_WLD_ReadBlockCount([In] IntPtr handle, [In] int blockType, out int count);

    /// <summary>
    /// count goes by ref beside a ushort[] that crosses as a pointer, so blockList must hold at
    /// least as many elements as count states.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_ReadBlockList")]
    private static extern int AGL_WLD_ReadBlockList([In] IntPtr handle, [In] int blockType, [In, Out] ref int count, [Out] ushort[] blockList);

    /// <summary>
    /// blockType and blockNr are ints by value; length comes back through out.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_ReadBlockLen")]
    private static extern int AGL_WLD_ReadBlockLen([In] IntPtr handle, [In] int blockType, [In] int blockNr, out int length);

    /// <summary>
    /// The same byte[] blocks parameter appears in AGL_PLC_Backup, AGL_PLC_Restore and
    /// AGL_PLC_DeleteBlocks, and no length travels with it.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_DeleteBlocks")]
    private static extern int AGL_WLD_DeleteBlocks([In] IntPtr handle, [In] byte[] blocks);

    /// <summary>
    /// length is passed by ref, so the native side can both read it and change it. report is
    /// pinned, so its contents are visible after the call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WLD_GetReport")]
    private static extern int AGL_WLD_GetReport([In] IntPtr handle, [In, Out] ref int length, [In, Out] byte[] report);

    /// <summary>
    /// Backup and Restore take the IntPtr handle type of the WLD calls, so a file opened through
    /// AGL_WLD_OpenFile or AGL_WLD_OpenFileEncrypted can be passed here.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_PLC_Backup")]
    private static extern int AGL_PLC_Backup([In] int connNr, [In] IntPtr handle, [In] byte[] blocks, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLC_Restore")]
    private static extern int AGL_PLC_Restore([In] int connNr, [In] IntPtr handle, [In] byte[] blocks, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLC_DeleteBlocks")]
    private static extern int AGL_PLC_DeleteBlocks([In] int connNr, [In] byte[] blocks, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// key is a raw pointer and the call returns void, so no status reaches the caller.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Activate")]
    private static extern void AGL_Activate(IntPtr key);

    /// <summary>
    /// Writes major and minor through int pointers. Callers need an unsafe context and can pass the
    /// addresses of locals, which do not move.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetVersion")]
    private static extern unsafe void AGL_GetVersion(int* major, int* minor);

    /// <summary>
    /// date is a byte pointer with no length, so the caller's buffer must be large enough for
    /// whatever native code writes there.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetVersionEx")]
    private static extern unsafe void AGL_GetVersionEx(int* major, int* minor, int* build, int* revision, byte* date);

    /// <summary>
    /// These getters take no arguments and return their int directly, with no separate status.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetOptions")]
    private static extern int AGL_GetOptions();

    [DllImport("AGLink40", EntryPoint = "AGL_GetSerialNumber")]
    private static extern int AGL_GetSerialNumber();

    [DllImport("AGLink40", EntryPoint = "AGL_GetClientName")]
    private static extern IntPtr AGL_GetClientName(IntPtr buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_GetMaxDevices")]
    private static extern int AGL_GetMaxDevices();

    [DllImport("AGLink40", EntryPoint = "AGL_GetMaxQueues")]
    private static extern int AGL_GetMaxQueues();

    [DllImport("AGLink40", EntryPoint = "AGL_GetMaxPLCPerDevice")]
    private static extern int AGL_GetMaxPLCPerDevice();

    /// <summary>
    /// useSystemTime is an int flag. AGL_ReturnJobNr takes a bool, which default marshaling sends
    /// as a four-byte value, 1 for true and 0 for false.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_UseSystemTime")]
    private static extern void AGL_UseSystemTime(int useSystemTime);

    [DllImport("AGLink40", EntryPoint = "AGL_ReturnJobNr")]
    private static extern void AGL_ReturnJobNr(bool returnJobNr);

    /// <summary>
    /// The names come back into a caller-owned unmanaged buffer of bufferLen bytes; the modem name
    /// call has the same shape.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetPCCPConnNames")]
    private static extern int AGL_GetPCCPConnNames(IntPtr buffer, int bufferLen);

    [DllImport("AGLink40", EntryPoint = "AGL_GetPCCPProtocol")]
    private static extern int AGL_GetPCCPProtocol(IntPtr connName);

    [DllImport("AGLink40", EntryPoint = "AGL_GetTapiModemNames")]
    private static extern int AGL_GetTapiModemNames(IntPtr buffer, int bufferLen);

    /// <summary>
    /// count is a uint here, while most counts in this class are int.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetLocalIPAddresses")]
    private static extern int AGL_GetLocalIPAddresses(IntPtr addresses, uint count);

    /// <summary>
    /// Returns a uint, so the difference between two readings should be taken in unchecked uint
    /// arithmetic, which also survives a wrap. For example, 5 - 4294967290 gives 11.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetTickCount")]
    private static extern uint AGL_GetTickCount();

    [DllImport("AGLink40", EntryPoint = "AGL_GetMicroSecs")]
    private static extern uint AGL_GetMicroSecs();

    /// <summary>
    /// Config takes only a device number; ConfigEx adds a commandLine pointer that the caller
    /// fills.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Config")]
    private static extern int AGL_Config(int devNr);

    [DllImport("AGLink40", EntryPoint = "AGL_ConfigEx")]
    private static extern int AGL_ConfigEx(int devNr, IntPtr commandLine);

    /// <summary>
    /// SetParas and GetParas share one signature: paraType selects the kind, and paras with length
    /// describe a caller-owned unmanaged block. A struct must be copied there, for instance with
    /// Marshal.StructureToPtr, and length set to its size.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SetParas")]
    private static extern int AGL_SetParas(int devNr, int paraType, IntPtr paras, int length);

    [DllImport("AGLink40", EntryPoint = "AGL_GetParas")]
    private static extern int AGL_GetParas(int devNr, int paraType, IntPtr paras, int length);

    /// <summary>
    /// SetDevType passes devType in. GetDevType returns the type as its int result rather than
    /// through a parameter.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SetDevType")]
    private static extern int AGL_SetDevType(int devNr, int devType);

    [DllImport("AGLink40", EntryPoint = "AGL_GetDevType")]
    private static extern int AGL_GetDevType(int devNr);

    /// <summary>
    /// ReadParas and WriteParas take only devNr and paraType and carry no data block.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadParas")]
    private static extern int AGL_ReadParas(int devNr, int paraType);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteParas")]
    private static extern int AGL_WriteParas(int devNr, int paraType);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadDevice")]
    private static extern int AGL_ReadDevice(int devNr);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteDevice")]
    private static extern int AGL_WriteDevice(int devNr);

    /// <summary>
    /// The file names are unmanaged pointers rather than byte[], so the caller allocates and frees
    /// them.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadParasFromFile")]
    private static extern int AGL_ReadParasFromFile(int devNr, IntPtr fileName);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteParasToFile")]
    private static extern int AGL_WriteParasToFile(int devNr, IntPtr fileName);

    /// <summary>
    /// GetParaPath fills a caller buffer of pathLen bytes and SetParaPath takes a pointer only.
    /// SetAndGetParaPath takes the vendor and product names as byte[] and needs path.Length of at
    /// least pathLen.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetParaPath")]
    private static extern int AGL_GetParaPath(IntPtr path, int pathLen);

    [DllImport("AGLink40", EntryPoint = "AGL_SetParaPath")]
    private static extern int AGL_SetParaPath(IntPtr path);

    [DllImport("AGLink40", EntryPoint = "AGL_SetAndGetParaPath")]
    private static extern int AGL_SetAndGetParaPath([In] byte[] vendorName, [In] byte[] productName, [In, Out] byte[] path, [In] int pathLen);

    /// <summary>
    /// GetPLCType and HasFunc address a PLC through devNr plus plcNr rather than through a
    /// connection number.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetPLCType")]
    private static extern int AGL_GetPLCType(int devNr, int plcNr);

    [DllImport("AGLink40", EntryPoint = "AGL_HasFunc")]
    private static extern int AGL_HasFunc(int devNr, int plcNr, int function);

    [DllImport("AGLink40", EntryPoint = "AGL_LoadErrorFile")]
    private static extern int AGL_LoadErrorFile(IntPtr fileName);

    /// <summary>
    /// Writes text for errorCode into a caller buffer of messageLen bytes. AGL_GetErrorCodeName
    /// instead writes a pointer into its ref slot, so the caller reads the text from that pointer
    /// itself.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetErrorMsg")]
    private static extern int AGL_GetErrorMsg(int errorCode, IntPtr message, int messageLen);

    [DllImport("AGLink40", EntryPoint = "AGL_GetErrorCodeName")]
    private static extern int AGL_GetErrorCodeName([In] int errorCode, [In, Out] ref IntPtr name);

    /// <summary>
    /// Device numbers are plain ints shared by the config, parameter, open and close calls; the
    /// marshaler checks none of them.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_OpenDevice")]
    private static extern int AGL_OpenDevice(int devNr);

    [DllImport("AGLink40", EntryPoint = "AGL_CloseDevice")]
    private static extern int AGL_CloseDevice(int devNr);

    /// <summary>
    /// Device and connection notifications take the same NOTIFICATION by ref, keyed by devNr or
    /// connNr respectively.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SetDevNotification")]
    private static extern int AGL_SetDevNotification(int devNr, ref NOTIFICATION notification);

    [DllImport("AGLink40", EntryPoint = "AGL_SetConnNotification")]
    private static extern int AGL_SetConnNotification(int connNr, ref NOTIFICATION notification);

    /// <summary>
    /// GetJobResult identifies a job by devNr plus jobNr, while GetLastJobResult uses connNr only;
    /// in both, result is a caller-owned unmanaged block.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetJobResult")]
    private static extern int AGL_GetJobResult(int devNr, int jobNr, IntPtr result);

    [DllImport("AGLink40", EntryPoint = "AGL_GetLastJobResult")]
    private static extern int AGL_GetLastJobResult(int connNr, IntPtr result);

    /// <summary>
    /// DeleteJob and WaitForJob take the same devNr and jobNr pair as GetJobResult.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_DeleteJob")]
    private static extern int AGL_DeleteJob(int devNr, int jobNr);

    [DllImport("AGLink40", EntryPoint = "AGL_WaitForJob")]
    private static extern int AGL_WaitForJob(int devNr, int jobNr);

    /// <summary>
    /// Writes through a RESULT40 pointer. RESULT40 is twelve ints in sequential layout, 48 bytes,
    /// so a stack local taken with the address-of operator is enough.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WaitForJobEx")]
    private static extern unsafe int AGL_WaitForJobEx(int devNr, int jobNr, RESULT40* result);

    /// <summary>
    /// DialUp, HangUp, InitAdapter and ExitAdapter take devNr with the same timeout and userVal
    /// pair as the connection calls.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_DialUp")]
    private static extern int AGL_DialUp(int devNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_HangUp")]
    private static extern int AGL_HangUp(int devNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_InitAdapter")]
    private static extern int AGL_InitAdapter(int devNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitAdapter")]
    private static extern int AGL_ExitAdapter(int devNr, int timeout, IntPtr userVal);

    /// <summary>
    /// lifelist and plc are byte pointers without a length, so the caller's buffer must already be
    /// big enough.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetLifelist")]
    private static extern unsafe int AGL_GetLifelist(int devNr, byte* lifelist, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetDirectPLC")]
    private static extern unsafe int AGL_GetDirectPLC(int devNr, byte* plc, int timeout, IntPtr userVal);

    /// <summary>
    /// Writes the new connection number through an int pointer; that number is the connNr the
    /// connection-level calls take. AGL_PLCConnectEx adds rackNr and slotNr before it.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_PLCConnect")]
    private static extern unsafe int AGL_PLCConnect(int devNr, int plcNr, int* connNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLCConnectEx")]
    private static extern unsafe int AGL_PLCConnectEx(int devNr, int plcNr, int rackNr, int slotNr, int* connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// Takes the connNr from a connect call back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_PLCDisconnect")]
    private static extern int AGL_PLCDisconnect(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// Returns its value directly and takes no timeout.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadMaxPacketSize")]
    private static extern int AGL_ReadMaxPacketSize(int connNr);

    /// <summary>
    /// GetRedConnState has no timeout, while GetRedConnStateMsg adds timeout and userVal; both
    /// write into state, an unmanaged block.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetRedConnState")]
    private static extern int AGL_GetRedConnState(int connNr, IntPtr state);

    [DllImport("AGLink40", EntryPoint = "AGL_GetRedConnStateMsg")]
    private static extern int AGL_GetRedConnStateMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    /// <summary>
    /// ReadOpState and ReadOpStateEx share a signature, so the layout that state must have depends
    /// only on the method chosen.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadOpState")]
    private static extern int AGL_ReadOpState(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadOpStateEx")]
    private static extern int AGL_ReadOpStateEx(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetPLCStartOptions")]
    private static extern int AGL_GetPLCStartOptions(int connNr, IntPtr options, int timeout, IntPtr userVal);

    /// <summary>
    /// PLCStop, PLCStart, PLCResume and PLCColdStart take only the connection plus timeout and
    /// userVal.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_PLCStop")]
    private static extern int AGL_PLCStop(int connNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLCStart")]
    private static extern int AGL_PLCStart(int connNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLCResume")]
    private static extern int AGL_PLCResume(int connNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_PLCColdStart")]
    private static extern int AGL_PLCColdStart(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// isHPlc is an unmanaged slot the caller supplies. The HPLC stop, start and cold start calls
    /// add cpuNr.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_IsHPLC")]
    private static extern int AGL_IsHPLC(int connNr, IntPtr isHPlc, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_HPLCStop")]
    private static extern int AGL_HPLCStop(int connNr, int cpuNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_HPLCStart")]
    private static extern int AGL_HPLCStart(int connNr, int cpuNr, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_HPLCColdStart")]
    private static extern int AGL_HPLCColdStart(int connNr, int cpuNr, int timeout, IntPtr userVal);

    /// <summary>
    /// TOD holds a ushort size, an int status and a SYSTEMTIME. Sequential layout therefore puts
    /// two padding bytes after size and status at offset 4; AGL_SetPLCClock takes the same TOD
    /// pointer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetPLCClock")]
    private static extern unsafe int AGL_GetPLCClock(int connNr, TOD* tod, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_SetPLCClock")]
    private static extern unsafe int AGL_SetPLCClock(int connNr, TOD* tod, int timeout, IntPtr userVal);

    /// <summary>
    /// SyncPLCClock passes no time value.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SyncPLCClock")]
    private static extern int AGL_SyncPLCClock(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// The MLFB reads write into a caller-owned unmanaged block, and the Ex form shares the
    /// signature.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadMLFBNr")]
    private static extern int AGL_ReadMLFBNr(int connNr, IntPtr mlfb, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadMLFBNrEx")]
    private static extern int AGL_ReadMLFBNrEx(int connNr, IntPtr mlfb, int timeout, IntPtr userVal);

    /// <summary>
    /// PLCINFO lays out as size at 0 and moduleName in bytes 2 to 22, then padding to 24, status at
    /// 24 and wipl_status at 28, 32 bytes in all.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadPLCInfo")]
    private static extern unsafe int AGL_ReadPLCInfo(int connNr, PLCINFO* plcInfo, int timeout, IntPtr userVal);

    /// <summary>
    /// CYCLETIME takes 28 bytes: size 0, status 4, the five ushorts at 8 to 17, padding to 20,
    /// cycleTimeMax 20 and reserved3 24.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadCycleTime")]
    private static extern unsafe int AGL_ReadCycleTime(int connNr, CYCLETIME* cycleTime, int timeout, IntPtr userVal);

    /// <summary>
    /// PROTLEVEL takes 16 bytes: size 0, status 4, protectLevel 8, auxLevel 10, and its four byte
    /// flags at 12 to 15.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadProtLevel")]
    private static extern unsafe int AGL_ReadProtLevel(int connNr, PROTLEVEL* protLevel, int timeout, IntPtr userVal);

    /// <summary>
    /// ident is a caller-owned unmanaged block; AGL_S7Ident2String takes an ident pointer, an index
    /// and a text buffer of textLen bytes.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadS7Ident")]
    private static extern int AGL_ReadS7Ident(int connNr, IntPtr ident, int timeout, IntPtr userVal);

    /// <summary>
    /// The only declaration that is internal rather than private, so other types in the assembly
    /// can call it directly on the class.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_S7Ident2String")]
    internal static extern int AGL_S7Ident2String(IntPtr ident, int index, IntPtr text, int textLen);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadS7LED")]
    private static extern int AGL_ReadS7LED(int connNr, IntPtr leds, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetExtModuleInfo")]
    private static extern int AGL_GetExtModuleInfo(int connNr, IntPtr moduleInfo, int timeout, IntPtr userVal);

    /// <summary>
    /// bufferLen is an int pointer, so the caller sets it and reads it back from the same int;
    /// buffer must be at least as large as the value set.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadSzl")]
    private static extern unsafe int AGL_ReadSzl(int connNr, int szlId, int index, byte* buffer, int* bufferLen, int timeout, IntPtr userVal);

    /// <summary>
    /// IsPasswordReq writes into required, a caller slot. SetPassword takes the password as an
    /// unmanaged pointer, and UnSetPassword takes none.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_IsPasswordReq")]
    private static extern int AGL_IsPasswordReq(int connNr, IntPtr required, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_SetPassword")]
    private static extern int AGL_SetPassword(int connNr, IntPtr password, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_UnSetPassword")]
    private static extern int AGL_UnSetPassword(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// Writes the entry count through entries; AGL_ReadDiagBuffer then takes entries together with
    /// a byte buffer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadDiagBufferEntrys")]
    private static extern unsafe int AGL_ReadDiagBufferEntrys(int connNr, int* entries, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadDiagBuffer")]
    private static extern unsafe int AGL_ReadDiagBuffer(int connNr, int* entries, byte* buffer, int timeout, IntPtr userVal);

    /// <summary>
    /// Has no connNr or timeout, so it works only on memory the caller passes: index, buffer and a
    /// text buffer of textLen bytes.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetDiagBufferEntry")]
    private static extern unsafe int AGL_GetDiagBufferEntry(int index, byte* buffer, byte* text, int textLen);

    /// <summary>
    /// count goes by pointer in both ReadDBCount and ReadDBList. list is a ushort pointer, so the
    /// caller's list must hold at least the count it passes.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadDBCount")]
    private static extern unsafe int AGL_ReadDBCount(int connNr, int* count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadDBList")]
    private static extern unsafe int AGL_ReadDBList(int connNr, int* count, ushort* list, int timeout, IntPtr userVal);

    /// <summary>
    /// ReadDBLen and the block readers below write their results into IntPtr slots, unlike
    /// ReadDBCount and ReadDBList, which use typed pointers.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadDBLen")]
    private static extern int AGL_ReadDBLen(int connNr, int dbNr, IntPtr length, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadAllBlockCount")]
    private static extern int AGL_ReadAllBlockCount(int connNr, IntPtr blockCount, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadBlockCount")]
    private static extern int AGL_ReadBlockCount(int connNr, int blockType, IntPtr count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadBlockList")]
    private static extern int AGL_ReadBlockList(int connNr, int blockType, IntPtr count, IntPtr list, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadBlockLen")]
    private static extern int AGL_ReadBlockLen(int connNr, int blockType, int blockNr, IntPtr length, int timeout, IntPtr userVal);

    /// <summary>
    /// The area readers share start, count and a byte pointer. No size travels with the pointer, so
    /// the buffer must hold at least count bytes.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadInBytes")]
    private static extern unsafe int AGL_ReadInBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadPInBytes")]
    private static extern unsafe int AGL_ReadPInBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadOutBytes")]
    private static extern unsafe int AGL_ReadOutBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadFlagBytes")]
    private static extern unsafe int AGL_ReadFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadSFlagBytes")]
    private static extern unsafe int AGL_ReadSFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadVarBytes")]
    private static extern unsafe int AGL_ReadVarBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    /// <summary>
    /// DataBytes and DataWords add dbNr before start. The word forms use a ushort pointer, so each
    /// element is two bytes.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadDataBytes")]
    private static extern unsafe int AGL_ReadDataBytes(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadDataWords")]
    private static extern unsafe int AGL_ReadDataWords(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    /// <summary>
    /// Timer and counter reads use ushort buffers, like the data word reads.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadTimerWords")]
    private static extern unsafe int AGL_ReadTimerWords(int connNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadCounterWords")]
    private static extern unsafe int AGL_ReadCounterWords(int connNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    /// <summary>
    /// ReadMix and ReadMixEx take a data block of count entries in unmanaged memory, the same shape
    /// as the NCK and drive mix calls.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadMix")]
    private static extern int AGL_ReadMix(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadMixEx")]
    private static extern int AGL_ReadMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// The write area calls keep the argument order of the reads, and native code reads the buffer,
    /// so it must be filled before the call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WriteInBytes")]
    private static extern unsafe int AGL_WriteInBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteOutBytes")]
    private static extern unsafe int AGL_WriteOutBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    /// <summary>
    /// Among the writes only outputs have a P form, while among the reads only inputs do.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WritePOutBytes")]
    private static extern unsafe int AGL_WritePOutBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteFlagBytes")]
    private static extern unsafe int AGL_WriteFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteSFlagBytes")]
    private static extern unsafe int AGL_WriteSFlagBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteVarBytes")]
    private static extern unsafe int AGL_WriteVarBytes(int connNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteDataBytes")]
    private static extern unsafe int AGL_WriteDataBytes(int connNr, int dbNr, int start, int count, byte* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteDataWords")]
    private static extern unsafe int AGL_WriteDataWords(int connNr, int dbNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteTimerWords")]
    private static extern unsafe int AGL_WriteTimerWords(int connNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteCounterWords")]
    private static extern unsafe int AGL_WriteCounterWords(int connNr, int start, int count, ushort* buffer, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteMix")]
    private static extern int AGL_WriteMix(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteMixEx")]
    private static extern int AGL_WriteMixEx(int connNr, IntPtr data, int count, int timeout, IntPtr userVal);

    /// <summary>
    /// Optimized mix jobs run in three steps: Init takes data, count and an optHandle pointer, Read
    /// or Write runs the job with that handle, and End takes the handle back. data should stay
    /// allocated from Init until End if native code keeps the pointer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_InitOptReadMix")]
    private static extern int AGL_InitOptReadMix(int connNr, IntPtr data, int count, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadOptReadMix")]
    private static extern int AGL_ReadOptReadMix(int connNr, IntPtr optHandle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_EndOptReadMix")]
    private static extern int AGL_EndOptReadMix(IntPtr optHandle);

    /// <summary>
    /// The Ex forms repeat the same Init, Read and End signatures.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_InitOptReadMixEx")]
    private static extern int AGL_InitOptReadMixEx(int connNr, IntPtr data, int count, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadOptReadMixEx")]
    private static extern int AGL_ReadOptReadMixEx(int connNr, IntPtr optHandle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_EndOptReadMixEx")]
    private static extern int AGL_EndOptReadMixEx(IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_InitOptWriteMix")]
    private static extern int AGL_InitOptWriteMix(int connNr, IntPtr data, int count, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteOptWriteMix")]
    private static extern int AGL_WriteOptWriteMix(int connNr, IntPtr optHandle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_EndOptWriteMix")]
    private static extern int AGL_EndOptWriteMix(IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_InitOptWriteMixEx")]
    private static extern int AGL_InitOptWriteMixEx(int connNr, IntPtr data, int count, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteOptWriteMixEx")]
    private static extern int AGL_WriteOptWriteMixEx(int connNr, IntPtr optHandle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_EndOptWriteMixEx")]
    private static extern int AGL_EndOptWriteMixEx(IntPtr optHandle);

    /// <summary>
    /// SetOptNotification, WaitForOptJob, DeleteOptJob and GetOptJobResult all key the job by
    /// optHandle, the same pointer passed to Init.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SetOptNotification")]
    private static extern int AGL_SetOptNotification(IntPtr optHandle, ref NOTIFICATION notification);

    [DllImport("AGLink40", EntryPoint = "AGL_WaitForOptJob")]
    private static extern int AGL_WaitForOptJob(int connNr, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_DeleteOptJob")]
    private static extern int AGL_DeleteOptJob(int connNr, IntPtr optHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_GetOptJobResult")]
    private static extern int AGL_GetOptJobResult(int connNr, IntPtr optHandle, IntPtr result);

    /// <summary>
    /// The RK calls share one signature: a data block pointer and the timeout pair; Send_RKFetch,
    /// Recv_RKSend and Recv_RKFetch have it too.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_RKSend")]
    private static extern int AGL_RKSend(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_RKSendEx")]
    private static extern int AGL_RKSendEx(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_RKFetch")]
    private static extern int AGL_RKFetch(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_RKFetchEx")]
    private static extern int AGL_RKFetchEx(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Send_RKFetch")]
    private static extern int AGL_Send_RKFetch(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Recv_RKSend")]
    private static extern int AGL_Recv_RKSend(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Recv_RKFetch")]
    private static extern int AGL_Recv_RKFetch(int connNr, IntPtr data, int timeout, IntPtr userVal);

    /// <summary>
    /// Send_3964 gets length by value, while Recv_3964 gets length as a pointer so that a received
    /// size can come back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Send_3964")]
    private static extern int AGL_Send_3964(int connNr, IntPtr buffer, int length, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Recv_3964")]
    private static extern int AGL_Recv_3964(int connNr, IntPtr buffer, IntPtr length, int timeout, IntPtr userVal);

    /// <summary>
    /// BSEND_DATA is 4152 bytes in sequential layout, so a pointer to a stack local or a pinned
    /// instance avoids a copy. BSendEx adds rId by value, while BReceiveEx takes data and rId as
    /// plain IntPtrs.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_BSend")]
    private static extern unsafe int AGL_BSend(int connNr, BSEND_DATA* data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_BReceive")]
    private static extern unsafe int AGL_BReceive(int connNr, BSEND_DATA* data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_BSendEx")]
    private static extern unsafe int AGL_BSendEx(int connNr, BSEND_DATA* data, int rId, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_BReceiveEx")]
    private static extern int AGL_BReceiveEx(int connNr, IntPtr data, IntPtr rId, int timeout, IntPtr userVal);

    /// <summary>
    /// USend and UReceive take a single unmanaged data block and no length.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_USend")]
    private static extern int AGL_USend(int connNr, IntPtr data, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_UReceive")]
    private static extern int AGL_UReceive(int connNr, IntPtr data, int timeout, IntPtr userVal);

    /// <summary>
    /// bool marshals as a four-byte value by default. AGL_GetBSendAutoResponse returns one, which
    /// becomes true for any non-zero result.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_SetBSendAutoResponse")]
    private static extern int AGL_SetBSendAutoResponse(bool autoResponse);

    [DllImport("AGLink40", EntryPoint = "AGL_GetBSendAutoResponse")]
    private static extern bool AGL_GetBSendAutoResponse();

    /// <summary>
    /// Operating-state messages have Init, Get and Exit entries on one connection, each with a
    /// block in unmanaged memory. The diag, scan and alarm messages below have the same trio, and
    /// InitDiagMsg adds diagMask.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_InitOpStateMsg")]
    private static extern int AGL_InitOpStateMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitOpStateMsg")]
    private static extern int AGL_ExitOpStateMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetOpStateMsg")]
    private static extern int AGL_GetOpStateMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_InitDiagMsg")]
    private static extern int AGL_InitDiagMsg(int connNr, IntPtr state, int diagMask, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitDiagMsg")]
    private static extern int AGL_ExitDiagMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetDiagMsg")]
    private static extern int AGL_GetDiagMsg(int connNr, IntPtr message, int timeout, IntPtr userVal);

    /// <summary>
    /// Same handle split as AGL_NCK_InitCyclicReadEx: a pointer at init and an int afterwards. Init
    /// and get have plain and Ex forms, while start, stop and exit have one form each.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_InitCyclicRead")]
    private static extern int AGL_InitCyclicRead(int connNr, int cycleTime, int mode, IntPtr data, int count, IntPtr handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_InitCyclicReadEx")]
    private static extern int AGL_InitCyclicReadEx(int connNr, int cycleTime, int mode, IntPtr data, int count, IntPtr handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_StartCyclicRead")]
    private static extern int AGL_StartCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_StopCyclicRead")]
    private static extern int AGL_StopCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitCyclicRead")]
    private static extern int AGL_ExitCyclicRead(int connNr, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetCyclicRead")]
    private static extern int AGL_GetCyclicRead(int connNr, IntPtr data, int count, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetCyclicReadEx")]
    private static extern int AGL_GetCyclicReadEx(int connNr, IntPtr data, int count, int handle, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_InitScanMsg")]
    private static extern int AGL_InitScanMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitScanMsg")]
    private static extern int AGL_ExitScanMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetScanMsg")]
    private static extern int AGL_GetScanMsg(int connNr, IntPtr message, int timeout, IntPtr userVal);

    /// <summary>
    /// HasAckTriggeredMsg writes into state, a caller-owned block, with no Init or Exit
    /// counterpart.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_HasAckTriggeredMsg")]
    private static extern int AGL_HasAckTriggeredMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_InitAlarmMsg")]
    private static extern int AGL_InitAlarmMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitAlarmMsg")]
    private static extern int AGL_ExitAlarmMsg(int connNr, IntPtr state, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetAlarmMsg")]
    private static extern int AGL_GetAlarmMsg(int connNr, IntPtr message, int timeout, IntPtr userVal);

    /// <summary>
    /// messages and count are both pointers, and mode is an int by value.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadOpenMsg")]
    private static extern int AGL_ReadOpenMsg(int connNr, IntPtr messages, IntPtr count, int mode, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetMsgStateChange")]
    private static extern int AGL_GetMsgStateChange(int connNr, IntPtr stateChange, int timeout, IntPtr userVal);

    /// <summary>
    /// Ack, Lock and Unlock take a pointer to messageIds with count and mode, so several ids go in
    /// one call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_AckMsg")]
    private static extern int AGL_AckMsg(int connNr, IntPtr messageIds, int count, int mode, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_LockMsg")]
    private static extern int AGL_LockMsg(int connNr, IntPtr messageIds, int count, int mode, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_UnlockMsg")]
    private static extern int AGL_UnlockMsg(int connNr, IntPtr messageIds, int count, int mode, int timeout, IntPtr userVal);

    /// <summary>
    /// InitARSend and ExitARSend take count arIds; GetARSend writes data and its length into caller
    /// slots.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_InitARSend")]
    private static extern int AGL_InitARSend(int connNr, IntPtr arIds, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_ExitARSend")]
    private static extern int AGL_ExitARSend(int connNr, IntPtr arIds, int count, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_GetARSend")]
    private static extern int AGL_GetARSend(int connNr, IntPtr data, IntPtr length, int timeout, IntPtr userVal);

    /// <summary>
    /// The buffer readers return their value directly, so the address must hold enough bytes: two
    /// for Int16 and Word, four for Int32, DWord and Real.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadInt16")]
    private static extern unsafe short AGL_ReadInt16(byte* buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadInt32")]
    private static extern unsafe int AGL_ReadInt32(byte* buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadWord")]
    private static extern unsafe ushort AGL_ReadWord(byte* buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadDWord")]
    private static extern unsafe uint AGL_ReadDWord(byte* buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadReal")]
    private static extern unsafe float AGL_ReadReal(byte* buffer);

    /// <summary>
    /// S5Time has a byte-pointer form and a ushort-pointer form, both returning int.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_ReadS5Time")]
    private static extern unsafe int AGL_ReadS5Time(byte* buffer);

    [DllImport("AGLink40", EntryPoint = "AGL_ReadS5TimeW")]
    private static extern unsafe int AGL_ReadS5TimeW(ushort* buffer);

    /// <summary>
    /// The writers store value at buffer and return void.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_WriteInt16")]
    private static extern unsafe void AGL_WriteInt16(byte* buffer, short value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteInt32")]
    private static extern unsafe void AGL_WriteInt32(byte* buffer, int value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteWord")]
    private static extern unsafe void AGL_WriteWord(byte* buffer, ushort value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteDWord")]
    private static extern unsafe void AGL_WriteDWord(byte* buffer, uint value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteReal")]
    private static extern unsafe void AGL_WriteReal(byte* buffer, float value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteS5Time")]
    private static extern unsafe void AGL_WriteS5Time(byte* buffer, int value);

    [DllImport("AGLink40", EntryPoint = "AGL_WriteS5TimeW")]
    private static extern unsafe void AGL_WriteS5TimeW(ushort* buffer, int value);

    /// <summary>
    /// The array converters take target first and source second, each with count.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Byte2Word")]
    private static extern unsafe void AGL_Byte2Word(ushort* target, byte* source, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Byte2DWord")]
    private static extern unsafe void AGL_Byte2DWord(uint* target, byte* source, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Byte2Real")]
    private static extern unsafe void AGL_Byte2Real(float* target, byte* source, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Word2Byte")]
    private static extern unsafe void AGL_Word2Byte(byte* target, ushort* source, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_DWord2Byte")]
    private static extern unsafe void AGL_DWord2Byte(byte* target, uint* source, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Real2Byte")]
    private static extern unsafe void AGL_Real2Byte(byte* target, float* source, int count);

    /// <summary>
    /// GetBit takes the byte by value, while SetBit, ResetBit and SetBitVal take a pointer and
    /// return a byte.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_GetBit")]
    private static extern int AGL_GetBit(byte value, int bitNr);

    [DllImport("AGLink40", EntryPoint = "AGL_SetBit")]
    private static extern unsafe byte AGL_SetBit(byte* buffer, int bitNr);

    [DllImport("AGLink40", EntryPoint = "AGL_ResetBit")]
    private static extern unsafe byte AGL_ResetBit(byte* buffer, int bitNr);

    [DllImport("AGLink40", EntryPoint = "AGL_SetBitVal")]
    private static extern unsafe byte AGL_SetBitVal(byte* buffer, int bitNr, int value);

    /// <summary>
    /// Buff2String and String2Buff both take the byte buffer first and the text second, so only the
    /// method name gives the direction. S7String2String and String2S7String do the same with
    /// IntPtrs.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Buff2String")]
    private static extern unsafe int AGL_Buff2String(byte* buffer, byte* text, int length);

    [DllImport("AGLink40", EntryPoint = "AGL_String2Buff")]
    private static extern unsafe int AGL_String2Buff(byte* buffer, byte* text, int length);

    [DllImport("AGLink40", EntryPoint = "AGL_S7String2String")]
    private static extern int AGL_S7String2String(IntPtr s7String, IntPtr text, int length);

    [DllImport("AGLink40", EntryPoint = "AGL_String2S7String")]
    private static extern int AGL_String2S7String(IntPtr s7String, IntPtr text, int length);

    /// <summary>
    /// The BCD conversions return an int status and deliver the converted value through a pointer.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_BCD2Int16")]
    private static extern unsafe int AGL_BCD2Int16(short bcd, short* value);

    [DllImport("AGLink40", EntryPoint = "AGL_Int162BCD")]
    private static extern unsafe int AGL_Int162BCD(short value, short* bcd);

    [DllImport("AGLink40", EntryPoint = "AGL_BCD2Int32")]
    private static extern unsafe int AGL_BCD2Int32(int bcd, int* value);

    [DllImport("AGLink40", EntryPoint = "AGL_Int322BCD")]
    private static extern unsafe int AGL_Int322BCD(int value, int* bcd);

    /// <summary>
    /// LongAsFloat and FloatAsLong pass by value in both directions and return no status.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_LongAsFloat")]
    private static extern float AGL_LongAsFloat(int value);

    [DllImport("AGLink40", EntryPoint = "AGL_FloatAsLong")]
    private static extern int AGL_FloatAsLong(float value);

    /// <summary>
    /// TextDataRW holds utf8_text and pattern as IntPtrs, so the memory they point to must outlive
    /// the call.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Text2DataRW")]
    private static extern unsafe int AGL_Text2DataRW(byte* text, TextDataRW* dataRw);

    [DllImport("AGLink40", EntryPoint = "AGL_DataRW2Text")]
    private static extern unsafe int AGL_DataRW2Text(TextDataRW* dataRw, byte* text);

    /// <summary>
    /// The date and time converters take pointers on both sides: S7 date and time values are plain
    /// byte buffers, while SYSTEMTIME and TOD are structs.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_S7DT2SysTime")]
    private static extern unsafe int AGL_S7DT2SysTime(byte* s7DateTime, SYSTEMTIME* sysTime);

    [DllImport("AGLink40", EntryPoint = "AGL_SysTime2S7DT")]
    private static extern unsafe int AGL_SysTime2S7DT(SYSTEMTIME* sysTime, byte* s7DateTime);

    [DllImport("AGLink40", EntryPoint = "AGL_TOD2SysTime")]
    private static extern unsafe int AGL_TOD2SysTime(TOD* tod, SYSTEMTIME* sysTime);

    [DllImport("AGLink40", EntryPoint = "AGL_SysTime2TOD")]
    private static extern unsafe int AGL_SysTime2TOD(SYSTEMTIME* sysTime, TOD* tod);

    /// <summary>
    /// Uses out ushort rather than pointers, so it can be called without an unsafe context.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_S7Date2YMD")]
    private static extern int AGL_S7Date2YMD(ushort s7Date, out ushort year, out ushort month, out ushort day);

    /// <summary>
    /// The KG conversions take count elements. Float2KG uses ushorts and Float2DWKG uses uints, so
    /// the element size of the KG array differs by form.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Float2KG")]
    private static extern unsafe int AGL_Float2KG(ushort* kg, float* values, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_KG2Float")]
    private static extern unsafe int AGL_KG2Float(float* values, ushort* kg, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Float2DWKG")]
    private static extern unsafe int AGL_Float2DWKG(uint* kg, float* values, int count);

    [DllImport("AGLink40", EntryPoint = "AGL_DWKG2Float")]
    private static extern unsafe int AGL_DWKG2Float(float* values, uint* kg, int count);

    /// <summary>
    /// Memory from AGL_calloc belongs to the native allocator, and AGL_free is the release entry
    /// point declared beside it.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_calloc")]
    private static extern IntPtr AGL_calloc(int count, int size);

    /// <summary>
    /// memcpy and memmove share the order destination, source, size.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_memcpy")]
    private static extern IntPtr AGL_memcpy(IntPtr destination, IntPtr source, int size);

    [DllImport("AGLink40", EntryPoint = "AGL_memmove")]
    private static extern IntPtr AGL_memmove(IntPtr destination, IntPtr source, int size);

    [DllImport("AGLink40", EntryPoint = "AGL_free")]
    private static extern void AGL_free(IntPtr memory);

    /// <summary>
    /// Takes devNr and plcNr like AGL_PLCConnect, but connNr is an IntPtr slot the caller allocates
    /// instead of an int pointer, and connParams is another unmanaged block.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_RFC1006_Connect")]
    private static extern int AGL_RFC1006_Connect(int devNr, int plcNr, IntPtr connNr, IntPtr connParams, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_RFC1006_Disconnect")]
    private static extern int AGL_RFC1006_Disconnect(int connNr, int timeout, IntPtr userVal);

    /// <summary>
    /// Receive takes buffer with bufferLen and a receivedLen slot the caller owns.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_RFC1006_Receive")]
    private static extern int AGL_RFC1006_Receive(int connNr, IntPtr buffer, int bufferLen, IntPtr receivedLen, int timeout, IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_RFC1006_Send")]
    private static extern int AGL_RFC1006_Send(int connNr, IntPtr buffer, int length, int timeout, IntPtr userVal);

    /// <summary>
    /// The symbolic mix calls take count access entries and an errors block, both IntPtrs, so [In,
    /// Out] has no marshaling effect on them.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_ReadMixEx")]
    private static extern int AGL_Symbolic_ReadMixEx([In] int connNr, [In, Out] IntPtr accesses, [In] int count, [In, Out] IntPtr errors, [In] int timeout, [In] IntPtr userVal);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_WriteMixEx")]
    private static extern int AGL_Symbolic_WriteMixEx([In] int connNr, [In, Out] IntPtr accesses, [In] int count, [In, Out] IntPtr errors, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// Writes rootHandle. The WithFilter form adds a filter byte string, uint flags, and two ints
    /// by ref for a line and a column.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadTIAProjectSymbols")]
    private static extern int AGL_Symbolic_LoadTIAProjectSymbols([In] byte[] projectPath, [In, Out] ref IntPtr rootHandle, [In] int flags);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadTIAProjectSymbolsWithFilter")]
    private static extern int AGL_Symbolic_LoadTIAProjectSymbolsWithFilter([In] byte[] projectPath, [In, Out] ref IntPtr rootHandle, [In] byte[] filter, [In] uint flags, [In, Out] ref int errorLine, [In, Out] ref int errorColumn);

    /// <summary>
    /// Takes a single IntPtr handle back.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_FreeHandle")]
    private static extern int AGL_Symbolic_FreeHandle([In] IntPtr handle);

    /// <summary>
    /// Saves from rootHandle into a file named by a byte string;
    /// AGL_Symbolic_LoadAGLinkSymbolsFromFile writes a new rootHandle from such a name.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SaveAGLinkSymbolsToFile")]
    private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFile([In] IntPtr rootHandle, [In] byte[] fileName);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter")]
    private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter([In] IntPtr rootHandle, [In] byte[] fileName, [In] byte[] filter, [In] uint flags, [In, Out] ref int errorLine, [In, Out] ref int errorColumn);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromFile")]
    private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromFile([In] byte[] fileName, [In, Out] ref IntPtr rootHandle);

    /// <summary>
    /// The PLC loads take a connNr from a connect call, and the Ex form adds uint flags.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromPLC")]
    private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLC([In] int connNr, [In, Out] ref IntPtr rootHandle);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx")]
    private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx([In] int connNr, [In, Out] ref IntPtr rootHandle, [In] uint flags);

    /// <summary>
    /// Children can be walked with GetChildCount and GetChild by index, or looked up by
    /// GetChildByName, whose name is a zero-terminated byte string.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetChildCount")]
    private static extern int AGL_Symbolic_GetChildCount([In] IntPtr handle, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetChild")]
    private static extern int AGL_Symbolic_GetChild([In] IntPtr handle, [In] int index, [In, Out] ref IntPtr child);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetChildByName")]
    private static extern int AGL_Symbolic_GetChildByName([In] IntPtr handle, [In] byte[] name, [In, Out] ref IntPtr child);

    /// <summary>
    /// Follows the buffer, capacity and requiredLen convention used by many symbolic text getters:
    /// nameLen must not exceed name.Length, and requiredLen comes back separately.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetName")]
    private static extern int AGL_Symbolic_GetName([In] IntPtr handle, [In, Out] byte[] name, [In] int nameLen, [In, Out] ref int requiredLen);

    /// <summary>
    /// byteOffset and bitOffset come back separately as uints.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetLocalOffset")]
    private static extern int AGL_Symbolic_GetLocalOffset([In] IntPtr handle, [In, Out] ref uint byteOffset, [In, Out] ref uint bitOffset);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSystemType")]
    private static extern int AGL_Symbolic_GetSystemType([In] IntPtr handle, [In, Out] ref SystemType systemType);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetHierarchyType")]
    private static extern int AGL_Symbolic_GetHierarchyType([In] IntPtr handle, [In, Out] ref HierarchyType hierarchyType);

    /// <summary>
    /// GetArrayDimensionCount writes a count, and GetArrayDimension takes a dimension number and
    /// returns lowerBound and upperBound by ref.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetArrayDimensionCount")]
    private static extern int AGL_Symbolic_GetArrayDimensionCount([In] IntPtr handle, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetArrayDimension")]
    private static extern int AGL_Symbolic_GetArrayDimension([In] IntPtr handle, [In] int dimension, [In, Out] ref int lowerBound, [In, Out] ref int upperBound);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetMaxStringSize")]
    private static extern int AGL_Symbolic_GetMaxStringSize([In] IntPtr handle, [In, Out] ref int size);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetValueType")]
    private static extern int AGL_Symbolic_GetValueType([In] IntPtr handle, [In, Out] ref Melrelio.AGLink.AGL4.ValueType valueType);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetTypeState")]
    private static extern int AGL_Symbolic_GetTypeState([In] IntPtr handle, [In, Out] ref TypeState typeState);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSegmentType")]
    private static extern int AGL_Symbolic_GetSegmentType([In] IntPtr handle, [In, Out] ref SegmentType segmentType);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetPermissionType")]
    private static extern int AGL_Symbolic_GetPermissionType([In] IntPtr handle, [In, Out] ref PermissionType permissionType);

    /// <summary>
    /// Takes text as a byte string and returns escaped text using the capacity and requiredLen
    /// pair.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_EscapeString")]
    private static extern int AGL_Symbolic_EscapeString([In] byte[] text, [In, Out] byte[] escaped, [In] int escapedLen, [In, Out] ref int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetNodeByPath")]
    private static extern int AGL_Symbolic_GetNodeByPath([In] IntPtr handle, [In] byte[] path, [In, Out] ref IntPtr node, [In, Out] ref int errorPos);

    /// <summary>
    /// Index size and linear index use UIntPtr, four bytes in a 32-bit process and eight in a
    /// 64-bit one, while GetIndex and the array conversions use int.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetIndexSize")]
    private static extern int AGL_Symbolic_GetIndexSize([In] IntPtr handle, [In, Out] ref UIntPtr size);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetIndex")]
    private static extern int AGL_Symbolic_GetIndex([In] IntPtr handle, [In] int position, [In, Out] ref int index);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetLinearIndex")]
    private static extern int AGL_Symbolic_GetLinearIndex([In] IntPtr handle, [In, Out] ref UIntPtr linearIndex);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetArrayElementCount")]
    private static extern int AGL_Symbolic_GetArrayElementCount([In] IntPtr handle, [In, Out] ref int count);

    /// <summary>
    /// Expand takes a depth int, while Collapse takes only the handle.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_Expand")]
    private static extern int AGL_Symbolic_Expand([In] IntPtr handle, [In] int depth);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_Collapse")]
    private static extern int AGL_Symbolic_Collapse([In] IntPtr handle);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSystemScope")]
    private static extern int AGL_Symbolic_GetSystemScope([In] IntPtr handle, [In, Out] ref SystemType systemScope);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSystemTypeState")]
    private static extern int AGL_Symbolic_GetSystemTypeState([In] IntPtr handle, [In, Out] ref SystemTypeState systemTypeState);

    /// <summary>
    /// Writes an access handle. The DATA_RW40, type, buffer size and element queries below all take
    /// that access handle, not the node.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateAccess")]
    private static extern int AGL_Symbolic_CreateAccess([In] IntPtr handle, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateAccessByPath")]
    private static extern int AGL_Symbolic_CreateAccessByPath([In] IntPtr handle, [In] byte[] path, [In, Out] ref IntPtr access, [In, Out] ref int errorPos);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_Get_DATA_RW40")]
    private static extern int AGL_Symbolic_Get_DATA_RW40([In] IntPtr access, [In, Out] ref DATA_RW40 dataRw, [In, Out] ref int error);

    /// <summary>
    /// The ByPath form takes a node handle and path instead of an access, with errorPos and error
    /// both by ref.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_Get_DATA_RW40_ByPath")]
    private static extern int AGL_Symbolic_Get_DATA_RW40_ByPath([In] IntPtr handle, [In] byte[] path, [In, Out] ref DATA_RW40 dataRw, [In, Out] ref int errorPos, [In, Out] ref int error);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetType")]
    private static extern int AGL_Symbolic_GetType([In] IntPtr access, [In, Out] ref IntPtr typeHandle);

    /// <summary>
    /// Its size is the figure to allocate for the byte[] buffer that the GetAccessBuffer and
    /// SetAccessBuffer calls take with bufferLen.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferSize")]
    private static extern int AGL_Symbolic_GetAccessBufferSize([In] IntPtr access, [In, Out] ref int size);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferElementSize")]
    private static extern int AGL_Symbolic_GetAccessBufferElementSize([In] IntPtr access, [In, Out] ref int size);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessStringSize")]
    private static extern int AGL_Symbolic_GetAccessStringSize([In] IntPtr access, [In, Out] ref int size);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferElementCount")]
    private static extern int AGL_Symbolic_GetAccessBufferElementCount([In] IntPtr access, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessElementSystemType")]
    private static extern int AGL_Symbolic_GetAccessElementSystemType([In] IntPtr access, [In, Out] ref SystemType systemType);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessElementValueType")]
    private static extern int AGL_Symbolic_GetAccessElementValueType([In] IntPtr access, [In, Out] ref Melrelio.AGLink.AGL4.ValueType valueType);

    /// <summary>
    /// The int[] indices array is pinned, so indexCount must not exceed its length. The reverse
    /// conversion reports requiredCount by ref.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetArrayIndexAsLinearIndex")]
    private static extern int AGL_Symbolic_GetArrayIndexAsLinearIndex([In] IntPtr handle, [In] int[] indices, [In] int indexCount, [In, Out] ref int linearIndex);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetArrayLinearIndexAsIndex")]
    private static extern int AGL_Symbolic_GetArrayLinearIndexAsIndex([In] IntPtr handle, [In] int linearIndex, [In, Out] int[] indices, [In] int indexCount, [In, Out] ref int requiredCount);

    /// <summary>
    /// The array access creators take either a linear index or an index tuple, and the Range forms
    /// add elementCount.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateArrayAccessByLinearIndex")]
    private static extern int AGL_Symbolic_CreateArrayAccessByLinearIndex([In] IntPtr handle, [In] int linearIndex, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateArrayRangeAccessByLinearIndex")]
    private static extern int AGL_Symbolic_CreateArrayRangeAccessByLinearIndex([In] IntPtr handle, [In] int linearIndex, [In] int elementCount, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateArrayAccessByIndex")]
    private static extern int AGL_Symbolic_CreateArrayAccessByIndex([In] IntPtr handle, [In] int[] indices, [In] int indexCount, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateArrayRangeAccessByIndex")]
    private static extern int AGL_Symbolic_CreateArrayRangeAccessByIndex([In] IntPtr handle, [In] int[] indices, [In] int indexCount, [In] int elementCount, [In, Out] ref IntPtr access);

    /// <summary>
    /// The getters take an access, the byte[] buffer with bufferLen and an elementIndex, and return
    /// the element through a typed ref, for example ulong for UInt64.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferUInt8")]
    private static extern int AGL_Symbolic_GetAccessBufferUInt8([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref byte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferUInt16")]
    private static extern int AGL_Symbolic_GetAccessBufferUInt16([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferUInt32")]
    private static extern int AGL_Symbolic_GetAccessBufferUInt32([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref uint value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferUInt64")]
    private static extern int AGL_Symbolic_GetAccessBufferUInt64([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ulong value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferInt8")]
    private static extern int AGL_Symbolic_GetAccessBufferInt8([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref sbyte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferInt16")]
    private static extern int AGL_Symbolic_GetAccessBufferInt16([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref short value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferInt32")]
    private static extern int AGL_Symbolic_GetAccessBufferInt32([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref int value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferInt64")]
    private static extern int AGL_Symbolic_GetAccessBufferInt64([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref long value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferFloat32")]
    private static extern int AGL_Symbolic_GetAccessBufferFloat32([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref float value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferFloat64")]
    private static extern int AGL_Symbolic_GetAccessBufferFloat64([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref double value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferChar8")]
    private static extern int AGL_Symbolic_GetAccessBufferChar8([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref byte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferChar16")]
    private static extern int AGL_Symbolic_GetAccessBufferChar16([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort value);

    /// <summary>
    /// The string getters add a text array, its capacity and requiredLen. String8 uses byte[] and
    /// String16 uses ushort[], two bytes per element.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferString8")]
    private static extern int AGL_Symbolic_GetAccessBufferString8([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] byte[] text, [In] int textLen, [In, Out] ref int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferString16")]
    private static extern int AGL_Symbolic_GetAccessBufferString16([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ushort[] text, [In] int textLen, [In, Out] ref int requiredLen);

    /// <summary>
    /// The DTL parts come back in the order year, month, day, weekday, hour, minute, second,
    /// nanosecond. The Date_and_Time getter puts weekday after second and millisecond last, so the
    /// two cannot share an argument list.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferS7_DTLParts")]
    private static extern int AGL_Symbolic_GetAccessBufferS7_DTLParts([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort year, [In, Out] ref byte month, [In, Out] ref byte day, [In, Out] ref byte weekday, [In, Out] ref byte hour, [In, Out] ref byte minute, [In, Out] ref byte second, [In, Out] ref uint nanosecond);

    /// <summary>
    /// S5Time is available as timeBase and timeValue parts or as milliseconds.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferS7_S5TimeParts")]
    private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeParts([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort timeBase, [In, Out] ref ushort timeValue);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferS7_S5TimeMs")]
    private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeMs([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref uint milliseconds);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts")]
    private static extern int AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort year, [In, Out] ref byte month, [In, Out] ref byte day, [In, Out] ref byte hour, [In, Out] ref byte minute, [In, Out] ref byte second, [In, Out] ref byte weekday, [In, Out] ref ushort millisecond);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAccessBufferS7_Counter")]
    private static extern int AGL_Symbolic_GetAccessBufferS7_Counter([In] IntPtr access, [In] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In, Out] ref ushort counter);

    /// <summary>
    /// The setters mark buffer [In, Out] so that the encoded element lands in the managed array,
    /// which must already be sized to bufferLen.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferUInt8")]
    private static extern int AGL_Symbolic_SetAccessBufferUInt8([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] byte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferUInt16")]
    private static extern int AGL_Symbolic_SetAccessBufferUInt16([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferUInt32")]
    private static extern int AGL_Symbolic_SetAccessBufferUInt32([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] uint value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferUInt64")]
    private static extern int AGL_Symbolic_SetAccessBufferUInt64([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ulong value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferInt8")]
    private static extern int AGL_Symbolic_SetAccessBufferInt8([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] sbyte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferInt16")]
    private static extern int AGL_Symbolic_SetAccessBufferInt16([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] short value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferInt32")]
    private static extern int AGL_Symbolic_SetAccessBufferInt32([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] int value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferInt64")]
    private static extern int AGL_Symbolic_SetAccessBufferInt64([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] long value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferFloat32")]
    private static extern int AGL_Symbolic_SetAccessBufferFloat32([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] float value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferFloat64")]
    private static extern int AGL_Symbolic_SetAccessBufferFloat64([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] double value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferChar8")]
    private static extern int AGL_Symbolic_SetAccessBufferChar8([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] byte value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferChar16")]
    private static extern int AGL_Symbolic_SetAccessBufferChar16([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort value);

    /// <summary>
    /// The string setters pass text with an explicit textLen instead of relying on a terminator.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferString8")]
    private static extern int AGL_Symbolic_SetAccessBufferString8([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] byte[] text, [In] int textLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferString16")]
    private static extern int AGL_Symbolic_SetAccessBufferString16([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort[] text, [In] int textLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferS7_DTLParts")]
    private static extern int AGL_Symbolic_SetAccessBufferS7_DTLParts([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort year, [In] byte month, [In] byte day, [In] byte weekday, [In] byte hour, [In] byte minute, [In] byte second, [In] uint nanosecond);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferS7_S5TimeParts")]
    private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeParts([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort timeBase, [In] ushort timeValue);

    /// <summary>
    /// Besides milliseconds, takes a rounding int, while the parts setter takes timeBase and
    /// timeValue as given.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferS7_S5TimeMs")]
    private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeMs([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] uint milliseconds, [In] int rounding);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferS7_Counter")]
    private static extern int AGL_Symbolic_SetAccessBufferS7_Counter([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort counter);

    /// <summary>
    /// Repeats the getter's order: weekday after second and millisecond last.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts")]
    private static extern int AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts([In] IntPtr access, [In, Out] byte[] buffer, [In] int bufferLen, [In] int elementIndex, [In] ushort year, [In] byte month, [In] byte day, [In] byte hour, [In] byte minute, [In] byte second, [In] byte weekday, [In] ushort millisecond);

    /// <summary>
    /// Cultures are ints. The project culture count and index let a caller enumerate them, and
    /// AGL_Symbolic_GetComment takes one of them with the buffer convention.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetProjectEditingCulture")]
    private static extern int AGL_Symbolic_GetProjectEditingCulture([In] IntPtr rootHandle, [In, Out] ref int culture);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetProjectReferenceCulture")]
    private static extern int AGL_Symbolic_GetProjectReferenceCulture([In] IntPtr rootHandle, [In, Out] ref int culture);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetProjectCultureCount")]
    private static extern int AGL_Symbolic_GetProjectCultureCount([In] IntPtr rootHandle, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetProjectCulture")]
    private static extern int AGL_Symbolic_GetProjectCulture([In] IntPtr rootHandle, [In] int index, [In, Out] ref int culture);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetComment")]
    private static extern int AGL_Symbolic_GetComment([In] IntPtr handle, [In] int culture, [In, Out] byte[] comment, [In] int commentLen, [In, Out] ref int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetCommentCultureCount")]
    private static extern int AGL_Symbolic_GetCommentCultureCount([In] IntPtr handle, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetCommentCulture")]
    private static extern int AGL_Symbolic_GetCommentCulture([In] IntPtr handle, [In] int index, [In, Out] ref int culture);

    /// <summary>
    /// DatablockGetNumber and the attribute getters use out, not ref, so no initial value is
    /// needed; attributes come back as ints, not bool.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_DatablockGetNumber")]
    private static extern int AGL_Symbolic_DatablockGetNumber([In] IntPtr handle, out int number);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetPath")]
    private static extern int AGL_Symbolic_GetPath([In] IntPtr handle, [In, Out] byte[] path, [In] int pathLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetEscapedPath")]
    private static extern int AGL_Symbolic_GetEscapedPath([In] IntPtr handle, [In, Out] byte[] path, [In] int pathLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAttributeHMIAccessible")]
    private static extern int AGL_Symbolic_GetAttributeHMIAccessible([In] IntPtr handle, out int value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAttributeHMIVisible")]
    private static extern int AGL_Symbolic_GetAttributeHMIVisible([In] IntPtr handle, out int value);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAttributeRemanent")]
    private static extern int AGL_Symbolic_GetAttributeRemanent([In] IntPtr handle, out int value);

    /// <summary>
    /// Writes a DatablockTypes_t through out, an int-sized enum.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_DatablockGetType")]
    private static extern int AGL_Symbolic_DatablockGetType([In] IntPtr handle, out DatablockTypes_t datablockType);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_DatablockIsSymbolic")]
    private static extern int AGL_Symbolic_DatablockIsSymbolic([In] IntPtr handle, out int isSymbolic);

    /// <summary>
    /// The PLC name, firmware and MLFB share the buffer, capacity and out requiredLen shape;
    /// AGL_Symbolic_GetS7PlcFamily writes an S7PlcFamily by ref.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetS7PlcTypeName")]
    private static extern int AGL_Symbolic_GetS7PlcTypeName([In] IntPtr rootHandle, [In, Out] byte[] name, [In] int nameLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetS7PlcFirmware")]
    private static extern int AGL_Symbolic_GetS7PlcFirmware([In] IntPtr rootHandle, [In, Out] byte[] firmware, [In] int firmwareLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetS7PlcMLFB")]
    private static extern int AGL_Symbolic_GetS7PlcMLFB([In] IntPtr rootHandle, [In, Out] byte[] mlfb, [In] int mlfbLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetS7PlcFamily")]
    private static extern int AGL_Symbolic_GetS7PlcFamily([In] IntPtr rootHandle, [In, Out] ref S7PlcFamily family);

    /// <summary>
    /// fileName, symbolPaths and delimiter are all byte strings the caller encodes and terminates.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_SaveSingleValueAccessSymbolsToFile")]
    private static extern int AGL_Symbolic_SaveSingleValueAccessSymbolsToFile([In] IntPtr rootHandle, [In] byte[] fileName, [In] byte[] symbolPaths, [In] byte[] delimiter);

    /// <summary>
    /// Writes a handle that AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols takes with a
    /// path. The count and path-by-index getters also take that handle.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile")]
    private static extern int AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile([In] byte[] fileName, [In, Out] ref IntPtr handle);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols")]
    private static extern int AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols([In] IntPtr handle, [In] byte[] path, [In, Out] ref IntPtr access);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSingleValueAccessSymbolCount")]
    private static extern int AGL_Symbolic_GetSingleValueAccessSymbolCount([In] IntPtr handle, [In, Out] ref int count);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetSingleValueAccessSymbolPath")]
    private static extern int AGL_Symbolic_GetSingleValueAccessSymbolPath([In] IntPtr handle, [In] int index, [In, Out] byte[] path, [In] int pathLen, [In, Out] ref int requiredLen);

    /// <summary>
    /// Alarm data is enumerated with FindFirst, FindNext and FindClose on the same rootHandle, and
    /// FindFirst and FindNext write an alarm id by ref.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_FindFirstAlarmData")]
    private static extern int AGL_Symbolic_FindFirstAlarmData([In] IntPtr rootHandle, [In, Out] ref uint alarmId);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_FindNextAlarmData")]
    private static extern int AGL_Symbolic_FindNextAlarmData([In] IntPtr rootHandle, [In, Out] ref uint alarmId);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_FindCloseAlarmData")]
    private static extern int AGL_Symbolic_FindCloseAlarmData([In] IntPtr rootHandle);

    /// <summary>
    /// The text, info and additional-text getters take an alarm id and a culture, and the add-text
    /// form also takes a textIndex; all use the out requiredLen convention.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAlarmText")]
    private static extern int AGL_Symbolic_GetAlarmText([In] IntPtr rootHandle, [In] uint alarmId, [In] int culture, [In, Out] byte[] text, [In] int textLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAlarmInfo")]
    private static extern int AGL_Symbolic_GetAlarmInfo([In] IntPtr rootHandle, [In] uint alarmId, [In] int culture, [In, Out] byte[] text, [In] int textLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAlarmAddText")]
    private static extern int AGL_Symbolic_GetAlarmAddText([In] IntPtr rootHandle, [In] uint alarmId, [In] int culture, [In] int textIndex, [In, Out] byte[] text, [In] int textLen, out int requiredLen);

    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetAlarmData")]
    private static extern int AGL_Symbolic_GetAlarmData([In] IntPtr rootHandle, [In] uint alarmId, [In] int culture, [In, Out] ref DATA_ALARM40_TIA_ alarmData);

    /// <summary>
    /// Takes a rootHandle as well as connNr, so symbol data loaded earlier is passed alongside the
    /// connection.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_ReadOpenMsg")]
    private static extern int AGL_Symbolic_ReadOpenMsg([In] int connNr, IntPtr rootHandle, [In] int mode, [In, Out] IntPtr messages, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// format is a byte string, message an unmanaged pointer, and the result follows the out
    /// requiredLen convention.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_FormatAlarmMessage")]
    private static extern int AGL_Symbolic_FormatAlarmMessage(IntPtr rootHandle, [In] IntPtr message, [In] int culture, [In] byte[] format, [In, Out] byte[] text, [In] int textLen, out int requiredLen);

    /// <summary>
    /// alarmId is a ulong here while the alarm data calls use uint, so a uint id widens implicitly
    /// without loss.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_AckMsg")]
    private static extern int AGL_Symbolic_AckMsg([In] int connNr, [In] ulong alarmId, [In] int timeout, [In] IntPtr userVal);

    /// <summary>
    /// protectionLevel is a caller-owned unmanaged slot.
    /// </summary>
    [DllImport("AGLink40", EntryPoint = "AGL_Symbolic_GetCurrentProtectionLevel")]
    private static extern int AGL_Symbolic_GetCurrentProtectionLevel([In] int connNr, [In, Out] IntPtr protectionLevel, [In] int timeout, [In] IntPtr userVal);
  }
}
