using System;
using System.Runtime.InteropServices;

namespace Interop
{
    internal abstract class MarshalHelpers
    {
        /// <summary>
        /// Exceptions from Free, such as on an unallocated handle, are only traced, never rethrown.
        /// </summary>
        public static void FreeHandle(GCHandle thiz)
        {
            try
            { 
                thiz.Free();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("AGL4DotNET Exeption: " + e.ToString() + "\r\nStacktrace: " + Environment.StackTrace);
            }
        }
        public static GCHandle AllocHandle(object thiz, GCHandleType type)
        {
            return GCHandle.Alloc(thiz, type);
        }
        public static IntPtr AllocNative(int size)
        {
            return Marshal.AllocHGlobal(size);
        }

        public static void FreeH(IntPtr hMemory)
        {
            try
            {
                Marshal.FreeHGlobal(hMemory);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("AGL4DotNET Exeption: " + e.ToString() + "\r\nStacktrace: " + Environment.StackTrace);
            }
        }

        //copy a struct to an already allocated memory, in order to return after C code completed
        public static IntPtr WriteStructure<T>(T item, IntPtr hMemory)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            // fDeleteOld is false, so any unmanaged memory already referenced by the target block
            // is not freed before it is overwritten.
            Marshal.StructureToPtr((object)item, hMemory, false);
            return AddOffset(hMemory, iSh);
        }

        public static T ReadStructure<T>(IntPtr hMemory, ref IntPtr hMemoryNext)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            T tret;
            tret = (T)Marshal.PtrToStructure(hMemory, typeof(T));
            hMemoryNext = AddOffset(hMemory, iSh);
            return tret;
        }

        public static IntPtr WriteArray<T>(object xr, int length, IntPtr hMemory)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            int offset = 0;
            for (int i=0; i<length; i++)
            {
                // Elements are placed back to back, each Marshal.SizeOf(T) bytes apart; for a
                // 12-byte T and length 3 they land at offsets 0, 12 and 24, and the returned
                // pointer is hMemory + 36.
                IntPtr ptr = AddOffset(hMemory, offset);
                // xr must be a T[] with at least length elements, or the cast or index throws.
                Marshal.StructureToPtr((object)((T[])xr)[i], ptr, false);
                offset += iSh;
            }
            return AddOffset(hMemory, offset); 
        }

        public static T[] ReadArray<T>(IntPtr hMemory, int iCount, ref IntPtr hMemoryNext)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            // With iCount 0 an empty array is returned and hMemoryNext equals hMemory.
            T[] back = new T[iCount];
            int offset = 0;
            for (int i=0; i<iCount; i++)
            {
                IntPtr tmp = AddOffset(hMemory, offset);
                object tmpret = Marshal.PtrToStructure(tmp, typeof(T));
                back[i] = (T)tmpret;
                offset += iSh;
            }
            hMemoryNext = AddOffset(hMemory, offset);
            return back;
        }


        /// <summary>
        /// On 32-bit processes the sum is done in Int32 and the offset is truncated to int; on
        /// 64-bit it is done in Int64, so each branch matches what the IntPtr constructor accepts.
        /// </summary>
        public static IntPtr AddOffset(IntPtr p1, long p2)
        {
            //overflow checked different for x64 and x32 systems
            if (IntPtr.Size==4)
            {
                return new IntPtr(p1.ToInt32() + (int)p2);
            }
            else
            {
                return new IntPtr(p1.ToInt64() + p2);
            }
        }
    }
}
