using System;
using System.Runtime.InteropServices;


namespace Melrelio.AGLink.AGL4_Class
{
    #region Class AGL64

    internal partial class AGL64 : IAGL
    {

        #region Nck-Funktionen
        //////////////////////////////////////////////////////////////////################--------- Nck-Functions ----------------------

        private const string NATIVEDLL = "AGLink40_x64";

        /// <summary>
        /// Line is passed as a raw byte array, and the marshaler adds no terminator, so a caller
        /// must end it with a zero byte if the native side reads it as a C string. Name is copied
        /// back after the call. NameLen should not exceed Name.Length, or the native side may write
        /// past the managed array.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CheckNSKVarLine(byte[] Line, IntPtr pRW, [In, Out] byte[] Name, [In] int NameLen);

        /// <summary>
        /// ppRW and pName are both in/out pointers that the native side sets to buffers it
        /// allocates. Release them with AGL_NCK_FreeVarBuff and not with Marshal.FreeHGlobal,
        /// because the allocator belongs to the native library.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadNSKVarFile([In] byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

        /// <summary>
        /// Unlike the NSK variant, Name has no [In, Out] here. For a byte[] that only pins
        /// blittable data, native writes are still visible, but the two declarations should be kept
        /// in step if either one changes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CheckCSVVarLine(byte[] Line, IntPtr pRW, byte[] Name, int NameLen);

        /// <summary>
        /// The output contract is the same as AGL_NCK_ReadNSKVarFile. The pointers returned through
        /// ppRW and pName must go back through AGL_NCK_FreeVarBuff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadCSVVarFile([In] byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

        /// <summary>
        /// The output contract is the same as the other Read*VarFile imports. Both returned buffers
        /// are owned by the native library until they are freed with AGL_NCK_FreeVarBuff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadGUDVarFile([In] byte[] FileName, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

        /// <summary>
        /// GUDNr and Area narrow which part of the file is read. The ownership rule for ppRW and
        /// pName is the same as for AGL_NCK_ReadGUDVarFile.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadGUDVarFileEx([In] byte[] FileName, int GUDNr, int Area, [In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName);

        /// <summary>
        /// Takes the pointers by ref so the native side can clear them. Anz must match the count
        /// returned by the read call that allocated these buffers. Freeing the same pair twice, or
        /// freeing pointers that did not come from a Read*VarFile call, hands native memory it does
        /// not own back to its allocator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_FreeVarBuff([In, Out] ref IntPtr ppRW, [In, Out] ref IntPtr pName, [In] int Anz);

        /// <summary>
        /// ppRW is a plain IntPtr here and not a ref, so the caller supplies the target memory for
        /// one record. ErrorPosition is written back so the caller can locate the failing character
        /// in Item.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_GetNCKDataRWByNCDDEItem([In] byte[] Item, IntPtr ppRW, [In, Out] ref int ErrorPosition);

        /// <summary>
        /// Buff points to Num consecutive native records. It must stay valid and unmoved for the
        /// whole call, so unmanaged memory or a pinned buffer is needed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer rules as AGL_NCK_ReadMixEx. Num counts records, not bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_WriteMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Takes the same Buff and Num shape as the mix read and write calls, so the same record
        /// array can be checked before it is used in a transfer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CheckVarSize(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Handle is an IntPtr to an int that receives the cyclic-read handle. That int is the
        /// value later passed by value to the Start, Stop, Get and Exit cyclic-read calls.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_InitCyclicReadEx(int ConnNr, int CycleTime, int OnlyChanged, IntPtr Buff, int Num, IntPtr Handle, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Handle is the int obtained through AGL_NCK_InitCyclicReadEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_StartCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Stops delivery for Handle without releasing it, so AGL_NCK_StartCyclicRead can resume
        /// it. AGL_NCK_ExitCyclicRead ends it.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_StopCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal);

        /// <summary>
        /// After this call, Handle must not be passed to the other cyclic-read functions.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ExitCyclicRead(int ConnNr, int Handle, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff and Num should describe the same record layout that was registered with
        /// AGL_NCK_InitCyclicReadEx for this Handle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_GetCyclicReadEx(int ConnNr, IntPtr Buff, int Num, int Handle, int Timeout, IntPtr UserVal);

        /// <summary>
        /// nckAlarm is marshaled by ref, so the struct layout of AGL4.NCKAlarm_ must match the
        /// native one exactly. bufferSize should not exceed buffer.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ExtractNckAlarm([In] byte[] buffer, [In] int bufferSize, [In, Out] ref AGL4.NCKAlarm_ nckAlarm);

        /// <summary>
        /// Para and ParaLen describe a raw parameter block. Cmd is a pointer to the command bytes,
        /// so both must be in native memory or pinned during the call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_StartAll(int ConnNr, IntPtr Para, int ParaLen, IntPtr Cmd, int Timeout, IntPtr UserVal);

        /// <summary>
        /// ProgName is an IntPtr, not a byte[], so the caller must marshal the name itself, for
        /// example with Marshal.StringToHGlobalAnsi, and free it after the call returns.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_EXTERN(int ConnNr, int Channel, IntPtr ProgName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// The same ProgName ownership rule as AGL_NCK_PI_EXTERN applies: the caller allocates the
        /// name and frees it afterwards.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_EXTMOD(int ConnNr, int Channel, IntPtr ProgName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Sets the current work directory.
        /// </summary>
        /// <param name="ConnNr">Connection number</param>
        /// <param name="Channel">Channel</param>
        /// <param name="ProgName">Workpiecename</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 is the default value of 3000 ms</param>
        /// <param name="UserVal">Pointer put into the job, Zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_SELECT(int ConnNr, int Channel, IntPtr ProgName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// FileName is caller-owned native memory holding the name bytes. It is not released by
        /// this import.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_DELE(int ConnNr, IntPtr FileName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// FileName follows the same ownership rule as AGL_NCK_PI_F_DELE.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_XFER(int ConnNr, IntPtr FileName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// FileName and Protection are both caller-owned pointers to byte strings.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_PROT(int ConnNr, IntPtr FileName, IntPtr Protection, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Both names are caller-owned native strings and must stay valid until the call returns.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_RENA(int ConnNr, IntPtr OldFileName, IntPtr NewFileName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Password is passed as a raw pointer. The caller controls its lifetime and should clear
        /// and free it after the call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_LOGIN(int ConnNr, IntPtr Password, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Takes no session argument beyond ConnNr, so it applies to the login state of that
        /// connection.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_LOGOUT(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// WindowName identifies the window that the later SEEK and CLOS calls refer to.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_OPEN(int ConnNr, IntPtr FileName, IntPtr WindowName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Takes the same argument shape as AGL_NCK_PI_F_OPEN. WindowName is used by
        /// AGL_NCK_PI_F_SEEK and AGL_NCK_PI_F_CLOS.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_OPER(int ConnNr, IntPtr FileName, IntPtr WindowName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// WindowName must name a window opened with AGL_NCK_PI_F_OPEN or AGL_NCK_PI_F_OPER.
        /// CompareString is a caller-owned pointer and may be IntPtr.Zero only if the native side
        /// accepts that.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_SEEK(int ConnNr, IntPtr WindowName, int SeekMode, int SeekPointer, int WindowSize, IntPtr CompareString, int SkipCount, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Closes the window named by WindowName, ending the OPEN or OPER sequence.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_CLOS(int ConnNr, IntPtr WindowName, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Unlike the IntPtr-based PI imports above, the file names here are byte arrays. The
        /// marshaler pins them for the call but adds no terminating zero.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_COPY([In] int ConnNr, [In] int Direction, [In] byte[] SourceFileName, [In] byte[] DestinationFileName, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Same byte[] string rule as AGL_NCK_PI_F_COPY: include the terminator in the array.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_F_PROR([In] int ConnNr, [In] byte[] FileName, [In] byte[] Protection, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Takes only the connection. There is no job or window argument.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_CANCEL([In] int ConnNr, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// ToolArea, TNumber and DNumber are passed through unchanged. Their valid ranges are
        /// decided by the native side.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_CRCEDN([In] int ConnNr, [In] int ToolArea, [In] int TNumber, [In] int DNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Takes the same numbering arguments as AGL_NCK_PI_CRCEDN.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_DELECE([In] int ConnNr, [In] int ToolArea, [In] int TNumber, [In] int DNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Has no DNumber, unlike CRCEDN and DELECE.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_DELETO([In] int ConnNr, [In] int ToolArea, [In] int TNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Switch is passed as a plain int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_IBN_SS([In] int ConnNr, [In] int Switch, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// All arguments are plain ints, so no memory needs to be pinned.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_MMCSEM([In] int ConnNr, [In] int ChannelNumber, [In] int FunctionNumber, [In] int SemaValue, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// ToolID is a byte[] and needs its own terminating zero if read as a C string.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_TMCRTO([In] int ConnNr, [In] int ToolArea, [In] byte[] ToolID, [In] int ToolNumber, [In] int DuploNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Differs from AGL_NCK_PI_TMCRTO only by the extra EdgeNumber. ToolID follows the same
        /// byte[] rule.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_TMCRTC([In] int ConnNr, [In] int ToolArea, [In] byte[] ToolID, [In] int ToolNumber, [In] int DuploNumber, [In] int EdgeNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Source and destination each take a place number and a magazine number. Swapping the
        /// pairs moves in the opposite direction, because both are plain ints and nothing checks
        /// the order.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_TMMVTL([In] int ConnNr, [In] int ToolArea, [In] int ToolNumber, [In] int SourcePlaceNumber, [In] int SourceMagazineNumber, [In] int DestinationPlaceNumber, [In] int DestinationMagazineNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// All arguments are plain ints.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_PI_CREATO([In] int ConnNr, [In] int ToolArea, [In] int TNumber, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// FileNameAsByteField and Buff are both raw pointers. The caller must pin or allocate them
        /// and keep them alive until the call returns. BuffLen counts bytes in Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CopyToNC(int ConnNr, IntPtr FileNameAsByteField, // string wird als array of byte übergeben
                                                IntPtr Buff,     // Byte-array
                                                int BuffLen,
                                                int Timeout, // am Besten 0 angeben, das benutzt dann den voreingestellten 3-Sek Timeout
                                                IntPtr UserVal);        // am besten IntPtr.Zero

        /// <summary>
        /// NeededLen is a pointer to an int that the native side may fill. IntPtr.Zero means no
        /// length is returned. Buff must hold at least BuffLen bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CopyFromNC(int ConnNr, IntPtr FileNameAsByteField, // string wird als array of byte übergeben
                                                IntPtr Buff,     // Byte-array
                                                int BuffLen,
                                                IntPtr NeededLen,     // IntPtr.Zero zurückgeben
                                                int Timeout, // am Besten 0 angeben, das benutzt dann den voreingestellten 3-Sek Timeout
                                                IntPtr UserVal);        // am besten IntPtr.Zero

        /// <summary>
        /// ConnNr32 is still a plain int connection number. BuffAsPointer must point at a
        /// pointer-sized slot, 8 bytes in this x64 binding, and BuffLen at an int the native side
        /// writes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CopyFromNCAlloc(int ConnNr32, IntPtr FileNameAsByteField, // string wird als array of byte übergeben
                                                IntPtr BuffAsPointer, //   => der Buffer wird als Pointer (null-pointer) übergeben und in der Funktion
                                                                      //   allociert und der Adresse zugewiesen
                                                                      //   die aufrufende Anwendung muss den Buffer mit AGL_NCK_FreeBuff (siehe unten)
                                                                      //   wieder freigeben!!!!
                                                IntPtr BuffLen,
                                                int Timeout, // am Besten 0 angeben, das benutzt dann den voreingestellten 3-Sek Timeout
                                                IntPtr UserVal);        // am besten IntPtr.Zero

        /// <summary>
        /// Use this only for the buffer returned through AGL_NCK_CopyFromNCAlloc. Passing it
        /// anything else mixes allocators.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_FreeBuff(IntPtr Buff);

        /// <summary>
        /// Both names are caller-owned native byte strings. The data is read from the PC file named
        /// by PCFileNameAsByteField, not from managed memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CopyFileToNC(int ConnNr, IntPtr NCFileNameAsByteField, // string wird als array of byte übergeben
                                             IntPtr PCFileNameAsByteField,
                                             int Timeout, // am Besten 0 angeben, das benutzt dann den voreingestellten 3-Sek Timeout
                                             IntPtr UserVal);        // am besten IntPtr.Zero

        /// <summary>
        /// Mirrors AGL_NCK_CopyFileToNC. The direction is fixed by the function, so swapping the
        /// two name arguments copies to the wrong file.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_CopyFileFromNC(int ConnNr, IntPtr NCFileNameAsByteField, // string wird als array of byte übergeben
                                             IntPtr PCFileNameAsByteField,
                                             int Timeout, // am Besten 0 angeben, das benutzt dann den voreingestellten 3-Sek Timeout
                                             IntPtr UserVal);        // am besten IntPtr.Zero

        /// <summary>
        /// pn is passed by ref. If AGL4.NOTIFICATION holds a delegate, that delegate must be kept
        /// reachable by the caller for as long as notifications can arrive, or the collector may
        /// free it.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_SetConnProgressNotification(int ConnNr,
                                              ref AGL4.NOTIFICATION pn);  // PN-Notifiaction

        #endregion Nck-Funktionen

        #region Drive-Functions


        /// <summary>
        /// Read device-variables.
        /// Use AGL_DefNCK_DEVVar (function AGL4.AGL_DefNCK_DEVVar) first to define the used structure.
        /// </summary>
        /// <param name="ConnNr">NC connection number</param>
        /// <param name="Buff">Pointer to an buffer with structures for the device-values</param>
        /// <param name="Num">Number of AGL4.DATA_RW_DEV</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 => default value of 3 sec. is used</param>
        /// <param name="UserVal">Pointer, zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Drive_ReadMix(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Read device-variables.
        /// Use AGL_DefNCK_DEVVarEx (function AGL4.AGL_DefNCK_DEVVarEx) first to define the used structure.
        /// </summary>
        /// <param name="ConnNr">NC connection number</param>
        /// <param name="Buff">Pointer to an buffer with structures for the device-values</param>
        /// <param name="Num">Number of AGL4.DATA_RW_DEV</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 => default value of 3 sec. is used</param>
        /// <param name="UserVal">Pointer, zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Drive_ReadMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);
	
        /// <summary>
        /// Write device-variables.
        /// Use AGL_DefNCK_DEVVar (function AGL4.AGL_DefNCK_DEVVar) first to define the used structure.
        /// </summary>
        /// <param name="ConnNr">NC connection number</param>
        /// <param name="Buff">Pointer to an buffer with structures for the device-values</param>
        /// <param name="Num">Number of AGL4.DATA_RW_DEV</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 => default value of 3 sec. is used</param>
        /// <param name="UserVal">Pointer, zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Drive_WriteMix(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Write device-variables.
        /// Use AGL_DefNCK_DEVVarEx (function AGL4.AGL_DefNCK_DEVVarEx) first to define the used structure.
        /// </summary>
        /// <param name="ConnNr">NC connection number</param>
        /// <param name="Buff">Pointer to an buffer with structures for the device-values</param>
        /// <param name="Num">Number of AGL4.DATA_RW_DEV</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 => default value of 3 sec. is used</param>
        /// <param name="UserVal">Pointer, zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Drive_WriteMixEx(int ConnNr, IntPtr Buff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// CycleTime is passed by ref, so the native side fills the caller's struct in place, and
        /// its layout must match the native one.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadConfiguredCycleTime(int ConnNr, ref AGL4.CYCLETIME CycleTime, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same by-ref fill rule as AGL_ReadConfiguredCycleTime, for AGL4.CHECKSUMS.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadChecksums(int ConnNr, ref AGL4.CHECKSUMS CheckSums, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same by-ref fill rule, for AGL4.COMMUNICATION.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadCommunicationParas(int ConnNr, ref AGL4.COMMUNICATION Communication, int Timeout, IntPtr UserVal);

        #region Optimized								
        //////////////////////////////////////////////////////////////////################--------- Optimized functions ----------------------
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_InitOptReadMixEx(int ConnNr, IntPtr Buff, int Num, IntPtr Opt);

        /// <summary>
        /// Opt must come from AGL_NCK_InitOptReadMixEx. The buffer given at init time must stay
        /// valid until AGL_NCK_EndOptReadMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_ReadOptReadMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends the optimized read job. Opt must not be used by the other Opt calls afterwards.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_EndOptReadMixEx(IntPtr Opt);

        /// <summary>
        /// Opt points to a caller-provided slot that receives the job state. Buff must outlive the
        /// job, not only this call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_InitOptWriteMixEx(int ConnNr, IntPtr Buff, int Num, IntPtr Opt);

        /// <summary>
        /// Opt must come from AGL_NCK_InitOptWriteMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_WriteOptWriteMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Pair every AGL_NCK_InitOptWriteMixEx with one call here.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_EndOptWriteMixEx(IntPtr Opt);

        /// <summary>
        /// The same delegate-lifetime rule as the other NOTIFICATION imports applies to N.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_SetOptNotification(IntPtr Opt, ref AGL4.NOTIFICATION N);

        /// <summary>
        /// Takes both ConnNr and Opt, so the Opt job must belong to that connection.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_DeleteOptJob(int ConnNr, IntPtr Opt);

        /// <summary>
        /// R is a caller-provided result buffer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_GetOptJobResult(int ConnNr, IntPtr Opt, IntPtr R);

        /// <summary>
        /// Blocks on the Opt job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_WaitForOptJob(int ConnNr, IntPtr Opt);
        #endregion Optimized

        #region Symbolic
        /// <summary>
        /// NckNcSoftware is passed by value, and RootNodeHandle is filled in place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_Load(ref AGL4.NckNodeHandle RootNodeHandle, AGL4.NCK_NcSoftware NckNcSoftware);

        /// <summary>
        /// Loads from a live connection, unlike AGL_NCK_Symbolic_Load, which takes no ConnNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_LoadGUD(int ConnNr, ref AGL4.NckNodeHandle RootNodeHandle);

        /// <summary>
        /// Releases the tree built by AGL_NCK_Symbolic_Load or AGL_NCK_Symbolic_LoadGUD. Handles
        /// derived from that root should not be used afterwards.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_FreeRootHandle(ref AGL4.NckNodeHandle RootNodeHandle);

        /// <summary>
        /// NameLength is written back. NameBufferLen should not exceed NameBuffer.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNodeName(ref AGL4.NckNodeHandle NodeHandle, byte[] NameBuffer, int NameBufferLen, ref int NameLength);

        /// <summary>
        /// Success is an int flag because C has no bool here. When it is zero, SiblingNodeHandle
        /// should not be used.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNextSibling(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle SiblingNodeHandle, out int Success);

        /// <summary>
        /// Same Success rule as AGL_NCK_Symbolic_GetNextSibling.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetFirstChild(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NckNodeHandle ChildNodeHandle, out int Success);

        /// <summary>
        /// HasChilds is an int flag, not a bool.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_HasChilds(ref AGL4.NckNodeHandle NodeHandle, out int HasChilds);

        /// <summary>
        /// ChildCount is written in place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetChildCount(ref AGL4.NckNodeHandle NodeHandle, ref int ChildCount);

        /// <summary>
        /// NodeType is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNodeType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_NodeType NodeType);

        /// <summary>
        /// DataType is filled by ref as AGL4.NCK_DDEVarFormat.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetDataType(ref AGL4.NckNodeHandle NodeHandle, ref AGL4.NCK_DDEVarFormat DataType);

        /// <summary>
        /// Attributes is a raw Int32 bit set returned by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetAttributes(ref AGL4.NckNodeHandle NodeHandle, ref Int32 Attributes);

        /// <summary>
        /// Same buffer contract as AGL_NCK_Symbolic_GetNodeName.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetBTSSItemName(ref AGL4.NckNodeHandle NodeHandle, byte[] NameBuffer, int NameBufferLen, ref int NameLength);

        /// <summary>
        /// ErrorPosition reports where parsing of ItemPath stopped. ItemPath is a byte[] and needs
        /// its own terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNodeByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] ItemPath, ref AGL4.NckNodeHandle NodeHandle, ref int ErrorPosition);

        /// <summary>
        /// DataRW is caller-provided memory for one record, filled from BtssItem.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref AGL4.NckNodeHandle RootNodeHandle, byte[] BtssItem, IntPtr DataRW, ref int ErrorPosition);

        /// <summary>
        /// Fills DataRW from a node handle instead of a path.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetNCKDataRW(ref AGL4.NckNodeHandle NodeHandle, IntPtr DataRW);

        /// <summary>
        /// DimensionCount bounds the DimensionIndex accepted by
        /// AGL_NCK_Symbolic_GetArrayDimensionSize.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetArrayDimensionCount(ref AGL4.NckNodeHandle ArrayNodeHandle, ref int DimensionCount);

        /// <summary>
        /// DimensionIndex must lie within the count from AGL_NCK_Symbolic_GetArrayDimensionCount.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_NCK_Symbolic_GetArrayDimensionSize(ref AGL4.NckNodeHandle ArrayNodeHandle, int DimensionIndex, ref int Size);
        #endregion Symbolic
        #endregion Drive-Functions

        #region Simotion-Functions


        /// <summary>
        /// rootNodeHandle receives a native handle that must be released with
        /// AGL_Simotion_FreeHandle. flatArrays is an int flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_LoadSTISymbols([In] byte[] stiFile, [In, Out] ref IntPtr rootNodeHandle, [In] int flatArrays);

        /// <summary>
        /// Child and found handles come from this root, so do not use them after it has been freed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_FreeHandle([In] IntPtr rootNodeHandle);

        /// <summary>
        /// nameBufferLen should not exceed nameBuffer.Length. No length is returned, so the name
        /// ends at the terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetName([In] IntPtr nodeHandle, [In, Out] byte[] nameBuffer, [In] int nameBufferLen);

        /// <summary>
        /// hierarchyType is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetHierarchyType([In] IntPtr nodeHandle, [In, Out] ref AGL4.HierarchyType hierarchyType);

        /// <summary>
        /// valueType is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetValueType([In] IntPtr nodeHandle, [In, Out] ref AGL4.ValueType valueType);

        /// <summary>
        /// systemType is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetSystemType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

		/// <summary>
		/// nodeHandle lacks the [In] attribute its neighbours carry. For an IntPtr the marshaling
		/// is the same.
		/// </summary>
		[DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetPermissionType(IntPtr nodeHandle, [In, Out] ref AGL4.PermissionType permissionType);

        /// <summary>
        /// childCount is written by the native side. Since an int passed by ref is blittable and
        /// pinned, the result reaches the caller.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetChildCount([In] IntPtr nodeHandle, [In] ref int childCount);

        /// <summary>
        /// childIndex should be below the count from AGL_Simotion_GetChildCount.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetChild([In] IntPtr nodeHandle, [In] int childIndex, [In, Out] ref IntPtr childNodeHandle);

        /// <summary>
        /// errorPosition shows where itemPath stopped matching when no node is found.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_GetNodeByPath([In] IntPtr nodeHandle, [In] byte[] itemPath, [In, Out] ref IntPtr foundNodeHandle, [In, Out] ref int errorPosition);

        /// <summary>
        /// accessHandle receives a new access object for nodeHandle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_CreateAccess([In] IntPtr nodeHandle, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// A path-based form of AGL_Simotion_CreateAccess with the same error position reporting as
        /// AGL_Simotion_GetNodeByPath.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_CreateAccessByPath([In] IntPtr parentNodeHandle, [In] byte[] itemPath, [In, Out] ref IntPtr accessHandle, [In, Out] ref int errorPosition);

        /// <summary>
        /// buff holds num records. The [In, Out] on an IntPtr changes nothing, because the memory
        /// behind it is updated directly.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_ReadMixEx([In] int connNr, [In, Out] IntPtr buff, [In] int num, [In] int timeout, [In] IntPtr UserVal);

        /// <summary>
        /// Same buffer shape as AGL_Simotion_ReadMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Simotion_WriteMixEx([In] int connNr, [In, Out] IntPtr buff, [In] int num, [In] int timeout, [In] IntPtr UserVal);
        #endregion Simotion-Functions

        #region General Functions

        ///*----------------------------------------------------*/
        /// <summary>
        /// Activates the key
        /// </summary>
        /// <param name="KeyPointer">Pointer to an array of bytes, with the key</param>
        /// <returns>no return value</returns>
        [DllImport(NATIVEDLL)]
        private static extern void AGL_Activate(IntPtr KeyPointer);

        #region All

        /// <summary>
        /// Major and Minor must point to writable ints, for example locals taken with &amp;, inside
        /// an unsafe block.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_GetVersion(int* Major, int* Minor);

        /// <summary>
        /// Date is a byte pointer that the native side writes to. The caller must supply a buffer
        /// large enough for it.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_GetVersionEx(int* Major, int* Minor, int* Build, int* Revision, byte* Date);

        /// <summary>
        /// Returns a plain int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetOptions();

        /// <summary>
        /// Returns a plain int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetSerialNumber();

        /// <summary>
        /// Gets the Client name of currently authorised Client.
        /// </summary>
        /// <param name="NamePointer">Empty Buffer with memory for a minimum of 50 Bytes</param>
        /// <returns>null Pointer on authorisation failure, else Pointer to NamePointer. Buffer is filled with Informations about the owner of the license.</returns>
        [DllImport(NATIVEDLL)]
        private static extern IntPtr AGL_GetClientName(IntPtr NamePointer);

        /// <summary>
        /// Asks the maximal Number of devices in an physical environment.
        /// </summary>
        /// <returns>Returns the maximum.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetMaxDevices();

        /// <summary>
        /// Asks the max. number of queues for a device.
        /// </summary>
        /// <returns>Returns the maximum.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetMaxQueues();

        /// <summary>
        /// Asks the Max. number of PLCs per device (bei uns immer 1).
        /// </summary>
        /// <returns>Returns the maximum.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetMaxPLCPerDevice();

        /// <summary>
        /// Performs time with the system or with that of AGL
        /// </summary>
        /// <param name="Flag">0 =&gt; AGLink, 1 =&gt; System</param>
        [DllImport(NATIVEDLL)]
        private static extern void AGL_UseSystemTime(int Flag);

        /// <summary>
        /// C# bool is marshaled by default as a 4-byte Win32 BOOL, so a native one-byte bool would
        /// need MarshalAs(UnmanagedType.I1).
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern void AGL_ReturnJobNr(bool flag);

        /// <summary>
        /// Len is the size of the buffer at NamePointer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetPCCPConnNames(IntPtr NamePointer, int Len);

        /// <summary>
        /// NamePointer is caller-owned.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetPCCPProtocol(IntPtr NamePointer);

        /// <summary>
        /// Same Len contract as AGL_GetPCCPConnNames.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetTapiModemNames(IntPtr NamePointer, int Len);

        /// <summary>
        /// Returns the local adress(es)
        /// </summary>
        /// <param name="pAddresses">Pointer to an Array</param>
        /// <param name="NumAddresses">Max number of addresses in the array</param>
        /// <returns>Number of local ip-adresses</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetLocalIPAddresses(IntPtr pAddresses, uint NumAddresses);

        /// <summary>
        /// The result is an unsigned 32-bit count, so it wraps to zero after reaching
        /// uint.MaxValue. Differences between two readings should be computed in uint, so that a
        /// wrap still gives the right elapsed value. For example, 5u - 4294967290u gives 11.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern uint AGL_GetTickCount();

        /// <summary>
        /// Also a uint, so the same wrap rule applies, and it wraps faster because the unit is
        /// smaller.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern uint AGL_GetMicroSecs();

        #endregion All

        #region Parameterizing
        /// <summary>
        /// The function parameterises a device. The function looks in the variable device-array for a
        /// free space and enters so all parameters for the device, which is in the variable device-zero
        /// (DevNr). Conditions for this dictionary writing have to be given so also the pI-Service over
        /// it. The device is configured thereby not yet. <br/>
        /// 0 die ist eine gültige Dev-Nr - es wird nur bei <0 ein Fehler gemeldet.
        /// </summary>
        /// <param name="DevNr">Index of the device</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Config(int DevNr);

        /// <summary>
        /// Parameterisation
        /// 
        /// Parametriert ein Device. Die Funktion sucht im Variable Device-Array nach einem freien Platz
        /// und trägt dann alle Parameter für das Device ein, welches sich in der Variablen Device-Nr
        /// (DevNr) befindet. Die Rahmenbedingungen für das Eintragen müssen schon vorhanden sein,
        /// also auch die pI-Dienste. Das Device ist dadurch noch nicht konfiguriert.
        /// 0 die ist eine gültige Dev-Nr - es wird nur bei <0 ein Fehler gemeldet.
        /// Falls mittels Device geroutet wird, kann unter 'commandLinePointer' ein Zeiger
        /// 
        /// eines null-terminierten Strings mitgegeben werden, welcher dann im sog.
        /// Device-File der Route nach hinten weiter propargiert wird.
        /// </summary>
        /// <param name="DevNr">Nummer des Devices</param>
        /// <param name="commandLinePointer">NullTerminiertes String mit Komandozeilenargumenten die an das RouteMengerProgramm weitergereicht werden. Bei Boundary 'TCP/IP' steht sonst default GWLMode=12.</param>
        /// <returns>0 wenn alles ok ist, wenner <> ist, kommt eine Fehlermeldung; siehe AGL_GetErrorMsg.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ConfigEx(int DevNr, IntPtr commandLinePointer);

        /// <summary>
        /// Set Parameters
        /// Set the desired pointers to the respective actual parameter stored in the parameters tree.<br/>
        /// The pointer information of the subordinated interfaces are set by AGLink automatically
        /// according to the program's actual status of interaction <br/>
        /// 
        /// Setzt die gewünschte Zeiger auf die jeweiligen IST-Parameter, die in den PARAs-Bäumen abgelegt sind.<br/>
        /// Die Zeigerangaben der nachgeordneten Schnittstellen setzt AGLink automatisch entsprechend des
        /// IST-Zustandes des Programms.<br/><br/>
        /// 
        /// AGL_SetParas(1, PARA_PLC_S7_ACT, pa4_Paras4, SizeOf(P_lc_S7_ACT));
        /// AGL_SetParas(1, PARA_SER_ACT, pa4_Paras2, SizeOf(C_ommTypeSer));<p/>
        /// 
        /// Set the desired pointers to the PC parameters. Parameters for other devices retain their
        /// settings.<br/>
        ///  Note that the call of this function. If you specify a function call Config (4) for the specified device.<br/><br/>
        ///  
        /// Setzt die gewünschten Zeiger auf die PC-Parameter. Parameter für andere Device behalten
        /// ihre Einstellung.<br/>
        ///  Beachten Sie bitte, dass auf den Aufruf dieser Funktion ein Aufruf der Funktion
        /// AGL_Config (4) für das spezifizierten Devices folgen muss.
        /// </summary>
        /// <param name="DevNr">Number of the device, zero for the running AGLink</param>
        /// <param name="ParaType">Pointer to the parameter-tree</param>
        /// <param name="Para">A Pointer to an object of the interface-structure.</param>
        /// <param name="Len">Size from object Para</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetParas(int DevNr, int ParaType, IntPtr Para, int Len);

        /// <summary>
        /// Read-parameters
        /// These functions read the parameter settings assigned to a device. It does not read the settings
        /// from the registry, but the tree for actual using parameters.
        /// </summary>
        /// <param name="DevNr">Number of the device</param>
        /// <param name="ParaType">Subsection of the parameter-tree, which is sent back</param>
        /// <param name="Para">A Desination-Pointer</param>
        /// <param name="Len">Size from object Para</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetParas(int DevNr, int ParaType, IntPtr Para, int Len);

        /// <summary>
        /// DevType is passed as a plain int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetDevType(int DevNr, int DevType);

        /// <summary>
        /// Returns the type as an int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetDevType(int DevNr);

        /// <summary>
        /// Read-parameters
        /// This functions read the parameter settings of a device. The parameters overwritten to the actual parameters.<br/>
        /// These functions read the parameter settings assigned to a device. It does not read the settings from
        /// the registry, but the tree for actual using parameters.
        /// </summary>
        /// <param name="DevNr">Device number</param>
        /// <param name="ParaType">Unter tree of the parameters tree</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadParas(int DevNr, int ParaType);

        /// <summary>
        /// Write-parameters
        /// The function writes the parameter settings to the respective device, except for those of the
        /// physical interface. This is for security reasons ignored by the program.<br/>
        /// These functions write the parameter settings in the registry.
        /// </summary>
        /// <param name="DevNr">Index of the device</param>
        /// <param name="ParaType">Subsection of the parameter-tree, which is sent back</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteParas(int DevNr, int ParaType);

        /// <summary>
        /// Using the device parameters
        /// 
        ///	This function uses the device's current parameters. This is checked evry data-job.
        /// </summary>
        /// <param name="DevNr">Number of the device</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadDevice(int DevNr);

        /// <summary>
        /// Write-parameters to device
        /// 
        /// The function writes the parameter settings to the respective device, except for those of the
        /// physical interface. For security reasons, the program ignores the physical interface parameters.
        /// </summary>
        /// <param name="DevNr">Index of the device</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteDevice(int DevNr);

        /// <summary>
        /// Read-parameters from file.
        /// </summary>
        /// <param name="DevNr">Index of the device</param>
        /// <param name="FilePointer">NullterminatesString in ANSI/UTF-8 Format</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadParasFromFile(int DevNr, IntPtr FilePointer);

        /// <summary>
        /// Write-parameters to file.
        /// </summary>
        /// <param name="DevNr">Index of the device</param>
        /// <param name="FilePointer">NullterminatesString in ANSI/UTF-8 Format</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteParasToFile(int DevNr, IntPtr FilePointer);

        /// <summary>
        /// Gets the parameter-path
        /// </summary>
        /// <param name="DirName">Pointer to null-terminated string in ANSI Format; at least 1024 Bytes length</param>
        /// <param name="MaxLen">Length of the buffer</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetParaPath(IntPtr DirName, int MaxLen);

        /// <summary>
        /// Setzt das aktuelle Arbeitsverzeichnis.
        /// </summary>
        /// <param name="DirName">Pointer to null-terminated string in ANSI Format</param>
        /// <returns>null, if process is correct; otherwise an error code (see function AGL_GetErrorMsg)</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetParaPath(IntPtr DirName);

        /// <summary>
        /// Sets and gets the parameter-path
        /// </summary>
        /// <param name="companyName">Sets the company name, that should be used for storing arameters in registry. Parameter is the ACP Representation from your companies name (i.e. &lt;ACP&gt;Siemens 0x00, this function adds teh String-Terminating zero). Can be set to 0, if you want to use the installation default.</param>
        /// <param name="productName">Sets the product name, that should be used for storing arameters in registry. Parameter is the ACP Representation from your products name (i.e. &lt;ACP&gt;AGLinkS7 0x00, this function adds teh String-Terminating zero). Can be set to 0, if you want to use the installation default.</param>
        /// <param name="aktPath">AnsiString to use a kind of working directory. Can be set to 0 if you don't want to use this.</param>
        /// <param name="maxLen">aktPath maximum length if </param>
        /// <returns>0 if process is correct; otherwise an error code(see AGL_GetErrorMsg functions, i.e. AGL_GetErrorMsg(ErrCode) which are explained in AGLDLL.h)</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetAndGetParaPath([In] byte[] companyName, [In] byte[] productName, [In, Out] byte[] aktPath, [In] int maxLen);


        /// <summary>
        /// Returns the PLC type
        /// </summary>
        /// <param name="DevNr">Device number</param>
        /// <param name="PlcNr">always 1</param>
        /// <returns>0 for desconnected; otherwise AGL4.AGL_S5_TYPE, AGL4.AGL_S7_TYPE, AGL4.AGL_M7_TYPE, AGL4.AGL_OP_TYPE or  AGL4.AGL_WIN_TYPE, if an error occured then <0.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetPLCType(int DevNr, int PlcNr);

        /// <summary>
        /// Func is a plain int selector.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HasFunc(int DevNr, int PlcNr, int Func);

        #endregion Parameterizing

        #region Errormessage
        ///*----------------------------------------------------*/
        // routines for error-treating
        ///*----------------------------------------------------*/
        [DllImport(NATIVEDLL)]
        private static extern int AGL_LoadErrorFile(IntPtr FileNamePointer);

        /// <summary>
        /// MaxLen should not exceed the size of the memory at MsgPointer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetErrorMsg(int ErrNr, IntPtr MsgPointer, int MaxLen);

        /// <summary>
        /// MsgPointer receives a pointer to text owned by the native side. The caller only reads it
        /// and must not free it with a managed allocator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetErrorCodeName([In] int ErrNr, [In, Out] ref IntPtr MsgPointer);

        #endregion Errormessage


        #region Device-Functions

        /// <summary>
        /// Pair with AGL_CloseDevice for the same DevNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_OpenDevice(int DevNr);

        /// <summary>
        /// Closes what AGL_OpenDevice opened for DevNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_CloseDevice(int DevNr);

        /// <summary>
        /// The delegate-lifetime rule for AGL4.NOTIFICATION applies here too.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetDevNotification(int DevNr,
                                                        ref AGL4.NOTIFICATION pn); // PN-Notifiaction statt PN-Window


        /// <summary>
        /// Same rule as AGL_SetDevNotification, but per connection.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetConnNotification(int ConnNr,
                                                        ref AGL4.NOTIFICATION pn); // PN-Notifiaction statt PN-Window

        /// <summary>
        /// pr is caller-provided result memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetJobResult(int DevNr, int JobNr, IntPtr pr);

        /// <summary>
        /// pR is caller-provided result memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetLastJobResult(int ConnNr, IntPtr pR);

        /// <summary>
        /// JobNr must belong to DevNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_DeleteJob(int DevNr, int JobNr);

        /// <summary>
        /// Blocks for JobNr on DevNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WaitForJob(int DevNr, int JobNr);

        /// <summary>
        /// An extended Version of Function AGL_GetJobResult, Result Codes can be more complete. But only Error Codes have a result from this function. There are no ok Results.
        /// For this there wa a new Structure defined RESULT40. This structure amd its Substructurs are only usable on operation-System Windows XP and greater.
        /// </summary>
        /// <param name="DevNr">Device Number</param>
        /// <param name="JobNr">Jobnumber from normal functions</param>
        /// <param name="Result">Pointer to Structure RESULT40</param>
        /// <returns>In principle the same Results as from AGL_GetJobResult, except for the additional Codes for Timeout and connection termination. Returns JOB_NOTFOUND (&lt;0) and JOB_BUSY (0) in addition.</returns>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WaitForJobEx(int DevNr, int JobNr, AGL4.RESULT40* Result);

        /// <summary>
        /// Returns through the usual job parameters.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_DialUp(int DevNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Counterpart of AGL_DialUp.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HangUp(int DevNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Pair with AGL_ExitAdapter.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitAdapter(int DevNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Counterpart of AGL_InitAdapter.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitAdapter(int DevNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// List must point to a writable buffer large enough for the native result.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_GetLifelist(int DevNr, byte* List, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pPlc must point to writable memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_GetDirectPLC(int DevNr, byte* pPlc, int Timeout, IntPtr UserVal);


        #endregion Device-Functions

        #region Connection-Functions

        /// <summary>
        /// <para>Stellt eine Connection zur S5/S7-Steuerung auf. <blockquote> DevNr&gt;0 =&gt; AGLink, DevNr=0 =&gt;  System </blockquote>
        /// Aufbau einer Verbindung zur S5/S7-Steuerung, wobei die Route schon vorher parametrisiert und  konfiguriert wurde.
        /// Der PLC-Index ist immer 1. Anschließend soll die Funktion AGL_OpenConnection aufgerufen  werden.</para>
        /// <para>ConnNr: Siehe AGL_PLCConnect</para>
        /// </summary>
        /// <param name="DevNr">Device number; zero for the running AGLink</param>
        /// <param name="PlcNr">always 1</param>
        /// <param name="ConnNr">Pointer to an integer, which gets the connection number</param>
        /// <param name="Timeout">Timeout in ms; 0 value for default of 3000 ms</param>
        /// <param name="UserVal">Pointer, param for future use; give zero for default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_PLCConnect(int DevNr, int PlcNr, int* ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// PLCConnectEx: same as PLCConnect, but with Rack and Slot-number.
        /// </summary>
        /// <param name="DevNr">Device number; zero for the running AGLink</param>
        /// <param name="PlcNr">always 1</param>
        /// <param name="RackNr">Rack number</param>
        /// <param name="SlotNr">Slot number</param>
        /// <param name="ConnNr">Pointer to an integer, which gets the connection number</param>
        /// <param name="Timeout">Timeout in ms; 0 value for default of 3000 ms</param>
        /// <param name="UserVal">Pointer, param for future use; give zero for default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_PLCConnectEx(int DevNr, int PlcNr, int RackNr, int SlotNr, int* ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Disconnect from PLC
        /// </summary>
        /// <param name="ConnNr">Connection number</param>
        /// <param name="Timeout">Timeout in ms; 0 value for default of 3000 ms</param>
        /// <param name="UserVal">Pointer, param for future use; give zero for default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLCDisconnect(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// reads the achievable packet length; it varies between 16 to 240 bytes, according to the operating systems and Network Manager. The  packet length determines the rate at which data traffic occurs. The bigger the packet length is, the faster is the rate.
        /// </summary>
        /// <param name="ConnNr">Connection number</param>
        /// <returns>Max. NetPacketlenght or Error-Code (&lt;0), <a href="AGL_GetErrorMsg.htm">see here</a></returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadMaxPacketSize(int ConnNr);

        /// <summary>
        /// StatePointer is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetRedConnState(int ConnNr, IntPtr StatePointer);

        /// <summary>
        /// A job form of AGL_GetRedConnState with Timeout and UserVal.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetRedConnStateMsg(int ConnNr, IntPtr pState, int Timeout, IntPtr UserVal);

        #endregion Connection-Functions

        #region PLC-Funktions

        /// <summary>
        /// State is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadOpState(int ConnNr, IntPtr State, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same as AGL_ReadOpState, with a pState buffer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadOpStateEx(int ConnNr, IntPtr pState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pStartOptions is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetPLCStartOptions(int ConnNr, IntPtr pStartOptions, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Changes the PLC operating state.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLCStop(int ConnNr, int Timeout, IntPtr UserVal);
	
        /// <summary>
        /// Changes the PLC operating state.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLCStart(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same argument shape as AGL_PLCStart.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLCResume(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same argument shape as AGL_PLCStart.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLCColdStart(int ConnNr, int Timeout, IntPtr UserVal);


        /// <summary>
        /// IsHPLC points to a caller-provided flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_IsHPLC(int ConnNr, IntPtr IsHPLC, int Timeout, IntPtr UserVal);

        /// <summary>
        /// CPUNr selects the CPU. The non-H forms lack it.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HPLCStop(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// CPUNr selects the CPU.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HPLCStart(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// CPUNr selects the CPU.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HPLCColdStart(int ConnNr, int CPUNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pTOD must point to a writable AGL4.TOD.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_GetPLCClock(int ConnNr, AGL4.TOD* pTOD, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Reads the time from the caller's AGL4.TOD.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SetPLCClock(int ConnNr, AGL4.TOD* pTOD, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Takes no time argument.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SyncPLCClock(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pMLFBNr is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadMLFBNr(int ConnNr, IntPtr pMLFBNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pMLFBNrEx is caller-provided memory with a layout that differs from AGL_ReadMLFBNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadMLFBNrEx(int ConnNr, IntPtr pMLFBNrEx, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pPLCInfo must point to writable AGL4.PLCINFO.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadPLCInfo(int ConnNr, AGL4.PLCINFO* pPLCInfo, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pCycleTime must point to writable AGL4.CYCLETIME.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadCycleTime(int ConnNr, AGL4.CYCLETIME* pCycleTime, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pProtLevel must point to writable AGL4.PROTLEVEL.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadProtLevel(int ConnNr, AGL4.PROTLEVEL* pProtLevel, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pIdent is caller-provided memory that can be passed to AGL_S7Ident2String.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadS7Ident(int ConnNr, IntPtr pIdent, int Timeout, IntPtr UserVal);

        /// <summary>
        /// This import is internal, not private, so code outside this class calls it directly.
        /// MaxChars should match the buffer at pText.
        /// </summary>
        [DllImport(NATIVEDLL)]
        internal static extern int AGL_S7Ident2String(IntPtr pIdentBytes, int Index, IntPtr pText, int MaxChars);

        /// <summary>
        /// pLed is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadS7LED(int ConnNr, IntPtr pLed, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pInfo is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetExtModuleInfo(int ConnNr, IntPtr pInfo, int Timeout, IntPtr UserVal);

        /// <summary>
        /// <para>S5 not permitted</para>
        /// <para>NOTE! The parameter was changed in version 2.3.1, because there was a bug when using dates.</para>
        /// <para>Liefert den Inhalt eines SZL-Objekts (System-Zustands-Liste) aus der S7-Steuerung zurück.<br/>
        /// Details entnehmen Sie bitte der S7-Dokumentation</para>
        /// </summary>
        /// <param name="ConnNr">Connection number</param>
        /// <param name="SzlId">Function number; see dokumentation from siemens</param>
        /// <param name="Index">Index; see documentation from siemens</param>
        /// <param name="Buff">Pointer on Buffer; see documentation from siemens</param>
        /// <param name="BuffLen">Length of the buffer</param>
        /// <param name="Timeout">Timeout in ms</param>
        /// <param name="UserVal">Pointer, param for future use; give zero for default value.</param>
        /// <returns>An error code bigger than zero is an error, otherwise the number of received bytes; see function AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadSzl(int ConnNr, int SzlId, int Index, byte* Buff, int* BuffLen, int Timeout, IntPtr UserVal);

        /// <summary>
        /// IsPWReq points to a caller-provided flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_IsPasswordReq(int ConnNr, IntPtr IsPWReq, int Timeout, IntPtr UserVal);

        /// <summary>
        /// PW is caller-owned native memory and is not freed here.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetPassword(int ConnNr, IntPtr PW, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Takes no password argument.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_UnSetPassword(int ConnNr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Entrys must point to a writable int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDiagBufferEntrys(int ConnNr, int* Entrys, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pDiagBuff must be large enough for the count at Entrys.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDiagBuffer(int ConnNr, int* Entrys, byte* pDiagBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Index selects an entry in pDiagBuff. TextLen bounds Text.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_GetDiagBufferEntry(int Index, byte* pDiagBuff, byte* Text, int TextLen);

        /// <summary>
        /// DBCount must point to a writable int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDBCount(int ConnNr, int* DBCount, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DBList must hold at least the count at DBCount as ushort entries. Get the count from
        /// AGL_ReadDBCount first.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDBList(int ConnNr, int* DBCount, ushort* DBList, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DBLenPtr points to caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadDBLen(int ConnNr, int DBNr, IntPtr DBLenPtr, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pBC is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadAllBlockCount(int ConnNr, IntPtr pBC, int Timeout, IntPtr UserVal);

        /// <summary>
        /// BlockCount points to caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadBlockCount(int ConnNr, int BlockType, IntPtr BlockCount, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Call AGL_ReadBlockCount first so that BlockList can be sized.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadBlockList(int ConnNr, int BlockType, IntPtr BlockCount, IntPtr BlockList, int Timeout, IntPtr UserVal);

        /// <summary>
        /// BlockLen points to caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadBlockLen(int ConnNr, int BlockType, int BlockNr, IntPtr BlockLen, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadPInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadSFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadVarBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff must hold at least Num bytes, starting at Start within DBNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDataBytes(int ConnNr, int DBNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff holds Num ushort values, so it takes 2*Num bytes. For example, Num 10 needs 20
        /// bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadDataWords(int ConnNr, int DBNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff holds Num ushort values.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadTimerWords(int ConnNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Buff holds Num ushort values.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadCounterWords(int ConnNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DataRWBuff holds Num records.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadMix(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DataRWBuff holds Num records of the Ex layout.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadMixEx(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteInBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WritePOutBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteSFlagBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteVarBytes(int ConnNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num bytes are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteDataBytes(int ConnNr, int DBNr, int Start, int Num, byte* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num ushort values are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteDataWords(int ConnNr, int DBNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num ushort values are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteTimerWords(int ConnNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Num ushort values are read from Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_WriteCounterWords(int ConnNr, int Start, int Num, ushort* Buff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DataRWBuff holds Num records.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteMix(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DataRWBuff holds Num records of the Ex layout.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteMixEx(int ConnNr, IntPtr DataRWBuff, int Num, int Timeout, IntPtr UserVal);
        #endregion PLC-Funktions

        #region Nck-Optimized-Funktions

        /// <summary>
        /// OptHandle receives the job state. DataRwBuff must outlive the job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitOptReadMix(int ConnNr, IntPtr DataRwBuff, int Num, IntPtr OptHandle);

        /// <summary>
        /// Opt comes from AGL_InitOptReadMix.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadOptReadMix(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends the AGL_InitOptReadMix job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_EndOptReadMix(IntPtr Opt);

        /// <summary>
        /// Ex form. Do not mix these handles with AGL_EndOptReadMix.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitOptReadMixEx(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle);

        /// <summary>
        /// Opt comes from AGL_InitOptReadMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ReadOptReadMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends the AGL_InitOptReadMixEx job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_EndOptReadMixEx(IntPtr Opt);

        /// <summary>
        /// OptHandle receives the job state. The buffer must outlive the job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitOptWriteMix(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle);

        /// <summary>
        /// Opt comes from AGL_InitOptWriteMix.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteOptWriteMix(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends the AGL_InitOptWriteMix job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_EndOptWriteMix(IntPtr Opt);

        /// <summary>
        /// Ex form of AGL_InitOptWriteMix.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitOptWriteMixEx(int ConnNr, IntPtr DataRWBuff, int Num, IntPtr OptHandle);

        /// <summary>
        /// Opt comes from AGL_InitOptWriteMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WriteOptWriteMixEx(int ConnNr, IntPtr Opt, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends the AGL_InitOptWriteMixEx job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_EndOptWriteMixEx(IntPtr Opt);

        /// <summary>
        /// The delegate-lifetime rule for NOTIFICATION applies here.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetOptNotification(IntPtr Opt,
                                                  ref AGL4.NOTIFICATION pn);// PN-Notifiaction

        /// <summary>
        /// Blocks on the Opt job.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WaitForOptJob(int connNr, IntPtr Opt);

        /// <summary>
        /// Opt must belong to ConnNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_DeleteOptJob(int ConnNr, IntPtr Opt);

        /// <summary>
        /// pResult40 is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetOptJobResult(int ConnNr, IntPtr Opt,
                                                    IntPtr pResult40); // PN-Result; ist für diese Funktion nicht verwendbar

        #endregion Nck-Optimized-Funktions

        #region Send/Receive
        /// <summary>
        /// DataRWRKBuff is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RKSend(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ex layout of the buffer used by AGL_RKSend.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RKSendEx(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DataRWRKBuff is filled by the native side.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ex layout of the buffer used by AGL_RKFetch.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RKFetchEx(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer shape as AGL_RKFetch.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Send_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer shape as AGL_RKSend.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Recv_RKSend(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer shape as AGL_RKFetch.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Recv_RKFetch(int ConnNr, IntPtr DataRWRKBuff, int Timeout, IntPtr UserVal);

        /// <summary>
        /// BuffLen is a count by value, for sending.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Send_3964(int ConnNr, IntPtr ByteField, // byte-array
                                        int BuffLen, int Timeout, IntPtr UserVal);

        /// <summary>
        /// BuffLen here is a pointer to an int, not a value. The native side reads it and may write
        /// the received length back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Recv_3964(int ConnNr, IntPtr ByteField, // byte-array
                                        IntPtr BuffLen, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pwsa must point to an AGL4.WSABUF whose data pointer stays valid during the call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_BSend(int ConnNr, AGL4.WSABUF* pwsa, int Timeout, IntPtr UserVal);

        /// <summary>
        /// The data area in pwsa must be writable and large enough.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_BReceive(int ConnNr, AGL4.WSABUF* pwsa, int Timeout, IntPtr UserVal);

        /// <summary>
        /// R_ID is a value here. In AGL_BReceiveEx it is a pointer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_BSendEx(int ConnNr, AGL4.WSABUF* pwsa, int R_ID, int Timeout, IntPtr UserVal);

        /// <summary>
        /// R_ID points to an int that the native side fills.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_BReceiveEx(int ConnNr, IntPtr pwsa, IntPtr R_ID, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pUSR is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_USend(int ConnNr, IntPtr pUSR, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pUSR is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_UReceive(int ConnNr, IntPtr pUSR, int Timeout, IntPtr UserVal);

        /// <summary>
        /// bool is marshaled as a 4-byte BOOL.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SetBSendAutoResponse(bool autoRespond);

        /// <summary>
        /// The bool return is marshaled as a 4-byte BOOL.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern bool AGL_GetBSendAutoResponse();

        /// <summary>
        /// Pair with AGL_ExitOpStateMsg.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends what AGL_InitOpStateMsg started.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Valid only between the Init and Exit calls.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetOpStateMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// DiagMask is a plain int bit set.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitDiagMsg(int ConnNr, IntPtr pOpState, int DiagMask, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends what AGL_InitDiagMsg started.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitDiagMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pS7DiagMsg is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetDiagMsg(int ConnNr, IntPtr pS7DiagMsg, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pHandle points to an int that receives the handle used by the later cyclic calls.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_InitCyclicRead(int ConnNr,
                                          int CycleTime,
                                          int Start,
                                          IntPtr pDataRWBuff,
                                          int Num,
                                          IntPtr pHandle,
                                          int Timeout,
                                          IntPtr UserVal);
        /// <summary>
        /// Ex layout of the records in pDataRwBuff. Use the matching Get Ex call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_InitCyclicReadEx(int ConnNr,
                                          int CycleTime,
                                          int Start,
                                          IntPtr pDataRwBuff,
                                          int Num,
                                          IntPtr pHandle,
                                          int Timeout,
                                          IntPtr UserVal);

        /// <summary>
        /// Handle comes from the Init call.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_StartCyclicRead(int ConnNr,
                                         int Handle,
                                         int Timeout,
                                         IntPtr UserVal);

        /// <summary>
        /// Handle stays valid for AGL_StartCyclicRead.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_StopCyclicRead(int ConnNr,
                                         int Handle,
                                         int Timeout,
                                         IntPtr UserVal);

        /// <summary>
        /// Handle must not be used afterwards.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_ExitCyclicRead(int ConnNr,
                                           int Handle,
                                           int Timeout,
                                           IntPtr UserVal);

        /// <summary>
        /// Use with a handle from AGL_InitCyclicRead.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_GetCyclicRead(int ConnNr,
                                         IntPtr pDataRwBuff,
                                         int Num,
                                         int Handle,
                                         int Timeout,
                                           IntPtr UserVal);
        /// <summary>
        /// Use with a handle from AGL_InitCyclicReadEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_GetCyclicReadEx(int ConnNr,
                                         IntPtr pDataRwBuff,
                                         int Num,
                                         int Handle,
                                         int Timeout,
                                         IntPtr UserVal);

        /// <summary>
        /// Pair with AGL_ExitScanMsg.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitScanMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends what AGL_InitScanMsg started.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitScanMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pS7Scan is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetScanMsg(int ConnNr, IntPtr pS7Scan, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pMode is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_HasAckTriggeredMsg(int ConnNr, IntPtr pMode, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Pair with AGL_ExitAlarmMsg.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitAlarmMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends what AGL_InitAlarmMsg started.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitAlarmMsg(int ConnNr, IntPtr pOpState, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pS7Alarm is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetAlarmMsg(int ConnNr, IntPtr pS7Alarm, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pMsgAnz points to an int. pS7OpenMsgState must be large enough for that count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_ReadOpenMsg(int ConnNr,
                                         IntPtr pS7OpenMsgState,
                                         IntPtr pMsgAnz,  // neeed address
                                         int MsgType,
                                         int Timeout,
                                         IntPtr UserVal);

        /// <summary>
        /// pS7RcvMsgState is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_GetMsgStateChange(int ConnNr,
                                       IntPtr pS7RcvMsgState,
                                       int Timeout,
                                       IntPtr UserVal);

        /// <summary>
        /// pChangeMessageState holds MsgAnz entries.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_AckMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer rule as AGL_AckMsg.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_LockMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Same buffer rule as AGL_AckMsg.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_UnlockMsg(int ConnNr, IntPtr pChangeMessageState, int MsgAnz, int MsgType, int Timeout, IntPtr UserVal);

        /// <summary>
        /// pChangeMessageState holds ArAnz entries.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_InitARSend(int ConnNr, IntPtr pChangeMessageState, int ArAnz, int Timeout, IntPtr UserVal);

        /// <summary>
        /// Ends what AGL_InitARSend started.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_ExitARSend(int ConnNr, IntPtr pChangeMessageState, int ArAnz, int Timeout, IntPtr UserVal);

        /// <summary>
        /// AR_ID points to an int that the native side fills.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int
                       AGL_GetARSend(int ConnNr,
                                IntPtr pWsaBuf,
                                IntPtr AR_ID,
                                int Timeout,
                                IntPtr UserVal);
        #endregion Send/Receive

        #region Convert-Functions
        /// <summary>
        /// Reads 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern short AGL_ReadInt16(byte* Buff);

        /// <summary>
        /// Reads 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadInt32(byte* Buff);

        /// <summary>
        /// Reads 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern ushort AGL_ReadWord(byte* Buff);

        /// <summary>
        /// Reads 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern uint AGL_ReadDWord(byte* Buff);

        /// <summary>
        /// Reads 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern float AGL_ReadReal(byte* Buff);

        /// <summary>
        /// Reads 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadS5Time(byte* Buff);

        /// <summary>
        /// Takes a ushort pointer instead of bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_ReadS5TimeW(ushort* Buff);

        /// <summary>
        /// Writes 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteInt16(byte* Buff, short Val);

        /// <summary>
        /// Writes 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteInt32(byte* Buff, int Val);

        /// <summary>
        /// Writes 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteWord(byte* Buff, ushort Val);

        /// <summary>
        /// Writes 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteDWord(byte* Buff, uint Val);

        /// <summary>
        /// Writes 4 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteReal(byte* Buff, float Val);

        /// <summary>
        /// Writes 2 bytes at Buff.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteS5Time(byte* Buff, int Val);

        /// <summary>
        /// Takes a ushort pointer instead of bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_WriteS5TimeW(ushort* Buff, int Val);

        /// <summary>
        /// InBuff needs 2*AnzWords bytes. For example, 3 words read 6 bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_Byte2Word(ushort* OutBuff, byte* InBuff, int AnzWords);

        /// <summary>
        /// InBuff needs 4*AnzDWords bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_Byte2DWord(uint* OutBuff, byte* InBuff, int AnzDWords);

        /// <summary>
        /// InBuff needs 4*AnzReals bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_Byte2Real(float* OutBuff, byte* InBuff, int AnzReals);

        /// <summary>
        /// OutBuff needs 2*AnzWords bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_Word2Byte(byte* OutBuff, ushort* InBuff, int AnzWords);

        /// <summary>
        /// OutBuff needs 4*AnzDWords bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_DWord2Byte(byte* OutBuff, uint* InBuff, int AnzDWords);

        /// <summary>
        /// OutBuff needs 4*AnzReals bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern void AGL_Real2Byte(byte* OutBuff, float* InBuff, int AnzReals);

        /// <summary>
        /// Wert is passed by value and is not changed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_GetBit(byte Wert, int BitNr);

        /// <summary>
        /// Changes the byte at Buff in place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern byte AGL_SetBit(byte* Buff, int BitNr);

        /// <summary>
        /// Changes the byte at Buff in place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern byte AGL_ResetBit(byte* Buff, int BitNr);

        /// <summary>
        /// Val selects set or reset.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern byte AGL_SetBitVal(byte* Buff, int BitNr, int Val);

        /// <summary>
        /// Text must hold AnzBytes plus the terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Buff2String(byte* Buff, byte* Text, int AnzBytes);

        /// <summary>
        /// Copies AnzBytes from Text.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_String2Buff(byte* Buff, byte* Text, int AnzBytes);

        /// <summary>
        /// MaxChars bounds Text.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_S7String2String(IntPtr S7String, IntPtr Text, int MaxChars);

        /// <summary>
        /// MaxChars bounds the conversion.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_String2S7String(IntPtr S7String, IntPtr Text, int MaxChars);

        /// <summary>
        /// Dual must point to a writable short.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_BCD2Int16(short BCD, short* Dual);

        /// <summary>
        /// BCD must point to a writable short.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Int162BCD(short Dual, short* BCD);

        /// <summary>
        /// Dual must point to a writable int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_BCD2Int32(int BCD, int* Dual);

        /// <summary>
        /// BCD must point to a writable int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Int322BCD(int Dual, int* BCD);

        /// <summary>
        /// Reinterprets the bits. No numeric conversion takes place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern float AGL_LongAsFloat(int Var);

        /// <summary>
        /// Reverse of AGL_LongAsFloat.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_FloatAsLong(float Var);

        /// <summary>
        /// RW must point to a writable record.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Text2DataRW(byte* Text, AGL4.DATA_RW40_* RW);

        /// <summary>
        /// Text must be large enough.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_DataRW2Text(AGL4.DATA_RW40_* RW, byte* Text);

        /// <summary>
        /// SysTime must point to a writable AGL4.SYSTEMTIME.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_S7DT2SysTime(byte* Buff, AGL4.SYSTEMTIME* SysTime);

        /// <summary>
        /// Buff receives the S7 date and time bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SysTime2S7DT(AGL4.SYSTEMTIME* SysTime, byte* Buff);

        /// <summary>
        /// SysTime must point to a writable AGL4.SYSTEMTIME.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_TOD2SysTime(AGL4.TOD* pTOD, AGL4.SYSTEMTIME* SysTime);

        /// <summary>
        /// pTOD must point to a writable AGL4.TOD.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SysTime2TOD(AGL4.SYSTEMTIME* SysTime, AGL4.TOD* pTOD);

        /// <summary>
        /// The three out values are written by the native side.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_S7Date2YMD(ushort date, out ushort year, out ushort month, out ushort day);

        /// <summary>
        /// pKG holds AnzFloats ushort values.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Float2KG(ushort* pKG, float* pFloat, int AnzFloats);

        /// <summary>
        /// pFloat holds AnzFloats floats.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_KG2Float(float* pFloat, ushort* pKG, int AnzFloats);

        /// <summary>
        /// pKG holds AnzFloats uint values.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Float2DWKG(uint* pKG, float* pFloat, int AnzFloats);

        /// <summary>
        /// pFloat holds AnzFloats floats.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_DWKG2Float(float* pFloat, uint* pKG, int AnzFloats);

        /// <summary>
        /// Memory from here is released with AGL_free, not with Marshal.FreeHGlobal.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern IntPtr AGL_calloc(int Size, int Anz);

        /// <summary>
        /// Buffers must not overlap. Use AGL_memmove for that case.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern IntPtr AGL_memcpy(IntPtr DestPtr, IntPtr SrcPtr, int Len);

        /// <summary>
        /// Handles overlapping ranges.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern IntPtr AGL_memmove(IntPtr DestPtr, IntPtr SrcPtr, int Len);

        /// <summary>
        /// Only for pointers from AGL_calloc.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern void AGL_free(IntPtr Ptr);
        #endregion Convert-Functions

        #region Things for UTF-8

        /// <summary>
        /// Enables the UTF-8 support for a group of functions. By default, UTF-8 support is disabled, i.e. all strings are treated as ANSI-strings. 
        /// This function is a preparation step for the future, where only UTF-8 support will be natively supported and further refines meta 
        /// conditions for using AGLink (like Library Loading Path and Parameter Set Storage and UTF-8 strings will be used as a default)
        /// </summary>
        /// <param name="Flags">A flag indicating the AGLink function, that should support UTF-8.
        /// If AGL_FUNCTION_SET_INTERNATIONALIZATION, then the function AGL_EnableUTF8SupportForFunctionsGroup is activated for the functions, 
        /// having strings as parameters, or return strings to the caller. (AGL_Config, AGL_ConfigEx, AGL_SetAndGetParaPath, ...)
        /// If AGL_FUNCTION_PARAMETERS, then AGLink returns all paths in file system UTF-8 encoded. (AGL_GetParaPath, AGL_SetParaPath, AGL_SetAndGetParaPath)
        /// If AGL_FUNCTION_REGISTRY, then strings in registry are encoded using UTF-8. (AGL_WriteDevice, AGL_WriteParasToFile, AGL_WriteParas, AGL_ReadDevice, AGL_ReadParasFromFile, AGL_ReadParas, AGL_SetAndGetParaPath, AGL_SetParaPath)
        /// If AGL_FUNCTION_WIN_DLL_LOADING, you must use wchar_t compatible path for AGLink40++.dll loading. (If you need full UTF-8 support asking Windows operating system for library name, Microsoft suggests usage of wide-chars due to platform limitation.)
        ///    A better solution is to avoid DLL-Loading based on environment variables. You must not use this. Consider using AGL_SSL_SetLibraryPathEx instead.
        /// If AGL_FUNCTION_HMI, #ifdef Melrelio_ROLE_HMI which built-in on OmniOPC/SimaticOPCDA (Siemens Simatic S7 PC-Station &amp; OPC) available
        /// If AGL_FUNCTION_NCK, #ifdef Melrelio_ROLE_NCK not yet verified
        /// If AGL_FUNCTION_475, #ifdef Melrelio_ROLE_475 not yet verified
        /// If AGL_FUNCTION_MISC, #ifdef Melrelio_ROLE_MISC not yet verified
        /// If you need full UTF-8 support asking Windows operating system for library name, Microsoft suggests usage of wide-chars due to platform limitation.
        /// </param>
        /// <returns>An error code as specified in AGL Error-Code table. Anyway, only flags that are specified in InternationalizationFunctions are accepted like AGL_SSL_SetLibraryPath or AGL_RFC1006_Connect.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_EnableUTF8SupportForFunctionsGroup(UInt64 Flags);

        #endregion Thinks for UTF8

        #region Direct/Core RFC1006-Connect
        //       Hierfür muss die Lizenz freigeschaltet sein!!!

        [DllImport(NATIVEDLL)]
        private static extern int AGL_RFC1006_Connect(int DevNr,
                                            int PlcNr,
                                            IntPtr ConnNr,
                                            IntPtr ConnInfo,
                                            int Timeout,
                                            IntPtr UserVal);

        /// <summary>
        /// Counterpart of AGL_RFC1006_Connect.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RFC1006_Disconnect(int ConnNr,
                                               int Timeout,
                                               IntPtr UserVal);

        /// <summary>
        /// ReceivedLen points to an int that receives the byte count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RFC1006_Receive(int ConnNr,
                                            IntPtr Buff,
                                            int BuffLen,
                                            IntPtr ReceivedLen,
                                            int Timeout,
                                            IntPtr UserVal);

        /// <summary>
        /// Sends BuffLen bytes.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_RFC1006_Send(int ConnNr,
                                         IntPtr Buff,
                                         int BuffLen,
                                         int Timeout,
                                         IntPtr UserVal);
        #endregion Direct/Core RFC1006-Connect

        #region Things for Working and Load-Files

        #region WLD File methods

        #region AGL_WLD_OpenFile

        /// <summary>
        /// One out of three functions, which must be used to open/close WLD-files
        /// </summary>
        /// <param name="FileName">File name of the file</param>
        /// <param name="Access">This parameter indicates what the client wants to do with the WLD file. Two options are supported: read only access (AccessRead=1;) and read-write access (AccessWrite=2;) </param>
        /// <param name="Handle">Pointer to a memory location where the function puts a handle to the WLD file just opened.</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_OpenFile([In] byte[] FileName, [In] Int32 Access, out IntPtr Handle);
        #endregion AGL_WLD_OpenFile

        #region AGL_WLD_CloseFile

        /// <summary>
        /// One out of three functions, which must be used to open/close WLD-files
        /// </summary>
        /// <param name="Handle">Handle to a WLD file</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_CloseFile([In] IntPtr Handle);
        #endregion AGL_WLD_CloseFile

        #region AGL_WLD_OpenFileEncrypted

        /// <summary>
        /// One out of three functions, which must be used to open/close WLD-files
        /// Encryption works per file, by using an individually generated key.
        /// </summary>
        /// <param name="FileName">File name of the file</param>
        /// <param name="Access">Access must be set to AccessRead</param>
        /// <param name="Key">Pointer to null terminated string containing the decryption key</param>
        /// <param name="Len">Length of the key in bytes: 24(21 + 2 * '_' + ' ')</param>
        /// <param name="Handle">Memory location where the function puts a handle to the WLD</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_OpenFileEncrypted([In] byte[] FileName, [In] Int32 Access, [In] byte[] Key, [In] uint Len, out IntPtr Handle);
        #endregion AGL_WLD_OpenFileEncrypted

        #region AGL_WLD_EncryptFile

        /// <summary>
        /// Function AGL_WLD_EncryptFile is provided for encrypting plain text files and should exclusively be used with wld and alarm text files (.txt).
        /// Any other file type provided will not fail but might require a Siemens Engineering installation for futher processing.
        /// </summary>
        /// <param name="InFileName">Filename of the file you wan't to encrypt</param>
        /// <param name="OutFileName">Filename of encrypted output file</param>
        /// <param name="Access">AccessRead=1 is required and AccessWrite=2 will create/overwrite the specified output file. AccessReadWrite=3 will generate and encrypt in memory only.</param>
        /// <param name="Key">Password for encryption</param>
        /// <param name="Len">Key length</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_EncryptFile([In] byte[] InFileName, [In] byte[] OutFileName, [In] Int32 Access, [In] byte[] Key, [In] uint Len);
        #endregion AGL_WLD_EncryptFile

        #region AGL_WLD_DecryptFile

        /// <summary>
        /// Function AGL_WLD_DecryptFile is provided for decrypting plain text files and should exclusively be used with wld and alarm text files (.txt).
        /// Any other file type provided will not fail but might require a Siemens Engineering installation for futher processing.
        /// </summary>
        /// <param name="InFileName">Filename of the file you wan't to decrypt</param>
        /// <param name="OutFileName">Filename of decrypted output file</param>
        /// <param name="Key">Password for decryption</param>
        /// <param name="Len">Key length</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_DecryptFile([In] byte[] InFileName, [In] byte[] OutFileName, [In] byte[] Key, [In] uint Len);
        #endregion AGL_WLD_DecryptFile

        #region AGL_WLD_ReadAllBlockCount
        /// <summary>
        /// Implementation utils with wld files -  Function for reading out the total amount of block types in WLD-file
        /// </summary>
        /// <param name="Handle">Handle to a WLD file</param>
        /// <param name="pBC">Pointer to a AGL4.BlockCount structure</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_ReadAllBlockCount([In] IntPtr Handle, [In, Out] IntPtr pBC);
        #endregion AGL_WLD_ReadAllBlockCount

        #region AGL_WLD_ReadBlockCount
        /// <summary>
        /// Implementation utils with wld files - Function for reading out the block amount of a block type in WLD-file
        /// </summary>
        /// <param name="Handle">Handle to a WLD file</param>
        /// <param name="BlockType">The type of block: AGL4.BT_OB / AGL4.BT_FB, ...)</param>
        /// <param name="BlockCount">Pointer to a memory location where the number of blocks will put in</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_ReadBlockCount([In] IntPtr Handle, [In] Int32 BlockType, out Int32 BlockCount);
        #endregion AGL_WLD_ReadBlockCount

        #region AGL_WLD_ReadBlockList
        /// <summary>
        /// Implementation utils with wld files - Function for reading out the total number of PLC-blocks for each blockType in WLD-file
        /// </summary>
        /// <param name="Handle">Handle to a WLD file</param>
        /// <param name="BlockType">The type of block: AGL4.BT_OB / AGL4.BT_FB, ...)</param>
        /// <param name="BlockCount">Pointer to a memory location where the block list count will put in</param>
        /// <param name="BlockList">Pointer to a block list buffer</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_ReadBlockList([In] IntPtr Handle, [In] Int32 BlockType, [In, Out] ref Int32 BlockCount, [Out] UInt16[] BlockList);
        #endregion AGL_WLD_ReadBlockList

        #region AGL_WLD_ReadBlockLen
        /// <summary>
        /// Implementation utils with wld files - Function for reading out the block length
        /// </summary>
        /// <param name="Handle">Handle to a WLD file</param>
        /// <param name="BlockType">The type of block: AGL4.BT_OB / AGL4.BT_FB, ...)</param>
        /// <param name="BlockNr">The block number of the block</param>
        /// <param name="BlockLen">Pointer to a memory location where the size of the block will put in</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_ReadBlockLen([In] IntPtr Handle, [In] Int32 BlockType, [In] Int32 BlockNr, out Int32 BlockLen);
        #endregion AGL_WLD_ReadBlockLen

        #region AGL_WLD_DeleteBlocks
        /// <summary>
        /// Deletes all blocks from the working-file, which are defined in the list 'Blocks'.
        /// </summary>
        /// <param name="Handle">Handle of working-file</param>
        /// <param name="Blocks">NullTerminatedString. delimter ; : Examples: &quot;OB;FB;VAT&quot;, or single Item - &quot;OB&quot;</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_DeleteBlocks([In] IntPtr Handle, [In] byte[] Blocks);
        #endregion AGL_WLD_DeleteBlocks

        #region AGL_WLD_GetReport
        /// <summary>
        /// Returns the report information as a Nullterminated string in the buffer 'Buffer'. The maximum report length is 64k.
        /// </summary>
        /// <param name="Handle">File-Handle of working-file</param>
        /// <param name="Length">Length is the length of the buffer and after function return the length of the reportstring.</param>
        /// <param name="Buffer">Pointer to a memory location with length ' *Length'. The Nullterminated ReportString is in this buffer after function return.</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_WLD_GetReport([In] IntPtr Handle, [In, Out] ref Int32 Length, [In, Out] byte[] Buffer);
        #endregion AGL_WLD_GetReport
        #endregion WLD File methods

        #region PLC Backup/Restore
        #region PLC_Backup

        /// <summary>
        /// Implementation utils with wld files - Function for Backup working-file out of PLC
        /// Read blocks from PLC and generate a WLD file (Handle must be opend with AGL_WLD_OpenFile with Write Access)
        /// </summary>
        /// <param name="ConnNr">Valid AGLink connection-number</param>
        /// <param name="Handle">File-Handle</param>
        /// <param name="Blocks">NullTerminatedString. delimter ; : Examples: &quot;OB;FB;VAT&quot;, or single Item - &quot;OB&quot;</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 is the default value of 3000 ms</param>
        /// <param name="UserVal">Pointer put into the job, Zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLC_Backup([In] Int32 ConnNr, [In] IntPtr Handle, [In] byte[] Blocks, [In] Int32 Timeout, [In] IntPtr UserVal);
        #endregion PLC_Backup

        #region AGL_PLC_Restore
        /// <summary>
        /// Function for Restore working-file into PLC
        /// Read blocks from WLD file and download it to PLC
        /// (Handle must be opend with AGL_WLD_OpenFile with Read Access) Or if WLD is password protected, you must use 
        /// AGL_WLD_OpenFileEncrypted (See description there for more information)
        /// </summary>
        /// <param name="ConnNr">Valid AGLink connection-number</param>
        /// <param name="Handle">File-Handle</param>
        /// <param name="Blocks">NullTerminatedString. delimter ; : Examples: &quot;OB;FB;VAT&quot;, or single Item - &quot;OB&quot;</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 is the default value of 3000 ms</param>
        /// <param name="UserVal">Pointer put into the job, Zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLC_Restore([In] Int32 ConnNr, [In] IntPtr Handle, [In] byte[] Blocks, [In] Int32 Timeout, [In] IntPtr UserVal);

        #endregion AGL_PLC_Restore

        #region AGL_PLC_DeleteBlocks
        /// <summary>
        /// Deletes all blocks in the PLC, except OB, SDB, SFB and SFC.
        /// </summary>
        /// <param name="ConnNr">Valid AGLink connection-number</param>
        /// <param name="Blocks">NullTerminatedString. delimter ; : Examples: &quot;OB;FB;VAT&quot;, or single Item - &quot;OB&quot;</param>
        /// <param name="Timeout">Timeout for the job in Msec., 0 is the default value of 3000 ms</param>
        /// <param name="UserVal">Pointer put into the job, Zero is the default value</param>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_PLC_DeleteBlocks([In] Int32 ConnNr, [In] byte[] Blocks, [In] Int32 Timeout, [In] IntPtr UserVal);
        #endregion AGL_PLC_DeleteBlocks
        #endregion PLC Backup/Restore
        #endregion Things for Working and Load-Files

        #region TLS/SSL - .NET feature

        /// <summary>
        /// TLS/SSL Support must be initalized a first step. It could not be initalized by default or after an AGL_Config
        /// </summary>
        /// <returns>An error code as specified in AGL Error-Code table.</returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SSL_Init();

        /// <summary>
        /// Set the path to libcrypto and the libssl on Microsoft Windows (via UTF16 wchar_t w) or Linux/Mac OS X/Unix (via UTF8 char a) -  
        /// AGLinkS7++ will call AddDllDirectory, SetDllDirectory on Microsoft Windows.
        /// </summary>
        /// <param name="LibraryPath">
        /// wchar_t/char* to libcrypto and libssl library
        /// RECOMMENDED TO BE TERMINATED WITH SLASH AS LAST CHARATER 
        /// Example for w: LPCWSTR directory = L"C:\\\\Users\\\\user\\\\vcpkg\\\\installed\\\\x64-windows\\\\bin\\\\"; // SLASH ON END
        /// Example for a: const char* path = "/usr/local/ssl/lib/";                                               // SLASH ON END
        /// </param>
        /// <returns>
        /// Otherwise an error code (see AGL_GetErrorMsg functions, like AGL_GetErrorMsg(ErrCode) which are explained in AGLDLL.h and 
        /// the following error codes are corresponding:
        /// VERSION_NOT_SUPPORTED:        versionCode &lt;0xB4A00201 for Windows.
        /// CRYPTO_LIBRARY_NOT_FOUND      Shared Library "libcrypto" not found
        /// CRYPTO_FUNCTION_NOT_FOUND:    One ore more functions are not found in shared library available libcrypto.
        /// CRYPTO_API_INCOMPATIBLE_VERSION: Library found is not API compatbible or found version is to new. Not supported by AGLink.
        /// SSL_LIBRARY_NOT_FOUND:        Shared Library "libssl" not found.
        /// SSL_FUNCTION_NOT_FOUND:       One ore more functions are not found in shared library available libssl.
        /// SSL_API_INCOMPATIBLE_VERSION: Library found is not API compatbible or found version is to new. Not supported by AGLink.
        /// LIBRARY_ALREADY_LOADED:       You called the function multiple times?!
        /// 
        /// Example for Microsoft Windows: xcopy /S /I \vc\vcpkg\installed\x64-windows\bin AGLink40_Debug_x64\TLS1.3
        /// </returns>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SSL_SetLibraryPath(IntPtr LibraryPath);

        /// <summary>
        /// All three names are caller-owned native strings.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SSL_SetLibraryPathEx(IntPtr LibraryBasePath, IntPtr LibraryNameLibcrypto, IntPtr LibraryNameLibSSL);
        /// <summary>
        /// MaxLen bounds the buffer.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SSL_GetLibraryPath(IntPtr LibraryPath, int MaxLen);

        /// <summary>
        /// FileWithPath is caller-owned.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SSL_AddTrustedCertificateFromDERFile(IntPtr FileWithPath);

        /// <summary>
        /// FileWithPath is caller-owned.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_SSL_AddTrustedCertificateFromPEMFile(IntPtr FileWithPath);

        /// <summary>
        /// CertLen is the byte count at DERCert.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SSL_AddTrustedCertificateFromBuffer(IntPtr DERCert, int CertLen);

        /// <summary>
        /// Count and Cert are caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SSL_GetPlcCommunicationCertificates(int DevNr, int PlcNr, IntPtr Count, IntPtr Cert, int OnlyUntrusted);

        /// <summary>
        /// Reset Certificate Store - Not documented. It's a known feature flag: Init with AGL_SSL_Init
        /// </summary>
        /// <returns>An error code bigger than zero is an error; see function AGL4.AGL_GetErrorMsg</returns>
        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_SSL_ResetCertificateStore();
        #endregion TLS/SSL - .NET feature

        #region File Transfer

        ///*----------------------------------------------------*/
        //*****************************************************************
        // File transfer from PC/NC to Sinumerik-NC
        //   ConnNr = valid NC connection number 
        //   Filename =    Name of file with path
        //   Buffer =      Buffer holding the data 
        //   BufferLength = Buffer length (bytes) 
       // ****************************************************************;

        //****************************************************************
        // File transfer from Sinumerik-NC to PC/NC
        //   NC connection number
        //   Filename =    Name of file with path
        //   Buffer =      if NULL, "malloc" will allocate memory of appropriate size
        //                 or a valid pointer to enough memory (int32)
        //   BufferLength = Length of allocated memory
        // ****************************************************************

        //****************************************************************
        // Frees the buffer created by AGL_NCK_CopyFromNCAlloc
        // ATTENTION : USE IT ONLY TO FREE BUFFERS ALLOCATED BY AGL_NCK_CopyFromNCAlloc
        // ****************************************************************

        //****************************************************************
        // NCK-Datei in die SPS kopieren
        //

        // Function for file-transfer from NC to PC, blocking call
        //     The Path to the file(s) must be set (AGL_SetParaPath) !
        //     Wild-card-transfer allowed with multiple files
        #endregion File Transfer

        [DllImport(NATIVEDLL)]
        private unsafe static extern int AGL_Symbolic_ReadMixEx([In] int connNr,
            [In, Out] IntPtr symbolicRW,
            [In] int num,
            [In, Out] IntPtr sError,
            [In] int timeout,
            [In] IntPtr UserVal);

        /// <summary>
        /// Same buffer shape as AGL_Symbolic_ReadMixEx.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_WriteMixEx([In] int connNr,
            [In, Out] IntPtr symbolicRW,
            [In] int num,
            [In, Out] IntPtr sError,
            [In] int timeout,
            [In] IntPtr UserVal);

        #region TIA Symbols
        /// <summary>
        /// rootSchemaNodeHandle must be released with AGL_Symbolic_FreeHandle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadTIAProjectSymbols([In] byte[] projectFile, [In, Out] ref IntPtr rootSchemaNodeHandle, [In] int autoExpand);

        /// <summary>
        /// errorLine and errorPos point into symbolFilter on failure.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadTIAProjectSymbolsWithFilter([In] byte[] projectFile, [In, Out] ref IntPtr rootSchemaNodeHandle, [In] byte[] symbolFilter, [In] uint Flags, [In, Out] ref int errorLine, [In, Out] ref int errorPos);

        /// <summary>
        /// Releases handles returned by the Symbolic load and create calls.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FreeHandle([In] IntPtr handle);

        /// <summary>
        /// The file name is a byte[] with its own terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFile([In] IntPtr rootNodeHandle, [In] byte[] aGLinkSymbolsFile);

        /// <summary>
        /// Same error reporting as the filtered load.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter([In] IntPtr rootNodeHandle, [In] byte[] aGLinkSymbolsFile, [In] byte[] symbolFilter, [In] uint Flags, [In, Out] ref int errorLine, [In, Out] ref int errorPos);

        /// <summary>
        /// rootNodeHandle must be freed with AGL_Symbolic_FreeHandle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromFile([In] byte[] aGLinkSymbolsFile, [In, Out] ref IntPtr rootNodeHandle);

        /// <summary>
        /// rootNodeHandle must be freed with AGL_Symbolic_FreeHandle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLC([In] int connection, [In, Out] ref IntPtr rootNodeHandle);

        /// <summary>
        /// Flags is an extra bit set.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadAGLinkSymbolsFromPLCEx([In] int connection, [In, Out] ref IntPtr rootNodeHandle, [In] uint Flags);

        /// <summary>
        /// childCount bounds childIndex in AGL_Symbolic_GetChild.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetChildCount([In] IntPtr nodeHandle, [In, Out] ref int childCount);

        /// <summary>
        /// childIndex must be below the child count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetChild([In] IntPtr nodeHandle, [In] int childIndex, [In, Out] ref IntPtr childNodeHandle);

        /// <summary>
        /// childName is a byte[] with its own terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetChildByName([In] IntPtr nodeHandle, [In] byte[] childName, [In, Out] ref IntPtr childNodeHandle);

        /// <summary>
        /// nameLen receives the used length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetName([In] IntPtr nodeHandle, [In, Out] byte[] nameBuffer, [In] int nameBufferLen, [In, Out] ref int nameLen);

        /// <summary>
        /// Returns both byte and bit offsets.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetLocalOffset([In] IntPtr nodeHandle, [In, Out] ref uint localByteOffset, [In, Out] ref uint localBitOffset);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSystemType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetHierarchyType([In] IntPtr nodeHandle, [In, Out] ref AGL4.HierarchyType hierarchyType);

        /// <summary>
        /// Bounds dimension in AGL_Symbolic_GetArrayDimension.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetArrayDimensionCount([In] IntPtr arrayNodeHandle, [In, Out] ref int dimensionCount);

        /// <summary>
        /// lower and upper are inclusive index bounds.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetArrayDimension([In] IntPtr arrayNodeHandle, [In] int dimension, [In, Out] ref int lower, [In, Out] ref int upper);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetMaxStringSize([In] IntPtr stringNodeHandle, [In, Out] ref int stringSize);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetValueType([In] IntPtr nodeHandle, [In, Out] ref AGL4.ValueType valueType);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetTypeState([In] IntPtr nodeHandle, [In, Out] ref AGL4.TypeState typeState);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSegmentType([In] IntPtr nodeHandle, [In, Out] ref AGL4.SegmentType segementType);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetPermissionType([In] IntPtr nodeHandle, [In, Out] ref AGL4.PermissionType permissionType);

        /// <summary>
        /// escapedStringMaxSize should not exceed escapedString.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_EscapeString([In] byte[] rawString, [In, Out] byte[] escapedString, [In] int escapedStringMaxSize, [In, Out] ref int errorPosition);

        /// <summary>
        /// errorPosition shows where itemPath failed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetNodeByPath([In] IntPtr nodeHandle, [In] byte[] itemPath, [In, Out] ref IntPtr foundNodeHandle, [In, Out] ref int errorPosition);

        /// <summary>
        /// UIntPtr is 8 bytes in this x64 binding.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetIndexSize([In] IntPtr indexNodeHandle, [In, Out] ref UIntPtr indexSize);

        /// <summary>
        /// element indexes into the index node.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetIndex([In] IntPtr indexNodeHandle, [In] int element, [In, Out] ref int value);

        /// <summary>
        /// UIntPtr result.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetLinearIndex([In] IntPtr indexNodeHandle, [In, Out] ref UIntPtr value);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetArrayElementCount([In] IntPtr arrayNodeHandle, [In, Out] ref int elementCount);

        /// <summary>
        /// depth limits the expansion.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_Expand([In] IntPtr nodeHandle, [In] int depth);

        /// <summary>
        /// Reverses AGL_Symbolic_Expand.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_Collapse([In] IntPtr nodeHandle);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSystemScope([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemType systemType);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSystemTypeState([In] IntPtr nodeHandle, [In, Out] ref AGL4.SystemTypeState systemTypeState);

        /// <summary>
        /// accessHandle should later be freed with AGL_Symbolic_FreeHandle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateAccess([In] IntPtr nodeHandle, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// Path form with error position.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateAccessByPath([In] IntPtr parentNodeHandle, [In] byte[] itemPath, [In, Out] ref IntPtr accessHandle, [In, Out] ref int errorPosition);

        /// <summary>
        /// size is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_Get_DATA_RW40([In] IntPtr nodeHandle, [In, Out] ref AGL4.DATA_RW40 dataRW, [In, Out] ref int size);

        /// <summary>
        /// Path form of AGL_Symbolic_Get_DATA_RW40.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_Get_DATA_RW40_ByPath([In] IntPtr nodeHandle, [In] byte[] itemPath, [In, Out] ref AGL4.DATA_RW40 dataRW, [In, Out] ref int errorPosition, [In, Out] ref int size);

        /// <summary>
        /// Returns a type node handle.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetType([In] IntPtr nodeHandle, [In, Out] ref IntPtr typeNodeHandle);

        /// <summary>
        /// Gives the byte size needed for the buffers passed to the Get and Set accessors.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferSize([In] IntPtr accessHandle, [In, Out] ref int bufferSize);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferElementSize([In] IntPtr accessHandle, [In, Out] ref int elementSize);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessStringSize([In] IntPtr accessHandle, [In, Out] ref int stringSize);

        /// <summary>
        /// Bounds element in the Get and Set accessors.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferElementCount([In] IntPtr accessHandle, [In, Out] ref int elementCount);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessElementSystemType([In] IntPtr accessHandle, [In, Out] ref AGL4.SystemType systemType);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessElementValueType([In] IntPtr accessHandle, [In, Out] ref AGL4.ValueType valueType);

        /// <summary>
        /// indexCount should match index.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetArrayIndexAsLinearIndex([In] IntPtr arrayNodeHandle, [In] int[] index, [In] int indexCount, [In, Out] ref int linearIndex);

        /// <summary>
        /// maxIndexCount should not exceed index.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetArrayLinearIndexAsIndex([In] IntPtr arrayNodeHandle, [In] int linearIndex, [In, Out] int[] index, [In] int maxIndexCount, [In, Out] ref int indexCount);

        /// <summary>
        /// Single element.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateArrayAccessByLinearIndex([In] IntPtr arrayNodeHandle, [In] int linearIndex, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// count elements starting at linearIndex.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateArrayRangeAccessByLinearIndex([In] IntPtr arrayNodeHandle, [In] int linearIndex, [In] int count, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// indexCount should match index.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateArrayAccessByIndex([In] IntPtr arrayNodeHandle, [In] int[] index, [In] int indexCount, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// count elements starting at index.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateArrayRangeAccessByIndex([In] IntPtr arrayNodeHandle, [In] int[] index, [In] int indexCount, [In] int count, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// bufferLen should not exceed buffer.Length. element must be below the element count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferUInt8([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref byte value);

        /// <summary>
        /// Same buffer and element rules as the UInt8 getter.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferUInt16([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt16 value);

        /// <summary>
        /// Same buffer and element rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferUInt32([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt32 value);

        /// <summary>
        /// Same buffer and element rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferUInt64([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt64 value);

        /// <summary>
        /// sbyte is signed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferInt8([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref sbyte value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferInt16([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref Int16 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferInt32([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref Int32 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferInt64([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref Int64 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferFloat32([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref float value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferFloat64([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref double value);

        /// <summary>
        /// A single byte.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferChar8([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref byte value);

        /// <summary>
        /// A single 16-bit unit.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferChar16([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt16 value);

        /// <summary>
        /// maxCharCount should not exceed stringBuffer.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferString8([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] byte[] stringBuffer, [In] int maxCharCount, [In, Out] ref int charCount);

        /// <summary>
        /// stringBuffer holds 16-bit units.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferString16([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] UInt16[] stringBuffer, [In] int maxCharCount, [In] ref int charCount);

        /// <summary>
        /// All parts are written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferS7_DTLParts([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt16 year, [In, Out] ref byte month, [In, Out] ref byte day, [In, Out] ref byte weekDay, [In, Out] ref byte hour, [In, Out] ref byte minute, [In, Out] ref byte second, [In, Out] ref UInt32 nanoseconds);

        /// <summary>
        /// Both parts are written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeParts([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt16 timeBase, [In, Out] ref UInt16 timeValue);

        /// <summary>
        /// Gives milliseconds.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferS7_S5TimeMs([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt32 milliseconds);

        /// <summary>
        /// All parts are written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref UInt16 year, [In, Out] ref byte month, [In, Out] ref byte day, [In, Out] ref byte weekDay, [In, Out] ref byte hour, [In, Out] ref byte minute, [In, Out] ref byte second, [In, Out] ref UInt16 millisecond);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAccessBufferS7_Counter([In] IntPtr accessHandle, [In] byte[] buffer, [In] int bufferLen, [In] int element, [In, Out] ref ushort value);

        /// <summary>
        /// buffer is changed in place.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferUInt8([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] byte value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferUInt16([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferUInt32([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt32 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferUInt64([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt64 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferInt8([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] sbyte value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferInt16([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] Int16 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferInt32([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] Int32 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferInt64([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] Int64 value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferFloat32([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] float value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferFloat64([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] double value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferChar8([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] byte value);

        /// <summary>
        /// Same rules.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferChar16([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 value);

        /// <summary>
        /// charCount should not exceed stringBuffer.Length.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferString8([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] byte[] stringBuffer, [In] int charCount);

        /// <summary>
        /// charCount counts 16-bit units.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferString16([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16[] stringBuffer, [In] int charCount);

        /// <summary>
        /// All parts are passed by value.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferS7_DTLParts([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 year, [In] byte month, [In] byte day, [In] byte weekDay, [In] byte hour, [In] byte minute, [In] byte second, [In] UInt32 nanoseconds);

        /// <summary>
        /// Both parts are passed by value.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeParts([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 timeBase, [In] UInt16 timeValue);

        /// <summary>
        /// round is an int flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferS7_S5TimeMs([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt32 milliseconds, [In] int round);

        /// <summary>
        /// Passed by value.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferS7_Counter([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 value);

        /// <summary>
        /// All parts are passed by value.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts([In] IntPtr accessHandle, [In, Out] byte[] buffer, [In] int bufferLen, [In] int element, [In] UInt16 year, [In] byte month, [In] byte day, [In] byte weekDay, [In] byte hour, [In] byte minute, [In] byte second, [In] UInt16 milliseconds);

        /// <summary>
        /// lcid is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetProjectEditingCulture([In] IntPtr rootNodeHandle, [In, Out] ref int lcid);

        /// <summary>
        /// lcid is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetProjectReferenceCulture([In] IntPtr rootNodeHandle, [In, Out] ref int lcid);

        /// <summary>
        /// Bounds cultureIndex.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetProjectCultureCount([In] IntPtr rootNodeHandle, [In, Out] ref int count);

        /// <summary>
        /// cultureIndex must be below the count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetProjectCulture([In] IntPtr rootNodeHandle, [In] int cultureIndex, [In, Out] ref int lcid);

        /// <summary>
        /// usedByteCount is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetComment([In] IntPtr nodeHandle, [In] int lcid, [In, Out] byte[] comment, [In] int commentMaxSize, [In, Out] ref int usedByteCount);

        /// <summary>
        /// Bounds cultureIndex.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetCommentCultureCount([In] IntPtr nodeHandle, [In, Out] ref int count);

        /// <summary>
        /// cultureIndex must be below the count.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetCommentCulture([In] IntPtr nodeHandle, [In] int cultureIndex, [In, Out] ref int lcid);

        /// <summary>
        /// out int.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_DatablockGetNumber([In] IntPtr nodeHandle, out int number);

        /// <summary>
        /// usedPathBufferSize is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetPath([In] IntPtr nodeHandle, [In, Out] byte[] pathBuffer, [In] int maxPathBufferSize, out int usedPathBufferSize);

        /// <summary>
        /// Escaped form of AGL_Symbolic_GetPath.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetEscapedPath([In] IntPtr nodeHandle, [In, Out] byte[] pathBuffer, [In] int maxPathBufferSize, out int usedPathBufferSize);

        /// <summary>
        /// An int flag, not a bool.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAttributeHMIAccessible([In] IntPtr nodeHandle, out int booleanValue);

        /// <summary>
        /// An int flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAttributeHMIVisible([In] IntPtr nodeHandle, out int booleanValue);

        /// <summary>
        /// An int flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAttributeRemanent([In] IntPtr nodeHandle, out int booleanValue);

        /// <summary>
        /// out enum.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_DatablockGetType([In] IntPtr nodeHandle, out AGL4.DatablockTypes_t Type);

        /// <summary>
        /// An int flag.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_DatablockIsSymbolic([In] IntPtr nodeHandle, out int booleanValue);

        #region TIA S7-Plc
        /// <summary>
        /// typeNameLen is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetS7PlcTypeName([In] IntPtr nodeHandle, [In, Out] byte[] typeNameBuffer, [In] int typeNameBufferLen, out int typeNameLen);

        /// <summary>
        /// firmwareLen is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetS7PlcFirmware([In] IntPtr nodeHandle, [In, Out] byte[] firmwareBuffer, [In] int firmwareBufferLen, out int firmwareLen);

        /// <summary>
        /// mLFBLen is written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetS7PlcMLFB([In] IntPtr nodeHandle, [In, Out] byte[] mLFBBuffer, [In] int mLFBBufferLen, out int mLFBLen);

        /// <summary>
        /// Filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetS7PlcFamily([In] IntPtr nodeHandle, [In, Out] ref AGL4.S7PlcFamily s7PlcFamily);
        #endregion TIA S7-Plc

        #region Single-Value Access
        /// <summary>
        /// All file names are byte[] with their own terminators.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_SaveSingleValueAccessSymbolsToFile([In] IntPtr rootHandle, [In] byte[] singleValueFilterFile, [In] byte[] logFile, [In] byte[] aglinkSingleValueAccessSymbolFile);

        /// <summary>
        /// The handle is used by the single-value calls below.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile([In] byte[] aglinkSingleValueAccessSymbolsFile, [In, Out] ref IntPtr singleValueAccessSymbolsHandle);

        /// <summary>
        /// symbol is a byte[] with its own terminator.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols([In] IntPtr singleValueAccessSymbolsHandle, [In] byte[] symbol, [In, Out] ref IntPtr accessHandle);

        /// <summary>
        /// Bounds index.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSingleValueAccessSymbolCount([In] IntPtr singleValueAccessSymbolsHandle, [In, Out] ref int symbolCount);

        /// <summary>
        /// neededPathByteCount reports the size needed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetSingleValueAccessSymbolPath([In] IntPtr singleValueAccessSymbolsHandle, [In] int index, [In, Out] byte[] pathBuffer, [In] int initialPathBufferByteCount, [In, Out] ref int neededPathByteCount);
        #endregion Single-Value Access

        /// <summary>
        /// OutValue is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetDBAttribute([In] IntPtr DBNodeHandle, int AttributeID, ref int OutValue);

        #region Text-Lists and Alarms
        /// <summary>
        /// Bounds Index.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetTextListCount([In] IntPtr plcNodeHandle, [In, Out] ref int TextListCount);

        /// <summary>
        /// Each buffer has its own length and used-length pair.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetTextListByIndex([In] IntPtr plcNodeHandle, int Index, int Language, [In, Out] ref int TextListID, byte[] TextListNameBuffer, [In] int TextListNameBufferLen, [In, Out] ref int TextListNameLen, byte[] TextListCommentBuffer, [In] int TextListCommentBufferLen, [In, Out] ref int TextListCommentLen);

        /// <summary>
        /// Bounds Index.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetTextListEntryCount([In] IntPtr plcNodeHandle, int TextListID, [In, Out] ref int TextListEntryCount);

        /// <summary>
        /// RangeFrom and RangeTo are written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetTextListEntryByIndex([In] IntPtr plcNodeHandle, int TextListID, int Index, int Language, [In, Out] ref int RangeFrom, [In, Out] ref int RangeTo, byte[] EntryTextBuffer, int EntryTextBufferLen, [In, Out] ref int EntryTextLen);

        /// <summary>
        /// Starts the enumeration. End it with AGL_Symbolic_FindCloseAlarmData.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FindFirstAlarmData([In] IntPtr plcNodeHandle, [In, Out] ref uint alarmNr);

        /// <summary>
        /// Continues from alarmNr.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FindNextAlarmData([In] IntPtr plcNodeHandle, [In, Out] ref uint alarmNr);

        /// <summary>
        /// Ends the enumeration.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FindCloseAlarmData([In] IntPtr plcNodeHandle);

        /// <summary>
        /// neededBuffLen reports the size needed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAlarmText([In] IntPtr plcNodeHandle, [In] uint alarmNr, [In] int language, [In, Out] byte[] textBuff, [In] int buffLen, out int neededBuffLen);

        /// <summary>
        /// Same as AGL_Symbolic_GetAlarmText.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAlarmInfo([In] IntPtr plcNodeHandle, [In] uint alarmNr, [In] int language, [In, Out] byte[] textBuff, [In] int buffLen, out int neededBuffLen);

        /// <summary>
        /// Index selects the added text.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAlarmAddText([In] IntPtr plcNodeHandle, [In] uint alarmNr, [In] int Index, [In] int language, [In, Out] byte[] textBuff, [In] int buffLen, out int neededBuffLen);

        /// <summary>
        /// alarmData is filled by ref.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetAlarmData([In] IntPtr plcNodeHandle, [In] uint alarmNr, [In] int language, [In, Out] ref AGL4.DATA_ALARM40_TIA_ alarmData);

        /// <summary>
        /// NeededAlarmCount points to an int.
        /// </summary>
        [DllImport(NATIVEDLL)]																																						
        private static extern int AGL_Symbolic_ReadOpenMsg([In] int connNr, IntPtr s7AlarmTiaNative, [In] int AlarmCount, [In, Out] IntPtr NeededAlarmCount, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// s7AlarmTiaStructVersion selects the layout.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_ReadOpenMsgEx([In] int connNr, [In] int LCID, IntPtr s7AlarmTiaNative, [In] int s7AlarmTiaStructVersion, [In] int AlarmCount, [In, Out] IntPtr NeededAlarmCount, [In] int Timeout, [In] IntPtr UserVal);

        /// <summary>
        /// neededBuffLength reports the size needed.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FormatAlarmMessage(IntPtr AlarmData, [In] IntPtr plcNodeHandle, [In] int language, [In] byte[] AlarmText, [In, Out] byte[] textBuff, [In] int buffLen, out int neededBuffLength);

        /// <summary>
        /// AlarmDataStructVersion selects the layout.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_FormatAlarmMessageEx(IntPtr AlarmData, [In] int AlarmDataStructVersion, [In] UInt32 AlarmAddValCodePage, [In] byte[] AlarmText, [In, Out] byte[] textBuff, [In] int buffLen, out int neededBuffLength);

        /// <summary>
        /// CPUAlarmID is 64-bit.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_AckMsg([In] int connNr, [In] UInt64 CPUAlarmID, [In] int timeout, [In] IntPtr UserVal);

        /// <summary>
        /// CurrentProtectionLevel is caller-provided memory.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_GetCurrentProtectionLevel([In] int connNr, [In, Out] IntPtr CurrentProtectionLevel, [In] int timeout, [In] IntPtr UserVal);

        #region TIA-Portal Last modification info
        /// <summary>
        /// Both outputs are written back.
        /// </summary>
        [DllImport(NATIVEDLL)]
        private static extern int AGL_Symbolic_ReadLastPLCChangeFromPLC([In] int connNr, out uint changeCounter, out UInt64 lastDownloadTimestamp, int timeout, IntPtr userVal);

        #endregion TIA-Portal Last modification info
        #endregion Text-Lists and Alarms
        #endregion Symbolic

        #endregion General Functions
    }
    #endregion Class AGL64
}
