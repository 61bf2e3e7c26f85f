using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using Melrelio.AGLink.AGL4_Class;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        #region Static-Blocking-Functions

        /// <summary>
        /// Reads the number of blocks of one type. With a timeout of zero or less the call queues a
        /// job, and BlockCount stays 0 here; the real value arrives later through the job
        /// registered with MemoryManager.
        /// </summary>
        public static Int32 ReadBlockCount(Int32 ConnNr, Int32 BlockType, out Int32 BlockCount, Int32 Timeout)
        {
            Int32 Res = 0;
            BlockCount = 0;

            // The value is boxed and pinned so the native library can write through a fixed
            // address. The out parameter itself cannot be handed over, because it may have to
            // outlive this call.
            GCHandle blockCountGchdl = NativeMemoryFunctions.DebugAlloc(BlockCount, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();

            Res = _Native.IAGL_ReadBlockCount(ConnNr, BlockType, blockCountGchdl.AddrOfPinnedObject(), Timeout, jobKey);

            // The async path applies only to a timeout of zero or less with a non-negative return.
            // The pinned handle is then handed to MemoryManager and must stay alive and unfreed,
            // because the native side writes the count into it after this method has returned.
            if ( (Timeout <= 0) && ( Res >= 0) )
                MemoryManager.AddJob(jobKey, FunctionType.ReadBlockCount, Res, ConnNr, blockCountGchdl);
            else
            {
                // This is the synchronous path or a failed start, so the native call has already
                // finished. Reading Target gives back the boxed value the native side wrote
                // through the pinned address. The out parameter only sees that result here, since
                // an Int32 cannot be pinned by reference.
                BlockCount = (Int32)blockCountGchdl.Target;
                NativeMemoryFunctions.DebugFree(blockCountGchdl);
            }

            return Res;
        }

        public static Int32 ReadBlockList(Int32 ConnNr, Int32 BlockType, ref Int32 BlockCount, out UInt16[] BlockList, Int32 Timeout)
        {
            int Res = 0;
            // The capacity is copied into a separate boxed value. The native side overwrites it
            // with the actual count, and the ref parameter is only updated on the synchronous
            // path.
            int BlockCount_In = BlockCount;
            // Two UInt16 slots are reserved per requested block. For example, a BlockCount of 10
            // gives an array of 20 entries. A BlockCount of 0 gives an empty array, which is still
            // pinned and passed.
            BlockList = new ushort[BlockCount * 2];

            GCHandle blockCountGchdl = NativeMemoryFunctions.DebugAlloc(BlockCount_In, GCHandleType.Pinned);
            GCHandle blockListGchdl = NativeMemoryFunctions.DebugAlloc(BlockList, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            Res = _Native.IAGL_ReadBlockList(ConnNr, BlockType, blockCountGchdl.AddrOfPinnedObject(), blockListGchdl.AddrOfPinnedObject(), Timeout, jobKey);

            // Both handles go to MemoryManager as one array, in the order count then list. The job
            // owns them and frees them when the queued call completes.
            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.ReadBlockList, Res, ConnNr, new object[] { blockCountGchdl, blockListGchdl });
            else
            {
                BlockCount = (Int32)blockCountGchdl.Target;
                // Target is read back here, although it is the same array that was pinned, so the
                // caller gets the filled buffer.
                BlockList = (UInt16[])blockListGchdl.Target;
                NativeMemoryFunctions.DebugFree(blockCountGchdl);
                NativeMemoryFunctions.DebugFree(blockListGchdl);
            }

            return Res;
        }

        /// <summary>
        /// Reads the length of one block. It follows the same sync/async rule as ReadBlockCount:
        /// BlockLen is valid only when the call does not return as a queued job.
        /// </summary>
        public static Int32 ReadBlockLen(Int32 ConnNr, Int32 BlockType, Int32 BlockNr, out Int32 BlockLen, Int32 Timeout)
        {
            int Res = 0;
            BlockLen = 0;

            GCHandle blockLenGchdl = NativeMemoryFunctions.DebugAlloc(BlockLen, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();

            Res = _Native.IAGL_ReadBlockLen(ConnNr, BlockType, BlockNr, blockLenGchdl.AddrOfPinnedObject(), Timeout, jobKey);

            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.ReadBlockLen, Res, ConnNr, blockLenGchdl);
            else
            {
                BlockLen = (Int32)blockLenGchdl.Target;
                NativeMemoryFunctions.DebugFree(blockLenGchdl);
            }

            return Res;
        }

        /// <summary>
        /// By default array symbols are loaded flat.
        /// </summary>
        public static Int32 Simotion_LoadSTISymbols(String stiFile, ref IntPtr rootNodeHandle)
        {
            return Simotion_LoadSTISymbols(stiFile, ref rootNodeHandle, true);
        }
        
        /// <summary>
        /// On success, rootNodeHandle receives a tree root that must later be released with
        /// Simotion_FreeHandle.
        /// </summary>
        public static Int32 Simotion_LoadSTISymbols(String stiFile, ref IntPtr rootNodeHandle, Boolean flatArrays)
        {
            // The path is sent as null-terminated UTF-8, so non-ASCII file names survive the trip
            // to the native loader.
            Byte[] utf8StiFile = Converter.ToNullTerminatedByteArray(stiFile, Encoding.UTF8);

            return _Native.IAGL_Simotion_LoadSTISymbols(utf8StiFile, ref rootNodeHandle, flatArrays);
        }

        public static Int32 Simotion_FreeHandle(IntPtr rootNodeHandle)
        {
            return _Native.IAGL_Simotion_FreeHandle(rootNodeHandle);
        } 

        public static Int32 Simotion_GetName(IntPtr nodeHandle, ref String nameBuffer)
        {
            // The name buffer is sized with the alarm-text length constant. A name that is longer
            // is limited by the native call to that size.
            Byte[] getBuffer = new Byte[S7_ALARM_MAX_TEXT_LEN_TIA];

            Int32 result = _Native.IAGL_Simotion_GetName(nodeHandle, getBuffer, S7_ALARM_MAX_TEXT_LEN_TIA);
            // nameBuffer is left unchanged unless the native call returns 0.
            if (result == 0)
            {
                // name has been requested successfully
                nameBuffer = Converter.ToString(getBuffer, Encoding.UTF8);
            }

            return result;
        }

        public static Int32 Simotion_GetHierarchyType(IntPtr nodeHandle, ref HierarchyType hierarchyType)
        {
            return _Native.IAGL_Simotion_GetHierarchyType(nodeHandle, ref hierarchyType);
        }

        public static Int32 Simotion_GetValueType(IntPtr nodeHandle, ref ValueType valueType)
        {
            return _Native.IAGL_Simotion_GetValueType(nodeHandle, ref valueType);
        }

        public static Int32 Simotion_GetSystemType(IntPtr nodeHandle, ref SystemType systemType)
        {
            return _Native.IAGL_Simotion_GetSystemType(nodeHandle, ref systemType);
        }

        public static Int32 Simotion_GetPermissionType(IntPtr nodeHandle, ref PermissionType permissionType)
        {
            return _Native.IAGL_Simotion_GetPermissionType(nodeHandle, ref permissionType);
        }

        /// <summary>
        /// Get amount of child nodes in node
        /// </summary>
        /// <param name="nodeHandle">handle of the current node</param>
        /// <param name="childCount">(out) number of existing children</param>
        /// <returns></returns>
        public static Int32 Simotion_GetChildCount(IntPtr nodeHandle, ref Int32 childCount)
        {
            return _Native.IAGL_Simotion_GetChildCount(nodeHandle, ref childCount);
        }

        public static Int32 Simotion_GetChild(IntPtr nodeHandle, Int32 childIndex, ref IntPtr childNodeHandle)
        {
            return _Native.IAGL_Simotion_GetChild(nodeHandle, childIndex, ref childNodeHandle);
        }

        /// <summary>
        /// On failure, errorPosition receives the index within itemPath where resolution stopped.
        /// </summary>
        public static Int32 Simotion_GetNodeByPath(IntPtr nodeHandle, String itemPath, ref IntPtr foundNodeHandle, ref Int32 errorPosition)
        {
            Byte[] utf8ItemPath = Converter.ToNullTerminatedByteArray(itemPath, Encoding.UTF8);

            return _Native.IAGL_Simotion_GetNodeByPath(nodeHandle, utf8ItemPath, ref foundNodeHandle, ref errorPosition);
        }

        /// <summary>
        /// Create new access handle from any point in the tree by defining its local node
        /// </summary>
        /// <param name="nodeHandle">node handle of an object from which symbol access should be created</param>
        /// <param name="accessHandle">(out) access handle object</param>
        /// <returns></returns>
        public static Int32 Simotion_CreateAccess(IntPtr nodeHandle, ref IntPtr accessHandle)
        {
            return _Native.IAGL_Simotion_CreateAccess(nodeHandle, ref accessHandle);
        }

        /// <summary>
        /// Create new access handle from any point in the tree by defining its (partial) object path.
        /// </summary>
        /// <param name="parentNodeHandle">handle of an object in which the object path should be searched</param>
        /// <param name="itemPath">path of object that should be accessed</param>
        /// <param name="accessHandle">(out) access handle object</param>
        /// <param name="errorPosition">(out) index in path where there is an error</param>
        /// <returns></returns>
        public static Int32 Simotion_CreateAccessByPath(IntPtr parentNodeHandle, String itemPath, ref IntPtr accessHandle, 
            ref Int32 errorPosition)
        {
            // The path is passed as null-terminated UTF-8, the same encoding used when the symbol
            // file was loaded.
            Byte[] utf8ItemPath = Converter.ToNullTerminatedByteArray(itemPath, Encoding.UTF8);

            return _Native.IAGL_Simotion_CreateAccessByPath(parentNodeHandle, utf8ItemPath, ref accessHandle, ref errorPosition);
        }

        /// <summary>
        /// Reads several symbols in one job. A null array returns a parameter error before anything
        /// is pinned.
        /// </summary>
        public static Int32 Simotion_ReadMixEx(Int32 connNr, SymbolicRW[] buff, Int32 timeout)
        {
            if (buff == null)
                return AGL40_PARAMETER_ERROR;

            // Converter builds a pinned native copy of the entries. If that handle is not
            // allocated, the call reports out-of-memory instead of passing a bad address.
            GCHandle buffGcHandle = Converter.ToGcHandle(buff);
            if (!buffGcHandle.IsAllocated)
                return AGL40_OUT_OF_MEMORY;

            IntPtr jobKey = MemoryManager.NextKey();
            int result = _Native.IAGL_Simotion_ReadMixEx(connNr, buffGcHandle.AddrOfPinnedObject(), buff.Length, timeout, jobKey);

            if ((timeout <= 0) && (result >= 0))
            {
                // Async path: the handle and the element count are queued together so the results
                // can be copied back into managed form when the job completes. The caller's buff
                // is not updated on this path.
                MemoryManager.AddJob(jobKey, FunctionType.Symbolic_ReadMixEx, result, connNr, new object[] { buffGcHandle, buff.Length });
                return result;
            }

            // Sync path: the native results are copied back into the caller's array before the
            // pinned copy is freed. Reversing these two steps would read freed memory.
            Converter.FromGcHandle(buffGcHandle, buff, true);
            NativeMemoryFunctions.DebugFree(buffGcHandle);
            return result;
        }

        /// <summary>
        /// Writes several symbols in one job. Null handling, pinning and the sync/async split are
        /// the same as in Simotion_ReadMixEx.
        /// </summary>
        public static Int32 Simotion_WriteMixEx(Int32 connNr, SymbolicRW[] buff, Int32 timeout)
        {
            if (buff == null)
                return AGL40_PARAMETER_ERROR;
            
            GCHandle buffGcHandle = Converter.ToGcHandle(buff);
            if (!buffGcHandle.IsAllocated)
                return AGL40_OUT_OF_MEMORY;

            IntPtr jobKey = MemoryManager.NextKey();
            int result = _Native.IAGL_Simotion_WriteMixEx(connNr, buffGcHandle.AddrOfPinnedObject(), buff.Length, timeout, jobKey);

            if ( (timeout <= 0) && (result >= 0) )
            {
                MemoryManager.AddJob(jobKey, FunctionType.Symbolic_WriteMixEx, result, connNr, new object[]{buffGcHandle, buff.Length} );
                return result;
            }

            // Even a write copies back into buff, so per-entry results set by the native side
            // reach the caller.
            Converter.FromGcHandle(buffGcHandle, buff, true);
            NativeMemoryFunctions.DebugFree(buffGcHandle);
            return result;
        }

        #endregion

        #region Static-DLL-Global-Functions

        public static bool IsAGLink40_dll_Found { get { return m_AGLink40_dll_Found;} }

        /// <summary>
        /// The static constructor chooses the native binding by pointer size, so a 32-bit process
        /// uses AGL32 and a 64-bit process uses AGL64. It runs before any member of AGL4 is used.
        /// </summary>
        static AGL4()
        {
            // The flag is set to true unconditionally here, and the guarded methods test it.
            m_AGLink40_dll_Found = true;

            if (IntPtr.Size == 4)
            {
                // 32-bit implementation

                _Native = new AGL32();
            }
            else
            {
                // 64-bit implementation

                _Native = new AGL64();
            }

            // UTF-8 support is switched on for one function group, but only on Windows platform
            // IDs. On other platforms this call is skipped entirely.
            if (Environment.OSVersion.Platform == PlatformID.Win32Windows ||
                Environment.OSVersion.Platform == PlatformID.Win32NT ||
                Environment.OSVersion.Platform == PlatformID.Win32S ||
                Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // Windows platforms
                _Native.IAGL_EnableUTF8SupportForFunctionsGroup(8ul);
            }
        }

        public static void Activate(String Key)
        {
            if (m_AGLink40_dll_Found == true)
            {
                // The key is sent as null-terminated ASCII.
                Byte[] k = Converter.ToNullTerminatedByteArray(Key, Encoding.ASCII);
                GCHandle kGcHandle = NativeMemoryFunctions.DebugAlloc(k, GCHandleType.Pinned);
                _Native.IAGL_Activate(kGcHandle.AddrOfPinnedObject());
                NativeMemoryFunctions.DebugFree(kGcHandle);
            }
        }

        /// <summary>
        /// Retrieve the major and minor version of the currently used AGLink4.DLL
        /// </summary>
        /// <param name="Major">
        /// Major version of the AGLink4.DLL used
        /// </param>
        /// <param name="Minor">
        /// Minor version of the AGLink4.DLL used
        /// </param>
        public static void GetVersion(out Int32 Major, out Int32 Minor)
        {
            // The defaults of 0 are what the caller gets back when the DLL flag is false.
            Major = 0;
            Minor = 0;

            if (m_AGLink40_dll_Found == true)
            {
                // Major and Minor are out locals on the caller's stack, so fixed pointers are
                // enough for the synchronous native call and no GCHandle is needed.
                unsafe
                {
                    fixed (int* majorInPointer = &Major)
                    {
                        fixed (int* minorInPointer = &Minor)
                        {
                            _Native.IAGL_GetVersion(majorInPointer, minorInPointer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve the extended version of the currently used AGLink4.DLL
        /// </summary>
        /// <param name="Major">
        /// Major version of the AGLink4.DLL used
        /// </param>
        /// <param name="Minor">
        /// Minor version of the AGLink4.DLL used
        /// </param>
        /// <param name="Build">
        /// Build version of the AGLink4.DLL used
        /// </param>
        /// <param name="Revision">
        /// This parameter is not used currently
        /// </param>
        /// <param name="Date">
        /// Build date of the AGLink4.DLL used
        /// </param>
        public static void GetVersionEx(out Int32 Major, out Int32 Minor, out Int32 Build, out Int32 Revision, out String Date )
        {
            Major = 0;
            Minor = 0;
            Build = 0;
            Revision = 0;
            Date = "";

            if (m_AGLink40_dll_Found == true)
            {
                unsafe
                {
                    fixed (int* majorInPointer = &Major)
                    {
                        fixed (int* minorInPointer = &Minor)
                        {
                            fixed (int* buildInPointer = &Build)
                            {
                                fixed (int* revisionInPointer = &Revision)
                                {
                                    // This is a fixed 256-byte buffer for the date string, which
                                    // the native side fills.
                                    Byte[] dateInNativeBuffer = new Byte[256];

                                    fixed (byte* dateInPointer = dateInNativeBuffer)
                                    {
                                        _Native.IAGL_GetVersionEx(majorInPointer, minorInPointer, buildInPointer, revisionInPointer, dateInPointer);

                                        StringBuilder dateStr = new StringBuilder();
                                        // Every non-zero byte is kept, not just the bytes up to
                                        // the first terminator, and each byte is widened directly
                                        // to a char. Only single-byte characters come out as
                                        // intended.
                                        foreach (Byte tmp in dateInNativeBuffer)
                                        {
                                            if ((tmp != '\0') && (tmp != 0) )
                                                dateStr.Append((Char)tmp);
                                        }

                                        Date = dateStr.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function is obsolete do not use.
        /// </summary>
        public static Int32 GetOptions()
        {
            Int32 Options = 0;

            if (m_AGLink40_dll_Found == true)
                Options = _Native.IAGL_GetOptions();

            return Options;
        }

        /// <summary>
        /// This function is obsolete do not use.
        /// </summary>
        public static Int32 GetSerialNumber()
        {
            Int32 SerialNumber = 0;

            if (m_AGLink40_dll_Found == true)
                SerialNumber = _Native.IAGL_GetSerialNumber();

            return SerialNumber;
        }

        /// <summary>
        /// Retrieve the name of the current user as licensed (Resourcename string in licensefile).
        /// </summary>
        /// <param name="Name">
        /// Name of the current user
        /// </param>
        /// <returns>Name of the current user</returns>
        public static String GetClientName(out String Name)
        {
            Name = "";

            if (m_AGLink40_dll_Found == true)
            {
                // The name is read into a 1024-byte buffer and decoded with the platform's default
                // encoding.
                Byte[] n = new Byte[1024];
                GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
                _Native.IAGL_GetClientName(nGcHandle.AddrOfPinnedObject());
                Name = Converter.ToString(n, MultiPlatformEncoding.Default);
                NativeMemoryFunctions.DebugFree(nGcHandle);
            }

            return Name;
        }

        /// <summary>
        /// Retrieve the the maximum number of devices we can config with the currently used couple of AGLink4.DLL and our Licensefile.
        /// </summary>
        /// <returns>The maximum number of devices we can config with the currently used couple of AGLink4.DLL and our Licensefile</returns>
        public static Int32 GetMaxDevices()
        {
            Int32 MaxDevices = 0;

            if (m_AGLink40_dll_Found == true)
                MaxDevices = _Native.IAGL_GetMaxDevices();

            return MaxDevices;
        }

        /// <summary>
        /// Retrieve the maximum number of jobs that can be placed on each connection
        /// </summary>
        /// <returns>The maximum number of jobs that can be placed on each connection</returns>
        public static Int32 GetMaxQueues()
        {
            Int32 MaxQueues = 0;

            if (m_AGLink40_dll_Found == true)
                MaxQueues = _Native.IAGL_GetMaxQueues();

            return MaxQueues;
        }

        /// <summary>
        /// Retrieve the maximum number of PLCs that can be attached to devices.
        /// </summary>
        /// <returns>The maximum number of PLCs that can be attached to devices</returns>
        public static Int32 GetMaxPLCPerDevice()
        {
            Int32 MaxPLCPerDevice = 0;

            if (m_AGLink40_dll_Found == true)
                MaxPLCPerDevice = _Native.IAGL_GetMaxPLCPerDevice();

            return MaxPLCPerDevice;
        }

        public static void UseSystemTime(Boolean Flag)
        {
            if (m_AGLink40_dll_Found == true)
                _Native.IAGL_UseSystemTime(Flag ? 1 : 0);
        }

        /// <summary>
        /// Set the JobNumberFlag to TRUE or FALSE. When this flag is TRUE the functions in the AGLink4.DLL will return the number of the
        /// associated job at the time the job is placed in the queue. If this flag is FALSE a constant greater than 512 will be returned
        /// to indicate success. By default (without calling _AGL40_ReturnJobNr) this Flag ist set FALSE for backward compatibilities reasons.
        /// </summary>
        /// <param name="Flag">
        /// Flag indicating what to return (FALSE = 512 ist returned or TRUE = Job number will be returned)
        /// </param>
        public static void ReturnJobNr(Boolean Flag)
        {
            // This call is not guarded by the DLL-found flag.
            _Native.IAGL_ReturnJobNr(Flag);
        }

        /// <summary>
        /// This function is depricted and will be removed in a later version
        /// </summary>
        /// <param name="Names"></param>
        /// <param name="Len"></param>
        /// <returns></returns>
        public static Int32 GetPCCPConnNames(out String[] Names, Int32 Len)
        {
            Int32 Res = 0;
            Names = new String[0];
            // Len sets both the buffer size and the limit passed to the native side. A Len of 0
            // gives an empty buffer.
            Byte[] n = new Byte[Len];

            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_GetPCCPConnNames(nGcHandle.AddrOfPinnedObject(), Len);
            // The names are parsed only when the native result is positive; otherwise Names stays
            // an empty array.
            if (Res > 0)
            {
                n = (Byte[])nGcHandle.Target;
                String ss = MultiPlatformEncoding.Default.GetString(n, 0, n.Length);
                // The native buffer holds names separated by NUL characters. Trailing NULs are
                // trimmed first so that Split does not produce empty trailing entries. For
                // example, "A\0B\0\0\0" becomes { "A", "B" }.
                ss = ss.TrimEnd(new char[1]);
                Names = ss.Split(new char[1]);
            }
            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        /// <summary>
        /// This functions is depricted and will be removed in a later version
        /// </summary>
        /// <param name="Zugangspunkt"></param>
        public static Int32 GetPCCPProtocol(String Zugangspunkt)
        {
            Int32 Protocol = 0;
            Byte[] z = Converter.ToNullTerminatedByteArray(Zugangspunkt, MultiPlatformEncoding.Default);
            GCHandle zGcHandle = NativeMemoryFunctions.DebugAlloc(z, GCHandleType.Pinned);
            Protocol = _Native.IAGL_GetPCCPProtocol(zGcHandle.AddrOfPinnedObject());

            NativeMemoryFunctions.DebugFree(zGcHandle);

            return Protocol;
        }

        /// <summary>
        /// This function is depricted and will be removed in a later version
        /// </summary>
        /// <param name="Names"></param>
        /// <param name="Len"></param>
        public static Int32 GetTapiModemNames(out String[] Names, Int32 Len)
        {
            Names = new String[0];

            Int32 Res;
            Byte[] n = new Byte[Len];
            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_GetTapiModemNames(nGcHandle.AddrOfPinnedObject(), Len);
            if (Res > 0)
            {
                n = (Byte[])nGcHandle.Target;
                String s = MultiPlatformEncoding.Default.GetString(n, 0, n.Length);
                // The same NUL-separated list format is used as in GetPCCPConnNames: trailing NULs
                // are trimmed, then the text is split on NUL.
                s = s.TrimEnd(new Char[1]);
                Names = s.Split(new Char[1]);
            }
            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        public static Int32 GetLGetLocalIPAddresses(out String[] ipAdresses)
        {
            // Room is reserved for up to 256 IPv4 addresses, each as a UInt32.
            UInt32[] ips = new UInt32[256];
            GCHandle ipsGcHandle = NativeMemoryFunctions.DebugAlloc(ips, GCHandleType.Pinned);

            // The native call returns how many entries it filled. A value of zero or less makes
            // ipAdresses null, not an empty array.
            Int32 Count = _Native.IAGL_GetLocalIPAddresses(ipsGcHandle.AddrOfPinnedObject(), (UInt32)ips.Length);
            if (Count > 0)
            {
                ipAdresses = new string[Count];
                for (Int32 i = 0; i < Count; ++i)
                {
                    UInt32 ipInt = ips[i];
                    Byte[] ipBt = BitConverter.GetBytes(ipInt);
                    ipAdresses[i] = ipBt[0] + "." + ipBt[1] + "." + ipBt[2] + "." + ipBt[3];
                }
            }
            else
                ipAdresses = null;

            NativeMemoryFunctions.DebugFree(ipsGcHandle);
            return Count;
        }

        /// <summary>
        /// Get the current system time in milliseconds
        /// </summary>
        public static UInt32 GetTickCount()
        {
            UInt32 res = 0;
            if (m_AGLink40_dll_Found == true)
                res = _Native.IAGL_GetTickCount();

            return res;
        }

        /// <summary>
        /// Get the current system time in microseconds
        /// </summary>
        public static UInt32 GetMicroSecs()
        {
            UInt32 res = 0;
            if (m_AGLink40_dll_Found == true)
                res = _Native.IAGL_GetMicroSecs();

            return res;
        }

        /// <summary>
        /// This call starts the Configuration dialog for the device with number DevNr. On all other functions a device is identified by the PLCTyp and Con. On this function the devicenumber DevNr is used to identifie the device.  
        /// For backward compatibility reasons you can Configuration other devices like PC/CP,  Modem or ISA-Card in future versions.  
        /// If you returns the value AGL40_CONNECTION_BUSY than any communication with this Device is aboarded with this ErrorCode.  
        /// If you returns the value AGL40_CONNECTION_OPEN than this device is already open. Close Device first.  
        /// If you open a device without protocol parametrization you get the ErrorCode for: PLC not configurated at this connection  
        /// If you start this function within each AGLink4.DLL function you get back the Errorcode AGL40_IN_FUNC  
        /// _AGL40_Config checks if the devices(PC/CP, DP CPU/CP, ISA) or the configuration makes trouble due to installation or missing and returns AGL40_INSTALLATION error code otherwise you can change the flaw with the configuration tool in software and parametrize the AGLink4.DLL.  
        /// </summary>
        /// <param name="DevNr"></param>
        /// <returns></returns>
        public static Int32 Config(Int32 DevNr)
        {
            // If the DLL flag is false, the call returns the dynamic-DLL error code without
            // calling the native side.
            Int32 res = AGL40_DYN_DLL_ERROR;

            if (m_AGLink40_dll_Found == true)
            {
                res = _Native.IAGL_Config(DevNr);
            }

            return res;
        }

        public static Int32 ConfigEx(Int32 DevNr, String CommandLineArguments)
        {
            Int32 res = AGL40_DYN_DLL_ERROR;

            if (m_AGLink40_dll_Found == true)
            {
                // The command-line text is passed null-terminated in the platform default
                // encoding.
                Byte[] z = Converter.ToNullTerminatedByteArray(CommandLineArguments, MultiPlatformEncoding.Default);
                GCHandle zGCHandle = NativeMemoryFunctions.DebugAlloc(z, GCHandleType.Pinned);
                res = _Native.IAGL_ConfigEx(DevNr, zGCHandle.AddrOfPinnedObject());
                NativeMemoryFunctions.DebugFree(zGCHandle);
            }


            return res;
        }

        /// <summary>
        /// Converts Para to native form and sends it. Converter either returns an already allocated
        /// IntPtr together with its size in errCode, or a structure that has to be marshalled here.
        /// </summary>
        public static Int32 SetParas_intern(Int32 DevNr, Int32 ParaType, Object Para)
        {
            Int32 errCode = 0;
            Object unmanagedPara = Converter.ToUnmanagedParameter(Para, ref errCode);
            if (unmanagedPara is IntPtr)
            {
                // In this branch errCode holds the byte size that Converter reported for the
                // buffer it allocated. The buffer is freed with FreeHGlobal right after the call.
                int result = _Native.IAGL_SetParas(DevNr, ParaType, (IntPtr)unmanagedPara, errCode);
                Marshal.FreeHGlobal((IntPtr)unmanagedPara);
                return result;
            }
            else
            {
                // For the structure branch, the native size is taken from the marshalled layout.
                // For example, a structure with two Int32 fields gives 8 bytes.
                Int32 siz = Marshal.SizeOf(unmanagedPara);
                IntPtr dataToSend = NativeMemoryFunctions.AllocHGlobal(siz);
                // fDeleteOld is false because the buffer is newly allocated and holds no earlier
                // structure whose references would need releasing.
                Marshal.StructureToPtr(unmanagedPara, dataToSend, false);
                int result = _Native.IAGL_SetParas(DevNr, ParaType, dataToSend, siz);
                Marshal.FreeHGlobal(dataToSend);

                return result;
            }
        }

        /// <summary>
        /// Reads parameters into Para. The size comes either from Converter, in the IntPtr case, or
        /// from the marshalled structure layout.
        /// </summary>
        public static Int32 GetParas_intern(Int32 DevNr, Int32 ParaType, ref Object Para)
        {
            Int32 size = 0;
            IntPtr dataBuffer = IntPtr.Zero;
            Object unmanagedPara = Converter.ToUnmanagedParameter(Para, ref size);
            if (!(unmanagedPara is IntPtr) )
            {
                size = Marshal.SizeOf(unmanagedPara);
                dataBuffer = Marshal.AllocHGlobal(size);
            }
            else
            {
                dataBuffer = (IntPtr)unmanagedPara;
            }

            // The native buffer is zeroed before the call, so fields the native side leaves
            // untouched read back as 0 rather than as leftover heap data.
            Byte[] tmp = new Byte[size];
            Marshal.Copy(tmp, 0, dataBuffer, size);

            Int32 errCode = _Native.IAGL_GetParas(DevNr, ParaType, dataBuffer, size);

            if (!(unmanagedPara is IntPtr) )
            {
                // Structure case: the filled buffer is unmarshalled into the unmanaged type first,
                // and then converted into the caller's managed type.
                Object tmpObj = Marshal.PtrToStructure(dataBuffer, unmanagedPara.GetType());
                Para = Converter.ToManagedParameter(tmpObj, ParaType);
            }
            else
            {
                Para = Converter.ToManagedParameter(unmanagedPara, ParaType);
            }

            // The buffer is freed only after it has been converted, because PtrToStructure and
            // ToManagedParameter read from it.
            NativeMemoryFunctions.FreeHGlobal(dataBuffer);

            return errCode;
        }

        /// <summary>
        /// This call deliveres the actual used parameters. IP address for SIMATIC NET CP device or the Baudrate for Siemens CP are examples for such a parameter. PROFIBUS Devices for example offers much more individual parameters. The AGLink4.DLL organises these parameters in a data structure for every device and gives the possibility to read (using the AGL40_GetParas function) or overwrite (using the AGL40_SetParas function) these parameters. Both functions make use of a ParaType to decide which one of this data structures is meant here. We differentiate between a protocol specific data structure, a project specific data structure and a device specific data structure. The values set by _AGL40_SetParas are all stored temporaryly. To store the values local you have to call [AGL40_WriteParas]. 
        /// In this whole documentation you can see the individual data structure for every device. Following this data structures the parameters have a lot of condition/effect - depending functions. You can use the [AGL40_Config] function to setup a device by Hardwareconfigurator in which you can make changes on basis of this condition/effects. Additionally only the '3000' device with the MPIDP protocol is even programmable. Every other device which has some invalid parameters '0K' will be discarded in calling [AGL40_Config] and an error ist returned. 
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="DevNr"></param>
        /// <param name="ParaType"></param>
        /// <param name="Para"></param>
        /// <returns></returns>
        public static Int32 SetParas<S>(Int32 DevNr, Int32 ParaType, S Para)
        {
            // The value is boxed once so the same object is passed on. Assigning it back to the
            // by-value parameter does not reach the caller.
            Object para2 = (Object)Para;

            Int32 ret = SetParas_intern(DevNr, ParaType, para2);

            Para = (S)para2;
            
            return ret;
        }

        /// <summary>
        /// This call deliveres the actual used parameters. IP address for SIMATIC NET CP device or the Baudrate for Siemens CP are examples for such a parameter. PROFIBUS Devices for example offers much more individual parameters. The AGLink4.DLL organises these parameters in a data structure for every device and gives the possibility to read (using the AGL40_GetParas function) or overwrite (using the AGL40_SetParas function) these parameters. Both functions make use of a ParaType to decide which one of this data structures is meant here. We differentiate between a protocol specific data structure, a project specific data structure and a device specific data structure. The values set by _AGL40_SetParas are all stored temporaryly. To store the values local you have to call [AGL40_WriteParas]. 
        /// In this whole documentation you can see the individual data structure for every device. Following this data structures the parameters have a lot of condition/effect - depending functions. You can use the [AGL40_Config] function to setup a device by Hardwareconfigurator in which you can make changes on basis of this condition/effects. Additionally only the '3000' device with the MPIDP protocol is even programmable. Every other device which has some invalid parameters '0K' will be discarded in calling [AGL40_Config] and an error ist returned. 
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="DevNr"></param>
        /// <param name="ParaType"></param>
        /// <param name="Para"></param>
        /// <returns></returns>
        public static Int32 GetParas<S>(Int32 DevNr, Int32 ParaType, ref S Para)
        {
            Object para2 = (Object)Para;
            Int32 ret = GetParas_intern(DevNr, ParaType, ref para2);
            // The managed object produced by GetParas_intern is cast back to S. If S does not
            // match what Converter returns for this ParaType, the cast throws.
            Para = (S)para2;

            return ret;
            
        }

        /// <summary>
        /// This function is depricted and may be removed in a later version. This call associates a device of a specific type with a devicenumber. The DevType is obsolete today and normally 0 or 1.
        /// </summary>
        /// <param name="DevNr"></param>
        /// <param name="DevType">Device type (devtype_pccp_norm/devtype_pccp_def)</param>
        /// <returns></returns>
        public static Int32 SetDevType(Int32 DevNr, Int32 DevType)
        {
            return _Native.IAGL_SetDevType(DevNr, DevType);
        }

        /// <summary>
        /// This call returns the DevType associated with the devicenumber. The DevType is obsolete today and normally 0 or 1.
        /// </summary>
        /// <param name="DevNr">Devicenumber to check</param>
        /// <returns>Device type (devtype_pccp_norm/devtype_pccp_def)</returns>
        public static Int32 GetDevType(Int32 DevNr)
        {
            return _Native.IAGL_GetDevType(DevNr);
        }

        /// <summary>
        /// Read all parameters associated with this device from the parameter files of the AGLink4.DLL.
        /// With this function all parameters (e.g. MPI slave address for a specific DP) are read 
        /// from their Pseudo files in windows system areas. After calling this function you can control 
        /// the actual values with the AGL40_Config function or with the supplied parameter tool.
        /// </summary>
        /// <param name="DevNr"></param>
        /// <param name="ParaType"></param>
        /// <returns></returns>
        public static Int32 ReadParas(Int32 DevNr, Int32 ParaType)
        {
            return _Native.IAGL_ReadParas(DevNr, ParaType);
        }

        /// <summary>
        /// This call writes the parameters of the device specified with the device number DevNr. 
        /// Every parameter format is associated with a specific device (resp. connection). 
        /// The system stores all these parameters in files. Only a call of AGL40_WriteParas, 
        /// calling AGL40_SetParas changes this files. This makes it possible for a multi connection program 
        /// to store this parameters everywhere.
        /// </summary>
        /// <param name="DevNr"></param>
        /// <param name="ParaType"></param>
        /// <returns></returns>
        public static Int32 WriteParas(Int32 DevNr, Int32 ParaType)
        {
            return _Native.IAGL_WriteParas(DevNr, ParaType);
        }

        /// <summary>
        /// If the connection is open, read all parameters from the device. The call is used in order to read 
        /// all parameter configuration from the device or PLC.
        /// </summary>
        /// <returns></returns>
        public static Int32 ReadDevice(Int32 DevNr)
        {
            return _Native.IAGL_ReadDevice(DevNr);
        }

        /// <summary>
        /// Writing device configuration to the device. If the connection is open, 
        /// write all parameters to the device or PLC without storing it on AGLink4.DLL level.
        /// </summary>
        /// <returns></returns>
        public static Int32 WriteDevice(Int32 DevNr)
        {
            return _Native.IAGL_WriteDevice(DevNr);
        }

        /// <summary>
        /// This function reads the parameters stored on the disk. Currently the entire parameter sets for all device types are stored in one file that is synchronized at system startup. Stored parameter sets are not changed automatically when AGL40_SetParas is called.
        /// </summary>
        /// <param name="DevNr">Device number</param>
        /// <param name="FileName">Parameter file to read</param>
        public static Int32 ReadParasFromFile(Int32 DevNr, String FileName)
        {
            Int32 Res = 0;

            Byte[] n = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_ReadParasFromFile(DevNr, nGcHandle.AddrOfPinnedObject());

            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        /// <summary>
        /// This function writes the parameters of the device to a file on the disk.
        /// </summary>
        /// <param name="DevNr">Device number</param>
        /// <param name="FileName">Parameter file to write</param>
        public static Int32 WriteParasToFile(Int32 DevNr, String FileName)
        {
            Int32 Res;
            Byte[] n = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_WriteParasToFile(DevNr, nGcHandle.AddrOfPinnedObject());

            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        /// <summary>
        /// This function is obsolete and can not be used today
        /// </summary>
        /// <param name="DirName"></param>
        /// <param name="MaxLen"></param>
        public static Int32 GetParaPath(out String DirName,  Int32 MaxLen)
        {
            Int32 Res = 0;
            Byte[] n = new Byte[MaxLen];
            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_GetParaPath(nGcHandle.AddrOfPinnedObject(),MaxLen);

            DirName = Converter.ToString((Byte[])nGcHandle.Target, MultiPlatformEncoding.Default);
            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        /// <summary>
        /// This function is obsolete and can not be used today
        /// </summary>
        /// <param name="DirName"></param>
        public static Int32 SetParaPath(String DirName)
        {
            Int32 Res = 0;
            Byte[] n = Converter.ToNullTerminatedByteArray(DirName, MultiPlatformEncoding.Default);
            GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
            Res = _Native.IAGL_SetParaPath(nGcHandle.AddrOfPinnedObject());

            NativeMemoryFunctions.DebugFree(nGcHandle);

            return Res;
        }

        /// <summary>
        /// AGLink4.dll determines different locations in the windows registry to store parameter files which can be find by applications. With this function it is possible change and obtain the location of theses files
        /// </summary>
        /// <param name="companyName">Name of the company who is creating this application</param>
        /// <param name="productName">Name of the product</param>
        /// <param name="aktPath">Current parameter path</param>
        public static Int32 SetAndGetParaPath(String companyName, String productName, out String aktPath)
        {
            // A 1024-byte UTF-8 buffer receives the current parameter path. aktPath stays empty
            // unless the native call returns 0.
            Byte[] aktPathBfr = new Byte[1024];
            aktPath = "";

            // A null company or product name is passed as a null pointer and not as an empty
            // string.
            Byte[] cnRawStr = null;
            if (companyName != null)
                cnRawStr = Converter.ToNullTerminatedByteArray(companyName, Encoding.UTF8);
            Byte[] pnRawStr = null;
            if (productName != null)
                pnRawStr = Converter.ToNullTerminatedByteArray(productName, Encoding.UTF8);


            Int32 Res = _Native.IAGL_SetAndGetParaPath(cnRawStr, pnRawStr, aktPathBfr, aktPathBfr.Length);


            if (Res == 0)
                aktPath = Converter.ToString(aktPathBfr, Encoding.UTF8);

            return Res;
        }

        /// <summary>
        /// AGLink4.dll determines different locations in the windows registry to store parameter files which can be find by applications. With this function it is possible change the location of theses files
        /// </summary>
        /// <param name="companyName">Name of the company who is creating this application</param>
        /// <param name="productName">Name of the product</param>
        public static Int32 SetAndGetParaPath(String companyName, String productName)
        {
            // This overload encodes the names as ASCII, while the overload with aktPath uses
            // UTF-8. It passes no output buffer and a length of 0.
            Byte[] cnRawStr = null;
            if (companyName != null)
                cnRawStr = Converter.ToNullTerminatedByteArray(companyName, Encoding.ASCII);
            Byte[] pnRawStr = null;
            if (productName != null)
                pnRawStr = Converter.ToNullTerminatedByteArray(productName, Encoding.ASCII);


            Int32 Res = _Native.IAGL_SetAndGetParaPath(cnRawStr, pnRawStr, null, 0);

            return Res;
        }

        /// <summary>
        /// This functions returns the PLCs type. At this version the functions ISPG5 all other functions return the ErrorCode not supported. Please use the the AGL40_GetParas with devicenummer and ParaType set to (agl40_nopara) to receive the devicetype in GETPPG->DevTyp every other parameter is set to 0 in this read operation. In this function DevNr is the particular device it is associated with.
        /// </summary>
        /// <param name="DevNr"></param>
        /// <param name="PlcNr"></param>
        public static Int32 GetPLCType(Int32 DevNr, Int32 PlcNr)
        {
            return _Native.IAGL_GetPLCType(DevNr, PlcNr);
        }

        /// <summary>
        /// Tests if the PLCnumber supports this function. Important for newly added PLCs
        /// </summary>
        /// <param name="DevNr"></param>
        /// <param name="PlcNr"></param>
        /// <param name="Func"></param>
        /// <returns>TRUE if the PLCType supports the function</returns>
        public static Int32 HasFunc(Int32 DevNr, Int32 PlcNr, Int32 Func)
        {
            return _Native.IAGL_HasFunc(DevNr, PlcNr, Func);
        }

        /// <summary>
        /// This functions opens the error file. A normal user don't have to call this function, because AGL40_PreInit does this.
        /// </summary>
        /// <param name="FileName">Name of the file generated by the error generator of the HSP. This name must not be longer than 80 characters too (inclusive path names).</param>
        public static Int32 LoadErrorFile(String FileName)
        {
            Int32 Res = AGL40_DYN_DLL_ERROR;

            if (m_AGLink40_dll_Found == true)
            {
                Byte[] n = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
                GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
                Res = _Native.IAGL_LoadErrorFile(nGcHandle.AddrOfPinnedObject());
                NativeMemoryFunctions.DebugFree(nGcHandle);
            }

            return Res;
        }

        /// <summary>
        /// This function gets an error message indicated by the error number.
        /// </summary>
        /// <param name="ErrNr">Error Code</param>
        /// <param name="Msg">Outputs the Errortext that represents the AGL40-Error-Code</param>
        public static Int32 GetErrorMsg(Int32 ErrNr, out String Msg)
        {
            return GetErrorMsg(ErrNr, out Msg, MultiPlatformEncoding.Default);
        }

        /// <summary>
        /// This function gets an error message indicated by the error number.
        /// </summary>
        /// <param name="ErrNr">Error Code</param>
        /// <param name="Msg">Outputs the Errortext</param>
        /// <param name="Encoding">Encoding for output msg</param>
        public static Int32 GetErrorMsg(Int32 ErrNr, out String Msg, Encoding Encoding)
        {
            Int32 Res = AGL40_DYN_DLL_ERROR;
            Msg = "";

            if (m_AGLink40_dll_Found == true)
            {
                // The error text is limited to a 256-byte buffer and decoded with the given
                // encoding.
                Byte[] n = new Byte[256];
                GCHandle nGcHandle = NativeMemoryFunctions.DebugAlloc(n, GCHandleType.Pinned);
                Res = _Native.IAGL_GetErrorMsg(ErrNr, nGcHandle.AddrOfPinnedObject(), n.Length);
                Msg = Converter.ToString((Byte[])nGcHandle.Target, Encoding);
                NativeMemoryFunctions.DebugFree(nGcHandle);
            }

            return Res;
        }

        /// <summary>
        /// This function returns the Error-Code name, if this information is available. This imformation is available in AGLink4.DLL versions newer than 6.0.x.x. We strongly recommend to use this function in AGLink4.DLL versions newer than 6.0.x.x, because the error messages will double with each version and are limited to 65 characters. AGLink4.DLL versions newer than 5.0.x.x can provide a full textual identification of the occured error code, which overcome the limitations of the native AGLink4.DLL error codes. This is a fundamental difference to the GetErrorMsg function, which only returns the error message of the desired error code. This error message can be translated or changed over the error message editor tool.
        /// </summary>
        /// <param name="ErrNr">Error Code</param>
        /// <param name="ErrorCodeName">Name of the error code. Left empty if the name is not provided by the AGLink.dll version</param>
        public static Int32 GetErrorCodeName(Int32 ErrNr, out String ErrorCodeName)
        {
            Int32 Res = AGL40_DYN_DLL_ERROR;
            ErrorCodeName = "";

            if (m_AGLink40_dll_Found == true)
            {
                // 256 is used only as the maximum read length. ErrorCodeName is read from a
                // pointer owned by the native side and stays empty when that pointer is zero.
                Byte[] n = new Byte[256];
                IntPtr ecName;
                ecName = new System.IntPtr();
                Res = _Native.IAGL_GetErrorCodeName(ErrNr, ref ecName);
                if (ecName != IntPtr.Zero)
                    ErrorCodeName = Converter.ReadText(ecName, n.Length);
            }

            return Res;
        }

        /// <summary>
        /// Open a connection to the device specified by the DevNr.
        /// </summary>
        /// <param name="DevNr"></param>
        public static Int32 OpenDevice(Int32 DevNr)
        {
            Int32 Res = AGL40_DYN_DLL_ERROR;

            if (m_AGLink40_dll_Found == true)
            {
                Res = _Native.IAGL_OpenDevice(DevNr);
            }

            return Res;
        }

        /// <summary>
        /// Close a connection to the device specified by the DevNr.
        /// </summary>
        /// <param name="DevNr"></param>
        public static Int32 CloseDevice(Int32 DevNr)
        {
            Int32 Res = _Native.IAGL_CloseDevice(DevNr);

            return Res;
        }

        /// <summary>
        /// This function returns the result of a previously issued read request specified by the JobNr. The function is usable only when AGL40_ReturnJobNr=TRUE.
        /// </summary>
        /// <remarks>
        /// If you call this function from within AGL40_ResultEvent you cant use the parameter JobNr. On exit you get back the number of the Job called this function. This is very usefull if you can only use one ResultEvent function.
        /// </remarks>
        /// <param name="DevNr">Device number</param>
        /// <param name="JobNr">Number of the job associated with the read request</param>
        /// <param name="R">Result of the read request</param>
        public static Int32 GetJobResult(Int32 DevNr, Int32 JobNr, ref RESULT40 R)
        {
            // Where the native long type is 64 bits wide, the result struct has a different
            // layout. It is read as RESULT4064BitLong_ and narrowed field by field into RESULT40.
            Boolean mustHandle64BitLong = Converter.NativePlattformNeedsA64BitLong();
            Int32 structSize;
            if (mustHandle64BitLong)
                structSize = Marshal.SizeOf(typeof(RESULT4064BitLong_));
            else
                structSize = Marshal.SizeOf(typeof(RESULT40));

            IntPtr mem = NativeMemoryFunctions.AllocHGlobal(structSize);
            Int32 ret = _Native.IAGL_GetJobResult(DevNr, JobNr, mem);
            if (mustHandle64BitLong)
            {
                RESULT4064BitLong_ resRaw = (RESULT4064BitLong_)Marshal.PtrToStructure(mem, typeof(RESULT4064BitLong_));
                RESULT40 res = new RESULT40();
                // State, ErrCode and SError are narrowed to Int32 with an unchecked cast, so
                // native values outside the Int32 range are truncated.
                res.State = (Int32)resRaw.State;
                res.ErrCode = (Int32)resRaw.ErrCode;
                res.SysTime = resRaw.SysTime;
                res.SError = (Int32)resRaw.SError;
                res.UserVal = resRaw.UserVal;
                R = res;
            }
            else
            {
                R = (RESULT40)Marshal.PtrToStructure(mem, typeof(RESULT40));
            }
            // The unmanaged buffer is freed only after R has been built from it.
            NativeMemoryFunctions.FreeHGlobal(mem);

            return ret;
        }

        /// <summary>
        /// This function returns the result of the last issued read request. The function is usable even if AGL40_ReturnJobNr=FALSE.
        /// </summary>
        /// <remarks>
        /// If you call this function from within AGL40_ResultEvent you get back the result of the Job called this function. This is the recommended way to obtain the Result of the Job without the need to know the actual JobNumber in advance. 
        /// </remarks>
        /// <param name="ConnNr">Connection number</param>
        /// <param name="R">Result of the last read request</param>
        public static Int32 GetLastJobResult(Int32 ConnNr, ref RESULT40 R)
        {
            Boolean mustHandle64BitLong = Converter.NativePlattformNeedsA64BitLong();
            Int32 structSize;
            if (mustHandle64BitLong)
                structSize = Marshal.SizeOf(typeof(RESULT4064BitLong_));
            else
                structSize = Marshal.SizeOf(typeof(RESULT40));

            IntPtr mem = NativeMemoryFunctions.AllocHGlobal(structSize);
            Int32 ret = _Native.IAGL_GetLastJobResult(ConnNr, mem);

            // This re-checks the platform instead of reusing mustHandle64BitLong. The result is
            // the same, so the layout chosen for the size and the layout chosen for reading stay
            // consistent.
            if (Converter.NativePlattformNeedsA64BitLong())
            {
                RESULT4064BitLong_ resRaw = (RESULT4064BitLong_)Marshal.PtrToStructure(mem, typeof(RESULT4064BitLong_));
                RESULT40 res = new RESULT40();
                res.State = (Int32)resRaw.State;
                res.ErrCode = (Int32)resRaw.ErrCode;
                res.SysTime = resRaw.SysTime;
                res.SError = (Int32)resRaw.SError;
                res.UserVal = resRaw.UserVal;
                R = res;
            }
            else
                R = (RESULT40)Marshal.PtrToStructure(mem, typeof(RESULT40));

            NativeMemoryFunctions.FreeHGlobal(mem);

            return ret;
        }

        /// <summary>
        /// The function waits until the job with the number JobNr is finished, and returns the Result. The function returns the time the result was stored.
        /// </summary>
        /// <remarks>
        /// If you call this function from within AGL40_ResultEvent or after a AGL40_PollResultEvents which returns TRUE you will never lock your application here. Call AGL40_GetJobResult instead.
        /// </remarks>
        /// <param name="DevNr">Device number</param>
        /// <param name="JobNr">Jobnumber of an unfinished job that is associated with the connection</param>
        public static Int32 WaitForJob(Int32 DevNr, Int32 JobNr)
        {
            return _Native.IAGL_WaitForJob(DevNr, JobNr);
        }

        /// <summary>
        /// The function waits an amount of time ± 20ms until the job with the number JobNr is finished, and returns the Result. The function returns the time the result was stored.
        /// </summary>
        /// <remarks>
        /// If you call this function from within AGL40_ResultEvent or after a AGL40_PollResultEvents which returns TRUE you will never lock your application here. Call AGL40_GetJobResult instead.
        /// </remarks>
        /// <param name="DevNr">Device number</param>
        /// <param name="JobNr">Jobnumber of an unfinished job that is associated with the connection</param>
        public static Int32 WaitForJobEx(Int32 DevNr, Int32 JobNr, ref RESULT40 Result)
        {
            Int32 ret = 0;
            // used "unsafe" method, because no GCHandle needed.
            unsafe
            {
                // Result is a ref to a struct and can be pinned in place, so the native call
                // writes straight into the caller's variable. RESULT40 must therefore have the
                // native layout expected by this binding.
                fixed (RESULT40* resPtr = &Result)
                {
                    ret = _Native.IAGL_WaitForJobEx(DevNr, JobNr, resPtr);
                }
            }

            return ret;
        }

        /// <summary>
        /// The function starts the Dialup process in the modem when it was configured for this device
        /// </summary>
        public static Int32 DialUp(Int32 DevNr, Int32 Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            Int32 Res = _Native.IAGL_DialUp(DevNr, Timeout, jobKey);

            // For an async dial-up the job is registered without a connection number (-1) and
            // without buffers.
            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.DialUp, Res, -1, null);

            return Res;
        }

        /// <summary>
        /// The function starts the Hangup process in the modem when it was configured for this device
        /// </summary>
        public static Int32 HangUp(Int32 DevNr, Int32 Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            Int32 Res = _Native.IAGL_HangUp(DevNr, Timeout, jobKey);

            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.HangUp, Res, -1, null);

            return Res;
        }
        
        /// <summary>
        /// This function is depricted and may be removed in a later version. The function starts the Init process the PCCP connection is configured for. With WinNT 4.0 and PCCP you have to call this function after OpenDevice before any data can be transferred.
        /// </summary>
        public static Int32 InitAdapter(Int32 DevNr, Int32 Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            Int32 Res = _Native.IAGL_InitAdapter(DevNr, Timeout, jobKey);

            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.InitAdapter, Res, -1, null);

            return Res;
        }

        /// <summary>
        /// This function is depricted and may be removed in a later version. The function starts the Close process the PCCP connection is configured for.
        /// </summary>
        public static Int32 ExitAdapter(Int32 DevNr, Int32 Timeout)
        {
            IntPtr jobKey = MemoryManager.NextKey();
            Int32 Res = _Native.IAGL_ExitAdapter(DevNr, Timeout, jobKey);

            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.ExitAdapter, Res, -1, null);

            return Res;
        }

        /// <summary>
        /// Use this function to obtain the lifelisting ! of the nodes in the MPI/PROFIBUS network. The array List may comprise up to 127 Bytes.
        /// </summary>
        public static unsafe Int32 GetLifeList(Int32 DevNr, Byte[] List, Int32 Timeout)
        {
            // The list must be non-null and hold at least 127 bytes, one per bus address, because
            // the native side writes that many bytes.
            if (List == null)
                return AGL40_PARAMETER_ERROR;

            Int32 Res = 0;

            if ((List == null) || (List.Length < 127))
                return AGL40_PARAMETER_ERROR;

            GCHandle listGcHandle = NativeMemoryFunctions.DebugAlloc(List, GCHandleType.Pinned);
   
            IntPtr jobKey = MemoryManager.NextKey();
            Res = _Native.IAGL_GetLifelist(DevNr, (Byte*)listGcHandle.AddrOfPinnedObject().ToPointer(), Timeout, jobKey);

            // Async: the pinned list is owned by the queued job and is filled later, so the caller
            // must not rely on its contents until the job completes.
            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.GetLifeList, Res, -1, listGcHandle);
            else
                NativeMemoryFunctions.DebugFree(listGcHandle);

            return Res;
        }

        /// <summary>
        /// get own PLC number
        /// </summary>
        public static unsafe Int32 GetDirectPLC(Int32 DevNr, out Byte Plc, Int32 Timeout)
        {
            Int32 Res = 0;
            Plc = 0;

            // Plc is boxed and pinned; it is set from the box only on the sync path and stays 0
            // when the call is queued.
            GCHandle plcGcHandle = NativeMemoryFunctions.DebugAlloc(Plc, GCHandleType.Pinned);

            IntPtr jobKey = MemoryManager.NextKey();
            Res = _Native.IAGL_GetDirectPLC(DevNr, (Byte*)plcGcHandle.AddrOfPinnedObject().ToPointer(), Timeout, jobKey);

            if ((Timeout <= 0) && (Res >= 0))
                MemoryManager.AddJob(jobKey, FunctionType.GetDirectPLC, Res, -1, plcGcHandle);
            else
            {
                Plc = (Byte)plcGcHandle.Target;
                NativeMemoryFunctions.DebugFree(plcGcHandle);
            }

            return Res;
        }

        #endregion
    }
}
