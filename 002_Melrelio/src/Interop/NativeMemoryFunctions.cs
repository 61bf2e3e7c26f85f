/*
 * Allocates and frees GCHandles and unmanaged HGlobal memory, and copies structs and struct arrays
 * into and out of a native buffer. The write and read helpers each return or set the address just
 * past the bytes they handled. Calls can therefore be chained to lay out or walk consecutive
 * records in one block. Each item takes Marshal.SizeOf of its type, with no padding added between
 * items. The free helpers catch exceptions and write them to Trace instead of throwing.
 */
using System;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    internal abstract class NativeMemoryFunctions
    {
        /// <summary>
        /// Freeing a handle that is not allocated throws InvalidOperationException, which is logged
        /// here and not rethrown.
        /// </summary>
        public static void DebugFree(GCHandle thiz)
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
        public static GCHandle DebugAlloc(object thiz, GCHandleType type)
        {
            return GCHandle.Alloc(thiz, type);
        }
        public static IntPtr AllocHGlobal(int size)
        {
            return Marshal.AllocHGlobal(size);
        }

        public static void FreeHGlobal(IntPtr hMemory)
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
        public static IntPtr WriteManagedStructToNativeMemory<T>(T item, IntPtr hMemory)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            // Passing false means nothing already stored at hMemory is released before it is
            // overwritten. The caller must supply at least SizeOf(T) bytes.
            Marshal.StructureToPtr((object)item, hMemory, false);
            return IntPtrAdd(hMemory, iSh);
        }

        public static T ReadNativeMemoryToManagedStruct<T>(IntPtr hMemory, ref IntPtr hMemoryNext)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            T tret;
            tret = (T)Marshal.PtrToStructure(hMemory, typeof(T));
            // For a 12-byte struct read at address 1000, hMemoryNext becomes 1012.
            hMemoryNext = IntPtrAdd(hMemory, iSh);
            return tret;
        }

        /// <summary>
        /// xr must be a T[] holding at least length elements, or the cast or the index throws. The
        /// bytes written are length × SizeOf(T).
        /// </summary>
        public static IntPtr WriteManagedArrayToNativeMemory<T>(object xr, int length, IntPtr hMemory)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            int offset = 0;
            for (int i=0; i<length; i++)
            {
                IntPtr ptr = IntPtrAdd(hMemory, offset);
                Marshal.StructureToPtr((object)((T[])xr)[i], ptr, false);
                offset += iSh;
            }
            return IntPtrAdd(hMemory, offset); 
        }

        public static T[] CopyNativeMemoryToNetPackedStruct<T>(IntPtr hMemory, int iCount, ref IntPtr hMemoryNext)
        {
            Int32 iSh = Marshal.SizeOf(typeof(T));
            // With iCount zero the result is an empty array and hMemoryNext equals hMemory.
            T[] back = new T[iCount];
            int offset = 0;
            for (int i=0; i<iCount; i++)
            {
                IntPtr tmp = IntPtrAdd(hMemory, offset);
                object tmpret = Marshal.PtrToStructure(tmp, typeof(T));
                back[i] = (T)tmpret;
                offset += iSh;
            }
            hMemoryNext = IntPtrAdd(hMemory, offset);
            return back;
        }


        public static IntPtr IntPtrAdd(IntPtr p1, long p2)
        {
            //overflow checked different for x64 and x32 systems
            if (IntPtr.Size==4)
            {
                // On a 32-bit process, p2 is cut to int before the add.
                return new IntPtr(p1.ToInt32() + (int)p2);
            }
            else
            {
                return new IntPtr(p1.ToInt64() + p2);
            }
        }
    }
}
