using System;
using System.Runtime.InteropServices;
using System.Text;
using Melrelio.AGLink.AGL4_Class;



namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        /// <Summary>
        /// Provides process internal information including the length of NC-Declarations from DDE Item. 
        /// </Summary>
        [Obsolete("NCK_GetNCKDataRWByNCDDEItem() is deprecated. See NCK_Symbolic_Load() and others.")]
        public static int NCK_GetNCKDataRWByNCDDEItem(string Item, ref NckDataRW RW, out int ErrorPosition)
        {
            // ErrorPosition is assigned up front because an out parameter must be set on every
            // path; the value the native call reports replaces it below.
            ErrorPosition = 0;

            // convert struct NckDataRW to NckDataRW_ (blittable structure)
            NckDataRW_ rw = Converter.ToUnmanagedNCKDataRwWithZeroBuff(RW);

            // alloc unmanaged memory for item string
            byte[] item = Converter.ToNullTerminatedByteArray(Item, MultiPlatformEncoding.Default);
            // The converted struct is pinned so that the native call can write the declaration
            // data straight into it; the handle is released at the end of the method whichever way
            // the call went.
            GCHandle handleRw = NativeMemoryFunctions.DebugAlloc(rw, GCHandleType.Pinned);

            int errPos = 0;
            int result = _Native.IAGL_NCK_GetNCKDataRWByNCDDEItem(item, handleRw.AddrOfPinnedObject(), ref errPos);

            // The error position is passed back on failure as well as on success, so callers can
            // find where the item string was rejected.
            ErrorPosition = errPos;
            // RW is only overwritten when the native call returns 0; on any other result the
            // caller's struct stays exactly as it was passed in.
            if (result == 0)
            {
                // Converting structs NckDataRW_ to NckDataRW need memory-dependend pointers:
                // int (void*)Buff //NckDataRW_
                // ^   ^
                // |   |____buff native pointer (init in C# with AllocHGlobal(BuffLen))
                // |___Buff is the pointer to a byte array

                // We can't copy them directly, because the memory referedenced by Buff in NckDataRW
                // also needs to be copied to a unmanaged memory object (we can't access the mem of target object)
                rw = (NckDataRW_)handleRw.Target;
                // The pinned object is read back through handleRw.Target because the native side
                // filled that boxed copy, not the local rw variable.
                RW = Converter.ToManagedNCKDataRw(rw);
            }

            // The handle is freed on both success and failure, so nothing from this call outlives
            // the method.
            NativeMemoryFunctions.DebugFree(handleRw);

            return result;
        }

        /// <summary>
        /// Convenience overload that treats the whole array as alarm data; a null buffer throws
        /// here, before any native call is made.
        /// </summary>
        public static int NCK_ExtractNckAlarm(byte[] buffer, out NCKAlarm nckAlarm)
        {
            return NCK_ExtractNckAlarm(buffer, buffer.Length, out nckAlarm);
        }

        /// <summary>
        /// bufferSize is passed to the native side on its own, so it can be smaller than
        /// buffer.Length when only the front of the array holds alarm data.
        /// </summary>
        public static int NCK_ExtractNckAlarm(byte[] buffer, int bufferSize, out NCKAlarm nckAlarm)
        {
            NCKAlarm_ nckAlarm_ = new NCKAlarm_();

            // The native call fills a blittable NCKAlarm_, which is then converted into the
            // managed type.
            int result = _Native.IAGL_NCK_ExtractNckAlarm(buffer, bufferSize, ref nckAlarm_);
            if (result == 0)
            {
                // convert to managed struct
                nckAlarm = Converter.ToManagedNckAlarm(nckAlarm_);
            }
            else
            {
                // On any non-zero result the out value is null, so callers must check the return
                // code before they touch nckAlarm.
                nckAlarm = null;
            }

            return result;
        }
        #region NCK Read/Write

        /// <summary>
        /// asynchronous
        /// Reads a mix of NCK variables (MPF::PROG_EVENT, _N_MSG, _N_ETP, _N_ETPAR, _N_EQP, PROTOCOL).
        /// NCK function 157.        
        /// </summary>
        [Obsolete("NCK_ReadMixEx() is deprecated. Use NCK_ReadOptReadMixEx() instead.")]
        public static int NCK_ReadMixEx(int ConnNr, ref NckDataRW[] Buff, int Timeout)
        {
            // The call is asynchronous when Timeout <= 0 and the native call accepted it (result
            // >= 0); every other combination is handled synchronously below.
            int result = 0;

            // convert struct NckDataRW to NckDataRW_ (blittable structure)
            NckDataRW_[] rws = NCK_Inner_ConvertToNativeStructure(Buff);

            // pin pointer to the array of NckDataRW_ structs
            GCHandle arrayHandle = NativeMemoryFunctions.DebugAlloc(rws, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side works on the pinned NckDataRW_ array, so that array has to stay
            // pinned until the job completes. For an asynchronous call that is after this method
            // returns.
            result = _Native.IAGL_NCK_ReadMixEx(ConnNr, arrayHandle.AddrOfPinnedObject(), Buff.Length, Timeout, key);

            // In the asynchronous case ownership of the pinned array passes to MemoryManager under
            // this key. It must not be freed here, because the native side may still be writing
            // into it.
            if (Timeout <= 0 && result >= 0)
            {
                // Add to asynchron memory queue when the function is called asynchronously
                MemoryManager.AddJob(key, FunctionType.NCK_ReadMixEx, result, ConnNr, arrayHandle);
            }
            else
            {
                // NCK_ReadMixEx is synchron (timeout > 0): convert unmanaged NckDataRW_ array 
                // back to managed code and free unmanaged memory
                NCK_Inner_ConvertStructuresIfPossible(result, arrayHandle, ref Buff);
                // Frees the unmanaged Buff of every element as well as the pinned array; Buff has
                // already been copied back by the line above when result was 0.
                NCK_Inner_FreeMemory(arrayHandle, rws);
            }

            return result;
        }

        /// <summary>
        /// asynchronous
        /// Writes a mix of NCK variables (MPF::_N_PROTOCOL(SYU_PROT_IBN_EXT_SETTINGS)     )
        /// NCK function 139.        
        /// </summary>
        [Obsolete("NCK_WriteMixEx() is deprecated. Use NCK_WriteOptWriteMixEx() instead.")]
        public static int NCK_WriteMixEx(int ConnNr, ref NckDataRW[] Buff, int Timeout)
        {
            // Same async/sync split as NCK_ReadMixEx, but here the synchronous branch depends on
            // result and not only on Timeout.
            int result = 0;

            // convert struct NckDataRW to NckDataRW_ (blittable structure)
            NckDataRW_[] rws = NCK_Inner_ConvertToNativeStructure(Buff);

            // pin pointer to the array of NckDataRW_ structs
            GCHandle arrayHandle = NativeMemoryFunctions.DebugAlloc(rws, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Buff.Length is passed as the element count, so the native side sees exactly the
            // structures converted above.
            result = _Native.IAGL_NCK_WriteMixEx(ConnNr, arrayHandle.AddrOfPinnedObject(), Buff.Length, Timeout, key);    
            
            // When accepted asynchronously, MemoryManager takes over the pinned array and frees it
            // once the job under this key finishes.
            if (Timeout <= 0 && result >= 0)
            {
                // Add to asynchron memory queue when the function is called asynchronously
                MemoryManager.AddJob(key, FunctionType.NCK_WriteMixEx, result, ConnNr, arrayHandle);
            }
            else if (result == 0)
            {
                // NCK_WriteMixEx is synchron (result == 0): convert unmanaged NckDataRW_ array 
                // back to managed code and free unmanaged memory

                rws = (NckDataRW_[])arrayHandle.Target;
                // On synchronous success each element is copied back and its unmanaged Buff is
                // released within the same pass, so each buffer is read before it is freed.
                for (int i = 0; i < Buff.Length; ++i)
                {
                    // The converted value replaces the caller's element, so the ref array reflects
                    // what the native side left in each structure.
                    Buff[i] = Converter.ToManagedNCKDataRw(rws[i]);
                    // Each element's unmanaged Buff was allocated during the conversion to
                    // NckDataRW_ and belongs to this call.
                    NativeMemoryFunctions.FreeHGlobal(rws[i].Buff);
                }
                // The pin is dropped only after every element has been read through
                // arrayHandle.Target.
                NativeMemoryFunctions.DebugFree(arrayHandle);
            }
            else 
            {
                // write error of synchron function call: free allocated memory
                NativeMemoryFunctions.DebugFree(arrayHandle);
            }

            // Negative results are error codes; for an asynchronous call a non-negative result
            // identifies the queued job.
            return result;
        }

        /// <summary>
        /// Follows the same async/sync pattern as NCK_ReadMixEx, with FunctionType.NCK_CheckVarSize
        /// used as the job type.
        /// </summary>
        public static int NCK_CheckVarSize(int ConnNr, ref NckDataRW[] Buff, int Timeout)
        {
            // Buff must be non-null with each BuffLen no larger than its array, otherwise the
            // conversion below throws before anything is pinned.
            int result = 0;

            // convert struct NckDataRW to NckDataRW_ (blittable structure)
            NckDataRW_[] rws = NCK_Inner_ConvertToNativeStructure(Buff);

            // pin pointer to the array of NckDataRW_ structs
            GCHandle arrayHandle = NativeMemoryFunctions.DebugAlloc(rws, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native call sees the pinned NckDataRW_ array and its element count, taken from
            // Buff.Length.
            result = _Native.IAGL_NCK_CheckVarSize(ConnNr, arrayHandle.AddrOfPinnedObject(), Buff.Length, Timeout, key);

            // An accepted asynchronous call leaves the pinned array with MemoryManager, keyed for
            // a later NCK_InterruptEx.
            if (Timeout <= 0 && result >= 0)
            {
                // Add to asynchron memory queue when the function is called asynchronously
                MemoryManager.AddJob(key, FunctionType.NCK_CheckVarSize, result, ConnNr, arrayHandle);
            }
            else
            {
                // NCK_CheckVarSize is synchron (timeout > 0): convert unmanaged NckDataRW_ array 
                // back to managed code and free unmanaged memory
                NCK_Inner_ConvertStructuresIfPossible(result, arrayHandle, ref Buff);
                // Synchronous path: the unmanaged buffers and the pin are released whether the
                // call succeeded or not.
                NCK_Inner_FreeMemory(arrayHandle, rws);
            }

            return result;
        }

        #region Private Inner NCK Functions
        /// <summary>
        /// Builds the blittable array one element at a time. Each element gets its own unmanaged
        /// Buff from Converter.ToUnmanagedNCKDataRw, and the caller owns those buffers.
        /// </summary>
        private static NckDataRW_[] NCK_Inner_ConvertToNativeStructure(NckDataRW[] Buff)
        {
            // convert NckDataRW structure to unmanaged code
            NckDataRW_[] rws = new NckDataRW_[Buff.Length];
            // Elements are checked in order, so an exception at index i means elements 0..i-1 have
            // already been allocated.
            for (int i = 0; i < Buff.Length; ++i)
            {
                // Test if the array from Buff.Buff is not null and BuffLen < Buff.Buff.Length

                if (Buff[i].Buff == null || Buff[i].BuffLen > Buff[i].Buff.Length)
                {
                    // free memory (allocated memory needed to call this synchron ae_asynchron method)
                    for (int j = 0; j < i; ++j) { NativeMemoryFunctions.FreeHGlobal(rws[j].Buff); }

                    // Before throwing, the buffers of the already converted elements are freed, so
                    // a bad element does not leak the earlier ones. The index in the message is
                    // the first offending element.
                    throw new Exception(String.Format("Die Größe des Byte-Arrays der Struktur {0} ist kleiner als die angegebene Puffergröße (BuffLen < Buff.Length)", i));
                }

                // Conversion happens only after validation, so the element that fails the check
                // never allocates.
                rws[i] = Converter.ToUnmanagedNCKDataRw(Buff[i]);
            }

            return rws;
        }

        /// <summary>
        /// Single-structure variant of the same check; the conversion runs only after Buff passes
        /// validation.
        /// </summary>
        private static NckDataRW_ NCK_Inner_ConvertToNativeStructure(NckDataRW Buff)
        {
            // convert NckDataRW structure to unmanaged code
            NckDataRW_ rws = new NckDataRW_();

            // Rejects a null byte array, or a BuffLen larger than the array, before any unmanaged
            // allocation for this structure.
            if (Buff.Buff == null || Buff.BuffLen > Buff.Buff.Length)
            {
                // free memory (allocated memory needed to call this synchron ae_asynchron method)
                NativeMemoryFunctions.FreeHGlobal(rws.Buff);
    
                // The exception message states the same rule: BuffLen must not exceed the length
                // of the byte array.
                throw new Exception("Die Größe des Byte-Arrays der Struktur ist kleiner als die angegebene Puffergröße (BuffLen < Buff.Length)");
            }

            // The unmanaged buffer created here belongs to the caller, who must free it with
            // FreeHGlobal.
            rws = Converter.ToUnmanagedNCKDataRw(Buff);            

            return rws;
        }

        /// <summary>
        /// Copies native results back into the caller's array only when result is 0; on any other
        /// result the caller's data is left untouched. It never frees memory.
        /// </summary>
        private static void NCK_Inner_ConvertStructuresIfPossible(int result, GCHandle buffHandle, ref NckDataRW[] buff)
        {
            // Target is read before the result is checked, so buffHandle must still be allocated
            // when this is called.
            NckDataRW_[] rws = (NckDataRW_[])buffHandle.Target;
            // convert the native NckDataRW_ struct back to managed code
            // convert unmanaged NckDataRW_ array back to managed code
            if (result == 0)
            {
                // Loops over buff.Length, which relies on the pinned array having been built from
                // the same array with the same length.
                for (int i = 0; i < buff.Length; ++i)
                {
                    // Each element is replaced by a new managed conversion of what the native side
                    // wrote.
                    buff[i] = Converter.ToManagedNCKDataRw(rws[i]);
                }
            }
        }

        /// <summary>
        /// Single-structure counterpart; buff is replaced only when result is 0.
        /// </summary>
        private static void NCK_Inner_ConvertStructuresIfPossible(int result, GCHandle buffHandle, ref NckDataRW buff)
        {
            // Target is read before the result is checked, so buffHandle must still be allocated
            // here as well.
            NckDataRW_ rws = (NckDataRW_)buffHandle.Target;
            // convert the native NckDataRW_ struct back to managed code            
            if (result == 0)
            {
                // On success the caller's struct is replaced by the converted native one.
                buff = Converter.ToManagedNCKDataRw(rws);
            }
        }

        /// <summary>
        /// Frees every element's unmanaged Buff and then the pin. The IsAllocated check keeps the
        /// handle from being freed twice.
        /// </summary>
        private static void NCK_Inner_FreeMemory(GCHandle buffHandle, NckDataRW_[] rws)
        {
            // free unmanaged memory
            for (int i = 0; i < rws.Length; ++i) { NativeMemoryFunctions.FreeHGlobal(rws[i].Buff); }
            // The pin is released after the element buffers, and only if it is still allocated.
            if (buffHandle.IsAllocated) { NativeMemoryFunctions.DebugFree(buffHandle); }
        }

        /// <summary>
        /// Single-structure counterpart of the array cleanup.
        /// </summary>
        private static void NCK_Inner_FreeMemory(GCHandle buffHandle, NckDataRW_ rw)
        {
            // free unmanaged memory
            NativeMemoryFunctions.FreeHGlobal(rw.Buff);
            // The same IsAllocated check applies to the single handle.
            if (buffHandle.IsAllocated) { NativeMemoryFunctions.DebugFree(buffHandle); }
        }
        #endregion

        #endregion

        /// <summary>
        /// Readcyclically from NCK less bytes instead of all if needed (if onlyChanged=true).
        /// This function function will read cyclically less bytes instead of all.
        /// At the first start-up the cyclic reading includes all bytes in Buffer for OnlyChanged=TRUE (in first call of NCK_GetCyclicReadEx only).
        /// The version with _EXT activates the extension in asynchron mode.
        /// </summary> 
        public static int NCK_InitCyclicReadEx(int ConnNr, int CycleTime, bool OnlyChanged, ref NckDataRW[] Buff, out int Handle, int Timeout)
        {
            // Each element gets an unmanaged Buff that lives as long as the cyclic job. It is
            // released in NCK_ExitCyclicRead, not here.
            int result = 0;
            // This native array backs the cyclic read for its whole lifetime; NCK_GetCyclicReadEx
            // later passes the same pinned array back to the native side.
            NckDataRW_[] buffs_ = new NckDataRW_[Buff.Length];

            for (int i = 0; i < Buff.Length; ++i)
            {
                buffs_[i] = Converter.ToUnmanagedNCKDataRw(Buff[i]);
            }

            // Handle is -1 unless the native call reports one; on the failure and asynchronous
            // paths it stays -1.
            Handle = -1;
            // Pinned for the lifetime of the cyclic job, because every later NCK_GetCyclicReadEx
            // hands this same address to the native side.
            GCHandle arrayHandle = NativeMemoryFunctions.DebugAlloc(buffs_, GCHandleType.Pinned);
            // Handle is boxed here and the box is pinned, so the native side writes the new cyclic
            // handle into the box. The local Handle does not change until it is read back through
            // intHandle.Target.
            GCHandle intHandle = NativeMemoryFunctions.DebugAlloc(Handle, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // OnlyChanged is passed as 1 or 0 rather than as a bool.
            result = _Native.IAGL_NCK_InitCyclicReadEx(ConnNr, CycleTime, OnlyChanged == true ? 1 : 0, arrayHandle.AddrOfPinnedObject(), Buff.Length, intHandle.AddrOfPinnedObject(), Timeout, key);
            
            // Asynchronous: both pins go to MemoryManager as an object array, because the native
            // side still holds pointers to the data array and to the handle box.
            if (Timeout <= 0 && result >= 0) 
            {
                // Add to asynchron memory queue when the function is called asynchronously.
                MemoryManager.AddJob(key, FunctionType.NCK_InitCyclicReadEx, result, ConnNr, new object[] { arrayHandle, intHandle });
            }
            else if (result >= 0)
            {
                // Buff is refreshed only when OnlyChanged is set; otherwise the caller's array is
                // left as it was passed in.
                if(OnlyChanged == true)
                {
                    // Convert the native structure back to managed code
                    NckDataRW_[] nativeBuffs = (NckDataRW_[])arrayHandle.Target;
                    // Assumes that the native array and Buff have the same length, which holds
                    // because buffs_ was built from Buff.
                    for (int i = 0; i < nativeBuffs.Length; ++i)
                    {
                        // Copies the current native contents back into the caller's array.
                        Buff[i] = Converter.ToManagedNCKDataRw(nativeBuffs[i]);
                    }
                }

                // Add the pinned handle to cyclic job dictionary
                // If the cyclic thread read some bytes of NCK, the MemoryObject 
                // will have a pinned handle, which points to the NativeBuffer_ and this cyclic job.
                MemoryObject memObj = new MemoryObject(FunctionType.None, -1, new object[] { arrayHandle }, ConnNr);

                // read the handle returned by the native call
                Handle = (int)intHandle.Target;
                
                // The cyclic job is registered under (ConnNr, Handle); NCK_GetCyclicReadEx and
                // NCK_ExitCyclicRead look it up by that pair. The data array stays pinned.
                MemoryManager.AddCycleJob(ConnNr, Handle, memObj);
                // Only the handle box is released, and only after its value has been read into
                // Handle.
                NativeMemoryFunctions.DebugFree(intHandle);
            }
            else
            {
                // Free the allocated memory
                NativeMemoryFunctions.DebugFree(intHandle);
                // On failure nothing stays registered, so both pins are released. The element
                // buffers are not freed here.
                NativeMemoryFunctions.DebugFree(arrayHandle);
            }

            return result;
        }


        /// <summary>
        /// Starts the cyclic reading.
        /// When cyclic reading is started the command sequence NCK_GetCyclicReadEx must be applied cyclically.
        /// (NCK function 031).        
        /// </summary>    
        public static int NCK_StartCyclicRead(int ConnNr, int Handle, int Timeout) 
        { 
            // Takes no managed buffers, so nothing needs pinning and the asynchronous job carries
            // null data.
            int result = 0;

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Handle must be the value returned by NCK_InitCyclicReadEx on the same connection.
            result = _Native.IAGL_NCK_StartCyclicRead(ConnNr, Handle, Timeout, key);

            // Only the job key is queued, so NCK_InterruptEx can still reach the call.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_StartCyclicRead, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Stops the cyclic reading.
        /// To stop the cyclic reading command sequence NCK_StopCyclicRead.
        /// </summary>
        public static int NCK_StopCyclicRead(int ConnNr, int Handle, int Timeout) 
        { 
            // Stopping does not touch the cyclic job's memory; the pinned buffers remain until
            // NCK_ExitCyclicRead.
            int result = 0;

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Stopping uses the same connection and handle pair as NCK_StartCyclicRead.
            result = _Native.IAGL_NCK_StopCyclicRead(ConnNr, Handle, Timeout, key);

            // Asynchronous calls only register the key; there is no memory to hand over.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_StopCyclicRead, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Deallocates resources for cyclic reading
        /// To deallocate resources for cyclic reading process command NCK_ExitCyclicRead.
        /// (NCK function 033).
        /// </summary>
        public static int NCK_ExitCyclicRead(int ConnNr, int Handle, int Timeout) 
        { 
            // Returns AGL40_PARAMETER_ERROR without calling the native side when no cyclic job
            // exists for this ConnNr and Handle, for example after a previous exit.
            int result = AGL40_PARAMETER_ERROR;

            // The cyclic job is looked up by the same (ConnNr, Handle) pair used in
            // NCK_InitCyclicReadEx.
            MemoryObject memObj = null;

            // The lookup runs first, so an unknown handle never reaches the native call.
            if ((memObj = MemoryManager.GetCyclicJob(ConnNr, Handle)) != null)
            {
                // Generates an unique handle, also called as progress
                // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
                IntPtr key = MemoryManager.NextKey();

                // The native side is told to release its cyclic resources before any managed
                // memory is freed.
                result = _Native.IAGL_NCK_ExitCyclicRead(ConnNr, Handle, Timeout, key);

                // When queued asynchronously, the cyclic memory stays alive and is handed on
                // together with Handle, because the native side may still use it.
                if (Timeout <= 0 && result >= 0)
                {
                    // The job data is Handle rather than the buffers, so the cyclic entry can be
                    // found again when the job completes.
                    MemoryManager.AddJob(key, FunctionType.NCK_ExitCyclicRead, result, ConnNr, Handle);
                }
                else if (result >= 0)
                {
                    // Free the native read buffers of the cyclic job
                    // and the memory of the cyclic job itself.
                    object[] buff = (object[])memObj.Data;
                    // Slot 0 holds the pinned data array that was stored in NCK_InitCyclicReadEx.
                    GCHandle cyclicBuff = (GCHandle)buff[0];

                    // The element buffers are read through the pin, so they are freed before
                    // FreeCyclicMemory releases the job.
                    NckDataRW_[] rwBuffer = (NckDataRW_[])cyclicBuff.Target;
                    // Each element's unmanaged Buff was allocated in NCK_InitCyclicReadEx and is
                    // freed only here.
                    foreach(NckDataRW_ rw_ in rwBuffer)
                    {
                        // Frees this element's unmanaged Buff.
                        NativeMemoryFunctions.FreeHGlobal(rw_.Buff);
                    }

                    // Removes the cyclic job; after this, NCK_GetCyclicReadEx and
                    // NCK_ExitCyclicRead return AGL40_PARAMETER_ERROR for this handle.
                    MemoryManager.FreeCyclicMemory(ConnNr, Handle);
                }
            }

            // Negative results are error codes; AGL40_PARAMETER_ERROR also covers an unknown
            // cyclic handle.
            return result; 
        }

        /// <summary>
        /// Provides the result of cyclic reading and unchanged bytes always when data changes (onlyChanged=true).
        /// This command function must be applied cyclically. 
        /// The application can change the buffer only when NCK_GetCyclicReadEx is application and returning or NCK_StopCyclicRead is finished.
        /// Important:If onlyChanged=0 (FALSE) all bytes changed or stayed unchanged are transmitted each time although only a few have really changed.
        /// </summary>
        public static int NCK_GetCyclicReadEx(int ConnNr, ref NckDataRW[] Buff, int Handle, int Timeout) 
        {
            // A missing cyclic job or a null Buff yields AGL40_PARAMETER_ERROR without a native
            // call.
            int result = AGL40_PARAMETER_ERROR;

            // The cyclic job is looked up by the same (ConnNr, Handle) pair used in
            // NCK_InitCyclicReadEx.
            MemoryObject memObj = null;

            // Buff is checked for null here because its length is compared below.
            if ((memObj = MemoryManager.GetCyclicJob(ConnNr, Handle)) != null && Buff != null)
            {
                // Required memory object: the pinned GC-handle allocated in NCK_InitCyclicReadEx.
                // It points to the native data which is transmitted from NCK.
                object[] buff = (object[])memObj.Data;
                // Slot 0 holds the pinned data array from NCK_InitCyclicReadEx; the native side
                // writes into it on every cycle.
                GCHandle cyclicNativeDataHandle = (GCHandle)buff[0];
                // The length of this array is fixed by the Buff that was passed to
                // NCK_InitCyclicReadEx.
                NckDataRW_[] cyclicNativeData = (NckDataRW_[])cyclicNativeDataHandle.Target;

                // Buff must have the same number of elements as the array given to
                // NCK_InitCyclicReadEx, otherwise the copy below would not line up. For example, 3
                // variables at init require a 3-element Buff here.
                if (cyclicNativeData.Length != Buff.Length)
                {
                    // Rejects a mismatched length before any native call is made.
                    return AGL40_PARAMETER_ERROR;
                }

                // A fresh key is created for every call, so each cyclic read can be interrupted on
                // its own.
                IntPtr key = MemoryManager.NextKey();
                // No new memory is pinned; the native side writes into the array that has been
                // pinned since init.
                result = _Native.IAGL_NCK_GetCyclicReadEx(ConnNr, cyclicNativeDataHandle.AddrOfPinnedObject(), cyclicNativeData.Length, Handle, Timeout, key);

                // The asynchronous job carries Handle, not a buffer, because the memory already
                // belongs to the cyclic job.
                if (Timeout <= 0 && result >= 0)
                {
                    // The job is registered under this key so the call can still be interrupted.
                    MemoryManager.AddJob(key, FunctionType.NCK_GetCyclicReadEx, result, ConnNr, Handle);
                }
                else
                {
                    // This synchronous call convert the modified data by NCK to managed NckDataRW array and return this.
                    // The length of input structure NckDataRW and output structures NckDataRW_ must be identical.
                    for (int i = 0; i < cyclicNativeData.Length; ++i)
                    {
                        // The copy back is made even when result is negative, so Buff then
                        // reflects whatever the native array currently holds.
                        Buff[i] = Converter.ToManagedNCKDataRw(cyclicNativeData[i]);
                    }
                }
            }
            // Negative results are error codes; AGL40_PARAMETER_ERROR covers an unknown handle, a
            // null Buff or a length mismatch.
            return result;
        }

        /// <summary>
        /// Starts part program.
        /// Restrictions for part program selection:
        /// Processing operation must be set to READY, remaining time for SOFTKEY-back and does not exist.
        /// All drives must be in status general ready.
        /// NC must be in status reset.
        /// OP AUTO/JOG/MDA able to waitset axes must be in status "enterded program start" up to 10000ms.
        /// </summary>
        public static int NCK_PI_StartAll(int ConnNr, byte[] Para, string Cmd, int Timeout) 
        { 
            // Para is pinned as it is, so a null Para fails at Para.Length or earlier. Cmd is
            // encoded as ASCII, not with MultiPlatformEncoding.Default.
            int result = 0;

            // convert string to byte array
            byte[] cmd = Converter.ToNullTerminatedByteArray(Cmd, Encoding.ASCII);

            // Pins memory
            GCHandle paraHandle = NativeMemoryFunctions.DebugAlloc(Para, GCHandleType.Pinned);
            // Both buffers stay pinned until the call completes; in asynchronous mode they are
            // released by MemoryManager.
            GCHandle cmdHandle = NativeMemoryFunctions.DebugAlloc(cmd, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The parameter length is taken from Para.Length, so the whole array is sent.
            result = _Native.IAGL_NCK_PI_StartAll(ConnNr, paraHandle.AddrOfPinnedObject(), Para.Length, cmdHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: both pins are handed over as one object array, because the native side
            // may still read them after this method returns.
            if (Timeout <= 0 && result >= 0)
            {
                // The job takes ownership of both pins, so they are not freed on this path.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_StartAll, result, ConnNr, new object[] { paraHandle, cmdHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous, or a rejected asynchronous call: nothing is queued, so both pins
                // are released here.
                NativeMemoryFunctions.DebugFree(paraHandle);
                // The command pin is released together with the parameter pin.
                NativeMemoryFunctions.DebugFree(cmdHandle);
            }

            return result; 
        }

        /// <summary>
        /// Selects program. If the program already has been selected with NCK_PI_SELECT, the program is unloaded and executed with the then selected program.
        /// </summary>
        public static int NCK_PI_EXTERN(int ConnNr, int Channel, string ProgName, int Timeout) 
        { 
            // This method and the program-selection methods below share one pattern: encode as a
            // null-terminated string, pin, call, then either hand the pin to MemoryManager or free
            // it.
            int result = 0;

            // convert string to byte array
            byte[] progName = Converter.ToNullTerminatedByteArray(ProgName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle progNameHandle = NativeMemoryFunctions.DebugAlloc(progName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The pinned name must remain valid until the native call finishes, which happens
            // after this method returns when the call is asynchronous.
            result = _Native.IAGL_NCK_PI_EXTERN(ConnNr, Channel, progNameHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the program-name pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_EXTERN, result, ConnNr, progNameHandle);
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(progNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Selects program operation and starts the program execution in buffered mode.
        /// </summary>
        public static int NCK_PI_EXTMOD(int ConnNr, int Channel, string ProgName, int Timeout) 
        { 
            // Same pin-or-queue handling as NCK_PI_EXTERN.
            int result = 0;

            // convert string to byte array
            byte[] progName = Converter.ToNullTerminatedByteArray(ProgName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle progNameHandle = NativeMemoryFunctions.DebugAlloc(progName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Passes the channel and the pinned program name to the native side.
            result = _Native.IAGL_NCK_PI_EXTMOD(ConnNr, Channel, progNameHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the program-name pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_EXTMOD, result, ConnNr, progNameHandle);
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(progNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Selects program: The selected program (program to be started when NCK_PI_StartAll) will processed or this is the current selected program.
        /// (NCK function 122).
        /// </summary>
        public static int NCK_PI_SELECT(int ConnNr, int Channel, string ProgName, int Timeout) 
        { 
            // Same pin-or-queue handling as NCK_PI_EXTERN.
            int result = 0;

            // convert string to byte array
            byte[] progName = Converter.ToNullTerminatedByteArray(ProgName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle progNameHandle = NativeMemoryFunctions.DebugAlloc(progName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Passes the channel and the pinned program name to the native side.
            result = _Native.IAGL_NCK_PI_SELECT(ConnNr, Channel, progNameHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the program-name pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_SELECT, result, ConnNr, progNameHandle);
            }
            else // Timeout > 0: free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(progNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Deletes a file in NCK.
        /// (NCK function 115).
        /// </summary>
        public static int NCK_PI_F_DELE(int ConnNr, string FileName, int Timeout) 
        { 
            // The file name is encoded with MultiPlatformEncoding.Default, like the other PI file
            // calls except F_COPY and F_PROR.
            int result = 0;

            // convert string to byte array
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle fileNameHandle = NativeMemoryFunctions.DebugAlloc(fileName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the address of the pinned file name.
            result = _Native.IAGL_NCK_PI_F_DELE(ConnNr, fileNameHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the file-name pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_DELE, result, ConnNr, fileNameHandle);
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(fileNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Transmit a file in NCK.
        /// (NCK function 116).     
        /// </summary>
        public static int NCK_PI_F_XFER(int ConnNr, string FileName, int Timeout) 
        { 
            // Same handling as NCK_PI_F_DELE.
            int result = 0;

            // convert string to byte array
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle fileNameHandle = NativeMemoryFunctions.DebugAlloc(fileName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the address of the pinned file name.
            result = _Native.IAGL_NCK_PI_F_XFER(ConnNr, fileNameHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the file-name pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_XFER, result, ConnNr, fileNameHandle);
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(fileNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Modify the protection level of a file in NCK.
        /// </summary>
        public static int NCK_PI_F_PROT(int ConnNr, string FileName, string Protection, int Timeout) 
        { 
            // Two strings are pinned here, and both follow the same ownership rules.
            int result = 0;

            // convert string to byte array
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
            // The protection string is encoded with the same encoding as the file name.
            byte[] protection = Converter.ToNullTerminatedByteArray(Protection, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle fileNameHandle = NativeMemoryFunctions.DebugAlloc(fileName, GCHandleType.Pinned);
            // Both pins must live until the native call completes.
            GCHandle protectionHandle = NativeMemoryFunctions.DebugAlloc(protection, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the addresses of both pinned strings.
            result = _Native.IAGL_NCK_PI_F_PROT(ConnNr, fileNameHandle.AddrOfPinnedObject(), protectionHandle.AddrOfPinnedObject(), Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // Asynchronous: both pins go to the job as one object array.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_PROT, result, ConnNr, new object[] { fileNameHandle, protectionHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous or rejected: both pins are released here.
                NativeMemoryFunctions.DebugFree(fileNameHandle);
                // The protection pin is released together with the file-name pin.
                NativeMemoryFunctions.DebugFree(protectionHandle);
            }

            return result; 
        }

        /// <summary>
        /// Changes the name of a file in NCK.
        /// (NCK function 120).
        /// </summary>
        public static int NCK_PI_F_RENA(int ConnNr, string OldFileName, string NewFileName, int Timeout) 
        { 
            // Two strings are pinned here, and both follow the same ownership rules.
            int result = 0;

            // convert string to byte array
            byte[] oldFileName = Converter.ToNullTerminatedByteArray(OldFileName, MultiPlatformEncoding.Default);
            // The new name is encoded in the same way as the old one.
            byte[] newFileName = Converter.ToNullTerminatedByteArray(NewFileName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle oldFileNameHandle = NativeMemoryFunctions.DebugAlloc(oldFileName, GCHandleType.Pinned);
            // Both pins must live until the native call completes.
            GCHandle newFileNameHandle = NativeMemoryFunctions.DebugAlloc(newFileName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the addresses of both pinned names.
            result = _Native.IAGL_NCK_PI_F_RENA(ConnNr, oldFileNameHandle.AddrOfPinnedObject(), newFileNameHandle.AddrOfPinnedObject(), Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // Asynchronous: both pins go to the job as one object array.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_RENA,result, ConnNr, new object[] { oldFileNameHandle, newFileNameHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous or rejected: both pins are released here.
                NativeMemoryFunctions.DebugFree(oldFileNameHandle);
                // The new-name pin is released together with the old-name pin.
                NativeMemoryFunctions.DebugFree(newFileNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Switch HMI channel to state Editor.
        /// </summary>
        public static int NCK_PI_LOGIN(int ConnNr, string Password, int Timeout) 
        { 
            // The password is encoded as a null-terminated string and pinned like the other string
            // arguments.
            int result = 0;

            // convert string to byte array
            byte[] password = Converter.ToNullTerminatedByteArray(Password, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle passwordHandle = NativeMemoryFunctions.DebugAlloc(password, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the address of the pinned password.
            result = _Native.IAGL_NCK_PI_LOGIN(ConnNr, passwordHandle.AddrOfPinnedObject(), Timeout, key);

            // Asynchronous: the pin passes to MemoryManager with the job.
            if (Timeout <= 0 && result >= 0)
            {
                // The job keeps the password pin until the call completes.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_LOGIN, result, ConnNr, passwordHandle);
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(passwordHandle);
            }

            return result; 
        }

        /// <summary>
        /// Deactivates a HMI channel for state editor. 
        /// </summary>
        public static int NCK_PI_LOGOUT(int ConnNr, int Timeout) 
        { 
            // Takes no buffers, so the asynchronous job carries null data.
            int result = 0;

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Only the connection, timeout and key are passed.
            result = _Native.IAGL_NCK_PI_LOGOUT(ConnNr, Timeout, key);

            // Asynchronous calls only register the key; there is no memory to hand over.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_LOGOUT, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Opens a file in an editor window.
        /// </summary>
        public static int NCK_PI_F_OPEN(int ConnNr, string FileName, string WindowName, int Timeout) 
        { 
            // Two strings are pinned here, and both follow the same ownership rules.
            int result = 0;

            // The file name is encoded as a null-terminated string.
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
            // The window name is encoded with the same encoding as the file name.
            byte[] windowName = Converter.ToNullTerminatedByteArray(WindowName, MultiPlatformEncoding.Default);

            // Pins memory
            GCHandle fileNameHandle = NativeMemoryFunctions.DebugAlloc(fileName, GCHandleType.Pinned);
            // Both pins must live until the native call completes.
            GCHandle windowNameHandle = NativeMemoryFunctions.DebugAlloc(windowName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the addresses of both pinned strings.
            result = _Native.IAGL_NCK_PI_F_OPEN(ConnNr, fileNameHandle.AddrOfPinnedObject(), windowNameHandle.AddrOfPinnedObject(), Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // Asynchronous: both pins go to the job as one object array.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_OPEN, result, ConnNr, new object[] { fileNameHandle, windowNameHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous or rejected: both pins are released here.
                NativeMemoryFunctions.DebugFree(fileNameHandle);
                // The window-name pin is released together with the file-name pin.
                NativeMemoryFunctions.DebugFree(windowNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Opens a file in an editor window or activates the window if the file has already been opened.
        /// </summary>
        public static int NCK_PI_F_OPER(int ConnNr, string FileName, string WindowName, int Timeout) 
        { 
            // Same handling as NCK_PI_F_OPEN.
            int result = 0;

            // The file name is encoded as a null-terminated string.
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
            // The window name is encoded with the same encoding as the file name.
            byte[] windowName = Converter.ToNullTerminatedByteArray(WindowName, MultiPlatformEncoding.Default);
            
            // Pins memory
            GCHandle fileNameHandle = NativeMemoryFunctions.DebugAlloc(fileName, GCHandleType.Pinned);
            // Both pins must live until the native call completes.
            GCHandle windowNameHandle = NativeMemoryFunctions.DebugAlloc(windowName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the addresses of both pinned strings.
            result = _Native.IAGL_NCK_PI_F_OPER(ConnNr, fileNameHandle.AddrOfPinnedObject(), windowNameHandle.AddrOfPinnedObject(), Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // Asynchronous: both pins go to the job as one object array.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_OPER, result, ConnNr, new object[] { fileNameHandle, windowNameHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous or rejected: both pins are released here.
                NativeMemoryFunctions.DebugFree(fileNameHandle);
                // The window-name pin is released together with the file-name pin.
                NativeMemoryFunctions.DebugFree(windowNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Performs a search in an editor window, the cursor position is set to the first character of the search string if it has been found.
        /// </summary>
        public static int NCK_PI_F_SEEK(int ConnNr, string WindowName, SeekMode SeekMode, int SeekPointer, int WindowSize, string CompareString, int SkipCount, int Timeout) 
        { 
            // Only the two strings are pinned; the numeric search arguments are passed by value.
            int result = 0;

            // convert string to byte array
            byte[] windowName = Converter.ToNullTerminatedByteArray(WindowName, MultiPlatformEncoding.Default);
            // The search string is encoded with the same encoding as the window name.
            byte[] compareString = Converter.ToNullTerminatedByteArray(CompareString, MultiPlatformEncoding.Default);
         
            // Pins memory
            GCHandle windowNameHandle = NativeMemoryFunctions.DebugAlloc(windowName, GCHandleType.Pinned);
            // Both pins must live until the native call completes.
            GCHandle compareStringHandle = NativeMemoryFunctions.DebugAlloc(compareString, GCHandleType.Pinned);
  
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // SeekMode is passed as its underlying int value.
            result = _Native.IAGL_NCK_PI_F_SEEK(ConnNr, windowNameHandle.AddrOfPinnedObject(), (int)SeekMode, SeekPointer, WindowSize, compareStringHandle.AddrOfPinnedObject(), SkipCount, Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // Asynchronous: both pins go to the job as one object array.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_SEEK, result, ConnNr, new object[] { windowNameHandle, compareStringHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Synchronous or rejected: both pins are released here.
                NativeMemoryFunctions.DebugFree(windowNameHandle);
                // The search-string pin is released together with the window-name pin.
                NativeMemoryFunctions.DebugFree(compareStringHandle);
            }

            return result; 
        }

        /// <summary>
        /// Closes a file that was opend in an editor window.
        /// (NCK function 109).
        /// </summary>
        public static int NCK_PI_F_CLOS(int ConnNr, string WindowName, int Timeout) 
        { 
            // The window name is the only argument that needs pinning.
            int result = 0;

            // convert string to byte array
            byte[] windowName = Converter.ToNullTerminatedByteArray(WindowName, MultiPlatformEncoding.Default);
                       
            // Pins memory
            GCHandle windowNameHandle = NativeMemoryFunctions.DebugAlloc(windowName, GCHandleType.Pinned);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // The native side receives the address of the pinned window name.
            result = _Native.IAGL_NCK_PI_F_CLOS(ConnNr, windowNameHandle.AddrOfPinnedObject(), Timeout, key);

            if (Timeout <= 0 && result >= 0)
            {
                // The single pin is still wrapped in an object array when it is handed to the job.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_CLOS, result, ConnNr, new object[] { windowNameHandle });
            }
            else // Timeout > 0 : free unmanaged memory
            {
                // Also taken when an asynchronous call is rejected (result < 0), because no job
                // was queued in that case.
                NativeMemoryFunctions.DebugFree(windowNameHandle);
            }

            return result; 
        }

        /// <summary>
        /// Copies a file locally or from/to the HMI.
        /// (NCK function 140).
        /// </summary>
        public static int NCK_PI_F_COPY(int ConnNr, int Direction, string SourceFileName, string DestinationFileName, int Timeout) 
        { 
            // convert string to byte array
            byte[] sourceFileName = Converter.ToNullTerminatedByteArray(SourceFileName, Encoding.ASCII);
            // Both names are encoded as ASCII and passed to the native call as byte arrays,
            // without a GCHandle, so the asynchronous job carries no memory.
            byte[] destinationFileName = Converter.ToNullTerminatedByteArray(DestinationFileName, Encoding.ASCII);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Direction is passed through unchanged.
            int result = _Native.IAGL_NCK_PI_F_COPY(ConnNr, Direction, sourceFileName, destinationFileName, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because nothing was pinned for this call.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_COPY, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Modifies the protection level of a part of file (only MMC).
        /// </summary>
        public static int NCK_PI_F_PROR(int ConnNr, string FileName, string Protection, int Timeout) 
        { 
            // convert string to byte array
            byte[] fileName = Converter.ToNullTerminatedByteArray(FileName, Encoding.ASCII);
            // Both strings are encoded as ASCII and passed directly to the native call, as in
            // NCK_PI_F_COPY.
            byte[] protection = Converter.ToNullTerminatedByteArray(Protection, Encoding.ASCII);

            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // No pin is created, so there is nothing to free on either path.
            int result = _Native.IAGL_NCK_PI_F_PROR(ConnNr, fileName, protection, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because nothing was pinned for this call.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_F_PROR, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Aborts all previously initiated functions of HMI-services.
        /// </summary>
        public static int NCK_PI_CANCEL(int ConnNr, int Timeout) 
        { 
            // Still takes a key, so the cancel call can itself be queued as an asynchronous job.
            IntPtr key = MemoryManager.NextKey();

            // Only the connection, timeout and key are passed.
            int result = _Native.IAGL_NCK_PI_CANCEL(ConnNr, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_CANCEL, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Edits the block number for a tool edge.
        /// </summary>
        public static int NCK_PI_CRCEDN(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // This and the following tool and switch calls pass only integers, so the asynchronous
            // job carries null data.
            int result = _Native.IAGL_NCK_PI_CRCEDN(ConnNr, ToolArea, TNumber, DNumber, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_CRCEDN, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Marks a tool edge as deleted.
        /// </summary>
        public static int NCK_PI_DELECE(int ConnNr, int ToolArea, int TNumber, int DNumber, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // ToolArea, TNumber and DNumber are passed through unchanged.
            int result = _Native.IAGL_NCK_PI_DELECE(ConnNr, ToolArea, TNumber, DNumber, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_DELECE, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Marks a tool as deleted.
        /// </summary>
        public static int NCK_PI_DELETO(int ConnNr, int ToolArea, int TNumber, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // ToolArea and TNumber are passed through unchanged.
            int result = _Native.IAGL_NCK_PI_DELETO(ConnNr, ToolArea, TNumber, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_DELETO, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Creates a new tool with the tool number.
        /// </summary>
        public static int NCK_PI_CREATO(int ConnNr, int ToolArea, int TNumber, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // ToolArea and TNumber are passed through unchanged.
            int result = _Native.IAGL_NCK_PI_CREATO(ConnNr, ToolArea, TNumber, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_CREATO, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Switch on/off safe operation.
        /// </summary>
        public static int NCK_PI_IBN_SS(int ConnNr, int Switch, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // Switch is passed as an int and is not checked here.
            int result = _Native.IAGL_NCK_PI_IBN_SS(ConnNr, Switch, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_IBN_SS, result, ConnNr, null);
            }

            return result; 
        }

        /// <summary>
        /// Read/write PLC-Semaphore (MMC).
        /// </summary>
        public static int NCK_PI_MMCSEM(int ConnNr, int ChannelNumber, int FunctionNumber, int SemaValue, int Timeout) 
        { 
            // Generates an unique handle, also called as progress
            // This handle can be used by the other thread to interrupt the call NCK_InterruptEx            
            IntPtr key = MemoryManager.NextKey();

            // All three values are passed through unchanged.
            int result = _Native.IAGL_NCK_PI_MMCSEM(ConnNr, ChannelNumber, FunctionNumber, SemaValue, Timeout, key);

            // Asynchronous calls only register the key.
            if (Timeout <= 0 && result >= 0)
            {
                // The job data is null because this call has no memory to release later.
                MemoryManager.AddJob(key, FunctionType.NCK_PI_MMCSEM, result, ConnNr, null);
            }

            return result; 
        }
    }
}
