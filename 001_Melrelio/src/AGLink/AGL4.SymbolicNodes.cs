using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink.AGL4_Class;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        #region DRIVE

        public static int Drive_ReadMix(int ConnNr, DATA_RW40_DRIVE[] Buff, int Num, int Timeout)
        {
            // A null array is rejected before any typeCodes array is allocated or pinned, so this
            // return needs no cleanup.
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;
            int retVal = 0;
            // The array is sized by Num rather than Buff.Length. Num is also the count passed to
            // the converter and to the native call.
            TypeCode[] typeCodes = new TypeCode[Num];
            // The converter fills typeCodes with one entry per element. The same array is needed
            // later to turn the unmanaged elements back into managed values, and it travels with
            // the asynchronous job for that reason. A null result means the input could not be
            // converted.
            var buff = Converter.ToUnmanagedDataRWDriveField(Buff, false, Num, ref typeCodes);

            bool cleanupAlloc = false;

            // Returning here needs no cleanup, since nothing has been pinned yet.
            if (buff == null)
                return AGL40_PARAMETER_ERROR;

            // The converted array is pinned so its address stays valid for the whole native call
            // and, in the asynchronous case, until the callback. Without the pin the GC could move
            // it.
            var buffseh = NativeMemoryFunctions.DebugAlloc(buff, GCHandleType.Pinned);

            // The key is taken before the native call because the native side receives it and
            // reports completion under it. AddJob must register the same key.
            IntPtr CallbackKey = MemoryManager.NextKey(); //Unique ID for CallbackHashtable
            retVal = _Native.IAGL_Drive_ReadMix(ConnNr, buffseh.AddrOfPinnedObject(), Num, Timeout, CallbackKey);

            // There are three outcomes. First, an asynchronous request was accepted, so ownership
            // passes to MemoryManager. Second, a blocking call returned 0, so results are copied
            // back and then freed. Third, anything else, such as an error or a positive blocking
            // result, is freed without a copy-back.
            if (Timeout <= 0 && retVal >= 0)
            {
                // An asynchronous request was accepted: a timeout of zero or less with a
                // non-negative result. The native side keeps writing into the pinned buffer until
                // its callback fires, so the handle must stay allocated here. The job takes over
                // the handle, the count and the type codes, so that the completion path can copy
                // results back and release the memory. cleanupAlloc stays false on purpose.
                MemoryManager.AddJob(CallbackKey, FunctionType.Drive_ReadMix, retVal, ConnNr,
                    new object[] {buffseh, Num, typeCodes});
            }
            else if (retVal == 0 && Timeout > 0)
            {
                // This is the blocking success path. The native call has already filled the pinned
                // array, so its contents are read back through the handle's Target before the
                // handle is freed below.
                buff = (DATA_RW40_DRIVE_[]) buffseh.Target;
                Converter.ToManagedDataRWDriveField(Buff, buff, false, Num, typeCodes);
                cleanupAlloc = true;
            }
            else
            {
                // This is either an error or a blocking call that did not return exactly 0. The
                // native results are discarded, and only the pin is released.
                cleanupAlloc = true;
            }

            // This runs only when no asynchronous job owns the buffer. Freeing it while a job is
            // pending would leave the native side writing into unpinned memory.
            if (cleanupAlloc)
            {
                if (buffseh.IsAllocated)
                    NativeMemoryFunctions.DebugFree(buffseh);
            }

            return retVal;
        }

        public static int Drive_ReadMixEx(int ConnNr, DATA_RW40_DRIVE[] Buff, int Num, int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;
            int retVal = 0;

            TypeCode[] typeCodes = new TypeCode[Num];
            // The flag passed here is true, unlike in Drive_ReadMix. The cleanup below frees a
            // separate unmanaged Buff for every element, so this flag is taken to go with that
            // per-element memory.
            var buff = Converter.ToUnmanagedDataRWDriveField(Buff, true, Num, ref typeCodes);

            bool cleanupAlloc = false;

            // Nothing has been pinned yet, so returning directly leaves no handle behind.
            if (buff == null)
                return AGL40_PARAMETER_ERROR;

            var buffseh = NativeMemoryFunctions.DebugAlloc(buff, GCHandleType.Pinned);

            IntPtr CallbackKey = MemoryManager.NextKey(); //Unique ID for CallbackHashtable
            retVal = _Native.IAGL_Drive_ReadMixEx(ConnNr, buffseh.AddrOfPinnedObject(), Num, Timeout, CallbackKey);

            if (Timeout <= 0 && retVal >= 0)
            {
                // Both the pinned array and the per-element buffers now belong to the job. Nothing
                // may be freed here until the callback completes.
                MemoryManager.AddJob(CallbackKey, FunctionType.Drive_ReadMixEx, retVal, ConnNr,
                    new object[] {buffseh, Num, typeCodes});
            }
            else if (retVal == 0 && Timeout > 0)
            {
                // The results are read back from the pinned target before both the element buffers
                // and the pin are released below.
                buff = (DATA_RW40_DRIVE_[]) buffseh.Target;
                Converter.ToManagedDataRWDriveField(Buff, buff, true, Num, typeCodes);
                cleanupAlloc = true;
            }
            else
            {
                cleanupAlloc = true;
            }

            if (cleanupAlloc)
            {
                // The per-element unmanaged buffers are released only when this method owns
                // cleanup. In the asynchronous case they stay alive for the pending job, together
                // with the pinned array.
                for (int i = 0; i < Num; i++)
                {
                    // buff is reassigned from buffseh.Target on the success path. On the failure
                    // path it is still the array returned by the converter. Both refer to the
                    // elements that hold the per-element pointers.
                    NativeMemoryFunctions.FreeHGlobal(buff[i].Buff);
                }

                if (buffseh.IsAllocated)
                    NativeMemoryFunctions.DebugFree(buffseh);
            }

            return retVal;
        }

        public static int Drive_WriteMix(int ConnNr, DATA_RW40_DRIVE[] Buff, int Num, int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;
            int retVal = 0;

            TypeCode[] typeCodes = new TypeCode[Num];
            var buff = Converter.ToUnmanagedDataRWDriveField(Buff, false, Num, ref typeCodes);

            bool cleanupAlloc = false;

            if (buff == null)
                return AGL40_PARAMETER_ERROR;

            var buffseh = NativeMemoryFunctions.DebugAlloc(buff, GCHandleType.Pinned);

            IntPtr CallbackKey = MemoryManager.NextKey(); //Unique ID for CallbackHashtable
            retVal = _Native.IAGL_Drive_WriteMix(ConnNr, buffseh.AddrOfPinnedObject(), Num, Timeout, CallbackKey);

            if (Timeout <= 0 && retVal >= 0)
            {
                // The pinned write data must stay valid until the native side signals completion
                // under CallbackKey. The job takes over freeing it.
                MemoryManager.AddJob(CallbackKey, FunctionType.Drive_WriteMix, retVal, ConnNr,
                    new object[] {buffseh, Num, typeCodes});
            }
            else if (retVal == 0 && Timeout > 0)
            {
                // Writes also copy the pinned elements back after a blocking success, so any
                // fields the native call updated reach the caller's array.
                buff = (DATA_RW40_DRIVE_[]) buffseh.Target;
                Converter.ToManagedDataRWDriveField(Buff, buff, false, Num, typeCodes);
                cleanupAlloc = true;
            }
            else
            {
                cleanupAlloc = true;
            }

            if (cleanupAlloc)
            {
                if (buffseh.IsAllocated)
                    NativeMemoryFunctions.DebugFree(buffseh);
            }

            return retVal;
        }

        public static int Drive_WriteMixEx(int ConnNr, DATA_RW40_DRIVE[] Buff, int Num, int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;
            int retVal = 0;

            TypeCode[] typeCodes = new TypeCode[Num];
            var buff = Converter.ToUnmanagedDataRWDriveField(Buff, true, Num, ref typeCodes);

            bool cleanupAlloc = false;

            if (buff == null)
                return AGL40_PARAMETER_ERROR;

            var buffseh = NativeMemoryFunctions.DebugAlloc(buff, GCHandleType.Pinned);

            IntPtr CallbackKey = MemoryManager.NextKey(); //Unique ID for CallbackHashtable
            retVal = _Native.IAGL_Drive_WriteMixEx(ConnNr, buffseh.AddrOfPinnedObject(), Num, Timeout, CallbackKey);

            if (Timeout <= 0 && retVal >= 0)
            {
                // A write that was accepted asynchronously keeps its pinned data and element
                // buffers alive for the native side until the callback.
                MemoryManager.AddJob(CallbackKey, FunctionType.Drive_WriteMixEx, retVal, ConnNr,
                    new object[] {buffseh, Num, typeCodes});
            }
            else if (retVal == 0 && Timeout > 0)
            {
                // Even for a write, the elements are read back after a blocking success, because
                // the native side may adjust fields. The boolean must match the one given to
                // ToUnmanagedDataRWDriveField.
                buff = (DATA_RW40_DRIVE_[]) buffseh.Target;
                Converter.ToManagedDataRWDriveField(Buff, buff, true, Num, typeCodes);
                cleanupAlloc = true;
            }
            else
            {
                cleanupAlloc = true;
            }

            if (cleanupAlloc)
            {
                // The per-element unmanaged buffers are freed only when this method owns cleanup.
                // If the asynchronous job is pending, they must outlive this call.
                for (int i = 0; i < Num; i++)
                {
                    NativeMemoryFunctions.FreeHGlobal(buff[i].Buff);
                }

                if (buffseh.IsAllocated)
                    NativeMemoryFunctions.DebugFree(buffseh);
            }

            return retVal;
        }
        #endregion

        #region SYMBOLIC READ/WRITE
        /// <summary>
        /// This function performs a read request for multiple items in the input array.
        /// It can access items of different data types, but the target PLC requires a recent firmware version.
        /// If it is necessary to call this function from software running outside of Microsoft Windows operating systems, 
        /// consider using <see cref="Symbolic_ReadMixEx(int,AGL4.SymbolicRW[],int)"/>.
        /// </summary>
        /// <param name="connNr">Connection number identifying the target PLC for the read request.</param>
        /// <param name="symbolicRW">
        /// Input array with the definitions of variables in the PLC that are to be read. 
        /// Values that are read are stored in the structure’s buffer field. 
        /// The array is in/out because some parameters allow for internal adjustments.
        /// </param>
        /// <param name="sError">
        /// Operation specific error return, the value of this field is only valid if the main return field indicates an error.
        /// </param>
        /// <param name="timeout">Time in milliseconds to wait for a reply from the PLC.
        /// A value of 0 indicates waiting until either a reply is received from the PLC or a TCP/IP specific time-out occurs.</param>
        /// <returns>AGL4Error codes returned by this function. Number of items processed.</returns>
        public static int Symbolic_ReadMixEx(int connNr, SymbolicRW[] symbolicRW, ref int sError, int timeout)
        {
            // A null array is rejected before anything is pinned or a callback key is taken.
            if (symbolicRW == null)
                return AGL40_PARAMETER_ERROR;

            // If marshalling fails, an unallocated handle is returned. This is reported as out of
            // memory before anything else is pinned.
            var marshalledData = Converter.ToGcHandle(symbolicRW);
            if (!marshalledData.IsAllocated)
                return AGL40_OUT_OF_MEMORY;
            // Pinning boxes a copy of sError, and the native side writes its error code into that
            // copy. If pinning fails, the already pinned data handle is released, so no early
            // return leaves memory pinned.
            var marshalledSError = NativeMemoryFunctions.DebugAlloc(sError, GCHandleType.Pinned);
            if (!marshalledSError.IsAllocated)
            {
                NativeMemoryFunctions.DebugFree(marshalledData);
                return AGL40_OUT_OF_MEMORY;
            }

            IntPtr callbackKey = MemoryManager.NextKey();
            // The element count comes from the array length, so every element of symbolicRW is
            // sent.
            int result = _Native.IAGL_Symbolic_ReadMixEx(connNr, marshalledData.AddrOfPinnedObject(), symbolicRW.Length,
                marshalledSError.AddrOfPinnedObject(), timeout, callbackKey);

            if (timeout <= 0 && result >= 0)
            {
                // The pending job takes ownership of both pinned handles and the element count.
                // The caller's symbolicRW and sError are not updated here. The completion path
                // uses the stored handles instead.
                MemoryManager.AddJob(callbackKey, FunctionType.Symbolic_ReadMixEx, result, connNr,
                    new object[] {marshalledData, marshalledSError, symbolicRW.Length});
            }
            else
            {
                // This branch covers both a blocking success and any failure. In either case the
                // data is copied back and both handles are freed, so nothing stays pinned.
                Converter.FromGcHandle(marshalledData, symbolicRW, true);
                // sError was pinned as a boxed int. The native side writes into that box, so the
                // value is read from Target and not from the original variable.
                sError = (int)marshalledSError.Target;

                NativeMemoryFunctions.DebugFree(marshalledData);
                NativeMemoryFunctions.DebugFree(marshalledSError);
            }
            return result;
        }

        /// <summary>
        /// This function performs a read request for multiple items in the input array.
        /// The PLC target supports items of different data types and is accessed via the given connection using a regular blocking call.
        /// </summary>
        /// <param name="connNr">Connection number identifying the processor for the read request.</param>
        /// <param name="symbolicRW">
        /// Input array with the definitions of variables in the PLC that are to be read. 
        /// Values that are read are stored in the structure’s buffer field. 
        /// The array is in/out because some parameters allow for internal adjustments.
        /// </param>
        /// <param name="timeout">Time in milliseconds to wait for a reply from the PLC.
        /// A value of 0 indicates waiting until either a reply is received from the PLC or a TCP/IP specific time-out occurs.</param>
        /// <returns>AGL4Error codes returned by this function. Number of items processed.</returns>
        public static int Symbolic_ReadMixEx(int connNr, SymbolicRW[] symbolicRW, int timeout)
        {
            // The operation-specific error is collected and then dropped. Callers that need it
            // must use the overload with ref sError.
            int sError = 0; //Unused
            return Symbolic_ReadMixEx(connNr, symbolicRW, ref sError, timeout);
        }

        /// <summary>
        /// This function performs a write request for multiple items in the input array.
        /// It can access items of different data types, but the target PLC requires a recent firmware version.
        /// </summary>
        /// <param name="connNr">Connection number identifying the processor for the write request.</param>
        /// <param name="symbolicRW">
        /// Input array with the definitions of the variables to be written. 
        /// This array contains values to be written in the structure’s buffer field. 
        /// The array is in/out because some parameters allow for internal adjustments.
        /// </param>
        /// <param name="sError">
        /// Operation specific error return, the value of this field is only valid if the main return field indicates an error.
        /// </param>
        /// <param name="timeout">Time in ms to wait for a reply from the PLC.
        /// A value of 0 for this parameter indicates waiting until either a reply is received from the PLC or a TCP/IP specific time-out occurs.</param>
        /// <returns>AGL4Error codes returned by this function. Number of items processed.</returns>
        public static int Symbolic_WriteMixEx(int connNr, SymbolicRW[] symbolicRW, ref int sError, int timeout)
        {
            if (symbolicRW == null)
                return AGL40_PARAMETER_ERROR;

            var marshalledData = Converter.ToGcHandle(symbolicRW);
            if (!marshalledData.IsAllocated)
                return AGL40_OUT_OF_MEMORY;
            // If pinning the error slot fails, the data handle allocated just above is released,
            // so this return leaves nothing pinned.
            var marshalledSError = NativeMemoryFunctions.DebugAlloc(sError, GCHandleType.Pinned);
            if (!marshalledSError.IsAllocated)
            {
                NativeMemoryFunctions.DebugFree(marshalledData);
                return AGL40_OUT_OF_MEMORY;
            }

            IntPtr callbackKey = MemoryManager.NextKey();
            int result = _Native.IAGL_Symbolic_WriteMixEx(connNr, marshalledData.AddrOfPinnedObject(),
                symbolicRW.Length, marshalledSError.AddrOfPinnedObject(), timeout, callbackKey);

            if (timeout <= 0 && result >= 0)
            {
                // Both handles are stored in the job together with the length. The completion path
                // needs them to copy results back into managed memory and to release the pins.
                MemoryManager.AddJob(callbackKey, FunctionType.Symbolic_WriteMixEx, result, connNr,
                    new object[] {marshalledData, marshalledSError, symbolicRW.Length});
            }
            else
            {
                // The write entries are copied back in every non-asynchronous outcome, including
                // errors. The native call may adjust parameters in place.
                Converter.FromGcHandle(marshalledData, symbolicRW, true);
                // The operation-specific error is read from the pinned box, because the native
                // side wrote into that copy and not into sError.
                sError = (int)marshalledSError.Target;

                NativeMemoryFunctions.DebugFree(marshalledData);
                NativeMemoryFunctions.DebugFree(marshalledSError);
            }
            return result;
        }

        /// <summary>
        /// This function performs a write request for multiple items in the input array.
        /// The PLC target supports items of different data types and is accessed via the given connection using a regular blocking call.
        /// </summary>
        /// <param name="connNr">Connection number identifying the processor for the write request.</param>
        /// <param name="symbolicRW">
        /// Input array with the definitions of the variables to be written. 
        /// This array contains values to be written in the structure’s buffer field. 
        /// The array is in/out because some parameters allow for internal adjustments.
        /// </param>
        /// <param name="timeout">Time in ms to wait for a reply from the PLC.
        /// A value of 0 for this parameter indicates waiting until either a reply is received from the PLC or a TCP/IP specific time-out occurs.</param>
        /// <returns>AGL4Error codes returned by this function. Number of items processed.</returns>
        public static int Symbolic_WriteMixEx(int connNr, SymbolicRW[] symbolicRW, int timeout)
        {
            // The specific error code is thrown away here. Only the main return value reaches the
            // caller.
            int sError = 0; //Unused
            return Symbolic_WriteMixEx(connNr, symbolicRW, ref sError, timeout);
        }
        #endregion

        #region SYMBOLIC
        /// <summary>
        /// Loads the TIA Portal project symbol tables from the provided hardware configuration file.
        /// </summary>
        /// <param name="projectFile">Specifies the project filename (.AP*).</param>
        /// <param name="rootSchemaNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadTIAProjectSymbols(string projectFile, ref IntPtr rootSchemaNodeHandle)
        {
            // The project path is sent as UTF-8 with a terminating zero, as the native side
            // expects a C string.
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(projectFile, System.Text.Encoding.UTF8);
            // This overload always expands the project. It is equivalent to calling the
            // three-argument overload with autoExpand set to true.
            return _Native.IAGL_Symbolic_LoadTIAProjectSymbols(byte_symbolFilter, ref rootSchemaNodeHandle, true);
        }

        /// <summary>
        /// Loads the TIA Portal project symbol tables from the provided hardware configuration file.
        /// </summary>
        /// <param name="projectFile">Specifies the project filename (.AP*).</param>
        /// <param name="rootSchemaNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <param name="autoExpand">Automatically expands the loaded project. This leads to faster access during runtime but could increase the memory 
        /// used depending on the project's size.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadTIAProjectSymbols(string projectFile, ref IntPtr rootSchemaNodeHandle, bool autoExpand)
        {
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(projectFile, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_LoadTIAProjectSymbols(byte_symbolFilter, ref rootSchemaNodeHandle, autoExpand);
        }

        /// <summary>
        /// Loads the TIA Portal project symbol tables from the provided hardware configuration file if the name matches the provided filter.
        /// </summary>
        /// <param name="projectFile">Specifies the project filename (.AP*).</param>
        /// <param name="rootSchemaNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <param name="symbolFilter">A string containing the filter which matches variables for the variable table to be loaded.
        /// '*' matches zero or more characters, '?' matches exactly one character.
        /// Example: Variable1* matches Variable10 and Variable10Index. Variable1? only matches Variable10.
        /// Matching characters can be dropped. For example *Var* matches all variable tables containing the character string Var.
        /// The parameter is case sensitive, please refer to AGL_LOWERCASE_FLAG/AGL_UPPERCASE_FLAG/AGL_ANYCASE_FLAG for more detailed filter options.</param>
        /// <param name="flags">Refer to TIA_FILTER_FLAGS.</param>
        /// <param name="errorLine">If the filter syntax is erroneous, this parameter returns the line number of the error. Please note that this information is not filled if the filter matches no items.</param>
        /// <param name="errorPos">If the filter syntax is erroneous, this parameter returns the line position of the error. Please note that this information is not filled if the filter matches no items. The pos of the first character is zero.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadTIAProjectSymbolsWithFilter(string projectFile, ref IntPtr rootSchemaNodeHandle, string symbolFilter, TiaFilterFlags flags, ref int errorLine, ref int errorPos)
        {
            byte[] byte_symbolFile = Converter.ToNullTerminatedByteArray(projectFile, System.Text.Encoding.UTF8);
            // Project path and filter are both sent as zero-terminated UTF-8.
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(symbolFilter, System.Text.Encoding.UTF8);
            return  _Native.IAGL_Symbolic_LoadTIAProjectSymbolsWithFilter(byte_symbolFile, ref rootSchemaNodeHandle, byte_symbolFilter, flags, ref errorLine, ref errorPos);
        }

        /// <summary>
        /// Disclaim a handle obtained from outside AGLink.
        /// </summary>
        /// <param name="handle">Handle to release.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_FreeHandle(IntPtr handle)
        {
            return _Native.IAGL_Symbolic_FreeHandle(handle);
        }

        /// <summary>
        /// Saves the symbol structure, its child and all nested children to an AGLink specific symbol file.
        /// </summary>
        /// <param name="rootNodeHandle">Root of the symbol tree to save to the file.</param>
        /// <param name="aglinkSymbolsFile">Save the file to the provided filename/path.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_SaveAGLinkSymbolsToFile(IntPtr rootNodeHandle, string aglinkSymbolsFile)
        {
            // AGLink symbol file paths are encoded with MultiPlatformEncoding.Default, not UTF-8
            // like TIA project paths and filters. The same file path encoding has to be used when
            // loading and when saving.
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(aglinkSymbolsFile, MultiPlatformEncoding.Default);
            return _Native.IAGL_Symbolic_SaveAGLinkSymbolsToFile(rootNodeHandle, byte_symbolFilter);
        }

        /// <summary>
        /// Saves the symbol structure, its child and all nested children to an AGLink specific symbol file.
        /// </summary>
        /// <param name="rootNodeHandle">Root of the symbol tree to save to the file.</param>
        /// <param name="aglinkSymbolsFile">Save the file to the given path and filename.</param>
        /// <param name="symbolFilter">A string containing the filter which matches variables for the variables to be saved.
        /// '*' matches zero or more characters, '?' matches exactly one character.
        /// Example: Variable1* matches Variable10 and Variable10Index. Variable1? only matches Variable10.
        /// Matching characters can be dropped. For example *Var* matches all variable tables containing the character string Var.
        /// The parameter is case sensitive, please refer to AGL_LOWERCASE_FLAG/AGL_UPPERCASE_FLAG/AGL_ANYCASE_FLAG for more detailed filter options.
        /// If this field is empty all nodes are written into the file.</param>
        /// <param name="flags">Refer to AGL_FILTER_FLAGS.</param>
        /// <param name="errorLine">If the filter syntax is erroneous, this parameter returns the line number of the error. Please note that this information is not filled if the filter matches no items.</param>
        /// <param name="errorPos">If the filter syntax is erroneous, this parameter returns the line position of the error. Please note that this information is not filled if the filter matches no items. The pos of the first character is zero.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_SaveAGLinkSymbolsToFileWithFilter(IntPtr rootNodeHandle, string aglinkSymbolsFile, string symbolFilter, AglFilterFlags flags, ref int errorLine, ref int errorPos)
        {
            // The file name and the filter use different encodings: the platform default for the
            // path and UTF-8 for the filter text.
            byte[] byte_symbolFile = Converter.ToNullTerminatedByteArray(aglinkSymbolsFile, MultiPlatformEncoding.Default);
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(symbolFilter, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(rootNodeHandle, byte_symbolFile, byte_symbolFilter, flags, ref errorLine, ref errorPos);
        }

        /// <summary>
        /// Loads an AGLink specific symbol file.
        /// </summary>
        /// <param name="aglinkSymbolsFile">Filename and path of the '.aglnk' symbol file.</param>
        /// <param name="rootNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application's schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadAGLinkSymbolsFromFile(string aglinkSymbolsFile, ref IntPtr rootNodeHandle)
        {
            // This path uses the same MultiPlatformEncoding.Default as the save functions, so a
            // file written there can be found again.
            byte[] byte_symbolFile = Converter.ToNullTerminatedByteArray(aglinkSymbolsFile, MultiPlatformEncoding.Default);
            return _Native.IAGL_Symbolic_LoadAGLinkSymbolsFromFile(byte_symbolFile, ref rootNodeHandle);
        }

        /// <summary>
        /// Loads the symbolic tables stored in a PLC into memory.
        /// </summary>
        /// <param name="connection">PLC connection the function retrieves the symbolic information from.</param>
        /// <param name="rootNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application's schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadAGLinkSymbolsFromPLC(int connection, ref IntPtr rootNodeHandle)
        {
            return _Native.IAGL_Symbolic_LoadAGLinkSymbolsFromPLC(connection, ref rootNodeHandle);
        }

        /// <summary>
        /// Loads the symbolic tables stored in a PLC into memory. With version 5.0 this function is deprecated 
        /// and unless additional layers between the AGLink library and an OPC server implementation are used directly replaced by three specialized functions.
        /// Each successor function actually retrieves specialized informations.
        /// Symbolic_LoadAGLinkSymbolsFromPLC replaces it if only symbolic information is required, AGLink_BroadcastPLCListening sets up the connections to the PLCs (consumes about 3 seconds),
        /// and the SSL data is explicitly requested using AGLink_RequestSSL (consumes addtional 1 second per PLC if not read from the cache).
        /// </summary>
        /// <param name="connection">PLC connection the function retrieves the symbolic information from.</param>
        /// <param name="rootNodeHandle">If the call is successful, this function stores a handle referring to a structure
        /// that contains the loaded symbolic information in this field. The handle can be automatically released by setting the NAGLink object fields
        /// of the application's schema objects to null. Alternatively it is possible to call Symbolic_FreeHandle passing the handle as parameter.</param>
        /// <param name="flags">Specifies information that is retrieved alongside the symbol data. AGLink_RequestSSL and AGLinkr_BroadcastPLCListening are automatically executed by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_LoadAGLinkSymbolsFromPLCEx(int connection, ref IntPtr rootNodeHandle, uint flags)
        {
            return _Native.IAGL_Symbolic_LoadAGLinkSymbolsFromPLCEx(connection, ref rootNodeHandle, flags);
        }

        /// <summary>
        /// Retrieves the number of child nodes of a node handle. If the node handle matches an array the return value is the number of array elements.
        /// If the node handle matches a structure type the amount of children of the structure is provided. If the node handle matches a string all
        /// character elements of the string are provided.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve child count from.</param>
        /// <param name="childCount">Amount of child nodes available for the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetChildCount(IntPtr nodeHandle, ref int childCount)
        {
            return _Native.IAGL_Symbolic_GetChildCount(nodeHandle, ref childCount);
        }

        /// <summary>
        /// Retrieves the child node at a given index. If the node handle matches an array the child node matches the array element at the provided index.
        /// If the node handle matches a struct type the child node matches the struct member at the provided index. If the node handle matches a string
        /// the child node matches the character of the string at the provided index.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve a child from.</param>
        /// <param name="childIndex">Child index of the node that is to be retrieved.</param>
        /// <param name="childNodeHandle">Handle referring to the child object.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetChild(IntPtr nodeHandle, int childIndex, ref IntPtr childNodeHandle)
        {
            return _Native.IAGL_Symbolic_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        /// <summary>
        /// Retrieves the child node with the given name. This function matches only for node handles that match structures and therefore have child
        /// nodes with names. Array and string elements have no explicit name so this function is not applicable.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve a child from.</param>
        /// <param name="childName">Name of the child node that is to be retrieved.</param>
        /// <param name="childNodeHandle">Handle referring to the child object.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetChildByName(IntPtr nodeHandle, string childName, ref IntPtr childNodeHandle)
        {
            // The child name is sent as zero-terminated UTF-8, so it must match the stored name
            // exactly in that encoding.
            byte[] byte_symbolFilter = Converter.ToNullTerminatedByteArray(childName, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_GetChildByName(nodeHandle, byte_symbolFilter, ref childNodeHandle);
        }

        /// <summary>
        /// Retrieves an absolute or relative name of a node handle. Relative in this case matches to the parent node of the corresponding node handle.
        /// </summary>
        /// <param name="nodeHandle">Node from which to retrieve the name.</param>
        /// <param name="nameBuffer">Buffer stores the full or relative name of the node (root or not). For TIA projects string buffers larger than or equal to S7_ALARM_MAX_TEXT_LEN_TIA are required.</param>        
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetName(IntPtr nodeHandle, ref string nameBuffer)
        {
            // The name buffer is fixed at S7_ALARM_MAX_TEXT_LEN_TIA, the size the TIA name note
            // asks for. The native call returns the used length separately.
            byte[] buffer = new byte[S7_ALARM_MAX_TEXT_LEN_TIA];
            int length = 0;
            int result = _Native.IAGL_Symbolic_GetName(nodeHandle, ref buffer, S7_ALARM_MAX_TEXT_LEN_TIA, ref length);
            // nameBuffer is replaced only on success. On error the caller's previous string
            // remains.
            if(result == 0)
                nameBuffer = Converter.ToString(buffer, length, System.Text.Encoding.UTF8);
            return result;
        }
        
        /// <summary>
        /// Retrieves the local offset of a node handle. The local offsets value unites the offset of the node relative to its root node.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the offset from.</param>
        /// <param name="localByteOffset">Byte offset of the node.</param>
        /// <param name="localBitOffset">Bit offset of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetLocalOffset(IntPtr nodeHandle, ref uint localByteOffset, ref uint localBitOffset)
        {
            return _Native.IAGL_Symbolic_GetLocalOffset(nodeHandle, ref localByteOffset, ref localBitOffset);
        }
        
        /// <summary>
        /// Retrieves the symbolic system type of a node handle. All nodes of a symbolic tree have one of the following valid system types: 
        /// SYSTEM_TYPE_BLOCK, SYSTEM_TYPE_INPUT, SYSTEM_TYPE_OUTPUT, SYSTEM_TYPE_FLAG, SYSTEM_TYPE_COUNTER, SYSTEM_TYPE_TIMER or SYSTEM_TYPE_NONE.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the system type from.</param>
        /// <param name="systemType">System type of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetSystemType(IntPtr nodeHandle, ref SystemType systemType)
        {
            return _Native.IAGL_Symbolic_GetSystemType(nodeHandle, ref systemType);
        }

        /// <summary>
        /// Retrieves the symbolic hierarchy type of a node handle. All nodes of a symbolic tree have one of the following valid hierarchy types: 
        /// HIERARCHY_TYPE_ARRAY, HIERARCHY_TYPE_STRING, HIERARCHY_TYPE_STRUCTURE or HIERARCHY_TYPE_SIMPLE.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the hierarchy type from.</param>
        /// <param name="hierarchyType">Hierarchy type of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetHierarchyType(IntPtr nodeHandle, ref HierarchyType hierarchyType)
        {
            return _Native.IAGL_Symbolic_GetHierarchyType(nodeHandle, ref hierarchyType);
        }
        
        /// <summary>
        /// Retrieves the dimension count of an array node handle. The dimension count is the amount of indices needed to access an array element in the array.
        /// </summary>
        /// <param name="arrayNodeHandle">Array node to retrieve the dimension count from.</param>
        /// <param name="dimensionCount">Dimension count of the array node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayDimensionCount(IntPtr arrayNodeHandle, ref int dimensionCount)
        {
            return _Native.IAGL_Symbolic_GetArrayDimensionCount(arrayNodeHandle, ref dimensionCount);
        }
        
        /// <summary>
        /// Retrieves array dimension information for an array node handle. The array dimension information provides the first and last index of the current dimension.
        /// </summary>
        /// <param name="arrayNodeHandle">Array node to retrieve the dimension information from.</param>
        /// <param name="dimension">Dimension to retrieve information from. Please note that AGLink dimensions use a 1-based notation. First dimension is '1'.</param>
        /// <param name="lower">Lower limit of the array dimension.</param>
        /// <param name="upper">Upper limit of the array dimension.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayDimension(IntPtr arrayNodeHandle, int dimension, ref int lower, ref int upper)
        {
            return _Native.IAGL_Symbolic_GetArrayDimension(arrayNodeHandle, dimension, ref lower, ref upper);
        }

        /// <summary>
        /// Retrieves maximum string size for a string node handle.
        /// </summary>
        /// <param name="stringNodeHandle">String node to retrieve the maximum length from.</param>
        /// <param name="stringSize">Maximum amount of characters of the string node. For TIA string sizes larger than or equal to S7_ALARM_MAX_TEXT_LEN_TIA are required.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetMaxStringSize(IntPtr stringNodeHandle, ref int stringSize)
        {
            return _Native.IAGL_Symbolic_GetMaxStringSize(stringNodeHandle, ref stringSize);
        }
        
        /// <summary>
        /// Retrieves the value type of a node. The value type provides information about the data type of a variable.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the value type from.</param>
        /// <param name="valueType">Value type of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetValueType(IntPtr nodeHandle, ref ValueType valueType)
        {
            return _Native.IAGL_Symbolic_GetValueType(nodeHandle, ref valueType);
        }
        
        /// <summary>
        /// Retrieves the type state of a node. The type state expresses whether the type of a node handle is evaluated or not.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the type state from.</param>
        /// <param name="typeState">Type state of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetTypeState(IntPtr nodeHandle, ref TypeState typeState)
        {
            return _Native.IAGL_Symbolic_GetTypeState(nodeHandle, ref typeState);
        }
        
        /// <summary>
        /// Retrieves the segment type of a node. The segment type expresses whether the variable associated with a node is stored in link or in load memory.
        /// </summary>
        /// <param name="nodeHandle">Node to retrieve the segment type from.</param>
        /// <param name="segementType">Segemnt type of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetSegmentType(IntPtr nodeHandle, ref SegmentType segementType)
        {
            return _Native.IAGL_Symbolic_GetSegmentType(nodeHandle, ref segementType);
        }
        
        /// <summary>
        /// Retrieves the permission type of a node. The permission type specifies whether a node is only readable (SYMBOLIC_PERMISSION_READ_ONLY) or readable and writeable (SYMBOLIC_PERMISSION_READ_WRITE).
        /// </summary>
        /// <param name="nodeHandle">Node to  retrieve the permission type from.</param>
        /// <param name="permissionType">Permission type of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetPermissionType(IntPtr nodeHandle, ref PermissionType permissionType)
        {
            return _Native.IAGL_Symbolic_GetPermissionType(nodeHandle, ref permissionType);
        }

        /// <summary>
        /// Escapes characters of the raw string as needed by this library. It adds an opening ('[') and closing (']') bracket to the string and escapes the characters ('[', ']', '\'). Escaped characters consist of two instead of one characters, because the library only accepts the control character '\' followed by the escaped character e.g. "\[".
        /// </summary>
        /// <param name="rawString">String that is to be formatted.</param>
        /// <param name="escapedString">Escaped string. This function allocates the correct buffer size to store the outputted string.</param>
        /// <param name="errorPosition">Position of an invalid character. Invalid characters are non-supported control characters or chars that if escaped lead to a string larger than the provided maximum size.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_EscapeString(string rawString, ref string escapedString, ref int errorPosition)
        {
            byte[] byte_rawString = Converter.ToNullTerminatedByteArray(rawString, System.Text.Encoding.UTF8);
            // The buffer size covers the worst case. Every byte can double when escaped, and two
            // brackets plus a terminator are added. Example: "a]b" gives 4 bytes with its
            // terminator, so the buffer is 4*2+1 = 9. The worst case for 3 characters is 3*2 + 2 +
            // 1 = 9.
            byte[] escapedStringsBuffer = new byte[(byte_rawString.Length * 2) + 1];

            int result = _Native.IAGL_Symbolic_EscapeString(byte_rawString, ref escapedStringsBuffer, escapedStringsBuffer.Length, ref errorPosition);
            // On failure escapedString keeps its previous value. Only errorPosition may have been
            // set by the native side.
            if(result == 0)
                escapedString = Converter.ToString(escapedStringsBuffer, System.Text.Encoding.UTF8);

            return result;
        }

        /// <summary>
        /// Escapes characters of the raw string as needed by this library. It adds an opening ('[') and closing (']') bracket to the string and escapes the characters ('[', ']', '\'). Escaped characters consist of two instead of one characters, because the library only accepts the control character '\' followed by the escaped character e.g. "\[".
        /// </summary>
        /// <param name="rawString">String that is to be formatted.</param>
        /// <param name="escapedString">Escaped string read from the storage buffer.</param>
        /// <param name="escapedStringMaxSize">Maximum character size of the escaped string storage buffer.</param>
        /// <param name="errorPosition">Position of an invalid character. Invalid characters are non-supported control characters or chars that if escaped exceed the provided maximum size.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_EscapeString(string rawString, ref string escapedString, int escapedStringMaxSize, ref int errorPosition)
        {
            byte[] byte_rawString = Converter.ToNullTerminatedByteArray(rawString, System.Text.Encoding.UTF8);
            // Here the caller decides the capacity. If the escaped text does not fit, the native
            // call reports the position through errorPosition instead of writing past
            // escapedStringMaxSize.
            byte[] escapedStringsBuffer = new byte[escapedStringMaxSize];

            int result = _Native.IAGL_Symbolic_EscapeString(byte_rawString, ref escapedStringsBuffer, escapedStringMaxSize, ref errorPosition);
            if(result == 0)
                escapedString = Converter.ToString(escapedStringsBuffer, System.Text.Encoding.UTF8);

            return result;
        }

        /// <summary>
        /// Retrieves a subnode of a corresponding node handle. Formerly known as Symbolic_GetLocalOffsetByPath.
        /// </summary>
        /// <param name="nodeHandle">Node handle representing the parent of the child node that is to be found.</param>
        /// <param name="itemPath">Representation of the child node. See AGLink manual for details. It is encouraged to use multiple getter functions instead of a single call to this function for performance and stability reasons.</param>
        /// <param name="foundNodeHandle">Handle referring to a child node of the input node.</param>
        /// <param name="errorPosition">Position of an invalid character. Invalid characters are non-supported control characters or chars that if escaped exceed the provided maximum size.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetNodeByPath(IntPtr nodeHandle, string itemPath, ref IntPtr foundNodeHandle, ref int errorPosition)
        {
            byte[] byte_itemPath = Converter.ToNullTerminatedByteArray(itemPath, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_GetNodeByPath(nodeHandle, byte_itemPath, ref foundNodeHandle, ref errorPosition);
        }

        /// <summary>
        /// Retrieves the index size of an index array node. Each array element can be accessed via an index array. The index size is the amount of integers that an index array consists of.
        /// </summary>
        /// <param name="indexNodeHandle">Index array node handle from which the size is to be retrieved.</param>
        /// <param name="indexSize">Amount of integers an index array consists of.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetIndexSize(IntPtr indexNodeHandle, ref uint indexSize)
        {
            // The native call fills a pointer-sized unsigned value.
            System.UIntPtr idxSize = new System.UIntPtr();
            int retVal = _Native.IAGL_Symbolic_GetIndexSize(indexNodeHandle, ref idxSize);
            // ToUInt32 throws OverflowException when the pointer-sized value exceeds the uint
            // range on a 64-bit process.
            indexSize = idxSize.ToUInt32();
            return retVal;
        }

        /// <summary>
        /// Retrieves the value of an index in an index array.
        /// </summary>
        /// <param name="indexNodeHandle">Index array node from which the value is to be retrieved.</param>
        /// <param name="element">Position in the index array, must be &lt;= <see cref="Symbolic_GetIndexSize"/>.</param>
        /// <param name="value">Value at specific position.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetIndex(IntPtr indexNodeHandle, int element, ref int value)
        {
            return _Native.IAGL_Symbolic_GetIndex(indexNodeHandle, element, ref value);
        }

        /// <summary>
        /// Retrieves the value for an array element that is accessed via its linear index. Because some dynamic arrays can have more than max(uint) array elements the linear index is a 64bit integer but no member of an AGLLS_SCHEMA_NODE.
        /// </summary>
        /// <param name="indexNodeHandle">Index array node from which the value is to be retrieved.</param>
        /// <param name="value">Linear index of an array index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetLinearIndex(IntPtr indexNodeHandle, ref uint value)
        {
            // The linear index arrives as a pointer-sized unsigned value. It is 64 bits wide in a
            // 64-bit process.
            System.UIntPtr idxValue = new System.UIntPtr();
            int retVal = _Native.IAGL_Symbolic_GetLinearIndex(indexNodeHandle, ref idxValue);
            // On a 64-bit process, values above uint.MaxValue make ToUInt32 throw
            // OverflowException instead of being truncated.
            value = idxValue.ToUInt32();
            return retVal;
        }

        /// <summary>
        /// Retrieves the number of elements in an array. The number of elements is equivalent to the product of the array's sizes in all of the dimensions.
        /// </summary>
        /// <param name="arrayNodeHandle">Array node which is used to retrieve the number of elements.</param>
        /// <param name="elementCount">Amount of elements in an array.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayElementCount(IntPtr arrayNodeHandle, ref int elementCount)
        {
            return _Native.IAGL_Symbolic_GetArrayElementCount(arrayNodeHandle, ref elementCount);
        }

        /// <summary>
        /// Performs recursive expansion of array/structure elements contained in the node handle. A node handle that is expanded provides direct access to its elements through the getter functions.
        /// </summary>
        /// <param name="nodeHandle">Handle to node to expand</param>
        /// <param name="depth">if zero, the only expanded nodes are those that are structures or arrays of structures. If 1, structures and arrays of structures are expanded once. If n, structures and arrays of structures are expanded n times.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_Expand(IntPtr nodeHandle, int depth)
        {
            return _Native.IAGL_Symbolic_Expand(nodeHandle, depth);
        }

        /// <summary>
        /// Performs recursive collapse of array/structure elements contained in the node handle. A node handle that is collapsed does not provide direct access to its elements through the getter functions. It equals a byte array buffer only covering the structure size at most.
        /// </summary>
        /// <param name="nodeHandle">Handle to node to collapse</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_Collapse(IntPtr nodeHandle)
        {
            return _Native.IAGL_Symbolic_Collapse(nodeHandle);
        }

        /// <summary>
        /// Retrieves the system scope of a node. The system scope is an internal hint by AGLink for memory handling purposes.
        /// </summary>
        /// <param name="nodeHandle">Node from which the information shall be retrieved.</param>
        /// <param name="systemType">The system scope of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetSystemScope(IntPtr nodeHandle, ref SystemType systemType)
        {
            return _Native.IAGL_Symbolic_GetSystemScope(nodeHandle, ref systemType);
        }

        /// <summary>
        /// Retrieves the system type state of a node. The system type state describes whether it is possible to access a node's underlying system data (e.g. directly connected to the PLC).
        /// </summary>
        /// <param name="nodeHandle">Node from which the information shall be retrieved.</param>
        /// <param name="systemTypeState">The system type state of the node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetSystemTypeState(IntPtr nodeHandle, ref SystemTypeState systemTypeState)
        {
            return _Native.IAGL_Symbolic_GetSystemTypeState(nodeHandle, ref systemTypeState);
        }

        /// <summary>
        /// Creates an access to a symbolic node. Consider using the provided simpler wrappers instead.
        /// </summary>
        /// <param name="nodeHandle">Node for which an access needs to be created.</param>
        /// <param name="accessHandle">Pointer to access for the symbolic node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateAccess(IntPtr nodeHandle, ref IntPtr accessHandle)
        {
            return _Native.IAGL_Symbolic_CreateAccess(nodeHandle, ref accessHandle);
        }

        /// <summary>
        /// Creates an access to a symbolic node. Shorthand for getting the parent node via path and creating an access with it, which is regularly abstracted with *Drive_Read/Write* calls.
        /// </summary>
        /// <param name="parentNodeHandle">Schema root of the application or another node matching the expected parent node of the node that is to be accessed.</param>
        /// <param name="itemPath">Path on which the child node is to be found.</param>
        /// <param name="accessHandle">Pointer to access for the symbolic node.</param>
        /// <param name="errorPosition">If the call is not successful, this parameter returns the position of the first invalid character in the variable's description.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateAccessByPath(IntPtr parentNodeHandle, string itemPath, ref IntPtr accessHandle, ref int errorPosition)
        {
            byte[] byte_itemPath = Converter.ToNullTerminatedByteArray(itemPath, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_CreateAccessByPath(parentNodeHandle, byte_itemPath, ref accessHandle, ref errorPosition);
        }

        /// <summary>
        /// Gets access to data storage structure type used by most AGLink functions.
        /// </summary>
        /// <param name="nodeHandle">Node handle referring to the underlying data for which a data storage structure is to be retrieved.</param>
        /// <param name="dataRW">Data storage structure used by most AGLink functions.</param>
        /// <param name="size">Size that is referred to by the IDATA_RW40 parameter. As most AGLink functions demand the least amount of data this is reported. For details please have a look at the *AGL4_IDATA_RW40.h* header file.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_Get_DATA_RW40(IntPtr nodeHandle, ref DATA_RW40 dataRW, ref int size)
        {
            return _Native.IAGL_Symbolic_Get_DATA_RW40(nodeHandle, ref dataRW, ref size);
        }

        /// <summary>
        /// Gets access to data storage structure type used by most AGLink functions.
        /// </summary>
        /// <param name="nodeHandle">Node handle referring to the underlying data for which a data storage structure is to be retrieved.</param>
        /// <param name="itemPath">Relative path to the node handles root node.</param>
        /// <param name="dataRW">Data storage structure used by most AGLink functions.</param>
        /// <param name="errorPosition">If the call is not successful, this parameter returns the position of the first invalid character in the item path.</param>
        /// <param name="size">Size that is referred to by the IDATA_RW40 parameter. As most AGLink functions demand the least amount of data this is reported. For details please have a look at the *AGL4_IDATA_RW40.h* header file.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_Get_DATA_RW40_ByPath(IntPtr nodeHandle, string itemPath, ref DATA_RW40 dataRW, ref int errorPosition, ref int size)
        {
            byte[] byte_itemPath = Converter.ToNullTerminatedByteArray(itemPath, System.Text.Encoding.UTF8);
            return _Native.IAGL_Symbolic_Get_DATA_RW40_ByPath(nodeHandle, byte_itemPath, ref dataRW, ref errorPosition, ref size);            
        }

        /// <summary>
        /// Retrieves the type of a node that is not like a string, array or a structure. It retrieves information about the underlying data, e.g. whether the node is Int32 or UInt16.
        /// </summary>
        /// <param name="nodeHandle">Node for which to retrieve the underlying type of.</param>
        /// <param name="typeNodeHandle">Handle to the type node.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetType(IntPtr nodeHandle, ref IntPtr typeNodeHandle)
        {
            return _Native.IAGL_Symbolic_GetType(nodeHandle, ref typeNodeHandle);
        }
        
        /// <summary>
        /// Gets the size of the memory buffer of an access object. This size also covers potentially aligned data as a result of using expanded nodes.
        /// </summary>
        /// <param name="accessHandle">Access from which to retrieve the memory buffer size.</param>
        /// <param name="bufferSize">Size of the memory buffer.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferSize(IntPtr accessHandle, ref int bufferSize)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferSize(accessHandle, ref bufferSize);
        }
        
        /// <summary>
        /// Gets the element size of an element at a specified position / index of an access object memory buffer. An access object memory buffer is a simple byte buffer. The content is casted to a value if a getter/setter for an access object is called. This element size is different from the size that is required to cover the whole memory buffer. Elements can be aligned, e.g. one UInt8 value occupies 4 bytes of memory on most systems.
        /// </summary>
        /// <param name="accessHandle">Access from which to retrieve the element size of an element in the memory buffer.</param>
        /// <param name="elementSize">Size of an element at a specific position in the memory buffer.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferElementSize(IntPtr accessHandle, ref int elementSize)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferElementSize(accessHandle, ref elementSize);
        }
        
        /// <summary>
        /// Retrieves the integer representation of a string size.
        /// </summary>
        /// <param name="accessHandle">Access from which to retrieve the string size if the access represents a string element.</param>
        /// <param name="stringSize">String size of the string access.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessStringSize(IntPtr accessHandle, ref int stringSize)
        {
            return _Native.IAGL_Symbolic_GetAccessStringSize(accessHandle, ref stringSize);
        }

        /// <summary>
        /// Retrieves the element count of the access. The element count is the number of values stored in the memory buffer.
        /// </summary>
        /// <param name="accessHandle">Access of which to retrieve the element count.</param>
        /// <param name="elementCount">Element count of the access.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferElementCount(IntPtr accessHandle, ref int elementCount)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferElementCount(accessHandle, ref elementCount);
        }

        /// <summary>
        /// Retrieves the symbolic system type of an access object. All accesses have one of the following valid system types: SYSTEM_TYPE_BLOCK, SYSTEM_TYPE_INPUT, SYSTEM_TYPE_OUTPUT, SYSTEM_TYPE_FLAG, SYSTEM_TYPE_COUNTER, SYSTEM_TYPE_TIMER or SYSTEM_TYPE_NONE.
        /// </summary>
        /// <param name="accessHandle">Access from which to retrieve the system type.</param>
        /// <param name="systemType">System type of the access.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessElementSystemType(IntPtr accessHandle, ref SystemType systemType)
        {
            return _Native.IAGL_Symbolic_GetAccessElementSystemType(accessHandle, ref systemType);
        }
        
        /// <summary>
        /// Retrieves the value type of an access. The value type provides information about the data type of a variable.
        /// </summary>
        /// <param name="accessHandle">Access from which to retrieve the value type.</param>
        /// <param name="valueType">Value type of the access.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessElementValueType(IntPtr accessHandle, ref ValueType valueType)
        {
            return _Native.IAGL_Symbolic_GetAccessElementValueType(accessHandle, ref valueType);
        }

        /// <summary>
        /// Converts an index array into a linear index of an array. An index array is an array on its own and is used to access single elements in an array, e.g. the index array [0, 0] refers to the first element of a 2D array. Please refer to Symbolic_GetLinearIndex on more information about why an AGLink specific index value is required.
        /// </summary>
        /// <param name="arrayNodeHandle">Array of which to retrieve the linear index.</param>
        /// <param name="index">Index array pointer. An index array contains constant (know at index array compile time) and variable elements (loop variable) to access multi-dimensional array elements.</param>
        /// <param name="indexCount">Size of the index array in bytes.</param>
        /// <param name="linearIndex">Linear index of an array based on the conversion of an index array to a value.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayIndexAsLinearIndex(IntPtr arrayNodeHandle, int[] index, int indexCount, ref int linearIndex)
        {
            return _Native.IAGL_Symbolic_GetArrayIndexAsLinearIndex(arrayNodeHandle, index, indexCount, ref linearIndex);
        }

        /// <summary>
        /// Converts an index array into a linear index of an array. An index array is an array on its own and is used to access single elements in an array, e.g. the index array [0, 0] refers to the first element of a 2D array. Please refer to Symbolic_GetLinearIndex on more information about why an AGLink specific index value is required.
        /// </summary>
        /// <param name="arrayNodeHandle">Array of which to retrieve the linear index.</param>
        /// <param name="index">Index array pointer. An index array contains constant (know at index array compile time) and variable elements (loop variable) to access multi-dimensional array elements.</param>
        /// <param name="linearIndex">Linear index of an array based on the conversion of an index array to a value.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayIndexAsLinearIndex(IntPtr arrayNodeHandle, int[] index, ref int linearIndex)
        {
            // index.Length is used as the count, so a null index throws NullReferenceException
            // here and does not return an error code.
            return _Native.IAGL_Symbolic_GetArrayIndexAsLinearIndex(arrayNodeHandle, index, index.Length, ref linearIndex);
        }
        
        /// <summary>
        /// Converts an index array value into an index array. Please refer to Symbolic_GetLinearIndex to get more information on why an AGLink specific index value is required.
        /// </summary>
        /// <param name="arrayNodeHandle">Array of which to retrieve the linear index.</param>
        /// <param name="linearIndex">Linear index that is to be converted into an index array.</param>
        /// <param name="index">Index array pointer. An index array contains constant (know at index array compile time) and variable elements (loop variable) to access multi-dimensional array elements. Please make sure that this buffer is larger than the dimension count of the array.</param>
        /// <param name="maxIndexCount">Size of the index array in bytes.</param>
        /// <param name="indexCount">Amount of valid index elements in the index array.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayLinearIndexAsIndex(IntPtr arrayNodeHandle, int linearIndex, int[] index, int maxIndexCount, ref int indexCount)
        {
            return _Native.IAGL_Symbolic_GetArrayLinearIndexAsIndex(arrayNodeHandle, linearIndex, index, maxIndexCount, ref indexCount);
        }

        /// <summary>
        /// Converts an index array value into an index array. Please refer to Symbolic_GetLinearIndex to get more information on why an AGLink specific index value is required.
        /// </summary>
        /// <param name="arrayNodeHandle">Array of which to retrieve the linear index.</param>
        /// <param name="linearIndex">Linear index that is to be converted into an index array.</param>
        /// <param name="index">Index array pointer. An index array contains constant (know at index array compile time) and variable elements (loop variable) to access multi-dimensional array elements.</param>
        /// <param name="indexCount">Amount of valid index elements in the index array.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetArrayLinearIndexAsIndex(IntPtr arrayNodeHandle, int linearIndex, int[] index, ref int indexCount)
        {
            // The buffer capacity passed on is index.Length. A null index throws before the native
            // call.
            return _Native.IAGL_Symbolic_GetArrayLinearIndexAsIndex(arrayNodeHandle, linearIndex, index, index.Length, ref indexCount);
        }

        /// <summary>
        /// Creates a new access to an array element according to the provided linear index. Afterwards it is possible to read/write the whole array.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="linearIndex">Index value describing the array element to create the access for. Linear index needs to be positive.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayAccessByLinearIndex(IntPtr arrayNodeHandle, int linearIndex, ref IntPtr accessHandle)
        {
            return _Native.IAGL_Symbolic_CreateArrayAccessByLinearIndex(arrayNodeHandle, linearIndex, ref accessHandle);

        }

        /// <summary>
        /// Creates an access to a range of elements in an array. The range starts at the provided index.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="linearIndex">Index value describing the array element that is the first element of the range. Linear index needs to be positive.</param>
        /// <param name="count">Amount of elements of the array that is to be covered by the access.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayRangeAccessByLinearIndex(IntPtr arrayNodeHandle, int linearIndex, int count, ref IntPtr accessHandle)
        {
            return _Native.IAGL_Symbolic_CreateArrayRangeAccessByLinearIndex(arrayNodeHandle, linearIndex, count, ref accessHandle);

        }

        /// <summary>
        /// Creates a new access to an array element according to the provided index.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="index">Index values describing the array element to create the access for.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayAccessByIndex(IntPtr arrayNodeHandle, int[] index, ref IntPtr accessHandle)
        {
            // This overload takes its count from index.Length, so a null index is rejected first
            // with a parameter error and never reaches the native call.
            if(index == null)
                return AGL40_PARAMETER_ERROR;
            return _Native.IAGL_Symbolic_CreateArrayAccessByIndex(arrayNodeHandle, index, index.Length, ref accessHandle);
        }

        /// <summary>
        /// Creates a new access to an array element according to the provided index.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="index">Index values describing the array element to create the access for.</param>
        /// <param name="indexCount">Amount of elements in the provided index array.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayAccessByIndex(IntPtr arrayNodeHandle, int[] index, int indexCount, ref IntPtr accessHandle)
        {
            // The caller-supplied indexCount is passed through as given. It has to match the
            // number of valid entries in index.
            return _Native.IAGL_Symbolic_CreateArrayAccessByIndex(arrayNodeHandle, index, indexCount, ref accessHandle);
        }

        /// <summary>
        /// Creates an access to a range of elements in an array. The range starts at the position pointed by the provided index.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="index">Index values describing the array element that is the first element of the range.</param>
        /// <param name="count">Amount of elements of the array that is to be covered by the access.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayRangeAccessByIndex(IntPtr arrayNodeHandle, int[] index, int count, ref IntPtr accessHandle)
        {
            // The count comes from index.Length, so null is rejected with a parameter error before
            // the native call.
            if(index == null)
                return AGL40_PARAMETER_ERROR;
            return _Native.IAGL_Symbolic_CreateArrayRangeAccessByIndex(arrayNodeHandle, index, index.Length, count, ref accessHandle);
        }

        /// <summary>
        /// Creates an access to a range of elements in an array. The range starts at the position pointed by the provided index.
        /// </summary>
        /// <param name="arrayNodeHandle">Handle to an existing array node for which an access is to be created for.</param>
        /// <param name="index">Index values describing the array element that is the first element of the range.</param>
        /// <param name="indexCount">Amount of elements in the provided index array.</param>
        /// <param name="count">Amount of elements of the array that is to be covered by the access.</param>
        /// <param name="accessHandle">Pointer to an IAGLLSX_ACCESS structure created by this function.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_CreateArrayRangeAccessByIndex(IntPtr arrayNodeHandle, int[] index, int indexCount, int count, ref IntPtr accessHandle)
        {
            return _Native.IAGL_Symbolic_CreateArrayRangeAccessByIndex(arrayNodeHandle, index, indexCount, count, ref accessHandle);
        }

        // Getters / Setters for IAGLLSX_ACCESS handles
        // Rather than having to handle an IDATA_RW40 pointer the library was tweaked to generate IAGLLSX_ACCESS pointer handles that abstract from byte buffers and the required IDATA_RW40 callbacks.
        // Instead of performing the required array element indexing, casting and aligning on its own these functions can be used to more easily manage device I/Os and PLC accesses.

        /// <summary>
        /// Retrieves the stored 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Byte value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt8(IntPtr accessHandle, byte[] buffer, int element, ref byte value)
        {
            // The buffer length is taken from buffer.Length. A null buffer throws
            // NullReferenceException here and does not return an error code. The same holds for
            // every getter overload without a bufferLen argument.
            return _Native.IAGL_Symbolic_GetAccessBufferUInt8(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Byte value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref byte value)
        {
            // bufferLen is passed on unchecked. It tells the native side how many bytes of buffer
            // it may read.
            return _Native.IAGL_Symbolic_GetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt16(IntPtr accessHandle, byte[] buffer, int element, ref ushort value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt16(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ushort value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt32(IntPtr accessHandle, byte[] buffer, int element, ref uint value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt32(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref uint value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt64(IntPtr accessHandle, byte[] buffer, int element, ref ulong value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt64(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">UInt64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferUInt64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ulong value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">SByte value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt8(IntPtr accessHandle, byte[] buffer, int element, ref sbyte value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt8(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">SByte value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref sbyte value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt16(IntPtr accessHandle, byte[] buffer, int element, ref short value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt16(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref short value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt32(IntPtr accessHandle, byte[] buffer, int element, ref int value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt32(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref int value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt64(IntPtr accessHandle, byte[] buffer, int element, ref long value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt64(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>        
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Int64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferInt64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref long value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Float32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferFloat32(IntPtr accessHandle, byte[] buffer, int element, ref Single value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferFloat32(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 4 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Float32 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferFloat32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref Single value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Float64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferFloat64(IntPtr accessHandle, byte[] buffer, int element, ref Double value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferFloat64(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the stored 8 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Float64 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferFloat64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref Double value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Char8 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferChar8(IntPtr accessHandle, byte[] buffer, int element, ref Byte value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferChar8(accessHandle, buffer, buffer.Length, element, ref value);
        }

        /// <summary>
        /// Retrieves the 1 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Char8 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferChar8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref Byte value)
        {
            return _Native.IAGL_Symbolic_GetAccessBufferChar8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// Retrieves the 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Char16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferChar16(IntPtr accessHandle, byte[] buffer, int element, ref Char value)
        {
            // The native side takes a 16-bit unsigned value and not a char. Passing a ushort gives
            // a fixed 2-byte layout regardless of how char would be marshalled. The incoming value
            // is passed in as the initial value.
            ushort internalValue = value;
            int result = _Native.IAGL_Symbolic_GetAccessBufferChar16(accessHandle, buffer, buffer.Length, element, ref internalValue);            

            // The 16-bit code unit is converted back to char directly, with no encoding step.
            value = (Char)internalValue;
            return result;
        }

        /// <summary>
        /// Retrieves the 2 byte value from the byte buffer of an IAGLLSX_ACCESS structure.
        /// </summary>
        /// <param name="accessHandle">Access node from which the access handle is to be retrieved. For details please refer to the Symbolic_CreateAccess* function family.</param>
        /// <param name="buffer">Pointer to the memory buffer on which the value is to be accessed.</param>
        /// <param name="bufferLen">Length of the memory buffer pointer.</param>
        /// <param name="element">Index of an element in the access buffer.</param>
        /// <param name="value">Char16 value of the memory buffer at the specified index.</param>
        /// <returns>AGL4Error codes returned by this function.</returns>
        public static int Symbolic_GetAccessBufferChar16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref Char value)
        {
            // A ushort is used for the same reason as in the other overload: it keeps the
            // exchanged value at exactly 2 bytes.
            ushort internalValue = value;
            int result = _Native.IAGL_Symbolic_GetAccessBufferChar16(accessHandle, buffer, bufferLen, element, ref internalValue);

            value = (Char)internalValue;
            return result;
        }
        #endregion
    }
}
