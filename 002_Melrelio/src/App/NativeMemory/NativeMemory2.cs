/*
 * Wraps GCHandle and Marshal calls to allocate and free handles and unmanaged memory, and to copy
 * structures or arrays of structures to and from raw pointers. The write and read methods return
 * or set the pointer just past the copied bytes, so calls can be chained to lay out or parse
 * consecutive records in one buffer, with OffsetPointer doing the arithmetic. The free methods
 * catch any exception and write it with the stack trace to Trace instead of throwing.
 */
using System.Runtime.InteropServices;
using System;
using System.Diagnostics;
namespace App.NativeMemory
{
	internal abstract class NativeMemory2
	{
		public static void FreeHandle(GCHandle handle)
		{
			try
			{
				handle.Free();
			}
			catch (Exception exception)
			{
				System.Diagnostics.Trace.WriteLine("VelneLio Exeption: " + exception.ToString() + "\r\nStacktrace: " + System.Environment.StackTrace);
			}
		}
		public static GCHandle AllocateHandle(object target, GCHandleType type)
		{
			GCHandle handle;
			handle = System.Runtime.InteropServices.GCHandle.Alloc(target, type);
			return handle;
		}
		public static IntPtr AllocateUnmanaged(int size)
		{
			IntPtr pointer;
			pointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			return pointer;
		}
		public static void FreeUnmanaged(IntPtr pointer)
		{
			try
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
			}
			catch (Exception exception)
			{
				System.Diagnostics.Trace.WriteLine("VelneLio Exeption: " + exception.ToString() + "\r\nStacktrace: " + System.Environment.StackTrace);
			}
		}
		/// <summary>
		/// Returns the pointer advanced by Marshal.SizeOf(T): a 12-byte struct written at p returns
		/// p+12. Passing false means nothing already at the target is released first.
		/// </summary>
		public static IntPtr WriteStructure<T>(T structure, IntPtr pointer)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
			System.Runtime.InteropServices.Marshal.StructureToPtr(structure, pointer, false);
			return OffsetPointer(pointer, size);
		}
		public static T ReadStructure<T>(IntPtr pointer, ref IntPtr next)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
			T result = (T) Marshal.PtrToStructure(pointer, typeof(T));
			next = OffsetPointer(pointer, size);
			return result;
		}
		/// <summary>
		/// items must be a T[] with at least count elements. Returns pointer+count*size, so a count
		/// of 0 returns pointer unchanged.
		/// </summary>
		public static IntPtr WriteStructureArray<T>(object items, int count, IntPtr pointer)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
			int offset = 0;
			for (int index = 0; index < count; index++)
			{
				IntPtr current = OffsetPointer(pointer, offset);
				System.Runtime.InteropServices.Marshal.StructureToPtr(((T[]) items)[index], current, false);
				offset += size;
			}
			return OffsetPointer(pointer, offset);
		}
		/// <summary>
		/// With a count of 0 this returns an empty array and sets next equal to pointer.
		/// </summary>
		public static T[] ReadStructureArray<T>(IntPtr pointer, int count, ref IntPtr next)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
			T[] result = new T[count];
			int offset = 0;
			for (int index = 0; index < count; index++)
			{
				IntPtr current = OffsetPointer(pointer, offset);
				object item = System.Runtime.InteropServices.Marshal.PtrToStructure(current, typeof(T));
				result[index] = (T) item;
				offset += size;
			}
			next = OffsetPointer(pointer, offset);
			return result;
		}
		public static IntPtr OffsetPointer(System.IntPtr pointer, long offset)
		{
			// In a 32-bit process the sum is cast to int, so the result must fit in 32 bits.
			if (System.IntPtr.Size == 4)
			{
				return new System.IntPtr((int) (pointer.ToInt32() + offset));
			}
			return new System.IntPtr(pointer.ToInt64() + offset);
		}
	}
}
