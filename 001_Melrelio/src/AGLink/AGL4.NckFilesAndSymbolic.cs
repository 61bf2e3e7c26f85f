/*
 * Wraps native calls for tool and magazine operations, file transfer between PC and controller,
 * reusable mixed read/write jobs, symbolic node browsing and byte-area reads. It turns managed
 * arguments into null-terminated byte arrays, pinned handles and native structures. Most job
 * methods take a key from MemoryManager.NextKey and pass it to the native call. A Timeout of zero
 * or less with a non-negative result then registers the job and its pinned handles through
 * MemoryManager.AddJob; any other outcome copies results back and frees the handles at once. Mixed
 * read/write jobs run in three steps: Init pins the converted entry array and registers it under
 * the native Opt handle, Read or Write reuse that array, and End releases it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

#pragma warning disable 0414

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        /// <summary>
        /// ToolID must convert to a null-terminated byte array. If the converter reports failure,
        /// the method returns AGL40_PARAMETER_ERROR before taking a job key or calling native code.
        /// Nothing is pinned here: the converted array is passed directly, and a registered job
        /// stores no data.
        /// </summary>
        public static int NCK_PI_TMCRTO(int ConnNr, int ToolArea, String ToolID, int ToolNumber, int DuploNumber, int Timeout)
        {
            byte [] byteToolID = null;
            bool bOk = Converter.ToNullTerminatedStringAsBytes(ToolID, ref byteToolID);
            if (bOk == false)
            {
                return AGL40_PARAMETER_ERROR;
            }     

            // The key is taken before the call so that native code and MemoryManager.AddJob
            // receive the same value.
            IntPtr jobID = MemoryManager.NextKey();
            int ret = _Native.IAGL_NCK_PI_TMCRTO(ConnNr, ToolArea, byteToolID, ToolNumber, DuploNumber, Timeout, jobID);

            // A Timeout of zero or less with a non-negative return registers the job under the
            // key; a positive Timeout or a negative code registers nothing. For example, Timeout 0
            // with ret 0 adds a job, and Timeout 5000 never does.
            if (Timeout <= 0 && ret >= 0)
            {
                MemoryManager.AddJob(jobID, FunctionType.NCK_PI_TMCRTO, ret, ConnNr, null);
            }

            return ret;
        }

        /// <summary>
        /// Same flow as NCK_PI_TMCRTO with one more integer, EdgeNumber, passed through unchecked.
        /// </summary>
        public static int NCK_PI_TMCRTC(int ConnNr, int ToolArea, String ToolID, int ToolNumber, int DuploNumber, int EdgeNumber, int Timeout)
        {
            byte[] byteToolID = null;
            bool bOk = Converter.ToNullTerminatedStringAsBytes(ToolID, ref byteToolID);
            if (bOk == false)
            {
                return AGL40_PARAMETER_ERROR;
            }

            IntPtr jobID = MemoryManager.NextKey();
            int ret = _Native.IAGL_NCK_PI_TMCRTC(ConnNr, ToolArea, byteToolID, ToolNumber, DuploNumber, EdgeNumber, Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                MemoryManager.AddJob(jobID, FunctionType.NCK_PI_TMCRTC, ret, ConnNr, null);
            }

            return ret;
        }

        /// <summary>
        /// Takes only integers, so there is no conversion step and no parameter-error return of its
        /// own. Every value, including the source and destination place and magazine numbers, goes
        /// to native code unchecked.
        /// </summary>
        public static int NCK_PI_TMMVTL(int ConnNr, int ToolArea, int ToolNumber, int SourcePlaceNumber, int SourceMagazineNumber, int DestinationPlaceNumber, int DestinationMagazineNumber, int Timeout)
        {
            IntPtr jobID = MemoryManager.NextKey();
            int ret = _Native.IAGL_NCK_PI_TMMVTL(ConnNr, ToolArea, ToolNumber, SourcePlaceNumber, SourceMagazineNumber, DestinationPlaceNumber, DestinationMagazineNumber, Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                MemoryManager.AddJob(jobID, FunctionType.NCK_PI_TMMVTL, ret, ConnNr, null);
            }

            return ret;
        }

        public static int NCK_CopyToNC(int ConnNr, String FileName, byte[] Buff, int Timeout)
        {
            int ret = 0;

            // The file name is encoded with MultiPlatformEncoding.Default and null-terminated, and
            // both it and Buff are pinned so their addresses stay fixed for native code.
            // Buff.Length is sent as the data length, so the whole array is transferred.
            byte[] byteFileName = Converter.ToNullTerminatedByteArray(FileName, AGL4.MultiPlatformEncoding.Default);
            GCHandle gcPinnedFileName = NativeMemoryFunctions.DebugAlloc(byteFileName, GCHandleType.Pinned);

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);
            
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_CopyToNC(ConnNr, gcPinnedFileName.AddrOfPinnedObject(), gcPinnedBuff.AddrOfPinnedObject(), Buff.Length, Timeout, jobID);

            // For a registered job both pinned handles go into the job data instead of being
            // freed, so they stay pinned after this method returns. On every other path they are
            // freed before returning.
            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] arr = new object[2];
                arr[0] = gcPinnedFileName;
                arr[1] = gcPinnedBuff;
                MemoryManager.AddJob(jobID, FunctionType.NCK_CopyToNC, ret, ConnNr, arr);
            }
            else
            {
                NativeMemoryFunctions.DebugFree(gcPinnedFileName);
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }

            return ret;
        }

        /// <summary>
        /// Native code writes the file content into the pinned Buff in place, and the required
        /// length into a pinned box made from NeededLen. NeededLen is set to 0 first; a caller
        /// whose job is registered sees that 0, because the value is read back only on the other
        /// path.
        /// </summary>
        public static int NCK_CopyFromNC(int ConnNr, String FileName, byte[] Buff, out int NeededLen, int Timeout)
        {
            int ret = 0;

            NeededLen = 0;

            byte[] byteFileName = Converter.ToNullTerminatedByteArray(FileName, AGL4.MultiPlatformEncoding.Default);
            GCHandle gcPinnedFileName = NativeMemoryFunctions.DebugAlloc(byteFileName, GCHandleType.Pinned);

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            // Pinning boxes the int, so native code writes into the box and not into NeededLen.
            // The value is fetched through Target afterwards.
            GCHandle gcPinnedNeededLen = NativeMemoryFunctions.DebugAlloc(NeededLen, GCHandleType.Pinned);
            
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_CopyFromNC(ConnNr, gcPinnedFileName.AddrOfPinnedObject(), gcPinnedBuff.AddrOfPinnedObject(), Buff.Length, gcPinnedNeededLen.AddrOfPinnedObject(), Timeout, jobID);

            // The job data holds three handles in a fixed order: file name, data buffer,
            // needed-length box.
            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object [] arr = new object[3];
                arr[0] = gcPinnedFileName;
                arr[1] = gcPinnedBuff;
                arr[2] = gcPinnedNeededLen;
                MemoryManager.AddJob(jobID, FunctionType.NCK_CopyFromNC, ret, ConnNr, arr);
            }
            else
            {
                Buff = (byte[]) gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);

                // Unboxing picks up the length native code stored, for example 2048 when the file
                // needs 2048 bytes. This also runs for a negative ret, where the value is whatever
                // the native call left, starting from 0.
                NeededLen = (int)gcPinnedNeededLen.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedNeededLen);

                NativeMemoryFunctions.DebugFree(gcPinnedFileName);
            }

            return ret;
        }

        /// <summary>
        /// Unlike NCK_CopyFromNC, native code supplies the buffer. It writes a pointer into a
        /// pinned IntPtr box and a length into a pinned int box, and the bytes are then copied into
        /// a new managed array. Buff starts as an empty array and BuffLen as 0, which is what the
        /// caller gets when the job is registered to run on.
        /// </summary>
        public static int NCK_CopyFromNCAlloc(int ConnNr, String FileName, out byte[] Buff, out int BuffLen, int Timeout)
        {
            BuffLen = 0;

            int ret = 0;

            int tempLen = 0;

            Buff = new byte[0];

            byte[] byteFileName = Converter.ToNullTerminatedByteArray(FileName, AGL4.MultiPlatformEncoding.Default);
            GCHandle gcPinnedFileName = NativeMemoryFunctions.DebugAlloc(byteFileName, GCHandleType.Pinned);

            GCHandle gcPinnedBuffLen = NativeMemoryFunctions.DebugAlloc(tempLen, GCHandleType.Pinned);

            IntPtr outbuff = new IntPtr(0);
            // outbuff is a zero pointer boxed into its own pinned handle. The box's address is
            // passed, so native code can store there the pointer it allocates.
            GCHandle gcPinnedOutbuff = NativeMemoryFunctions.DebugAlloc(outbuff, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_CopyFromNCAlloc(ConnNr, gcPinnedFileName.AddrOfPinnedObject(), gcPinnedOutbuff.AddrOfPinnedObject(), gcPinnedBuffLen.AddrOfPinnedObject(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] jobData = new object[3];
                jobData[0] = gcPinnedFileName;
                jobData[1] = gcPinnedOutbuff;
                jobData[2] = gcPinnedBuffLen;
                MemoryManager.AddJob(jobID, FunctionType.NCK_CopyFromNCAlloc, ret, ConnNr, jobData);
            }
            else
            {
                // Reads back the pointer and length native code stored. With BuffLen 3, a 3-byte
                // array is made and the bytes at offsets 0, 1 and 2 are copied one by one. With
                // BuffLen 0 the loop copies nothing and Buff is empty.
                outbuff = (IntPtr )gcPinnedOutbuff.Target;

                BuffLen = (int)gcPinnedBuffLen.Target;
                Buff = new byte[BuffLen];
                IntPtr pData = outbuff;

                for (int i = 0; i < BuffLen; i++)
                {
                    Buff[i] = Marshal.ReadByte(pData, i);
                }

                // The native buffer goes back through NCK_FreeBuff only after every byte has been
                // copied, since Buff now holds its own managed copy.
                NCK_FreeBuff(outbuff);

                NativeMemoryFunctions.DebugFree(gcPinnedFileName);
                NativeMemoryFunctions.DebugFree(gcPinnedOutbuff);
                NativeMemoryFunctions.DebugFree(gcPinnedBuffLen);
            }

            return ret;
        }

        public static int NCK_CopyFileToNC(int ConnNr, String NCFileName, String PCFileName, int Timeout)
        {
            int ret = 0;

            // Both paths are encoded with MultiPlatformEncoding.Default, null-terminated and
            // pinned. Only the two names cross into native code here; no file contents pass
            // through managed memory.
            byte[] byteNCFileName = Converter.ToNullTerminatedByteArray(NCFileName, AGL4.MultiPlatformEncoding.Default);
            byte[] bytePCFileName = Converter.ToNullTerminatedByteArray(PCFileName, AGL4.MultiPlatformEncoding.Default);

           
            GCHandle gcPinnedNCFileName = NativeMemoryFunctions.DebugAlloc(byteNCFileName, GCHandleType.Pinned);
            GCHandle gcPinnedPCFileName = NativeMemoryFunctions.DebugAlloc(bytePCFileName, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_CopyFileToNC(ConnNr, gcPinnedNCFileName.AddrOfPinnedObject(), gcPinnedPCFileName.AddrOfPinnedObject(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] jobData = new object[2];
                jobData [0] = gcPinnedNCFileName;
                jobData [1] = gcPinnedPCFileName;
                MemoryManager.AddJob(jobID, FunctionType.NCK_CopyFileToNC, ret, ConnNr, jobData);
            }
            else
            {
                NativeMemoryFunctions.DebugFree(gcPinnedNCFileName);
                NativeMemoryFunctions.DebugFree(gcPinnedPCFileName);
            }

            return ret;
        }

        /// <summary>
        /// Mirror of NCK_CopyFileToNC with the same argument order, NC name first and PC name
        /// second. Only the native function and the FunctionType recorded for the job differ.
        /// </summary>
        public static int NCK_CopyFileFromNC(int ConnNr, String NCFileName, String PCFileName, int Timeout)
        {
            int ret = 0;

            byte[] byteNCFileName = Converter.ToNullTerminatedByteArray(NCFileName, MultiPlatformEncoding.Default);
            byte[] bytePCFileName = Converter.ToNullTerminatedByteArray(PCFileName, MultiPlatformEncoding.Default);

           
            GCHandle gcPinnedNCFileName = NativeMemoryFunctions.DebugAlloc(byteNCFileName, GCHandleType.Pinned);
            GCHandle gcPinnedPCFileName = NativeMemoryFunctions.DebugAlloc(bytePCFileName, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_CopyFileFromNC(ConnNr, gcPinnedNCFileName.AddrOfPinnedObject(), gcPinnedPCFileName.AddrOfPinnedObject(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] jobData = new object[2];
                jobData [0] = gcPinnedNCFileName;
                jobData [1] = gcPinnedPCFileName;
                MemoryManager.AddJob(jobID, FunctionType.NCK_CopyFileFromNC, ret, ConnNr, jobData);
            }
            else
            {
                NativeMemoryFunctions.DebugFree(gcPinnedNCFileName);
                NativeMemoryFunctions.DebugFree(gcPinnedPCFileName);
            }

            return ret;
        }

        /// <summary>
        /// Releases a buffer allocated by the native side; NCK_CopyFromNCAlloc calls it once the
        /// bytes are copied.
        /// </summary>
        internal static int NCK_FreeBuff(IntPtr Buff)
        {
            int ret = 0;
            ret = _Native.IAGL_NCK_FreeBuff(Buff);
            return ret;
        }

        // AGLink 40 stuff
        public static int ReadConfiguredCycleTime(int ConnNr, ref AGL4.CYCLETIME CycleTime, int Timeout)
        {
            // CycleTime is passed by ref, so a synchronous call fills the caller's variable
            // directly. No handle is pinned; for a registered job, the CycleTime value at
            // registration is the only data stored with it.
            int ret = 0;
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadConfiguredCycleTime(ConnNr, ref CycleTime, Timeout, jobID);


            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] arr = new object[1];
                arr [0] = CycleTime;
                MemoryManager.AddJob(jobID, FunctionType.ReadConfiguredCycleTime, ret, ConnNr, arr);
            }

            return ret;
        }

        public static int ReadChecksums(int ConnNr, ref AGL4.CHECKSUMS CheckSums, int Timeout)
        {
            // Same pattern as ReadConfiguredCycleTime: CheckSums is filled through ref and stored
            // with a registered job.
            int ret = 0;
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadChecksums(ConnNr, ref CheckSums, Timeout, jobID);


            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] arr = new object[1];
                arr [0] = CheckSums;
                MemoryManager.AddJob(jobID, FunctionType.ReadChecksums, ret, ConnNr, arr);
            }

            return ret;
        }

        public static int ReadCommunicationParas(int ConnNr, ref AGL4.COMMUNICATION Communication, int Timeout)
        {
            // Same pattern again, with Communication filled through ref and stored with a
            // registered job.
            int ret = 0;
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadCommunicationParas(ConnNr, ref Communication, Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // "keep" the data
                object[] arr = new object[1];
                arr [0] = Communication;
                MemoryManager.AddJob(jobID, FunctionType.ReadCommunicationParas, ret, ConnNr, arr);
            }

            return ret;
        }
        
        /// <summary>
        /// Prepares a reusable read job: entries are converted to native NckDataRW_ form, that
        /// array is pinned, and native code returns an Opt handle through a pinned IntPtr box. Opt
        /// is assigned only on success. A null Buff or a failed conversion returns
        /// AGL40_PARAMETER_ERROR before anything is pinned. NCK_ReadOptReadMixEx and
        /// NCK_EndOptReadMixEx look the job up by this Opt.
        /// </summary>
        public static int NCK_InitOptReadMixEx(int ConnNr, NckDataRW[] Buff, ref IntPtr Opt)
        {
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;
            IntPtr optIn = new IntPtr(0);
            NckDataRW_[] arrNckDataRw = Converter.ToUnmanagedNCKDataRwField(Buff, Buff.Length);

            if (arrNckDataRw == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcBuffHandle = NativeMemoryFunctions.DebugAlloc(arrNckDataRw, GCHandleType.Pinned);
            // The Opt box is pinned only to receive the handle. It is freed on every path, after
            // its value has been read on success.
            GCHandle gcOptHandle = NativeMemoryFunctions.DebugAlloc(optIn, GCHandleType.Pinned);

            ret = _Native.IAGL_NCK_InitOptReadMixEx(ConnNr, gcBuffHandle.AddrOfPinnedObject(), Buff.Length, gcOptHandle.AddrOfPinnedObject());
            if (ret >= 0)
            {
                optIn = (IntPtr)gcOptHandle.Target;
                // The job is kept under the native Opt value with -1 as its result. Its data is a
                // one-element array holding the pinned entry handle; the read and end methods
                // unpack element 0 of that array, so this shape must not change.
                MemoryManager.AddOptJob(optIn, FunctionType.NCK_InitOptReadMixEx, -1, ConnNr, new object[] { gcBuffHandle });

                Opt = optIn;
            }
            else
            {
                // On failure no opt job exists, so the entry array is unpinned here and Opt keeps
                // the caller's value.
                NativeMemoryFunctions.DebugFree(gcBuffHandle);
            }
            NativeMemoryFunctions.DebugFree(gcOptHandle);

            return ret;
        }


        /// <summary>
        /// Reuses the entry array pinned at init. Buff must have at least one entry, Opt must be a
        /// registered opt job, and Buff must have exactly as many entries as at init. For example,
        /// 4 prepared entries and a 3-entry Buff return AGL40_PARAMETER_ERROR before any native
        /// call.
        /// </summary>
        public static int NCK_ReadOptReadMixEx(int ConnNr, IntPtr Opt, NckDataRW[] Buff, int Timeout)
        {
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = AGL40_PARAMETER_ERROR;

            MemoryObject optJob = MemoryManager.GetOptJob(Opt);

            object oDataWrapper = optJob.Data;

            NckDataRW_[] arrNckDataRW;
            // Element 0 of the data array stored at init is the pinned handle to the native entry
            // array.
            GCHandle gcHandle = (GCHandle)((object[])oDataWrapper)[0];
            arrNckDataRW = (NckDataRW_[])gcHandle.Target;

            if (Buff.Length != arrNckDataRW.Length)
            {
                //incorrect array length
                return AGL40_PARAMETER_ERROR;
            }

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_ReadOptReadMixEx(ConnNr, Opt, Timeout, jobID);

            // For a registered job the stored data is Opt as a 64-bit number, not handles, because
            // the pinned entries already belong to the opt job.
            if (Timeout <= 0 && ret >= 0)
            {
                // keep opt job result and object
                MemoryManager.AddJob(jobID, FunctionType.NCK_ReadOptReadMixEx, ret, ConnNr, Opt.ToInt64() );
            }
            else
            {
                // On this path native code has already filled the pinned entries, so they are
                // converted back into the caller's Buff.
                arrNckDataRW = (NckDataRW_[])gcHandle.Target;
                Converter.ToManagedNCKDataRwField(Buff, arrNckDataRW, Buff.Length);
            }

            return ret;
        }
       
        /// <summary>
        /// An unknown Opt returns AGL40_PARAMETER_ERROR without a native call. Otherwise the
        /// registration is removed while its data is kept, the native job is ended, each entry's
        /// native Buff is freed, and the opt job's remaining memory is released last.
        /// </summary>
        public static int NCK_EndOptReadMixEx(IntPtr Opt)
        {
            int ret = AGL40_PARAMETER_ERROR;

            if (MemoryManager.HasOptJob(Opt))
            {
                MemoryObject optJob = MemoryManager.GetOptJob(Opt);
                // optJob was fetched before the removal, so its data stays reachable for the steps
                // below.
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);

                object oDataWrapper = optJob.Data;
                GCHandle gcHandle = (GCHandle)((object[])oDataWrapper)[0];

                // The native end call comes before the entry buffers are freed, so those buffers
                // remain valid for as long as the native job exists.
                ret = _Native.IAGL_NCK_EndOptReadMixEx(Opt);
                NckDataRW_[] arrNckDataRW = (NckDataRW_[])gcHandle.Target;

                foreach (NckDataRW_ nativeData in arrNckDataRW)
                {
                    NativeMemoryFunctions.FreeHGlobal(nativeData.Buff);
                }

                MemoryManager.Instance().FreeOptJobMemory(optJob);
            }
            
            return ret;
        }

        /// <summary>
        /// Same steps as NCK_InitOptReadMixEx, building a reusable write job. The resulting Opt is
        /// used by NCK_WriteOptWriteMixEx and NCK_EndOptWriteMixEx.
        /// </summary>
        public static int NCK_InitOptWriteMixEx(int ConnNr, NckDataRW[] Buff, ref IntPtr Opt)
        {
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;
            IntPtr optIn = new IntPtr(0);
            NckDataRW_[] arrNckDataRw = Converter.ToUnmanagedNCKDataRwField(Buff, Buff.Length);

            if (arrNckDataRw == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcBuffHandle = NativeMemoryFunctions.DebugAlloc(arrNckDataRw, GCHandleType.Pinned);
            GCHandle gcOptHandle = NativeMemoryFunctions.DebugAlloc(optIn, GCHandleType.Pinned);
            
            ret = _Native.IAGL_NCK_InitOptWriteMixEx(ConnNr, gcBuffHandle.AddrOfPinnedObject(), Buff.Length, gcOptHandle.AddrOfPinnedObject());
            if (ret >= 0)
            {
                optIn = (IntPtr)gcOptHandle.Target;
                MemoryManager.AddOptJob(optIn, FunctionType.NCK_InitOptWriteMixEx, -1, ConnNr, new object[] { gcBuffHandle });

                Opt = optIn;
            }
            else
            {
                NativeMemoryFunctions.DebugFree(gcBuffHandle);
            }
            NativeMemoryFunctions.DebugFree(gcOptHandle);

            return ret;
        }


        public static int NCK_WriteOptWriteMixEx(int ConnNr, IntPtr Opt, NckDataRW[] Buff, int Timeout)
        {
            // Same checks as NCK_ReadOptReadMixEx: a non-empty Buff, a registered Opt, and the
            // entry count fixed at init.
            if (Buff.Length <= 0 || !MemoryManager.HasOptJob(Opt))
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = AGL40_PARAMETER_ERROR;

            MemoryObject optJob = MemoryManager.GetOptJob(Opt);

            object oDataWrapper = optJob.Data;

            NckDataRW_[] arrNckDataRw;
            GCHandle gcHandle = (GCHandle)((object[])oDataWrapper)[0];
            arrNckDataRw = (NckDataRW_[])gcHandle.Target;

            if (Buff.Length != arrNckDataRw.Length)
            {
                //incorrect array length
                return AGL40_PARAMETER_ERROR;
            }

            // The caller's current values take the place of the prepared entries, whose old
            // buffers are freed, so the write sends what Buff holds now.
            foreach (NckDataRW_ nativeData in arrNckDataRw)
            {
                NativeMemoryFunctions.FreeHGlobal(nativeData.Buff);
            }
            // Copying into the existing array keeps the pinned address that was given to native
            // code at init; replacing the array would lose that address.
            Converter.ToUnmanagedNCKDataRwField(Buff, Buff.Length).CopyTo(arrNckDataRw, 0);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_NCK_WriteOptWriteMixEx(ConnNr, Opt, Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // keep opt job result and object
                MemoryManager.AddJob(jobID, FunctionType.NCK_WriteOptWriteMixEx, ret, ConnNr, Opt.ToInt64());
            }
            else
            {
                // Only each entry's Result is copied back, index by index; the data values the
                // caller supplied stay as they are in Buff.
                arrNckDataRw = (NckDataRW_[])gcHandle.Target;

                for (int i = 0; i < Buff.Length; i++)
                {
                    Buff[i].Result = arrNckDataRw[i].Result;
                }
            }

            return ret;
        }
        /// <summary>
        /// Same release sequence as NCK_EndOptReadMixEx, for a write job.
        /// </summary>
        public static int NCK_EndOptWriteMixEx(IntPtr Opt)
        {
            int ret = AGL40_PARAMETER_ERROR;

            if (MemoryManager.HasOptJob(Opt))
            {
                MemoryObject optJob = MemoryManager.GetOptJob(Opt);
                MemoryManager.Instance().RemoveOptJobKeepingDataObject(Opt);

                object oDataWrapper = optJob.Data;
                GCHandle gcHandle = (GCHandle)((object[])oDataWrapper)[0];

                ret = _Native.IAGL_NCK_EndOptWriteMixEx(Opt);
                NckDataRW_[] arrNckDataRW = (NckDataRW_[])gcHandle.Target;

                foreach (NckDataRW_ nativeData in arrNckDataRW)
                {
                    NativeMemoryFunctions.FreeHGlobal(nativeData.Buff);
                }

                MemoryManager.Instance().FreeOptJobMemory(optJob);
            }

            return ret;
        }

        /// <summary>
        /// Forwards N by ref to native code for the given Opt, without checking the opt-job
        /// registry.
        /// </summary>
        internal static int NCK_SetOptNotification(IntPtr Opt, ref NOTIFICATION N)
        {
            int ret = 0;
            ret = _Native.IAGL_NCK_SetOptNotification(Opt, ref N);
            return ret;
        }

        /// <summary>
        /// Only forwards to native code. The registration made at init and its pinned entries are
        /// released by the End methods, not here.
        /// </summary>
        public static int NCK_DeleteOptJob(int ConnNr, IntPtr Opt)
        {
            int ret = 0;
            ret = _Native.IAGL_NCK_DeleteOptJob(ConnNr, Opt);
            return ret;
        }
        


        /// <summary>
        /// Reads the result through a native block sized for the platform layout. Where native long
        /// is 64 bits, the wide layout is read, State, ErrCode and SError are cast down to int, and
        /// SysTime and UserVal are copied as they are. Elsewhere the block maps straight onto
        /// RESULT40. The block is freed before returning on both paths.
        /// </summary>
        public static int NCK_GetOptJobResult(int ConnNr, IntPtr Opt, out AGL4.RESULT40 R)
        {
            int ret = 0;
            bool bPlattformNeedsFix = Converter.NativePlattformNeedsA64BitLong();

            // fix the longs for 64 bit OSes
			int resultStructSize = bPlattformNeedsFix ? Marshal.SizeOf(typeof(AGL4.RESULT4064BitLong_)) : Marshal.SizeOf(typeof(AGL4.RESULT40));

            IntPtr pnativeResult = NativeMemoryFunctions.AllocHGlobal(resultStructSize);

            ret = _Native.IAGL_NCK_GetOptJobResult(ConnNr, Opt, pnativeResult);

            if (bPlattformNeedsFix)
            {
                RESULT4064BitLong_ result = (AGL4.RESULT4064BitLong_)(Marshal.PtrToStructure(pnativeResult, typeof(AGL4.RESULT4064BitLong_)));
                AGL4.RESULT40 converted = new AGL4.RESULT40();
                // These casts are unchecked unless the build enables checking, so a value outside
                // the int range wraps instead of throwing; small values such as 0 or 5 are
                // unchanged.
                converted.State = (int)result.State;
                converted.ErrCode = (int)result.ErrCode;
                converted.SysTime = result.SysTime;
                converted.SError = (int)result.SError;
                converted.UserVal = result.UserVal;
                R = converted;
            }
            else
            {
                R = (AGL4.RESULT40)(Marshal.PtrToStructure(pnativeResult, typeof(AGL4.RESULT40)));
            }

            NativeMemoryFunctions.FreeHGlobal(pnativeResult);

            return ret;
        }

        public static int NCK_WaitForOptJob(int ConnNr, IntPtr Opt)
        {
            int ret = 0;
            ret = _Native.IAGL_NCK_WaitForOptJob(ConnNr, Opt);
            return ret;
        }

        public static int NCK_Symbolic_Load(ref NckNodeHandle RootNodeHandle, NCK_NcSoftware NckNcSoftware)
        {
            // Native code fills RootNodeHandle through ref, so the caller's variable receives the
            // loaded root node.
            return _Native.IAGL_NCK_Symbolic_Load(ref RootNodeHandle, NckNcSoftware);
        }

        public static int NCK_Symbolic_LoadGUD(int ConnNr, ref NckNodeHandle RootNodeHandle)
        {
            return _Native.IAGL_NCK_Symbolic_LoadGUD(ConnNr, ref RootNodeHandle);
        }

        public static int NCK_Symbolic_FreeRootHandle(NckNodeHandle RootNodeHandle)
        {
            // RootNodeHandle is taken by value and passed by ref, so native code works on this
            // method's own parameter and the caller's variable is not reassigned. The same holds
            // for every by-value node handle below.
            return _Native.IAGL_NCK_Symbolic_FreeRootHandle(ref RootNodeHandle);
        }

        public static int NCK_Symbolic_GetNodeName(NckNodeHandle NodeHandle, ref String nameBuffer)
        {
            // The name is received into a fixed buffer of S7_ALARM_MAX_TEXT_LEN_TIA bytes.
            // nameBuffer is set only when ret is exactly 0; any other return leaves it as the
            // caller passed it.
            byte[] nameBufferAsBytes = new byte[S7_ALARM_MAX_TEXT_LEN_TIA];
            int outLen = 0;
            int ret = _Native.IAGL_NCK_Symbolic_GetNodeName(ref NodeHandle, nameBufferAsBytes, S7_ALARM_MAX_TEXT_LEN_TIA, ref outLen);

            if (ret == 0)
            {
                // Only the first outLen bytes, as reported by native code, are decoded as UTF-8;
                // the buffer size does not matter here.
                nameBuffer = Converter.ToString(nameBufferAsBytes, outLen, Encoding.UTF8);
            }

            return ret;
        }

        public static int NCK_Symbolic_GetNextSibling(NckNodeHandle NodeHandle, ref NckNodeHandle SiblingNodeHandle, out int Success)
        {
            // Success comes back as a separate out value, apart from the return code;
            // SiblingNodeHandle is filled through ref.
            return _Native.IAGL_NCK_Symbolic_GetNextSibling(ref NodeHandle, ref SiblingNodeHandle, out Success);
        }

        public static int NCK_Symbolic_GetFirstChild(NckNodeHandle NodeHandle, ref NckNodeHandle ChildNodeHandle, out int Success)
        {
            return _Native.IAGL_NCK_Symbolic_GetFirstChild(ref NodeHandle, ref ChildNodeHandle, out Success);
        }
        
        public static int NCK_Symbolic_HasChilds(NckNodeHandle NodeHandle, out int HasChilds)
        {
            return _Native.IAGL_NCK_Symbolic_HasChilds(ref NodeHandle, out HasChilds);
        }

        public static int NCK_Symbolic_GetChildCount(NckNodeHandle NodeHandle, ref int ChildCount)
        {
            return _Native.IAGL_NCK_Symbolic_GetChildCount(ref NodeHandle, ref ChildCount);
        }

        public static int NCK_Symbolic_GetNodeType(NckNodeHandle NodeHandle, ref NCK_NodeType NodeType)
        {
            return _Native.IAGL_NCK_Symbolic_GetNodeType(ref NodeHandle, ref NodeType);
        }

        public static int NCK_Symbolic_GetDataType(NckNodeHandle NodeHandle, ref NCK_DDEVarFormat DataType)
        {
            return _Native.IAGL_NCK_Symbolic_GetDataType(ref NodeHandle, ref DataType);
        }
        
        public static int NCK_Symbolic_GetAttributes(NckNodeHandle NodeHandle, ref int Attributes)
        {
            return _Native.IAGL_NCK_Symbolic_GetAttributes(ref NodeHandle, ref Attributes);
        }

        public static int NCK_Symbolic_GetBTSSItemName(NckNodeHandle NodeHandle, ref String nameBuffer)
        {
            // Same buffer size, UTF-8 decoding and ret == 0 rule as NCK_Symbolic_GetNodeName.
            byte[] nameBufferAsBytes = new byte[S7_ALARM_MAX_TEXT_LEN_TIA];
            int outLen = 0;
            int ret = _Native.IAGL_NCK_Symbolic_GetBTSSItemName(ref NodeHandle, nameBufferAsBytes, S7_ALARM_MAX_TEXT_LEN_TIA, ref outLen);

            if (ret == 0)
            {
                nameBuffer = Converter.ToString(nameBufferAsBytes, outLen, Encoding.UTF8);
            }

            return ret;
        }

        public static int NCK_Symbolic_GetNodeByBTSSItem(NckNodeHandle RootNodeHandle, String ItemPath, ref NckNodeHandle NodeHandle, ref int ErrorPosition)
        {
            // ItemPath is sent as null-terminated UTF-8; native code fills NodeHandle and
            // ErrorPosition through ref.
            byte[] itemPathAsBytes = Converter.ToNullTerminatedByteArray(ItemPath, Encoding.UTF8);
            return _Native.IAGL_NCK_Symbolic_GetNodeByBTSSItem(ref RootNodeHandle, itemPathAsBytes, ref NodeHandle, ref ErrorPosition);
        }

        public static int NCK_Symbolic_GetNCKDataRWByBTSSItem(NckNodeHandle RootNodeHandle, string BtssItem, ref NckDataRW DataRW, ref int ErrorPosition)
        {
            int ret = 0;
            
            // DataRW is converted to a native structure and boxed into a pinned handle whose
            // address native code fills. NCK_Inner_ConvertStructuresIfPossible receives ret
            // together with that handle, and NCK_Inner_FreeMemory then releases the handle and
            // structure. Both helpers run on every path, in this order.
            NckDataRW_ nativeData = NCK_Inner_ConvertToNativeStructure(DataRW);
            GCHandle gcNativeStr = NativeMemoryFunctions.DebugAlloc(nativeData, GCHandleType.Pinned);

            byte[] bytesBtssItem = Converter.ToNullTerminatedByteArray(BtssItem, Encoding.UTF8);
            ret = _Native.IAGL_NCK_Symbolic_GetNCKDataRWByBTSSItem(ref RootNodeHandle, bytesBtssItem, gcNativeStr.AddrOfPinnedObject(), ref ErrorPosition);

            NCK_Inner_ConvertStructuresIfPossible(ret, gcNativeStr, ref DataRW);
            NCK_Inner_FreeMemory(gcNativeStr, nativeData);

            return ret;
        }

        public static int NCK_Symbolic_GetNCKDataRW(NckNodeHandle NodeHandle, ref NckDataRW DataRW)
        {
            int ret = 0;
            // Same convert, pin, fill, convert-back and free sequence as
            // NCK_Symbolic_GetNCKDataRWByBTSSItem, with a node handle in place of an item path.
            NckDataRW_ nativeData = NCK_Inner_ConvertToNativeStructure(DataRW);

            GCHandle gcNativeStr = NativeMemoryFunctions.DebugAlloc(nativeData, GCHandleType.Pinned);

            ret = _Native.IAGL_NCK_Symbolic_GetNCKDataRW(ref NodeHandle, gcNativeStr.AddrOfPinnedObject());
            
            NCK_Inner_ConvertStructuresIfPossible(ret, gcNativeStr, ref DataRW);
            NCK_Inner_FreeMemory(gcNativeStr, nativeData);

            return ret;
        }

        public static int NCK_Symbolic_GetArrayDimensionCount(NckNodeHandle ArrayNodeHandle, ref int DimensionCount)
        {
            return _Native.IAGL_NCK_Symbolic_GetArrayDimensionCount(ref ArrayNodeHandle, ref DimensionCount);
        }

        public static int NCK_Symbolic_GetArrayDimensionSize(NckNodeHandle ArrayNodeHandle, int DimensionIndex, ref int Size)
        {
            return _Native.IAGL_NCK_Symbolic_GetArrayDimensionSize(ref ArrayNodeHandle, DimensionIndex, ref Size);
        }

        unsafe public static int ReadInBytes(int ConnNr, int Start, int Num, byte[] Buff, int Timeout)
        {
            // Buff must exist and hold at least Num bytes; for example, Num 10 with an 8-byte
            // array returns AGL40_PARAMETER_ERROR. Start is not checked, and a zero or negative
            // Num passes the length check.
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;
            
            if (Buff == null || Buff.GetLength(0) < Num )
            {
                return AGL40_PARAMETER_ERROR;
            }
            
            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            // The pinned array's address is passed as a raw byte pointer, so native code writes
            // straight into the caller's array.
            ret = _Native.IAGL_ReadInBytes(ConnNr, Start, Num, (byte*)gcPinnedBuff.AddrOfPinnedObject().ToPointer(), Timeout, jobID);

            // Unlike the file methods, the job data here is the single GCHandle itself, not an
            // array of handles.
            if (Timeout <= 0 && ret >= 0)
            {
                // keep the buffer
                MemoryManager.AddJob(jobID, FunctionType.ReadInBytes, ret, ConnNr, gcPinnedBuff);
            }
            else
            {
                Buff = (byte[])gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }
            return ret;
        }

        unsafe public static int ReadPInBytes(int ConnNr, int Start, int Num, byte[] Buff, int Timeout)
        {
            // Same checks and flow as ReadInBytes, calling a different native read.
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;

            if (Buff.GetLength(0) < Num)
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadPInBytes(ConnNr, Start, Num, (byte*)gcPinnedBuff.AddrOfPinnedObject().ToPointer(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // keep the buffer
                MemoryManager.AddJob(jobID, FunctionType.ReadPInBytes, ret, ConnNr, gcPinnedBuff);
            }
            else
            {
                Buff = (byte[])gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }

            return ret;
        }

        unsafe public static int ReadOutBytes(int ConnNr, int Start, int Num, byte[] Buff, int Timeout)
        {
            // Same checks and flow as ReadInBytes, calling a different native read.
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;

            if (Buff == null || Buff.GetLength(0) < Num)
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadOutBytes(ConnNr, Start, Num, (byte*)gcPinnedBuff.AddrOfPinnedObject().ToPointer(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // keep the buffer
                MemoryManager.AddJob(jobID, FunctionType.ReadOutBytes, ret, ConnNr, gcPinnedBuff);
            }
            else
            {
                Buff = (byte[])gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }
            return ret;
        }

        unsafe public static int ReadFlagBytes(int ConnNr, int Start, int Num, byte[] Buff, int Timeout)
        {
            // Same checks and flow as ReadInBytes, calling a different native read.
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;
            
            if (Buff == null || Buff.GetLength(0) < Num )
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);
                
            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadFlagBytes(ConnNr, Start, Num, (byte*)gcPinnedBuff.AddrOfPinnedObject().ToPointer(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // keep the buffer
                MemoryManager.AddJob(jobID, FunctionType.ReadFlagBytes, ret, ConnNr, gcPinnedBuff);
            }
            else
            {
                Buff = (byte[])gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }

            return ret;
        }

        unsafe public static int ReadSFlagBytes(int ConnNr, int Start, int Num, byte[] Buff, int Timeout)
        {
            // Same checks and flow as ReadInBytes, calling a different native read.
            if (Buff == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int ret = 0;

            if (Buff == null || Buff.GetLength(0) < Num )
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle gcPinnedBuff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);

            IntPtr jobID = MemoryManager.NextKey();
            ret = _Native.IAGL_ReadSFlagBytes(ConnNr, Start, Num, (byte*)gcPinnedBuff.AddrOfPinnedObject().ToPointer(), Timeout, jobID);

            if (Timeout <= 0 && ret >= 0)
            {
                // keep the buffer
                MemoryManager.AddJob(jobID, FunctionType.ReadSFlagBytes, ret, ConnNr, gcPinnedBuff);
            }
            else
            {
                Buff = (byte[])gcPinnedBuff.Target;
                NativeMemoryFunctions.DebugFree(gcPinnedBuff);
            }

            return ret;
        }
    }
}
