/*
 * Wraps native AGLink 4.0 calls for prepared mixed writes, optimized-job results, WLD file
 * handling and PLC block backup, restore and delete, and defines plain parameter classes for
 * several connection kinds. Prepared writes keep a fixed order: InitOptWriteMixEx converts and
 * pins the caller's items and registers them with MemoryManager under the native Opt pointer,
 * WriteOptWriteMixEx refreshes that same pinned array and sends it, and EndOptWriteMixEx ends the
 * native job and frees the item buffers and the registration. Calls with a timeout of zero or less
 * that return a non-negative code are registered as jobs under a fresh key, and their pinned data
 * goes with them. Other outcomes free the data or copy results back at once. The container classes
 * preallocate sixteen entries, and the string setters cut overlong text to a fixed length.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink.AGL4_Class;

namespace Melrelio.AGLink
{
    /// <summary>
    /// AGLink 4.0 wrapper class
    /// </summary>
    public sealed partial class AGL4
    {
        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/InitOptWriteMixEx/*'/>
        public static int InitOptWriteMixEx(int ConnNr, DATA_RW40[] Buff, ref IntPtr Opt)
        {
            // Variable declarations
            int iReturn;
            // One TypeCode slot per item, filled by the converter through ref. It is stored with
            // the job so that WriteOptWriteMixEx can convert later values the same way.
            TypeCode[] FieldTypeCodes = new TypeCode[Buff.Length];
            // A local IntPtr starting at zero. The native call never writes to this variable, only
            // to the boxed copy pinned below, which is why it is re-read from the handle after the
            // call.
            IntPtr pOpt = new IntPtr(0);

            // Converts every item of Buff into its unmanaged form. A null result means the
            // conversion failed, and this is reported as AGL40_PARAMETER_ERROR before anything is
            // pinned or passed to native code.
            DATA_RW40_[] Unmanaged = Converter.ToUnmanagedDataRWField(Buff, true, Buff.Length, ref FieldTypeCodes);
            if (Unmanaged == null)
            {
                return AGL40_PARAMETER_ERROR;
            }
            // The array is pinned because the native prepare call receives its raw address, and
            // WriteOptWriteMixEx later writes new items into this same array. On success the
            // handle is owned by the MemoryManager job and is released in EndOptWriteMixEx.
            GCHandle UnmanHandle = NativeMemoryFunctions.DebugAlloc(Unmanaged, GCHandleType.Pinned);
            // Pinning the IntPtr boxes a copy of it. AddrOfPinnedObject then gives the address of
            // that box's value, which serves as the out slot where the native side stores the Opt
            // pointer.
            GCHandle OptHandle = NativeMemoryFunctions.DebugAlloc(pOpt, GCHandleType.Pinned);
            // The item count is taken from Buff.Length, the same count the converter used, so the
            // native side sees exactly as many entries as the pinned array holds.
            iReturn = _Native.IAGL_InitOptWriteMixEx(ConnNr, UnmanHandle.AddrOfPinnedObject(), Buff.Length, OptHandle.AddrOfPinnedObject());
            // A non-negative native code counts as success for this call.
            if (iReturn >= 0)
            {
                // Unboxing Target reads the value the native call wrote into the pinned box. For
                // example, if the native side stored 0x2000 there, pOpt becomes 0x2000 while the
                // local set before the call stayed zero.
                pOpt = (IntPtr)OptHandle.Target;
                // The job is keyed by Opt. Its Data is an object array with the pinned handle at
                // index 0 and the type codes at index 1, and WriteOptWriteMixEx and
                // EndOptWriteMixEx depend on that order when they cast the container entries.
                MemoryManager.AddOptJob(pOpt, FunctionType.None, -1, ConnNr, new Object[] { UnmanHandle, FieldTypeCodes });
                // Opt is assigned only on success. On failure the caller's Opt keeps whatever
                // value it had before the call.
                Opt = pOpt;
            }
            else
            {
                // On failure nothing keeps a reference to the converted items, so the pin on the
                // array is released here.
                NativeMemoryFunctions.DebugFree(UnmanHandle);
            }
            // The box only had to stay fixed for the duration of the native call, so its handle is
            // freed on both paths.
            NativeMemoryFunctions.DebugFree(OptHandle);
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/WriteOptWriteMixEx/*'/>
        public static int WriteOptWriteMixEx(int ConnNr, IntPtr Opt, DATA_RW40[] Buff, int Timeout)
        {
            // Variable declarations
            int iReturn = AGL40_PARAMETER_ERROR;

            // Parameter plausibility check
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
            {
                // An empty Buff, or an Opt that is not registered with MemoryManager, is rejected
                // without any native call. An Opt can be unregistered because it never came from a
                // successful init or because EndOptWriteMixEx has already removed it.
                return AGL40_PARAMETER_ERROR;
            }

            // Variable declarations
            MemoryObject Job = MemoryManager.GetOptJob(Opt);
            // This is the container that InitOptWriteMixEx stored: the pinned handle first, then
            // the type codes.
            Object[] Container = (Object[])Job.Data;

            GCHandle UnmanHandle = (GCHandle)Container[0];
            TypeCode[] FieldTypeCodes = (TypeCode[])Container[1];
            // Target returns the pinned array itself. Elements written into it land in the memory
            // whose address the native side received at init.
            DATA_RW40_[] Unmanaged = (DATA_RW40_[])UnmanHandle.Target;

            // Parameter plausibility check
            if (Buff.Length != Unmanaged.Length)
            {
                // The native job was prepared for a fixed number of items. For example, an init
                // with 3 items followed by a write with 4 items returns a parameter error and
                // leaves the pinned array unchanged.
                return AGL40_PARAMETER_ERROR;
            }

            // The caller's current values are converted as at init and take the place of the
            // prepared items in the pinned array, whose old buffers are freed, so the write sends
            // what Buff holds now.
            DATA_RW40_[] Current = Converter.ToUnmanagedDataRWField(Buff, true, Buff.Length, ref FieldTypeCodes);
            // A failed conversion returns here before the old buffers are freed, so the prepared
            // items stay intact.
            if (Current == null)
            {
                return AGL40_PARAMETER_ERROR;
            }
            // Each prepared item owns an unmanaged buffer in Item.Buff. These buffers are freed
            // before CopyTo overwrites the items; afterwards their pointers would no longer be
            // reachable.
            foreach (DATA_RW40_ Item in Unmanaged)
            {
                NativeMemoryFunctions.FreeHGlobal(Item.Buff);
            }
            // The new items are copied into the existing pinned array rather than replacing it, so
            // the address that native code holds stays valid.
            Current.CopyTo(Unmanaged, 0);

            // A fresh key identifies this write if it has to be tracked as a job.
            IntPtr Key = MemoryManager.NextKey();

            // The native write uses the Opt that was prepared at init. The current values reach it
            // only through the pinned array that was just refreshed.
            iReturn = _Native.IAGL_WriteOptWriteMixEx(ConnNr, Opt, Timeout, Key);
            // With a timeout of zero or less and a non-negative code, the write is registered as a
            // job, and Buff[i].Result is not updated here. Every other outcome, including a failed
            // call, takes the else branch and copies the results back.
            if ((Timeout <= 0) && (iReturn >= 0))
            {
                // The job data holds Opt as an Int64 value, not as the container used by the Opt
                // job.
                MemoryManager.AddJob(Key, FunctionType.WriteOptWriteMixEx, iReturn, ConnNr, (Object)Opt.ToInt64());
            }
            else
            {
                // The array is re-read from the handle and each Result is copied back by index.
                // Because the lengths were checked equal, every index of Buff has a matching
                // unmanaged item.
                Unmanaged = (DATA_RW40_[])UnmanHandle.Target;
                for (int i = 0; i < Buff.Length; i++)
                {
                    Buff[i].Result = Unmanaged[i].Result;
                }
            }
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/EndOptWriteMixEx/*'/>
        public static int EndOptWriteMixEx(IntPtr Opt)
        {
            // Variable declarations
            int iReturn = AGL40_PARAMETER_ERROR;

            // Parameter plausibility check
            if (MemoryManager.HasOptJob(Opt))
            {
                // The job is fetched before its registration is removed, so its Data container is
                // still available to the code below.
                MemoryObject Job = MemoryManager.GetOptJob(Opt);
                // The registration is removed before the native end call. After this,
                // HasOptJob(Opt) is false, and a repeated EndOptWriteMixEx or WriteOptWriteMixEx
                // with this Opt returns a parameter error.
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);
                Object[] Container = (Object[])Job.Data;

                GCHandle UnmanHandle = (GCHandle)Container[0];
                // The native end result is what the method returns. The cleanup below runs
                // whatever value it has.
                iReturn = _Native.IAGL_EndOptWriteMixEx(Opt);

                // The item buffers are freed only after the native job has been ended, so native
                // code is no longer given their addresses through this Opt.
                DATA_RW40_[] Unmanaged = (DATA_RW40_[])UnmanHandle.Target;
                foreach (DATA_RW40_ Item in Unmanaged)
                {
                    NativeMemoryFunctions.FreeHGlobal(Item.Buff);
                }
                // The remaining job memory is released last, after the item buffers have been read
                // out of the pinned array through the handle.
                MemoryManager.Instance().FreeOptJobMemory(Job);
            }
            // For an Opt that is not registered, no native call is made and AGL40_PARAMETER_ERROR
            // is returned.
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/WaitForOptJob/*'/>
        public static int WaitForOptJob(int ConnNr, IntPtr Opt)
        {
            // A direct pass-through. No MemoryManager state is read or changed here, even for an
            // Opt that has been ended.
            return _Native.IAGL_WaitForOptJob(ConnNr, Opt);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/DeleteOptJob/*'/>
        public static int DeleteOptJob(int ConnNr, IntPtr Opt)
        {
            // Also a direct pass-through. The managed Opt registration and its pinned data are
            // untouched; only EndOptWriteMixEx releases them.
            int iReturn = _Native.IAGL_DeleteOptJob(ConnNr, Opt);
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/Memory/GetOptJobResult/*'/>
        public static int GetOptJobResult(int ConnNr, IntPtr Opt, out RESULT40 pResult)
        {
            // The native result layout depends on whether the platform needs 64-bit long fields.
            // This flag picks both the buffer size and the struct used to read the buffer.
            bool bBit64 = Converter.NativePlattformNeedsA64BitLong();
            // The buffer must match the layout the native side writes. The 64-bit variant is used
            // when longs are wider, so that the native write fits the allocated block.
            int blockSize = bBit64 ? Marshal.SizeOf(typeof(RESULT4064BitLong_)) : Marshal.SizeOf(typeof(RESULT40));
            IntPtr Result = NativeMemoryFunctions.AllocHGlobal(blockSize);

            // pResult is filled from the buffer below whatever iReturn is, so callers should check
            // the return code before trusting the fields.
            int iReturn = _Native.IAGL_GetOptJobResult(ConnNr, Opt, Result);
            if (bBit64)
            {
                RESULT4064BitLong_ tmpResult4064BitLong = (RESULT4064BitLong_)Marshal.PtrToStructure(Result, typeof(RESULT4064BitLong_));
                // The 64-bit fields State, ErrCode and SError are narrowed to int by unchecked
                // casts, keeping only the low 32 bits. SysTime and UserVal are copied as they are.
                RESULT40 tmpResult40 = new RESULT40() { State = (int)tmpResult4064BitLong.State, ErrCode = (int)tmpResult4064BitLong.ErrCode, SysTime = tmpResult4064BitLong.SysTime, SError = (int)tmpResult4064BitLong.SError, UserVal = tmpResult4064BitLong.UserVal };
                pResult = tmpResult40;
            }
            else
            {
                pResult = (RESULT40)Marshal.PtrToStructure(Result, typeof(RESULT40));
            }
            // The buffer is freed on both paths, after the structure has been copied out of it.
            NativeMemoryFunctions.FreeHGlobal(Result);
            return iReturn;
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_OpenFile/*'/>
        public static int WLD_OpenFile(string fileName, int access, out IntPtr handle)
        {
            // The file name is passed to native code as a null-terminated byte array in
            // MultiPlatformEncoding.Default, and the handle is returned through out.
            byte[] szFile = Converter.ToNullTerminatedByteArray(fileName, MultiPlatformEncoding.Default);
            return _Native.IAGL_WLD_OpenFile(szFile, access, out handle);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_CloseFile/*'/>
        public static int WLD_CloseFile(IntPtr handle)
        {
            // The handle should be one returned by WLD_OpenFile or WLD_OpenFileEncrypted.
            return _Native.IAGL_WLD_CloseFile(handle);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_OpenFileEncrypted/*'/>
        public static int WLD_OpenFileEncrypted(string fileName, int access, byte[] key, out IntPtr handle)
        {
            byte[] szFile = Converter.ToNullTerminatedByteArray(fileName, MultiPlatformEncoding.Default);
            // The key length is passed explicitly as uint. A null key throws at key.Length before
            // the native call is reached.
            return _Native.IAGL_WLD_OpenFileEncrypted(szFile, access, key, (uint)key.Length, out handle);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_EncryptFile/*'/>
        public static int WLD_EncryptFile(string inFileName, string outFileName, int access, byte[] key)
        {
            // Both file names are converted the same way as in WLD_OpenFile, with a terminating
            // null byte in the default multi-platform encoding.
            byte[] inFileChnk = Converter.ToNullTerminatedByteArray(inFileName, MultiPlatformEncoding.Default);
            byte[] outFileChnk = Converter.ToNullTerminatedByteArray(outFileName, MultiPlatformEncoding.Default);
            // The access value and the key with its length are passed unchanged. A null key throws
            // on Length here as well.
            return _Native.IAGL_WLD_EncryptFile(inFileChnk, outFileChnk, access, key, (uint)key.Length);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_DecryptFile/*'/>
        public static int WLD_DecryptFile(string inFileName, string outFileName, byte[] key)
        {
            // Decryption takes no access argument, unlike encryption. The key is passed with its
            // byte length.
            byte[] inFileChnk = Converter.ToNullTerminatedByteArray(inFileName, MultiPlatformEncoding.Default);
            byte[] outFileChnk = Converter.ToNullTerminatedByteArray(outFileName, MultiPlatformEncoding.Default);
            return _Native.IAGL_WLD_DecryptFile(inFileChnk, outFileChnk, key, (uint)key.Length);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_ReadAllBlockCount/*'/>
        public static int WLD_ReadAllBlockCount(IntPtr handle, out ALL_BLOCK_COUNT pBC)
        {
            // Variable declarations
            ALL_BLOCK_COUNT_ nativePBC = new ALL_BLOCK_COUNT_();
            // The unmanaged buffer is sized from the marshalled size of the native struct, which
            // can differ from its managed size.
            Int32 sizeOfStruct = Marshal.SizeOf(nativePBC);
            IntPtr Buff = NativeMemoryFunctions.AllocHGlobal(sizeOfStruct);
            // A default-initialised struct is written into the buffer before the native call, so
            // the native side starts from zeroed fields.
            Marshal.StructureToPtr(nativePBC, Buff, true);

            int iReturn = _Native.IAGL_WLD_ReadAllBlockCount(handle, Buff);
            // Only zero counts as success here, unlike the >= 0 checks used for jobs. On any other
            // code pBC is null, and the buffer is freed on both branches.
            if (iReturn == 0)
            {
                nativePBC = (ALL_BLOCK_COUNT_)Marshal.PtrToStructure(Buff, typeof(ALL_BLOCK_COUNT_));
                // The native struct is converted into the managed ALL_BLOCK_COUNT only after the
                // native call has filled the buffer.
                pBC = Converter.ToManagedALLBLockCount(nativePBC);
                NativeMemoryFunctions.FreeHGlobal(Buff);
            }
            else
            {
                pBC = null;
                NativeMemoryFunctions.FreeHGlobal(Buff);
            }
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_ReadBlockCount/*'/>
        public static int WLD_ReadBlockCount(IntPtr handle, int blockType, out int blockCount)
        {
            // A plain pass-through. The count comes back through out from the native call.
            return _Native.IAGL_WLD_ReadBlockCount(handle, blockType, out blockCount);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_ReadBlockList/*'/>
        public static int WLD_ReadBlockList(IntPtr handle, int blockType, out UInt16[] blockList)
        {
            // Variable declarations
            UInt16[] bL = new UInt16[2];
            // The first buffer holds two UInt16 values per entry, so cnt starts as 1. The native
            // call reports the real entry count back through cnt.
            int cnt = (bL.Length / 2);

            int iReturn = _Native.IAGL_WLD_ReadBlockList(handle, blockType, ref cnt, bL);
            // If the reported count differs from what the buffer holds, the array is resized to
            // two UInt16 per entry and the call is repeated. For example, cnt = 5 gives a
            // 10-element array, and cnt = 0 gives an empty one.
            if ((iReturn == 0) && (cnt != bL.Length / 2))
            {
                bL = new UInt16[cnt * 2];
                iReturn = _Native.IAGL_WLD_ReadBlockList(handle, blockType, ref cnt, bL);
            }
            // When the first call reports exactly one entry, the original two-element buffer is
            // returned as filled. On a non-zero code blockList is null.
            if (iReturn == 0)
            {
                blockList = bL;
            }
            else
            {
                blockList = null;
            }
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_ReadBlockLen/*'/>
        public static int WLD_ReadBlockLen(IntPtr handle, int blockType, int blockNr, out int blockLen)
        {
            // A plain pass-through for the length of one block, given by type and number.
            return _Native.IAGL_WLD_ReadBlockLen(handle, blockType, blockNr, out blockLen);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_DeleteBlocks/*'/>
        public static int WLD_DeleteBlocks(IntPtr handle, string blocks)
        {
            // The block list string uses MultiPlatformEncoding.Default here, while the PLC_ block
            // methods below encode their block strings as ASCII.
            byte[] szBlocks = Converter.ToNullTerminatedByteArray(blocks, MultiPlatformEncoding.Default);

            return _Native.IAGL_WLD_DeleteBlocks(handle, szBlocks);
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/WLD/Wld_GetReport/*'/>
        public static int WLD_GetReport(IntPtr handle, out string report)
        {
            // Variable declarations
            Int32 strLength = 0;
            Byte[] strBuf = null;

            // The first call passes no buffer and only asks for the required length through
            // strLength.
            int iReturn = _Native.IAGL_WLD_GetReport(handle, ref strLength, null);
            if (iReturn == 0)
            {
                // The buffer is sized exactly to the length the native side reported, then the
                // second call fills it. A failure in either call leaves report null.
                strBuf = new Byte[strLength];
                iReturn = _Native.IAGL_WLD_GetReport(handle, ref strLength, strBuf);
            }
            if (iReturn == 0)
            {
                // The bytes are decoded as ASCII, so any byte above 127 will not come back as its
                // original character.
                report = Converter.ToString(strBuf, System.Text.Encoding.ASCII);
            }
            else
            {
                report = null;
            }
            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/PLC/PLC_Backup/*'/>
        public static int PLC_Backup(int connNr, IntPtr handle, string blocks, int timeout)
        {
            // Variable declarations
            byte[] szBlocks = Converter.ToNullTerminatedByteArray(blocks, System.Text.Encoding.ASCII);
            // The block string is pinned so that its address stays fixed for as long as a
            // registered job may still use it after this method returns.
            GCHandle PinnedString = NativeMemoryFunctions.DebugAlloc(szBlocks, GCHandleType.Pinned);
            // A fresh key ties the possible job to its pinned data in MemoryManager.
            IntPtr Key = MemoryManager.NextKey();

            int iReturn = _Native.IAGL_PLC_Backup(connNr, handle, szBlocks, timeout, Key);
            // With a timeout of zero or less and a non-negative code, the pinned handle goes into
            // the job and MemoryManager then owns it. Otherwise the pin is released here.
            if ((timeout <= 0) && (iReturn >= 0))
            {
                // The job data for PLC_Backup holds only the pinned string, not the WLD handle.
                MemoryManager.AddJob(Key, FunctionType.PLC_Backup, iReturn, connNr, new object[] { PinnedString });
            }
            else if (PinnedString.IsAllocated)
            {
                // IsAllocated guards against freeing a handle that is not allocated.
                NativeMemoryFunctions.DebugFree(PinnedString);
            }

            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/PLC/PLC_Restore/*'/>
        public static int PLC_Restore(int connNr, IntPtr handle, string blocks, int timeout)
        {
            // Variable declarations
            byte[] szBlocks = Converter.ToNullTerminatedByteArray(blocks, System.Text.Encoding.ASCII);
            // The same pin-and-key pattern as PLC_Backup: the string stays fixed while a
            // registered job may still read it.
            GCHandle PinnedString = NativeMemoryFunctions.DebugAlloc(szBlocks, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();

            int iReturn = _Native.IAGL_PLC_Restore(connNr, handle, szBlocks, timeout, Key);
            if ((timeout <= 0) && (iReturn >= 0))
            {
                // The PLC_Restore job data puts the WLD handle at index 0 and the pinned string at
                // index 1, a different layout from PLC_Backup's one-element array. Code that reads
                // these jobs has to use the matching indices.
                MemoryManager.AddJob(Key, FunctionType.PLC_Restore, iReturn, connNr, new Object[] { handle, PinnedString });
            }
            else if (PinnedString.IsAllocated)
            {
                NativeMemoryFunctions.DebugFree(PinnedString);
            }

            return iReturn;
        }

        /// <include file='doc/Converter.xml' path='doc/Methods/PLC/PLC_DeleteBlocks/*'/>
        public static int PLC_DeleteBlocks(int connNr, string blocks, int timeout)
        {
            // Variable declarations
            byte[] szBlocks = Converter.ToNullTerminatedByteArray(blocks, System.Text.Encoding.ASCII);
            // Deleting blocks in the PLC needs no WLD handle. Only the block string is pinned and
            // tracked.
            GCHandle PinnedString = NativeMemoryFunctions.DebugAlloc(szBlocks, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();

            int iReturn = _Native.IAGL_PLC_DeleteBlocks(connNr, szBlocks, timeout, Key);
            if ((timeout <= 0) && (iReturn >= 0))
            {
                // The job data layout matches PLC_Backup, with the pinned string alone.
                MemoryManager.AddJob(Key, FunctionType.PLC_DeleteBlocks, iReturn, connNr, new object[] { PinnedString });
            }
            else if (PinnedString.IsAllocated)
            {
                NativeMemoryFunctions.DebugFree(PinnedString);
            }

            return iReturn;
        }

        /// <profil>
        /// Technology  DOTNET
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Project/*'/>
        public class S7Project
        {
            /// <summary>
            /// Always sixteen entries, all created in the constructor. The property has no setter,
            /// so the array cannot be replaced, although its elements can be read and changed.
            /// </summary>
            private S7Project1[] _Conn;

            /// <exclude/>
            public S7Project1[] Conn { get { return _Conn; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project/Constructors/Default/*'/>
            public S7Project()
            {
                // Each slot is given its own S7Project1 instance, so no entry is ever null after
                // construction.
                _Conn = new S7Project1[16];
                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S7Project1();
                }
            }
        }
        
        /// <exclude/>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/*'/>
        public class S7Project1
        {
            /// <summary>
            /// Plain backing fields with no validation in any setter. All values start at zero and
            /// PLCClass starts at default(PLC_Class) until it is set.
            /// </summary>
            private Int32 _PlcNr;
            private byte _RemResource;
            private byte _RemRackNr;
            private byte _RemSlotNr;
            private byte _LocResource;
            private byte _LocRackNr;
            private byte _LocSlotNr;
            private PLC_Class _PLCClass;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/PlcNr/*'/>
            public Int32 PlcNr { get { return _PlcNr; } set { _PlcNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/RemResource/*'/>
            public byte RemResource {
                get { return _RemResource; }
                set { _RemResource = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/RemRackNr/*'/>
            public byte RemRackNr {
                get { return _RemRackNr; }
                set { _RemRackNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/RemSlotNr/*'/>
            public byte RemSlotNr {
                get { return _RemSlotNr; }
                set { _RemSlotNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/LocResource/*'/>
            public byte LocResource {
                get { return _LocResource; }
                set { _LocResource = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/LocRackNr/*'/>
            public byte LocRackNr {
                get { return _LocRackNr; }
                set { _LocRackNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/LocSlotNr/*'/>
            public byte LocSlotNr {
                get { return _LocSlotNr; }
                set { _LocSlotNr = value; } 
            }

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Project1/Properties/PLCClass/*'/>
            public PLC_Class PLCClass { get { return _PLCClass; } set { _PLCClass = value; } }
        }

        /// <profil>
        /// Technology  DOTNET
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Route/*'/>
        public class S7Route
        {
            /// <summary>
            /// Sixteen route entries, created in the constructor and exposed read-only as an array,
            /// as in S7Project.
            /// </summary>
            private S7Route1[] _Route;
            /// <exclude/>
            public S7Route1[] Route { get { return _Route; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route/Constructors/Default/*'/>
            public S7Route()
            {
                _Route = new S7Route1[16];
                for (int i = 0; i < 16; i++)
                {
                    // Each S7Route1 created here gets its own 16-byte address array.
                    _Route[i] = new S7Route1();
                }
            }
        }
        
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/*'/>
        public class S7Route1
        {
            Int32 _PlcNr;
            UInt32 _ProjectID;
            UInt32 _SubnetID;
            /// <summary>
            /// The address bytes and AddressLen are kept separately. Setting one never changes the
            /// other, and the setter does not check the array length.
            /// </summary>
            byte[] _Address;
            Int32 _AddressLen;
            byte _ConnType;
            byte _RackNr;
            byte _SlotNr;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/PlcNr/*'/>
            public Int32 PlcNr { get { return _PlcNr; } set { _PlcNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/ProjectID/*'/>
            public UInt32 ProjectID { get { return _ProjectID; } set { _ProjectID = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/SubnetID/*'/>
            public UInt32 SubnetID { get { return _SubnetID; } set { _SubnetID = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/Address/*'/>
            public byte[] Address { get { return _Address; } set { _Address = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/AddressLen/*'/>
            public Int32 AddressLen { get { return _AddressLen; } set { _AddressLen = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/ConnType/*'/>
            public byte ConnType { get { return _ConnType; } set { _ConnType = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/RackNr/*'/>
            public byte RackNr { get { return _RackNr; } set { _RackNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Properties/SlotNr/*'/>
            public byte SlotNr { get { return _SlotNr; } set { _SlotNr = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Route1/Constructors/Default/*'/>
            public S7Route1()
            {
                // Address starts as sixteen zero bytes. The Address setter accepts any array or
                // null, so a caller may replace it with one of another size.
                _Address = new byte[16];
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE/*'/>
        public class S7ConnIE
        {
            /// <summary>
            /// ConnsUsed is a plain int that is not checked against the sixteen Conn entries.
            /// Nothing in this class limits or derives it.
            /// </summary>
            private Int32 _iConnsUsed;
            private S7ConnIE1[] _Conn;
            private S7Project _Proj;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE/Properties/ConnsUsed/*'/>
            public int ConnsUsed { get { return _iConnsUsed; } set { _iConnsUsed = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE/Properties/Conn/*'/>
            public S7ConnIE1[] Conn { get { return _Conn; } }
            
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE/Properties/Proj/*'/>
            public S7Project Proj { get { return _Proj; } set { _Proj = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE/Constructors/Default/*'/>
            public S7ConnIE()
            {
                // The Conn array is read-only and always holds sixteen non-null entries after
                // construction.
                _Conn = new S7ConnIE1[16];
                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S7ConnIE1();
                }
                // Proj is created here but has a setter, so a caller can replace it or set it to
                // null.
                _Proj = new S7Project();
            } 
        }
        
        /// <profil>
        /// Technology  DOTNET
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/*'/>
        public class S7ConnIE1
        {
            /// <summary>
            /// Maximum length in characters applied by the Address setter.
            /// </summary>
            private const int MAXADDRESSIZE = 64;

            private int _lTimeOut;
            private ushort _wConnID;
            private ushort _wPlcNr;
            private byte  _bCredits;
            private byte  _bRemResource;
            private byte  _bRemRackNr;
            private byte  _bRemSlotNr;
            private byte  _bLocResource;
            private byte  _bLocRackNr;
            private byte  _bLocSlotNr;
            private string _Address;
            private int _Flags;
            private ushort _PortNr;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/ConnID/*'/>
            public ushort ConnID { get { return _wConnID; } set { _wConnID = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/PlcNr/*'/>
            public ushort PlcNr { get { return _wPlcNr; } set { _wPlcNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/Credits/*'/>
            public byte Credits { get { return _bCredits; } set { _bCredits = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/RemoteResource/*'/>
            public byte RemoteResource {
                get { return _bRemResource; }
                set { _bRemResource = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/RemoteRackNr/*'/>
            public byte RemoteRackNr {
                get { return _bRemRackNr; }
                set { _bRemRackNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/RemoteSlotNr/*'/>
            public byte RemoteSlotNr {
                get { return _bRemSlotNr; }
                set { _bRemSlotNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/LocalResource/*'/>
            public byte LocalResource {
                get { return _bLocResource; }
                set { _bLocResource = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/LocalRackNr/*'/>
            public byte LocalRackNr {
                get { return _bLocRackNr; }
                set { _bLocRackNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/LocalSlotNr/*'/>
            public byte LocalSlotNr {
                get { return _bLocSlotNr; }
                set { _bLocSlotNr = value; } 
            }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/Address/*'/>
            public string Address { 
                get { return _Address; } 
                set {  
                      // Longer strings are cut to the first 64 characters. For example, 70
                      // characters are stored as 64 and 64 are kept whole. Assigning null throws
                      // NullReferenceException because Length is read first.
                      if (value.Length > MAXADDRESSIZE)
                         _Address = value.Substring(0,MAXADDRESSIZE);
                      else
                         _Address = value;
                    } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/Flags/*'/>
            public int Flags { get { return _Flags; } set { _Flags = value; } }
            
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Properties/PortNr/*'/>
            public ushort PortNr { get { return _PortNr; } set { _PortNr = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7ConnIE1/Constructors/Default/*'/>
            public S7ConnIE1()
            {
                // Address starts empty, so it is never null unless the object was built some other
                // way.
                _Address = string.Empty;
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip/*'/>
        public class S7tcpip
        {
            /// <summary>
            /// Unlike S7ConnIE, all three members have setters, so the Conn array may be replaced
            /// with one of any length, or with null.
            /// </summary>
            private S7tcpip1[] _Conn;
            private S7Project _Proj;
            private S7Route _Route;

            /// <exclude/>
            public S7tcpip1[] Conn { get { return _Conn; } set { _Conn = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip/Properties/Proj/*'/>
            public S7Project Proj { get { return _Proj; } set { _Proj = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip/Properties/Route/*'/>
            public S7Route Route { get { return _Route; } set { _Route = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip/Constructors/Default/*'/>
            public S7tcpip()
            {
                // Project and route holders are created up front, so Proj.Conn and Route.Route can
                // be used at once with sixteen entries each.
                _Proj = new S7Project();
                _Route = new S7Route();
                // The default Conn array holds sixteen preconstructed S7tcpip1 entries.
                _Conn = new S7tcpip1[16];
                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S7tcpip1();
                }
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/*'/>
        public class S7tcpip1
        {
            /// <summary>
            /// Character limit used by the Address setter below.
            /// </summary>
            private const int MAXADDRESSSIZE = 64;

            private int _lTimeOut;
            private ushort _wPlcNr;
            private byte _bCredits;
            private byte _bConnType;
            private byte _bRemRackNr;
            private byte _bRemSlotNr;
            private PLC_Class _PLCClass;
            private string _Address;
            private int _Flags;
            private ushort _PortNr;
            private ushort _wOwnPortNr;
            private UInt32 _dwOwnAddress;
            /// <summary>
            /// MaxPDUSize, the port numbers and OwnAddress are stored exactly as given. No setter
            /// here validates or converts them.
            /// </summary>
            private ushort _wMaxPDUSize;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/PlcNr/*'/>
            public ushort PlcNr { get { return _wPlcNr; } set { _wPlcNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/Credits/*'/>
            public byte Credits { get { return _bCredits; } set { _bCredits = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/ConnType/*'/>
            public byte ConnType {
                get { return _bConnType; }
                set { _bConnType = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/RemoteRackNr/*'/>
            public byte RemoteRackNr {
                get { return _bRemRackNr; }
                set { _bRemRackNr = value; } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/RemoteSlotNr/*'/>
            public byte RemoteSlotNr {
                get { return _bRemSlotNr; }
                set { _bRemSlotNr = value; } 
            }

            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/PLCClass/*'/>
            public PLC_Class PLCClass { get { return _PLCClass; } set { _PLCClass = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/Address/*'/>
            public string Address { 
                get { return _Address; } 
                set {  
                      // Truncation works as in S7ConnIE1: a value over 64 characters keeps its
                      // first 64. A null value throws on Length.
                      if (value.Length > MAXADDRESSSIZE)
                         _Address = value.Substring(0,MAXADDRESSSIZE);
                      else
                         _Address = value;
                    } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/Flags/*'/>
            public int Flags { get { return _Flags; } set { _Flags = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/PortNr/*'/>
            public ushort PortNr { get { return _PortNr; } set { _PortNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/OwnPortNr/*'/>
            public ushort OwnPortNr { get { return _wOwnPortNr; } set { _wOwnPortNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/OwnAddress/*'/>
            public UInt32 OwnAddress { get { return _dwOwnAddress; } set { _dwOwnAddress = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Properties/MaxPDUSize/*'/>
            public ushort MaxPDUSize { get { return _wMaxPDUSize; } set { _wMaxPDUSize = value; } }       
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpip1/Constructors/Default/*'/>
            public S7tcpip1()
            {
                // Address starts as an empty string rather than null.
                _Address = string.Empty;
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip/*'/>
        public class S5tcpip
        {
            /// <summary>
            /// Sixteen entries are created in the constructor, but the setter lets a caller swap in
            /// an array of any size.
            /// </summary>
            S5tcpip1[] _Conn;

            /// <exclude/>
            public S5tcpip1[] Conn { get { return _Conn; } set { _Conn = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip/Constructors/Default/*'/>
            public S5tcpip()
            {
                _Conn = new S5tcpip1[16];
                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S5tcpip1();
                }
            }
        }

        /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/*'/>
        public class S5tcpip1
        {
            /// <summary>
            /// Character limit for Address. The nested Send and Recv objects have their own
            /// 16-character limits.
            /// </summary>
            private const int MAXADDRESSSIZE = 64;

            private int _lTimeOut;
            private int _lPlcNr;
            private bool _boNoRFC1006;
            private IP_Conn _Send;
            private IP_Conn _Recv;
            private string _Address;
            private int _Flags;

            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/PlcNr/*'/>
            public int PlcNr { get { return _lPlcNr; } set { _lPlcNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/NoRFC1006/*'/>
            public bool NoRFC1006 { get { return _boNoRFC1006; } set { _boNoRFC1006 = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/Send/*'/>
            public IP_Conn Send { get { return _Send; } set { _Send = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/Recv/*'/>
            public IP_Conn Recv { get { return _Recv; } set { _Recv = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/Address/*'/>
            public string Address { 
                get { return _Address; } 
                set {  
                      // Cut to 64 characters like the other Address setters. Null throws on
                      // Length.
                      if (value.Length > MAXADDRESSSIZE)
                         _Address = value.Substring(0,MAXADDRESSSIZE);
                      else
                         _Address = value;
                    } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Properties/Flags/*'/>
            public int Flags { get { return _Flags; } set { _Flags = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S5tcpip1/Constructors/Default/*'/>
            public S5tcpip1()
            {
                // Send and Recv are created here, so callers can set their fields directly without
                // first assigning new IP_Conn objects.
                _Address = string.Empty;
                _Send = new IP_Conn();
                _Recv = new IP_Conn();
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia/*'/>
        public class S7tcpipTia
        {
            /// <summary>
            /// Sixteen default entries are created in the constructor. The array can be replaced
            /// through the setter.
            /// </summary>
            private S7tcpipTia1[] _Conn;

            /// <exclude/>
            public S7tcpipTia1[] Conn { get { return _Conn; } set { _Conn = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia/Constructors/Default/*'/>
            public S7tcpipTia()
            {
                _Conn = new S7tcpipTia1[16];
                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S7tcpipTia1();
                }
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/*'/>
        public class S7tcpipTia1
        {
            /// <summary>
            /// Character limit for the Address setter of this class.
            /// </summary>
            private const int MAXADDRESSSIZE = 64;

            private int _lTimeOut;
            private ushort _wPlcNr;
            /// <summary>
            /// PLCClassEx and ConnTypeEx are typed enums here, while S7tcpip1 uses a PLC_Class and
            /// a raw byte connection type.
            /// </summary>
            private PLC_ClassEx _bPLCClassEx;
            private ConnTypeEx _bConnTypeEx;
            private string _Address;
            private int _Flags;
            private ushort _wPortNr;
            private ushort _wOwnPortNr;
            private UInt32 _dwOwnAddress;
            private UInt32 _GlobalFlags;

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }

            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/PlcNr/*'/>
            public ushort PlcNr { get { return _wPlcNr; } set { _wPlcNr = value; } }
            
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/PLCClassEx/*'/>
            public PLC_ClassEx PLCClassEx { get { return _bPLCClassEx; } set { _bPLCClassEx = value; } }
            
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/ConnTypeEx/*'/>
            public ConnTypeEx ConnTypeEx {
                get { return _bConnTypeEx; }
                set { _bConnTypeEx = value; } 
            }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/Address/*'/>
            public string Address { 
                get { return _Address; } 
                set {  
                      // Values over 64 characters are truncated, as in the other connection
                      // classes, and null throws on Length.
                      if (value.Length > MAXADDRESSSIZE)
                         _Address = value.Substring(0,MAXADDRESSSIZE);
                      else
                         _Address = value;
                    } 
            }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/Flags/*'/>
            public int Flags { get { return _Flags; } set { _Flags = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/PortNr/*'/>
            public ushort PortNr { get { return _wPortNr; } set { _wPortNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/OwnPortNr/*'/>
            public ushort OwnPortNr { get { return _wOwnPortNr; } set { _wOwnPortNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/OwnAddress/*'/>
            public UInt32 OwnAddress { get { return _dwOwnAddress; } set { _dwOwnAddress = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Properties/GlobalFlags/*'/>
            public UInt32 GlobalFlags { get { return _GlobalFlags; } set { _GlobalFlags = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7tcpipTia1/Constructors/Default/*'/>
            public S7tcpipTia1()
            {
                // Address starts empty. All numeric fields start at zero and the enum fields at
                // their defaults.
                _Address = string.Empty;
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/*'/>
        public class IP_Conn
        {
            /// <summary>
            /// Character limits for the Local and Remote strings.
            /// </summary>
            private const int LOCALLENGTHSIZE = 16;
            private const int REMLENGTHSIZE = 16;

            /// <summary>
            /// LenLocal and LenRemote are separate settable values. The Local and Remote setters do
            /// not update them, so a caller has to keep each pair consistent.
            /// </summary>
            private Int32 _LenLoc;
            private string _Local;
            private Int32 _LenRem;
            private string _Rem;
            private Int32 _PortNr;

            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Properties/LocalLenght/*'/>
            public Int32 LenLocal { get { return _LenLoc; } set { _LenLoc = value; } }

            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Properties/Local/*'/>
            public string Local { 
                get { return _Local; } 
                set {  
                      // A Local value over 16 characters keeps its first 16. For example, a
                      // 20-character string is stored as 16 while LenLocal stays unchanged. Null
                      // throws on Length.
                      if (value.Length > LOCALLENGTHSIZE)
                         _Local = value.Substring(0,LOCALLENGTHSIZE);
                      else
                         _Local = value;
                    } 
            }

            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Properties/RemoteLength/*'/>
            public Int32 LenRemote { get { return _LenRem; } set { _LenRem = value; } }

            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Properties/Remote/*'/>
            public string Remote { 
                get { return _Rem; } 
                set {  
                      // Remote follows the same 16-character rule, and LenRemote likewise is not
                      // touched.
                      if (value.Length > REMLENGTHSIZE)
                         _Rem = value.Substring(0,REMLENGTHSIZE);
                      else
                         _Rem = value;
                    } 
            }

            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Properties/PortNr/*'/>
            public Int32 PortNr { get { return _PortNr; } set { _PortNr = value; } }
            
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/IP_Conn/Constructors/Default/*'/>
            public IP_Conn()
            {
                // Both strings start empty, so the getters return empty strings rather than null
                // before any value is set.
                _Local = string.Empty;
                _Rem = string.Empty;
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/*'/>
        public class S7Cif
        {
            /// <summary>
            /// Plain parameter values with no validation. Unlike the TCP/IP classes, there is no
            /// sixteen-entry connection array, only the Project and Route holders created in the
            /// constructor.
            /// </summary>
            private int _lTimeOut;
            private byte _bCredits;
            private Int32 _ConnType;
            private bool _UseFlashParas;
            private Int32 _HSA;
            private Int32 _PGAdr;
            private Int32 _MPIBaud;
            private Int32 _Profil;
            private UInt32 _ttr;
            private ushort _tslot;
            private ushort _tmin;
            private ushort _tmax;
            private ushort _align;
            private byte _tset;
            private byte _tquiet;
            private byte _tgap;
            private byte _retries;
            private Int32 _L3Flags;
            private Int32 _BoardNr;
            private Int32 _Flags;
            /// <summary>
            /// Backed by Proj, while the route is backed by Route. Both can be replaced or set to
            /// null through their setters after construction.
            /// </summary>
            private S7Project _Project;
            private S7Route _Route;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/Credits/*'/>
            public byte Credits { get { return _bCredits; } set { _bCredits = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/ConnType/*'/>
            public Int32 ConnType { get { return _ConnType; } set { _ConnType = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/UseFlashParas/*'/>
            public bool UseFlashParas { get { return _UseFlashParas; } set { _UseFlashParas = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/HSA/*'/>
            public Int32 HSA { get { return _HSA; } set { _HSA = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/PGAdr/*'/>
            public Int32 PGAdr { get { return _PGAdr; } set { _PGAdr = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/MPIBaud/*'/>
            public Int32 MPIBaud { get { return _MPIBaud; } set { _MPIBaud = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/Profil/*'/>
            public Int32 Profil { get { return _Profil; } set { _Profil = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/ttr/*'/>
            public UInt32 ttr {
                get { return _ttr; }
                set { _ttr = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tslot/*'/>
            public ushort tslot {
                get { return _tslot; }
                set { _tslot = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tmin/*'/>
            public ushort tmin {
                get { return _tmin; }
                set { _tmin = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tmax/*'/>
            public ushort tmax {
                get { return _tmax; }
                set { _tmax = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/align/*'/>
            public ushort align {
                get { return _align; }
                set { _align = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tset/*'/>
            public byte tset {
                get { return _tset; }
                set { _tset = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tquiet/*'/>
            public byte tquiet {
                get { return _tquiet; }
                set { _tquiet = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/tgap/*'/>
            public byte tgap {
                get { return _tgap; }
                set { _tgap = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/retries/*'/>
            public byte retries {
                get { return _retries; }
                set { _retries = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/L3Flags/*'/>
            public Int32 L3Flags {
                get { return _L3Flags; }
                set { _L3Flags = value; } 
            }
            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/BoardNr/*'/>
            public Int32 BoardNr {
                get { return _BoardNr; }
                set { _BoardNr = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/Flags/*'/>
            public Int32 Flags { get { return _Flags; } set { _Flags = value; } }

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/Proj/*'/>
            public S7Project Proj { get { return _Project; } set { _Project = value; } }
            
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Properties/Route/*'/>
            public S7Route Route { get { return _Route; } set { _Route = value; } }

            /// <exclude/>
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cif/Constructors/Default/*'/>
            public S7Cif()
            {
                // Both holders start with sixteen entries each, as built by their own
                // constructors.
                _Project = new S7Project();
                _Route = new S7Route();
            }
        }

        /// <profil>
        /// Technology  DOTNET
        /// Platforms   Windows
        /// </profil>
        /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/*'/>
        public partial class S7Cifx
        {
            /// <summary>
            /// Fields mirror S7Cif with an added ChannelNr. The connection type is spelled ConnTyp
            /// here, and every field starts at zero, false or null.
            /// </summary>
            private int _lTimeOut;
            private byte _bCredits;
            private Int32 _ConnTyp;
            private bool _UseFlashParas;
            private Int32 _HSA;
            private Int32 _PGAdr;
            private Int32 _MPIBaud;
            private Int32 _Profil;
            /// <summary>
            /// Timing values use the same widths as in S7Cif: ttr is 32-bit unsigned, tslot, tmin,
            /// tmax and align are 16-bit, and tset, tquiet, tgap and retries are single bytes.
            /// </summary>
            private UInt32 _ttr;
            private ushort _tslot;
            private ushort _tmin;
            private ushort _tmax;
            private ushort _align;
            private byte _tset;
            private byte _tquiet;
            private byte _tgap;
            private byte _retries;
            private Int32 _L3Flags;
            private Int32 _BoardNr;
            private Int32 _ChannelNr;
            private Int32 _Flags;
            /// <summary>
            /// Proj and Route are reference fields that stay null unless something assigns them.
            /// </summary>
            private S7Project _Proj;
            private S7Route _Route;

            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/TimeOut/*'/>
            public int TimeOut { get { return _lTimeOut; } set { _lTimeOut = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/Credits/*'/>
            public byte Credits { get { return _bCredits; } set { _bCredits = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/ConnTyp/*'/>
            public Int32 ConnTyp { get { return _ConnTyp; } set { _ConnTyp = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/UseFlashParas/*'/>
            public bool UseFlashParas { get { return _UseFlashParas; } set { _UseFlashParas = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/HSA/*'/>
            public Int32 HSA { get { return _HSA; } set { _HSA = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/PGAdr/*'/>
            public Int32 PGAdr { get { return _PGAdr; } set { _PGAdr = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/MPIBaud/*'/>
            public Int32 MPIBaud { get { return _MPIBaud; } set { _MPIBaud = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/Profil/*'/>
            public Int32 Profil { get { return _Profil; } set { _Profil = value; } }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/ttr/*'/>
            public UInt32 ttr {
                // Plain accessors that store values unchecked, exactly as the matching S7Cif
                // properties do.
                get { return _ttr; }
                set { _ttr = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/tslot/*'/>
            public ushort tslot {
                get { return _tslot; }
                set { _tslot = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/tmin/*'/>
            public ushort tmin {
                get { return _tmin; }
                set { _tmin = value; } 
            }
            /// <include file='doc/Converter.xml' path='doc/Classes/S7Cifx/Properties/tmax/*'/>
            public ushort tmax {
                get { return _tmax; }
                set { _tmax = value; } 
            }
        }    
    }
}
