using System;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    /// <summary>
    /// AGLink 4.0
    /// Managed-code wrapper for AGLink4.DLL
    /// This is a direct mapping from the API to .NET.
    /// </summary>
    public sealed partial class AGL4
	{
        /// <summary>
        /// Reads Num bytes of the variable area starting at Start into Buff. A Timeout of zero or
        /// less queues the read as a background job, and a positive Timeout blocks until the result
        /// is known. On a queued call the buffer stays pinned and is owned by the job until it
        /// completes, so the caller must not reuse it before then.
        /// </summary>
        public static unsafe int ReadVarBytes(
            int ConnNr,
            int Start,
            int Num,
            byte[] Buff,
            int Timeout)
        {
            // Returns before anything is pinned or keyed, so a null buffer leaves no handle
            // behind.
            if (Buff == null) 
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            // Library is awaiting an unsigned int as Num parameter, so to be
            // sure it's not a too big int, we check the buffer length is not
            // less then Num
            
            if (Buff.GetLength(0) < (int)Num)
            {
                // Here the buffer is pinned before its length is checked, so the handle must be
                // released on this early return. The other methods check the length first and need
                // no release.
                NativeMemoryFunctions.DebugFree(h);
                return AGL40_PARAMETER_ERROR;
            }

            // Each call takes a fresh key so that the native side and MemoryManager can match a
            // queued job to its completion.
            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            // The native library writes straight into the pinned array, which is why it must stay
            // pinned for as long as the native side may write to it.
            lRes = _Native.IAGL_ReadVarBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // Ownership of the pinned handle passes to MemoryManager here. Freeing it in this
                // method would let the GC move the array while the native side is still writing.
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadVarBytes, lRes, ConnNr, h);
            }
            else
            { // blocking calls returns the result immediately
                Buff = (byte[])h.Target;//To ensure the changes are applied where needed
                // A blocking call, or a queued call the library refused, leaves no pending native
                // access, so the pin can be released at once.
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Reads Num bytes from data block DBNr starting at Start. It follows the same queued or
        /// blocking rules as ReadVarBytes.
        /// </summary>
        public static unsafe int ReadDataBytes(
            int ConnNr,
            int DBNr, 
            int Start, 
            int Num, 
            byte[] Buff, 
            int Timeout)
        {
			if ( Buff == null) 
				return AGL40_PARAMETER_ERROR;

			int lRes = 0;

			// The length is checked before pinning, so no handle exists yet on this early return.
			if (Buff.GetLength(0) < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadDataBytes(ConnNr, DBNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // The job data is an object array holding the handle first and the block number
                // second. Code that finishes the job reads these entries by position.
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadDataBytes, lRes, ConnNr, new object[] { h, DBNr });
            }
            else
            { // blocking calls returns the result immediately
                Buff = (byte[])h.Target;//To ensure the changes are applied where needed
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;

        }

        /// <summary>
        /// Reads Num words from data block DBNr into Buff, which must hold at least Num elements
        /// (words, not bytes).
        /// </summary>
        public static unsafe int ReadDataWords(
            int ConnNr,
            int DBNr,
            int Start,
            int Num,
            ushort[] Buff,
            int Timeout)
        {
			if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if (Buff == null || Buff.GetLength(0) < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadDataWords(ConnNr, DBNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // The entries are kept in the same order as in ReadDataBytes, handle first and
                // then the block number.
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadDataWords, lRes, ConnNr, new object[] { h, DBNr });
            }
            else
            { // blocking calls returns the result immediately
                Buff = (ushort[])h.Target;//To ensure the changes are applied where needed
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Reads Num timer words starting at Start. It follows the same queued or blocking rules as
        /// ReadVarBytes.
        /// </summary>
        public static unsafe int ReadTimerWords(
            int ConnNr,
            int Start,
            int Num,
            ushort[] Buff,
            int Timeout)
        {
        	if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if (Buff == null || Buff.GetLength(0) < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadTimerWords(ConnNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadTimerWords, lRes, ConnNr, h);
            }
            else
            { // blocking calls returns the result immediately
                Buff = (ushort[])h.Target;//To ensure the changes are applied where needed
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Reads Num counter words starting at Start. It follows the same queued or blocking rules
        /// as ReadVarBytes.
        /// </summary>
        public static unsafe int ReadCounterWords(
            int ConnNr,
            int Start,
            int Num,
            ushort[] Buff,
            int Timeout)
        {
        	if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if (Buff == null || Buff.GetLength(0) < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadCounterWords(ConnNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadCounterWords, lRes, ConnNr, h);
            }
            else
            { // blocking calls returns the result immediately
                Buff = (ushort[])h.Target;//To ensure the changes are applied where needed
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Reads several areas in one request. Buff describes each entry, and Num gives how many
        /// entries are sent.
        /// </summary>
        public static int ReadMix(
            int ConnNr,
            DATA_RW40[] Buff,
            int Num,
            int Timeout)
        {
        	if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

            // Records each entry's managed element type so that the results can be converted back
            // into the right type later.
            System.TypeCode[] lReferencedType = new System.TypeCode[Num];
            DATA_RW40_[] lManagedToUnmanaged;
            
            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, false, Num, ref lReferencedType);

            bool lErrorOccured = false;

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            // The description array is pinned rather than the caller's Buff, because the native
            // side receives the converted copy.
            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadMix(ConnNr, h.AddrOfPinnedObject(), Num, Timeout, lNative_Key);
            // On a queued call the handle, Num and the type array stay with the job, because the
            // conversion back to Buff can only happen once the job completes.
            if (Timeout <= 0 && lRes >= 0)
            {
                // The job data holds the handle, the count and the types, in that order.
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadMix, lRes, ConnNr, new object[] { h, Num, lReferencedType });
            }
            else if (lRes == 0 && Timeout > 0) //blocking call
            {
                // After a blocking call that succeeded, the results are copied from the unmanaged
                // array back into the caller's entries.
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, false, Num, lReferencedType);
                // This flag controls whether the handle is released here. Every blocking outcome
                // sets it, and only a queued job keeps the handle.
                lErrorOccured = true;
            }
            else
            { // blocking call has not returned success
                lErrorOccured = true;
            }

            // IsAllocated guards against releasing a handle twice.
            if (lErrorOccured && h.IsAllocated)
                NativeMemoryFunctions.DebugFree(h);

            return lRes;
        }

        /// <summary>
        /// This works like ReadMix, but the converter is called with true. In that mode each
        /// entry's Buff is unmanaged memory that is allocated per entry and has to be released
        /// separately.
        /// </summary>
        public static int ReadMixEx(
            int ConnNr,
            DATA_RW40[] Buff,
            int Num,
            int Timeout)
        {
        	if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

            System.TypeCode[] lReferencedType = new System.TypeCode[Num];
            DATA_RW40_[] lManagedToUnmanaged;

            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, true, Num, ref lReferencedType);

            bool lErrorOccured = false;

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            // On a queued call both the pinned array and the per-entry unmanaged buffers stay
            // alive until the job is finished.
            lRes = _Native.IAGL_ReadMixEx(ConnNr, h.AddrOfPinnedObject(), Num, Timeout, lNative_Key);
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadMixEx, lRes, ConnNr, new object[] { h, Num, lReferencedType });
            }
            else if (lRes == 0 && Timeout > 0) //blocking call
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, true, Num, lReferencedType);

                lErrorOccured = true;
            }
            else
            { // blocking call has not returned success
                lErrorOccured = true;
            }

            // On every blocking outcome, each entry's unmanaged buffer is released first and then
            // the pin. After this point the array must not be read again.
            if (lErrorOccured)
            {
                // The loop covers Num entries, so the count has to match the one used when the
                // buffers were allocated.
                for (int i = 0; i < Num; i++)
                    NativeMemoryFunctions.FreeHGlobal(lManagedToUnmanaged[i].Buff);
                if (h.IsAllocated)
                    NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes Num bytes from Buff to the input area starting at Start. Only the first Num
        /// elements are sent.
        /// </summary>
        public static unsafe int WriteInBytes(
           int ConnNr,
           int Start,
           int Num,
           byte[] Buff,
           int Timeout)
        {

            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;

            if (Buff == null || Buff.Length < Num)
                return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteInBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // A queued write keeps Buff pinned until the job finishes, so the caller must not
                // change it before then.
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteInBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                // A write gives nothing back into Buff, so a blocking call only has to release the
                // pin.
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes Num bytes from Buff to the output area starting at Start. It follows the same
        /// queued or blocking rules as WriteInBytes.
        /// </summary>
        public static unsafe int WriteOutBytes(
		    int ConnNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
			if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff.Length < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteOutBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteOutBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }
        
        /// <summary>
        /// Writes Num bytes from Buff to the P-output area starting at Start. It follows the same
        /// queued or blocking rules as WriteInBytes.
        /// </summary>
        public static unsafe int WritePOutBytes(
		    int ConnNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
			if ( Buff==null) 
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff.Length<Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WritePOutBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WritePOutBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }
        
        /// <summary>
        /// Writes Num bytes from Buff to the flag area starting at Start. It follows the same
        /// queued or blocking rules as WriteInBytes.
        /// </summary>
        public static unsafe int WriteFlagBytes(
		    int ConnNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff==null || Buff.Length<Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteFlagBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteFlagBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes Num bytes from Buff starting at Start, and registers the job under
        /// FunctionType.WriteSFlagBytes.
        /// </summary>
        public static unsafe int WriteSFlagBytes(
		    int ConnNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff==null || Buff.Length<Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteSFlagBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteSFlagBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes Num bytes from Buff to the variable area starting at Start. It follows the same
        /// queued or blocking rules as WriteInBytes.
        /// </summary>
        public static unsafe int WriteVarBytes(
		    int ConnNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

           
			int lRes =0;

			if ( Buff.Length<Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteVarBytes(ConnNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteVarBytes, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        } 

        /// <summary>
        /// Writes Num bytes from Buff to data block DBNr starting at Start.
        /// </summary>
        public static unsafe int WriteDataBytes(
		    int ConnNr,
		    int DBNr,
		    int Start,
		    int Num,
		    byte[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff == null || Buff.Length < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteDataBytes(ConnNr, DBNr, Start, Num, (byte*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // For writes to a data block the job data holds the block number first and the
                // handle second. This is the reverse of the order used by the data-block reads.
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteDataBytes, lRes, ConnNr, new object[] { DBNr, h });
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }
        
        /// <summary>
        /// Writes Num words from Buff to data block DBNr starting at Start.
        /// </summary>
        public static unsafe int WriteDataWords(
		    int ConnNr,
		    int DBNr,
		    int Start,
		    int Num,
		    ushort[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff == null || Buff.Length < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteDataWords(ConnNr, DBNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                // As in WriteDataBytes, the block number comes first and the handle second.
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteDataWords, lRes, ConnNr, new object[] { DBNr, h });
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes Num timer words from Buff starting at Start.
        /// </summary>
        public static unsafe int WriteTimerWords(
		    int ConnNr,
		    int Start,
		    int Num,
		    ushort[] Buff,
		    int Timeout)
        {
			if ( Buff == null)
				return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff == null || Buff.Length < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteTimerWords(ConnNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteTimerWords, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }
        
        /// <summary>
        /// Writes Num counter words from Buff starting at Start.
        /// </summary>
        public static unsafe int WriteCounterWords(
		    int ConnNr,
		    int Start,
		    int Num,
		    ushort[] Buff,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

			int lRes =0;

			if ( Buff == null || Buff.Length < Num)
				return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteCounterWords(ConnNr, Start, Num, (ushort*)h.AddrOfPinnedObject(), Timeout, lNative_Key);

            // A non-blocking call will return a positive value if the block was successfully inserted in the block list.
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteCounterWords, lRes, ConnNr, h);
            }
            else
            { // blocking call returns the result immediately
                NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Writes several areas in one request, using the same conversion and ownership rules as
        /// ReadMix.
        /// </summary>
        public static int WriteMix(
		    int ConnNr,
		    DATA_RW40[] Buff,
		    int Num,
		    int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;
		
			int lRes =0;

            System.TypeCode[] lReferencedType = new System.TypeCode[Num];
            DATA_RW40_[] lManagedToUnmanaged;

            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, false, Num, ref lReferencedType);

            bool lErrorOccured = false;

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteMix(ConnNr, h.AddrOfPinnedObject(), Num, Timeout, lNative_Key);
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteMix, lRes, ConnNr, new object[] { h, Num, lReferencedType });
            }
            else if (lRes == 0 && Timeout > 0) //blocking call
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, false, Num, lReferencedType);
                lErrorOccured = true;
            }
            else
            { // blocking call has not returned success
                lErrorOccured = true;
            }

            if (lErrorOccured && h.IsAllocated)
                NativeMemoryFunctions.DebugFree(h);

            return lRes;
        }

        /// <summary>
        /// This is the write counterpart of ReadMixEx. The per-entry unmanaged buffers are released
        /// on every blocking outcome.
        /// </summary>
        public static int WriteMixEx(
            int ConnNr,
            DATA_RW40[] Buff,
            int Num,
            int Timeout)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;

            System.TypeCode[] lReferencedType = new System.TypeCode[Num];
            DATA_RW40_[] lManagedToUnmanaged;

            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, true, Num, ref lReferencedType);

            bool lErrorOccured = false;

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteMixEx(ConnNr, h.AddrOfPinnedObject(), Num, Timeout, lNative_Key);
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteMixEx, lRes, ConnNr, new object[] { h, Num, lReferencedType });
            }
            else if (lRes == 0 && Timeout > 0) //blocking call
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, true, Num, lReferencedType);
                lErrorOccured = true;
            }
            else
            { // blocking call has not returned success
                lErrorOccured = true;
            }

            // The unmanaged buffers of the entries are released before the pin, while the array
            // can still be read.
            if (lErrorOccured)
            {
                for (int i = 0; i < Num; i++)
                    NativeMemoryFunctions.FreeHGlobal(lManagedToUnmanaged[i].Buff);
                if (h.IsAllocated)
                    NativeMemoryFunctions.DebugFree(h);
            }

            return lRes;
        }

        /// <summary>
        /// Prepares a reusable read of all entries in Buff. On success Opt receives the native
        /// handle used by ReadOptReadMix and EndOptReadMix.
        /// </summary>
        public static int InitOptReadMix(
            int ConnNr,
            DATA_RW40[] Buff,
            ref IntPtr Opt)
        {
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;
            // The prepared read always covers the whole of Buff, so its length fixes the entry
            // count for every later read.
            System.TypeCode[] lReferencedType = new System.TypeCode[Buff.Length];

            IntPtr lOpt = IntPtr.Zero;
            DATA_RW40_[] lManagedToUnmanaged;
            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, false, Buff.Length, ref lReferencedType);

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);
            //not every call need an observer for data responsibilty
            GCHandle lOptHandle = NativeMemoryFunctions.DebugAlloc(lOpt, GCHandleType.Pinned);

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            lRes = _Native.IAGL_InitOptReadMix(ConnNr, h.AddrOfPinnedObject(), Buff.Length, lOptHandle.AddrOfPinnedObject());
            if (lRes >= 0)
            {
                // The value is read back from the box, because the local lOpt itself was never
                // passed to the native side.
                lOpt = (IntPtr)lOptHandle.Target;
                // The pinned array and the types are kept under Opt until EndOptReadMix, because
                // the native side reuses this array on every read.
                MemoryManager.AddOptJob(lOpt, FunctionType.None, -1, ConnNr, new object[] { h, lReferencedType });
                Opt = lOpt;
            }
            else
                NativeMemoryFunctions.DebugFree(h);

            // The box is needed only during the init call, so it is released whatever the result.
            // The array pin is either handed over or freed above.
            NativeMemoryFunctions.DebugFree(lOptHandle);

            return lRes;
        }

        /// <summary>
        /// Runs a read that was prepared with InitOptReadMix and converts the results into Buff.
        /// </summary>
        public static int ReadOptReadMix(
            int ConnNr,
            IntPtr Opt,
            DATA_RW40[] Buff,
            int Timeout)
        {
            // A null buffer is reported as AGL40_EMPTY_BLOCK_LIST instead of a parameter error.
            if (Buff == null)
                return AGL40_EMPTY_BLOCK_LIST;

            // An Opt that InitOptReadMix never registered, or one already ended, is refused before
            // any native call is made.
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;
            MemoryObject lJob = MemoryManager.GetOptJob(Opt);
            object[] lObj = (object[])lJob.Data;
            GCHandle h = (GCHandle)lObj[0];
            System.TypeCode[] lReferencedType = (System.TypeCode[])lObj[1];
            DATA_RW40_[] lManagedToUnmanaged = (DATA_RW40_[])h.Target;
            
            // Buff has to have exactly as many entries as the buffer used at init, because the
            // conversion walks both arrays by index.
            if (Buff.Length != lManagedToUnmanaged.Length)
                return AGL40_PARAMETER_ERROR;

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadOptReadMix(ConnNr, Opt, Timeout, lNative_Key);
            if (Timeout <= 0 && lRes >= 0)
            {
                // A queued job stores only Opt. The pinned array stays owned by the prepared job
                // and is converted once the job completes.
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadOptReadMix, lRes, ConnNr, Opt.ToInt64());
            }
            else
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, false, Buff.Length, lReferencedType);
            }

            return lRes;
        }

        /// <summary>
        /// Ends a prepared read and releases its memory. An Opt that is unknown or already ended
        /// returns AGL40_PARAMETER_ERROR without a native call.
        /// </summary>
        public static int EndOptReadMix(IntPtr Opt)
        {
            int lResult = AGL40_PARAMETER_ERROR;
            if (MemoryManager.HasOptJob(Opt))
            {
                MemoryObject lJob = MemoryManager.GetOptJob(Opt);
                // The entry is removed from the registry before the native end call, while its
                // data is kept so the memory can still be freed afterwards.
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);
                object[] lResource = (object[])lJob.Data;
                GCHandle h = (GCHandle)lResource[0];
                lResult = _Native.IAGL_EndOptReadMix(Opt);
                // Memory is freed only after the native end, so that the native side no longer
                // refers to the pinned array.
                MemoryManager.Instance().FreeOptJobMemory(lJob);
            
            }
            return lResult; 
        }


        /// <summary>
        /// This is the ReadMixEx form of InitOptReadMix, in which each entry carries its own
        /// unmanaged buffer until EndOptReadMixEx.
        /// </summary>
        public static int InitOptReadMixEx(
            int ConnNr,
            DATA_RW40[] Buff,
            ref IntPtr Opt)
        {

            int lRes = 0;
            System.TypeCode[] lReferencedType = new System.TypeCode[Buff.Length];

            IntPtr lOpt = IntPtr.Zero;
            DATA_RW40_[] lManagedToUnmanaged;
            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, true, Buff.Length, ref lReferencedType);

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            //pin buffer in memory.
            //Since the buffer might be already pinned (fixed) in code, we pin it here to be sure it doesn't move..
            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);
            //not every call need an observer for data responsibilty
            GCHandle lOptHandle = NativeMemoryFunctions.DebugAlloc(lOpt, GCHandleType.Pinned);

            lRes = _Native.IAGL_InitOptReadMixEx(ConnNr, h.AddrOfPinnedObject(), Buff.Length, lOptHandle.AddrOfPinnedObject());
            if (lRes >= 0)
            {
                lOpt = (IntPtr)lOptHandle.Target;
                // The pinned array, together with its per-entry buffers, stays alive under Opt for
                // every later ReadOptReadMixEx.
                MemoryManager.AddOptJob(lOpt, FunctionType.None, -1, ConnNr, new object[] { h, lReferencedType });
                Opt = lOpt;
            }
            else
                NativeMemoryFunctions.DebugFree(h);

            NativeMemoryFunctions.DebugFree(lOptHandle);

            return lRes;
        }

        /// <summary>
        /// Runs a read that was prepared with InitOptReadMixEx, following the same rules as
        /// ReadOptReadMix.
        /// </summary>
        public static int ReadOptReadMixEx(
            int ConnNr,
            IntPtr Opt,
            DATA_RW40[] Buff,
            int Timeout)
        {
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;
            MemoryObject lJob = MemoryManager.GetOptJob(Opt);
            object[] lObj = (object[])lJob.Data;
            GCHandle h = (GCHandle)lObj[0];
            System.TypeCode[] lReferencedType = (System.TypeCode[])lObj[1];
            DATA_RW40_[] lManagedToUnmanaged = (DATA_RW40_[])h.Target;

            // The length must match the count used at init, as in ReadOptReadMix.
            if (Buff.Length != lManagedToUnmanaged.Length)
                return AGL40_PARAMETER_ERROR;

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_ReadOptReadMixEx(ConnNr, Opt, Timeout, lNative_Key);
            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.ReadOptReadMixEx, lRes, ConnNr, Opt.ToInt64());
            }
            else
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                Converter.ToManagedDataRWField(Buff, lManagedToUnmanaged, true, Buff.Length, lReferencedType);
            }

            return lRes;
        }

        /// <summary>
        /// Ends a prepared Ex read. The native end runs first, then the entries' unmanaged buffers
        /// are released, and only then the pinned array.
        /// </summary>
        public static int EndOptReadMixEx(IntPtr Opt)
        {
            int lResult = AGL40_PARAMETER_ERROR;
            if (MemoryManager.HasOptJob(Opt))
            {
                MemoryObject lJob = MemoryManager.GetOptJob(Opt);
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);
                object[] lResource = (object[])lJob.Data;
                GCHandle h = (GCHandle)lResource[0];
                lResult = _Native.IAGL_EndOptReadMixEx(Opt);
                // The array is still pinned at this point because FreeOptJobMemory has not run
                // yet, so the per-entry pointers can still be read.
                DATA_RW40_[] lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //on Optimized ReadEx the call can only allocate Buff pointers and nothing else..
                foreach (DATA_RW40_ lData in lManagedToUnmanaged)
                    NativeMemoryFunctions.FreeHGlobal(lData.Buff);

                MemoryManager.Instance().FreeOptJobMemory(lJob);
            }
            return lResult;
        }

        /// <summary>
        /// Prepares a reusable write of all entries in Buff. It follows the same Opt and ownership
        /// rules as InitOptReadMix.
        /// </summary>
        public static int InitOptWriteMix(
            int ConnNr,
            DATA_RW40[] Buff,
            ref IntPtr Opt)
        {

            int lRes = 0;
            System.TypeCode[] lReferencedType = new System.TypeCode[Buff.Length];

            IntPtr lOpt = IntPtr.Zero;
            DATA_RW40_[] lManagedToUnmanaged;
            //do unsafe memory copying here
            lManagedToUnmanaged = Converter.ToUnmanagedDataRWField(Buff, false, Buff.Length, ref lReferencedType);

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            //pin data here
            GCHandle h = NativeMemoryFunctions.DebugAlloc(lManagedToUnmanaged, GCHandleType.Pinned);
            GCHandle lOptHandle = NativeMemoryFunctions.DebugAlloc(lOpt, GCHandleType.Pinned);

            if (lManagedToUnmanaged == null)
                return AGL40_PARAMETER_ERROR;

            lRes = _Native.IAGL_InitOptWriteMix(ConnNr, h.AddrOfPinnedObject(), Buff.Length, lOptHandle.AddrOfPinnedObject());
            if (lRes >= 0)
            {
                lOpt = (IntPtr)lOptHandle.Target;
                MemoryManager.AddOptJob(lOpt, FunctionType.None, -1, ConnNr, new object[] { h, lReferencedType });
                Opt = lOpt;
            }
            else
                NativeMemoryFunctions.DebugFree(h);

            NativeMemoryFunctions.DebugFree(lOptHandle);
            
            return lRes;
        }

        /// <summary>
        /// Sends a write that was prepared with InitOptWriteMix. The data sent is the data that
        /// Buff holds now.
        /// </summary>
        public static int WriteOptWriteMix(
            int ConnNr,
            IntPtr Opt,
            DATA_RW40[] Buff,
            int Timeout)
        {
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
                return AGL40_PARAMETER_ERROR;

            int lRes = 0;
            MemoryObject lJob = MemoryManager.GetOptJob(Opt);
            object[] lObj = (object[])lJob.Data;
            GCHandle h = (GCHandle)lObj[0];
            // Write results need no type conversion; the type array is only refreshed with the
            // current values.
            System.TypeCode[] lReferencedType = (System.TypeCode[])lObj[1];
            DATA_RW40_[] lManagedToUnmanaged = (DATA_RW40_[])h.Target;
            if (Buff.Length != lManagedToUnmanaged.Length)
                return AGL40_PARAMETER_ERROR;

            // The caller's current values replace the prepared ones in the pinned array.
            DATA_RW40_[] lCurrent = Converter.ToUnmanagedDataRWField(Buff, false, Buff.Length, ref lReferencedType);
            if (lCurrent == null)
                return AGL40_PARAMETER_ERROR;
            lCurrent.CopyTo(lManagedToUnmanaged, 0);

            IntPtr lNative_Key;
            lNative_Key = MemoryManager.NextKey();

            lRes = _Native.IAGL_WriteOptWriteMix(ConnNr, Opt, Timeout, lNative_Key);

            if (Timeout <= 0 && lRes >= 0)
            {
                MemoryManager.AddJob(lNative_Key, FunctionType.WriteOptWriteMix, lRes, ConnNr, Opt.ToInt64());
            }
            else
            {
                lManagedToUnmanaged = (DATA_RW40_[])h.Target;
                //do unsafe memory copying here
                for (int i = 0; i < Buff.Length; i++)
                {
                    // Only each entry's Result is copied back, because a write returns no data.
                    Buff[i].Result = lManagedToUnmanaged[i].Result;
                }

            }
            return lRes;
        }

        /// <summary>
        /// Ends a prepared write. The registry entry is removed first, then the native end is
        /// called, and then the memory is freed.
        /// </summary>
        public static int EndOptWriteMix(IntPtr Opt)
        {
            int lResult = AGL40_PARAMETER_ERROR;
            if (MemoryManager.HasOptJob(Opt))
            {
                MemoryObject lJob = MemoryManager.GetOptJob(Opt);
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);
                object[] lResource = (object[])lJob.Data;
                GCHandle h = (GCHandle)lResource[0];
                lResult = _Native.IAGL_EndOptWriteMix(Opt);
                MemoryManager.Instance().FreeOptJobMemory(lJob);
            }
            return lResult;
        }
    }
}
