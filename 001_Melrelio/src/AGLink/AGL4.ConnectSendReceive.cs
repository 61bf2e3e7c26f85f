#pragma warning disable 1591

using System;
using Melrelio.AGLink.AGL4_Class;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Class of AGLink function which work with AGLink asynchronous functions
    /// </summary>
    public sealed partial class AGL4
    {
        /// <summary>
        /// Establishes the connection to a S7-PLC. 
        /// PLCConnect() is the same as function PLCConnectEx(), but with default RackNr = 0 and SlotNr = 2
        /// </summary>
        /// <param name="DevNr">Number of communication device, 0xFF = find first active device (provided by AGConfigurator)</param>
        /// <param name="PlcNr">Number of the PLC in the configuration (provided by AGConfigurator)</param>
        /// <param name="ConnNr">Reference to PLC connection number from library</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// -1 - Invalid parameterization
        /// -2 - Could not establish necessary threads
        /// -3 - Couldn't establish the PLC connection
        /// </returns>
        public unsafe static int PLCConnect(int DevNr, int PlcNr, out int ConnNr, int Timeout)
        {
            int result = 0;
            ConnNr = 0;

            // DebugAlloc boxes the int and pins the box, so the native side writes into the box
            // rather than into the local. The written number is only visible by unboxing
            // hConnNr.Target.
            GCHandle hConnNr = NativeMemoryFunctions.DebugAlloc(ConnNr, GCHandleType.Pinned);
            // The key is taken before the native call and passed to it, so that a later completion
            // can be matched to the job registered under the same key.
            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_PLCConnect(DevNr, PlcNr, (int*)(hConnNr.AddrOfPinnedObject().ToPointer()), Timeout, jobKey);

            // A zero or negative Timeout with a non-negative result means the native call is still
            // pending and will write into the pinned ConnNr box later. The handle is therefore
            // handed to MemoryManager under jobKey and must not be freed here. In that case the
            // out value returned now is still 0, and the connection number arrives with the job.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.PLCConnect, result, ConnNr, hConnNr);
            else
            {
                // The call has finished, either blocking or failed, so the box already holds the
                // final value. It is read back before the handle is released, because after
                // DebugFree the Target can no longer be read.
                ConnNr = (int) hConnNr.Target;
                NativeMemoryFunctions.DebugFree(hConnNr);
            }

            return result;
        }


        /// <summary>
        /// Establishes the connection to a S7-PLC. 
        /// PLCConnect() is the same as function PLCConnectEx(), but with default RackNr = 0 and SlotNr = 2
        /// </summary>
        /// <param name="DevNr">Number of communication device, 0xFF = find first active device (provided by AGConfigurator)</param>
        /// <param name="PlcNr">Number of the PLC in the configuration (provided by AGConfigurator)</param>
        /// <param name="RackNr">Profibus only, for PLCs other Profibus SlotNr = 2 and RackNr = 0</param>
        /// <param name="SlotNr">Profibus only, for PLCs other Profibus SlotNr = 2 and RackNr = 0</param>
        /// <param name="ConnNr">Reference to PLC connection number from library</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// -1 - Invalid parameterization
        /// -2 - Could not establish necessary threads
        /// -3 - Couldn't establish the PLC connection
        /// </returns>
        public unsafe static int PLCConnectEx(int DevNr, int PlcNr, int RackNr, int SlotNr, out int ConnNr, int Timeout)
        {
            int result = 0;
            ConnNr = 0;

            GCHandle hConnNr = NativeMemoryFunctions.DebugAlloc(ConnNr, GCHandleType.Pinned);
            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_PLCConnectEx(DevNr, PlcNr, RackNr, SlotNr, (int*)(hConnNr.AddrOfPinnedObject().ToPointer()), Timeout, jobKey);

            // Same ownership rule as PLCConnect: a pending job keeps the pinned handle alive, and
            // every other outcome frees it here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.PLCConnectEx, result, ConnNr, hConnNr);
            else
            {
                ConnNr = (int) hConnNr.Target;
                NativeMemoryFunctions.DebugFree(hConnNr);
            }

            return result;
        }

        /// <summary>
        /// Closes the connection to the PLC (all calls done for this PLC, in the waiting state, 
        /// will be returned with an error code depending on their type). 
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// -1 - Wrong ConnNr
        /// - 3 - could not establish necessary threads for this operation (Timeout <= 0)
        /// </returns>
        public static int PLCDisconnect(int ConnNr, int Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            int result = _Native.IAGL_PLCDisconnect(ConnNr, Timeout, jobKey);

            // Nothing is pinned for a disconnect, so the job is registered with null state. It is
            // only used to match the later completion.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.PLCDisconnect, result, ConnNr, null);

            return result;
        }

        /// <summary>
        /// Reads the maximum packet size of the target PLC. 
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <returns>
        /// <0 Invalid parameterization
        /// >0 -> value of maximum packet size (OK)
        /// </returns>
        public static int ReadMaxPacketSize(int ConnNr)
        {
            return _Native.IAGL_ReadMaxPacketSize(ConnNr);
        }

        /// <summary>
        /// Requests information about configured red. PLC-connection.
        /// Function eturns immediately - get value only if function return value is 0
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="State">Helds Connection State</param>
        /// <returns>
        /// OK (> 0), a delivered value is valid if the return value is 0 !
        /// -1 - Invalid connection number
        /// -2 - Not available for ISO connections
        /// </returns>
        public static int GetRedConnState(int ConnNr, ref RED_CONN_STATE State)
        {
            int result = 0;
            // The managed struct is converted to its unmanaged layout and copied into unmanaged
            // memory, because the native side writes the state through a raw pointer.
            RED_CONN_STATE_ s1 = Converter.ToUnManagedRedConnState(State);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(s1));
            Marshal.StructureToPtr(s1, buff, true);

            // This variant never registers a job. The block is always read back and freed before
            // returning, whatever the result.
            result = _Native.IAGL_GetRedConnState(ConnNr, buff);

            s1 = (RED_CONN_STATE_) Marshal.PtrToStructure(buff, typeof(RED_CONN_STATE_));
            State = Converter.ToManagedRedConnState(s1);
            NativeMemoryFunctions.FreeHGlobal(buff);
            return result;
        }


        /// <summary>
        /// Requests information about configured red. PLC-connection.
        /// Blocking call when Timeout > 0
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="State">Helds Connection State</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK (> 0), a delivered value is valid if the return value is 0 !
        /// -1 - Invalid connection number
        /// -2 - Not available for ISO connections
        /// </returns>
        public static int GetRedConnStateMsg(int ConnNr, ref RED_CONN_STATE State, int Timeout)
        {
            int result = 0;
            RED_CONN_STATE_ s1 = Converter.ToUnManagedRedConnState(State);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(s1));
            Marshal.StructureToPtr(s1, buff, true);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_GetRedConnStateMsg(ConnNr, buff, Timeout, jobKey);

            // The HGlobal block buff belongs to the pending job from here on. The native side
            // fills it after this method returns, so it is neither read back nor freed on this
            // path, and State stays as passed in.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.GetRedConnStateMsg, result, ConnNr, buff);
            else
            {
                // On a blocking or failed call the block is read back before it is freed. Freeing
                // first would leave PtrToStructure reading released memory.
                s1 = (RED_CONN_STATE_)Marshal.PtrToStructure(buff, typeof(RED_CONN_STATE_));
                State = Converter.ToManagedRedConnState(s1);
                NativeMemoryFunctions.FreeHGlobal(buff);
            }

            return result;
        }


        /// <summary>
        /// This function executes a send job and a subsequent receive job.
        /// These jobs can be R/W accesses normally available with Send/Recv calls.
        /// With this special call you may be able to overcome the problem, that
        /// the S7-300 CPs don't allow the send (Blockwrite) job if there are still 
        /// requests pending for the same PLC connection.
        /// The implemented combination of the first Send (Write) and a subsequent
        /// Receive (Fetch) is executed without receiving the confirmation with its
        /// blocking call, so only one IOCTL is required for PLC handshake.
        /// 
        /// If you need this function, it's recommended to use only RKSend and RKFetch,
        /// and not call any other function with this connection.
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK >= 0, < 0 error code</returns> 
        public static int RKSend(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            // A null or empty buffer is rejected before anything is pinned or allocated, so no
            // handle can leak on this path.
            if (Buff == null || Buff.Length == 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            // destTypes is filled by the converter with one TypeCode per entry. The same array is
            // needed to convert the unmanaged entries back, so for a pending job it travels with
            // the pinned handle.
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_RKSend(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // A pending RK job keeps both the pinned unmanaged array and destTypes. The job is
            // expected to convert back into the caller's entries, since Buff is not touched here
            // on this path.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RKSend, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                // On a completed call, values written by the native side into uBuff are copied
                // into the caller's Buff entries in place. This works because Buff is an array the
                // caller also holds.
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// This function executes a send job and a subsequent receive job.
        /// These jobs can be R/W accesses normally available with Send/Recv calls.
        /// With this special call you may be able to overcome the problem, that
        /// the S7-300 CPs don't allow the send (Blockwrite) job if there are still 
        /// requests pending for the same PLC connection.
        /// The implemented combination of the first Send (Write) and a subsequent
        /// Receive (Fetch) is executed without receiving the confirmation with its
        /// blocking call, so only one IOCTL is required for PLC handshake.
        /// 
        /// If you need this function, it's recommended to use only RKSendEx and RKFetchEx,
        /// and not call any other function with this connection.
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int RKSendEx(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_RKSendEx(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RKSendEx, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// This function executes a receive job and a subsequent send job.
        /// These jobs can be R/W accesses normally available with Send/Recv calls.
        /// The implemented combination of the first Receive (Fetch) and a subsequent
        /// Send (Write) is executed without receiving the confirmation, so only one 
        /// IOCTL is required for PLC handshake.
        /// 
        /// If you need this function, it's recommended to use only RKFetch and RKSend,
        /// and not call any other function with this connection.
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int RKFetch(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_RKFetch(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RKFetch, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// This function executes a receive job and a subsequent send job.
        /// These jobs can be R/W accesses normally available with Send/Recv calls.
        /// The implemented combination of the first Receive (Fetch) and a subsequent
        /// Send (Write) is executed without receiving the confirmation, so only one 
        /// IOCTL is required for PLC handshake.
        /// 
        /// If you need this function, it's recommended to use only RKFetchEx and RKSendEx,
        /// and not call any other function with this connection (do not combine this 
        /// request with RKSend, RKFetch, RKSendEx and/or RKFetch in one connection.).
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int RKFetchEx(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_RKFetchEx(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RKFetchEx, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// For compatibility reasons with the R-Stack this function is delivered here! 
        /// (in the R-Stack "Send phase" before "Receive Phase" - for RTAccess the opposite direction)
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int Send_RKFetch(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_Send_RKFetch(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.Send_RKFetch, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// For compatibility reasons with the R-Stack this function is delivered here! 
        /// (in the R-Stack "Receive Phase" before "Send Phase" - for RTAccess the opposite direction)
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int Recv_RKSend(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_Recv_RKSend(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.Recv_RKSend, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// For compatibility reasons with the R-Stack this function is delivered here! 
        /// (in the R-Stack "Receive Phase" before "Send Phase" - for RTAccess the opposite direction)
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">Buffer contains at minimum two (2) entries of type DATA_RW40_RK;</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int Recv_RKFetch(int ConnNr, DATA_RW40_RK[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            TypeCode[] destTypes = new TypeCode[Buff.Length];

            DATA_RW40_RK_[] uBuff = Converter.ToUnmanagedDaataRWRKField(Buff, ref destTypes);
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc( uBuff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_Recv_RKFetch(ConnNr, hBuff.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as RKSend: either the job owns hBuff and destTypes, or the data
            // is converted back and the handle freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.Recv_RKFetch, result, ConnNr, new object[] { hBuff, destTypes });
            else
            {
                Converter.ToManagedDataRWRKField(Buff, uBuff, destTypes);
                NativeMemoryFunctions.DebugFree(hBuff);
            }

            return result;
        }


        /// <summary>
        /// Establish connection and transmit 3964 data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int Send_3964(int ConnNr, byte[] Buff, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;

            // The caller's array itself is pinned, so the native side reads the bytes in place
            // without a copy. The array must stay pinned until the job ends.
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            // The byte count is taken from the array length. A 10-byte array sends 10 bytes.
            result = _Native.IAGL_Send_3964(ConnNr, hBuff.AddrOfPinnedObject(), Buff.Length, Timeout, jobKey);

            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.Send_3964, result, ConnNr, new object[] { hBuff });
            else
            {
                Buff = (byte[]) hBuff.Target;
                NativeMemoryFunctions.DebugFree( hBuff);
            }

            return result;
        }


        /// <summary>
        /// Establish connec to 3964 data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="Buff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="BuffLen">(out) Len of gotten data </param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int Recv_3964(int ConnNr, byte[] Buff, ref int BuffLen, int Timeout)
        {
            if (Buff == null || Buff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            // result first holds the incoming BuffLen so that this value is what gets boxed and
            // pinned as the length cell. The native side can then read it and overwrite it with
            // the received length. result is reassigned by the call right after.
            int result = BuffLen;

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);
            // The length cell is a separate pinned box, and the received length is only readable
            // through hLen.Target.
            GCHandle hLen = NativeMemoryFunctions.DebugAlloc(result, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_Recv_3964(ConnNr, hBuff.AddrOfPinnedObject(), hLen.AddrOfPinnedObject(), Timeout, jobKey);

            // Both the data pin and the length box stay with the pending job. BuffLen is left
            // unchanged on this path.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.Recv_3964, result, ConnNr, new object[] { hBuff, hLen });
            else
            {
                Buff = (byte[]) hBuff.Target;
                // The received data lands directly in the caller's pinned array. Only the length
                // needs to be copied out of its box.
                BuffLen = (int) hLen.Target;
                NativeMemoryFunctions.DebugFree(hBuff);
                NativeMemoryFunctions.DebugFree(hLen);
            }

            return result;
        }
        

        /// <summary>
        /// Establish connec and transmit Binary data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="abBuff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public unsafe static int BSend(int ConnNr, byte[] abBuff, int Timeout)
        {
            if (abBuff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            // The native call takes a WSABUF descriptor, which holds a length and a pointer to the
            // data, rather than a plain array.
            WSABUF wsa = new WSABUF();

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(abBuff, GCHandleType.Pinned);
            wsa.len = (uint)abBuff.Length;
            // buf points into the pinned array, so the descriptor is only valid while hBuff stays
            // pinned.
            wsa.buf = hBuff.AddrOfPinnedObject();

            // The WSABUF struct is boxed and pinned as well, because the native side gets its
            // address. For a pending job both pins must outlive this call and are handed over
            // together.
            GCHandle wsabufPTR = NativeMemoryFunctions.DebugAlloc(wsa, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_BSend(ConnNr, (WSABUF*)wsabufPTR.AddrOfPinnedObject().ToPointer(), Timeout, jobKey);

            // The job receives both handles. Releasing the array pin alone would leave the
            // descriptor pointing at movable memory.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.BSend, result, ConnNr, new object[] { hBuff, wsabufPTR });
            else
            {
                abBuff = (byte[])hBuff.Target;
                NativeMemoryFunctions.DebugFree( hBuff);
                // The descriptor is freed after the data handle. Both are released only once the
                // native side has finished with them.
                NativeMemoryFunctions.DebugFree(wsabufPTR);
            }

            return result;
        }


        /// <summary>
        /// Establish connec and receive Binary data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="abBuff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public unsafe static int BReceive(int ConnNr, byte[] abBuff, int Timeout)
        {
            if (abBuff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            WSABUF wsa = new WSABUF();

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(abBuff, GCHandleType.Pinned);
            wsa.len = (uint)abBuff.Length;
            wsa.buf = hBuff.AddrOfPinnedObject();

            // Same two-level pinning as BSend: the data array first, then the descriptor whose buf
            // refers to it.
            GCHandle wsabufPTR = NativeMemoryFunctions.DebugAlloc(wsa, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_BReceive(ConnNr, (WSABUF*)wsabufPTR.AddrOfPinnedObject().ToPointer(), Timeout, jobKey);

            // A pending receive keeps both handles, because the native side will later write into
            // the array that the descriptor points to.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.BReceive, result, ConnNr, new object[] { hBuff, wsabufPTR });
            else
            {
                abBuff = (byte[]) hBuff.Target;
                NativeMemoryFunctions.DebugFree(hBuff);
                NativeMemoryFunctions.DebugFree(wsabufPTR);
            }

            return result;
        }


        /// <summary>
        /// Write data to PLC
        /// Establish connec and transmit Binary data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="abBuff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="R_ID">Provides a unique number for 
        /// Recognition of response frame</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public unsafe static int BSendEx(int ConnNr, byte[] abBuff, int R_ID, int Timeout)
        {
            if (abBuff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            WSABUF wsa = new WSABUF();

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(abBuff, GCHandleType.Pinned);
            wsa.len = (uint)abBuff.Length;
            wsa.buf = hBuff.AddrOfPinnedObject();

            // Same two-level pinning as BSend: the data array first, then the descriptor whose buf
            // refers to it.
            GCHandle wsabufPTR = NativeMemoryFunctions.DebugAlloc(wsa, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_BSendEx(ConnNr, (WSABUF*)wsabufPTR.AddrOfPinnedObject().ToPointer(), R_ID, Timeout, jobKey);

            // A pending job keeps both handles alive until completion. Otherwise they are freed
            // right below.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.BSendEx, result, ConnNr, new object[] { hBuff, wsabufPTR });
            else
            {
                abBuff = (byte[]) hBuff.Target;
                NativeMemoryFunctions.DebugFree(hBuff);
                NativeMemoryFunctions.DebugFree(wsabufPTR);
            }

            return result;
        }


        /// <summary>
        ///  Read data from PLC
        ///  Establish connec and receive Binary data
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="abBuff">One to 8k bytes (2k if selected at Compile-Time) </param>
        /// <param name="R_ID">(out) Provides a unique number for 
        /// Recognition of response frame</param>
        /// <param name="UsedLen">(out) Len of all data blocks (inc RspHdr B000h header)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int BReceiveEx(int ConnNr, ref byte[] abBuff, out int R_ID, out int UsedLen, int Timeout)
        {
            // The out parameters are set first so they are assigned on the early parameter-error
            // return as well.
            R_ID = 0;
            UsedLen = 0;

            if (abBuff.Length <= 0)       //parameterization ?
                return AGL40_PARAMETER_ERROR;

            int result = 0;
            WSABUF wsa = new WSABUF();

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(abBuff, GCHandleType.Pinned);

            wsa.len = (uint)abBuff.Length;
            wsa.buf = hBuff.AddrOfPinnedObject();

            GCHandle hWsa = NativeMemoryFunctions.DebugAlloc(wsa, GCHandleType.Pinned);
            // R_ID comes back through its own pinned box. The caller only sees it once
            // hR_ID.Target is unboxed on the completed path.
            GCHandle hR_ID = NativeMemoryFunctions.DebugAlloc(R_ID, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_BReceiveEx(ConnNr, hWsa.AddrOfPinnedObject(), hR_ID.AddrOfPinnedObject(), Timeout, jobKey);

            // Unboxing the pinned descriptor gives the len field as the native side left it. This
            // is read as the used length, including the response header as documented.
            wsa = (WSABUF) hWsa.Target;
            UsedLen =  (int) wsa.len;

            // A pending job gets all three handles plus the UsedLen read just above. R_ID stays 0
            // on this path.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.BReceiveEx, 
                    result, ConnNr, new object[] { hBuff, hWsa, hR_ID, UsedLen});
            else
            {
                abBuff = (byte[]) hBuff.Target;
                // R_ID is read before its handle is freed, because the box cannot be read after
                // DebugFree.
                R_ID = (int) hR_ID.Target;

                NativeMemoryFunctions.DebugFree( hR_ID);
                NativeMemoryFunctions.DebugFree(hBuff);
                NativeMemoryFunctions.DebugFree(hWsa);
            }

            return result;
        }


        /// <summary>
        /// Write data to PLC
        /// Establish connec and transmit Binary data against U-stack
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="USR">Up to 2 blocks for transmit, up to 2 blocks for receive</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int USend(int ConnNr, S7_USEND_URCV USR, int Timeout)
        {
            int result = 0;

            S7_USEND_URCV_ ret = Converter.ToUnManagedUSendUrc(USR);
            // The converted structure is copied into HGlobal memory. For a pending job that block
            // belongs to MemoryManager and is freed there.
            IntPtr intPtr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(ret));

            Marshal.StructureToPtr(ret, intPtr, true);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_USend(ConnNr, intPtr, Timeout, jobKey);

            // Ownership of the HGlobal block passes to the job. USR is not updated on this path.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.USend, result, ConnNr, intPtr);
            else
            {
                // On a completed call the block is read back and only then freed.
                ret = (S7_USEND_URCV_)Marshal.PtrToStructure(intPtr, typeof(S7_USEND_URCV_)); 
                USR = Converter.ToManagedUSendUrc(ret);
                NativeMemoryFunctions.FreeHGlobal(intPtr);
            }

            return result;
        }


        /// <summary>
        /// Read data from PLC
        /// Establish connec and receive Binary data against U-stack
        /// </summary>
        /// <param name="ConnNr">Number of connection </param>
        /// <param name="USR">Up to 2 blocks for transmit, up to 2 blocks for receive</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>OK = 0, < 0 error code</returns> 
        public static int UReceive(int ConnNr, ref S7_USEND_URCV USR, int Timeout)
        {
            int result = 0;

            S7_USEND_URCV_ ret = Converter.ToUnManagedUSendUrc(USR);
            IntPtr intPtr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(ret));

            Marshal.StructureToPtr(ret, intPtr, true);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_UReceive(ConnNr, intPtr, Timeout, jobKey);

            // A pending receive hands its HGlobal block to the job. Until the job completes, USR
            // keeps its input value.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.UReceive, result, ConnNr, intPtr);
            else
            {
                // The block is copied back into USR before it is freed, so the received data
                // reaches the caller through the ref parameter.
                ret = (S7_USEND_URCV_)Marshal.PtrToStructure(intPtr, typeof(S7_USEND_URCV_)); 
                USR = Converter.ToManagedUSendUrc(ret);
                NativeMemoryFunctions.FreeHGlobal(intPtr);
            }

            return result;
        }


        /// <summary>
        /// Allows the reset of the setting configured in the AG-Configurator by the function T_BSendAS.
        /// The use of this setting is usally required for the AGL5 only (on import side), receive
        /// calls with telegram header flags different from command M220 or set fragment will cause
        /// an immediate error.
        /// The automatic confirmation on Transmit side is restarted and allow a later BSend call
        /// to wait for the feedback telegram without breaking the established BSend auto respond mode.
        /// </summary>
        /// <param name="autoRespond">True - if functionality should be activated
        /// False - if functionality should be deactivated</param>
        public static void SetBSendAutoResponse(bool autoRespond)
        {
            _Native.IAGL_SetBSendAutoResponse(autoRespond);
        }

        /// <summary>
        /// Function returns the activation state of the automatic response in the 
        /// receiving phases
        /// </summary>
        /// <returns>True - if activated, False - if deactivated</returns>
        public static bool GetBSendAutoResponse()
        {
            return _Native.IAGL_GetBSendAutoResponse();
        }

        /// <summary>
        /// Establishes the connection to a S7-PLC. To use the additional C-interface functions, 
        /// RFC 1006 connections (ISO on TCP) are not standard. Please check the release notes.
        /// </summary>
        /// <param name="DevNr">Number of communication device, 0xFF = find first active device (provided by AGConfigurator)</param>
        /// <param name="PlcNr">Number of the PLC in the configuration (provided by AGConfigurator)</param>
        /// <param name="ConnNr">Reference to PLC connection number from library</param>
        /// <param name="ConnInfo">Connection specific informations of the partner</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// -1 - Invalid parameterization
        /// -2 - Could not establish necessary threads
        /// -3 - Couldn't establish the PLC connection
        /// </returns>
        public static int RFC1006_Connect(int DevNr, int PlcNr, out int ConnNr, out Rfc1006Server ConnInfo, int Timeout)
        {
            // ConnNr starts at -1, and that value is what gets boxed and pinned for the native
            // side to overwrite.
            ConnNr = -1;

            // The three byte arrays are created before marshaling so the structure has arrays to
            // copy into unmanaged memory. Their sizes are 16, 16 and 64 bytes.
            RFC_1006_SERVER ret = new RFC_1006_SERVER();
            ret.Local = new byte[16];
            ret.Rem = new byte[16];
            ret.RemAddress = new byte[64];

            bool release = false;

            GCHandle hConnNr = NativeMemoryFunctions.DebugAlloc(ConnNr, GCHandleType.Pinned);

            int siz = Marshal.SizeOf(ret);
            IntPtr intPtr = NativeMemoryFunctions.AllocHGlobal(siz);

            // The false flag is passed because the HGlobal block is freshly allocated and holds no
            // earlier structure whose contents would need releasing.
            Marshal.StructureToPtr(ret, intPtr, false);

            IntPtr jobKey = MemoryManager.NextKey();
            int result = _Native.IAGL_RFC1006_Connect(DevNr, PlcNr, hConnNr.AddrOfPinnedObject(), intPtr, Timeout, jobKey);

            // A pending connect hands both the pinned ConnNr box and the HGlobal block to the job,
            // so release stays false and neither is freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RFC1006_Connect, result, ConnNr, new object[] { hConnNr, intPtr });
            else if(result == 0 && Timeout > 0)
            {
                ConnNr = (int) hConnNr.Target;    
                ret = (RFC_1006_SERVER)Marshal.PtrToStructure(intPtr, typeof(RFC_1006_SERVER));
                release = true;
            }
            else         //do some clean-up
                release = true;

            // ConnInfo is always assigned because it is an out parameter. On the pending and
            // failed paths it is converted from the freshly built structure, whose three arrays
            // are still all zero.
            ConnInfo = Converter.ToManagedRfc1006Server(ret);
            if(release == true)
            {
                // The handle is freed only when it is still allocated, so each pin is released at
                // most once.
                if (hConnNr.IsAllocated)
                    NativeMemoryFunctions.DebugFree(hConnNr);

                NativeMemoryFunctions.FreeHGlobal(intPtr);
            }

            return result;
        }


        /// <summary>
        /// Closes the connection to the PLC (all calls done for this PLC, in the waiting state, 
        /// will be returned with an error code depending on their type). 
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// -1 - Wrong ConnNr
        /// - 3 - could not establish necessary threads for this operation (Timeout <= 0)
        /// </returns>
        public static int RFC1006_Disconnect(int ConnNr, int Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            int result = _Native.IAGL_RFC1006_Disconnect(ConnNr, Timeout, jobKey);

            // As with PLCDisconnect, nothing is pinned, so the job is registered with null state.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RFC1006_Disconnect, result, ConnNr, null);

            return result;
        }


        /// <summary>
        /// Read data from partner
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="Buff">Buffer for receiving data; should have length of 8192 + 79 bytes</param>
        /// <param name="ReceivedLen">Length of receive buffer content</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int RFC1006_Receive(int ConnNr, ref byte[] Buff, ref int ReceivedLen, int Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();

            // Both the caller's array and the length cell are pinned for the native side. The
            // capacity passed to it is Buff.Length, so an 8271-byte buffer, which is 8192 + 79,
            // allows that many bytes.
            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);
            GCHandle hLen = NativeMemoryFunctions.DebugAlloc(ReceivedLen, GCHandleType.Pinned); 

            bool ok = false;
            int result = _Native.IAGL_RFC1006_Receive(ConnNr, hBuff.AddrOfPinnedObject(), Buff.Length, 
                hLen.AddrOfPinnedObject(), Timeout, jobKey);

            // For a pending receive both handles belong to the job, ok stays false, and nothing is
            // freed here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RFC1006_Receive, result, ConnNr,
                                     new object[] {hBuff, hLen});
            else if(result == 0 && Timeout > 0)
            {
                Buff = (byte[])hBuff.Target;
                ReceivedLen = (int) hLen.Target;
                ok = true;
            }
            else
                ok = true;

            if(ok)
            {
                // The IsAllocated checks guard against releasing a handle twice.
                if (hBuff.IsAllocated)
                    NativeMemoryFunctions.DebugFree(hBuff);

                if (hLen.IsAllocated)
                    NativeMemoryFunctions.DebugFree(hLen);
            }

            return result;
        }


        /// <summary>
        /// Send data to partner
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="Buff">Data buff to send</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int RFC1006_Send(int ConnNr, byte[] Buff, int Timeout)
        {
            // Only null is rejected. An empty array is pinned and passed with length 0.
            if (Buff == null)
                return AGL40_PARAMETER_ERROR;

            IntPtr jobKey = MemoryManager.NextKey();

            GCHandle hBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            bool ok = false;
            int result = _Native.IAGL_RFC1006_Send(ConnNr, hBuff.AddrOfPinnedObject(), Buff.Length, 
                Timeout, jobKey);

            // A pending send keeps the pinned array until the job ends. Every other outcome
            // releases it below.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.RFC1006_Send, result, ConnNr, new object[] { hBuff });
           else
               ok = true;

            if (ok && hBuff.IsAllocated)
                    NativeMemoryFunctions.DebugFree(hBuff);

           return result;
        }


        /// <summary>
        /// With this function an operator panel can request if an initial operator state has arrived.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="OpState">Gets the initial state as INIT_OP_STATE_... if finished (depends on timeout call)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int InitOpStateMsg(int ConnNr, ref int OpState, int Timeout)
        {
            int result = 0;

            // OpState is boxed and pinned so the native side can write the operator state into it.
            // The caller sees that state only once it is unboxed on a completed call.
            GCHandle hOpState = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_InitOpStateMsg(ConnNr, hOpState.AddrOfPinnedObject(), Timeout, jobKey);

            // A pending request hands the box to the job, and OpState keeps its input value here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.InitOpStateMsg, result, ConnNr, hOpState);
            else
            {
                // The state is read back before the handle is freed.
                OpState = (int)hOpState.Target;
                NativeMemoryFunctions.DebugFree(hOpState);
            }

            return result;

        }

        /// <summary>
        /// With this function an operator panel can request if an exit operator state has arrived.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="OpState">Gets the initial state as INIT_OP_STATE_... if finished (depends on timeout call)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int ExitOpStateMsg(int ConnNr, ref int OpState, int Timeout)
        {
            int result = 0;

            GCHandle hOpState = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_ExitOpStateMsg(ConnNr, hOpState.AddrOfPinnedObject(), Timeout, jobKey);

            // Same pattern as InitOpStateMsg: the job owns the box while pending, and otherwise
            // the value is read back and freed.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.ExitOpStateMsg, result, ConnNr, hOpState);
            else
            {
                OpState = (int)hOpState.Target;
                NativeMemoryFunctions.DebugFree(hOpState);
            }

            return result;
        }



        /// <summary>
        /// Warm- or Coldstart request for an operator panel.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="OpState">Gets the initial state as INIT_OP_STATE_... if finished (depends on timeout call)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int GetOpStateMsg(int ConnNr, ref int OpState, int Timeout)
        {
            int result = 0;

            GCHandle hOpState = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_GetOpStateMsg(ConnNr, hOpState.AddrOfPinnedObject(), Timeout, jobKey);

            // Same pattern as InitOpStateMsg: the job owns the box while pending, and otherwise
            // the value is read back and freed.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.GetOpStateMsg, result, ConnNr, hOpState);
            else
            {
                OpState = (int)hOpState.Target;
                NativeMemoryFunctions.DebugFree(hOpState);
            }

            return result;
        }


        /// <summary>
        /// This function allows to request diagnosis messages for triggered operands.
        /// Up to 28 conditions are simultaneously available for each triggered operand.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="OpState">Gets the initial state as INIT_OP_STATE_... if finished (depends on timeout call)</param>
        /// <param name="DiagMask">Enter here a bit mask for the event classes to be triggered (constants of the kind C_DM_...)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int InitDiagMsg(int ConnNr, ref int OpState, int DiagMask, int Timeout)
        {
            int result = 0;

            // OpState is pinned as an in/out cell. DiagMask is passed by value and needs no
            // pinning.
            GCHandle hOpState = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_InitDiagMsg(ConnNr, hOpState.AddrOfPinnedObject(), DiagMask, Timeout, jobKey);

            // Same ownership split as InitOpStateMsg.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.InitDiagMsg, result, ConnNr, hOpState);
            else
            {
                OpState = (int)hOpState.Target;
                NativeMemoryFunctions.DebugFree(hOpState);
            }

            return result;
        }


        /// <summary>
        /// Cancels the request for diagnosis messages of triggered operands.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="OpState">Gets the initial state as INIT_OP_STATE_... if finished (depends on timeout call)</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int ExitDiagMsg(int ConnNr, ref int OpState, int Timeout)
        {
            int result = 0;

            GCHandle hOpState = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_ExitDiagMsg(ConnNr, hOpState.AddrOfPinnedObject(), Timeout, jobKey);

            // Same ownership split as InitOpStateMsg.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.ExitDiagMsg, result, ConnNr, hOpState);
            else
            {
                OpState = (int)hOpState.Target;
                NativeMemoryFunctions.DebugFree(hOpState);
            }

            return result;
        }


        /// <summary>
        /// This function allows to ask for a diagnosis message of triggered operands.
        /// A new diagnosis message is solely supplied if a new event of the event class
        /// bit-coded in the InitDiagMsg call has
        /// occurred within the system modules / functional units configured in the partner.
        /// </summary>
        /// <param name="ConnNr">PLC connection number from PLCConnectEx, UConnectEx ...</param>
        /// <param name="DiagMsg">Up to 28 temporary conditions can be transmitted for every triggered operand.</param>
        /// <param name="Timeout">Time to finish function; < 0 message driven; = 0 do it now; > 0 wait</param>
        /// <returns>
        /// OK = 0
        /// ERROR < 0
        /// </returns>
        public static int GetDiagMsg(int ConnNr, ref S7_DIAG_MSG DiagMsg, int Timeout)
        {
            int result = 0;

            // The diagnosis structure is converted to its unmanaged layout and placed in HGlobal
            // memory for the native side to fill.
            S7_DIAG_MSG_ ret = Converter.ToUnManagedS7DiagMsg(DiagMsg);
            IntPtr intPtr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(ret));

            Marshal.StructureToPtr(ret, intPtr, true);

            IntPtr jobKey = MemoryManager.NextKey();
            result = _Native.IAGL_GetDiagMsg(ConnNr, intPtr, Timeout, jobKey);

            // A pending request passes the HGlobal block to the job, so DiagMsg is not updated
            // here.
            if (Timeout <= 0 && result >= 0)
                MemoryManager.AddJob(jobKey, FunctionType.GetDiagMsg, result, ConnNr, intPtr);
            else
            {
                // On a completed call the filled block is converted back into DiagMsg before the
                // memory is freed.
                ret = (S7_DIAG_MSG_)Marshal.PtrToStructure(intPtr, typeof(S7_DIAG_MSG_));
                DiagMsg = Converter.ToManagedS7DiagMsg(ret);
                NativeMemoryFunctions.FreeHGlobal(intPtr);
            }

            return result;
        }

    }
}
