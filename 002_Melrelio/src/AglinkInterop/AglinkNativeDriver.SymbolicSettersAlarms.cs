/*
 * Forwards each public call in this part of AglinkNativeDriver to the member with the same name
 * plus a Native prefix. Every argument is passed in the same order and with the same ref or out
 * mode. Each method returns that member's int result unchanged. Nothing here checks, copies or
 * converts arguments, so null arrays, negative offsets or lengths beyond a buffer reach the Native
 * member exactly as given. No state is kept here, so any required call order is left to the caller
 * and the callee.
 */
using System;

namespace AglinkInterop
{
	internal partial class AglinkNativeDriver : IAglinkDriver
	{
		/// <summary>
		/// All eight value parameters are ref, so the caller's current values go in and whatever
		/// the Native member leaves in them is what the caller sees after return.
		/// </summary>
		public int ReadMixedWithUshort(IntPtr handle, byte[] buffer, int offset, int index, ref ushort word, ref byte byte1, ref byte byte2, ref byte byte3, ref byte byte4, ref byte byte5, ref byte byte6, ref ushort tail)
		{
			return this.NativeReadMixedWithUshort(handle, buffer, offset, index, ref word, ref byte1, ref byte2, ref byte3, ref byte4, ref byte5, ref byte6, ref tail);
		}

		public int ForwardRefUshort(IntPtr handle, byte[] buffer, int offset, int index, ref ushort value)
		{
			return this.NativeForwardRefUshort(handle, buffer, offset, index, ref value);
		}

		/// <summary>
		/// The typed Forward*Value methods below differ only in the value's type, and each one
		/// reaches its own Native member, so picking the method by type selects the native entry
		/// point.
		/// </summary>
		public int ForwardByteValue(IntPtr handle, byte[] buffer, int offset, int index, byte value)
		{
			return this.NativeForwardByteValue(handle, buffer, offset, index, value);
		}

		public int ForwardUshortValue(IntPtr handle, byte[] buffer, int offset, int index, ushort value)
		{
			return this.NativeForwardUshortValue(handle, buffer, offset, index, value);
		}

		public int ForwardUintValue(IntPtr handle, byte[] buffer, int offset, int index, uint value)
		{
			return this.NativeForwardUintValue(handle, buffer, offset, index, value);
		}

		public int ForwardUlongValue(IntPtr handle, byte[] buffer, int offset, int index, ulong value)
		{
			return this.NativeForwardUlongValue(handle, buffer, offset, index, value);
		}

		public int ForwardSbyteValue(IntPtr handle, byte[] buffer, int offset, int index, sbyte value)
		{
			return this.NativeForwardSbyteValue(handle, buffer, offset, index, value);
		}

		public int ForwardShortValue(IntPtr handle, byte[] buffer, int offset, int index, short value)
		{
			return this.NativeForwardShortValue(handle, buffer, offset, index, value);
		}

		public int ForwardIntValue(IntPtr handle, byte[] buffer, int offset, int index, int value)
		{
			return this.NativeForwardIntValue(handle, buffer, offset, index, value);
		}

		public int ForwardLongValue(IntPtr handle, byte[] buffer, int offset, int index, long value)
		{
			return this.NativeForwardLongValue(handle, buffer, offset, index, value);
		}

		public int ForwardFloatValue(IntPtr handle, byte[] buffer, int offset, int index, float value)
		{
			return this.NativeForwardFloatValue(handle, buffer, offset, index, value);
		}

		public int ForwardDoubleValue(IntPtr handle, byte[] buffer, int offset, int index, double value)
		{
			return this.NativeForwardDoubleValue(handle, buffer, offset, index, value);
		}

		/// <summary>
		/// ForwardByteCopy and ForwardUshortCopy have the same signatures as ForwardByteValue and
		/// ForwardUshortValue but reach different Native members, so swapping them still compiles.
		/// </summary>
		public int ForwardByteCopy(IntPtr handle, byte[] buffer, int offset, int index, byte value)
		{
			return this.NativeForwardByteCopy(handle, buffer, offset, index, value);
		}

		public int ForwardUshortCopy(IntPtr handle, byte[] buffer, int offset, int index, ushort value)
		{
			return this.NativeForwardUshortCopy(handle, buffer, offset, index, value);
		}

		/// <summary>
		/// count is passed separately from values, and nothing here compares it with values.Length
		/// or checks values for null.
		/// </summary>
		public int ForwardByteArrayChunk(IntPtr handle, byte[] buffer, int offset, int index, byte[] values, int count)
		{
			return this.NativeForwardByteArrayChunk(handle, buffer, offset, index, values, count);
		}

		public int ForwardUshortArrayChunk(IntPtr handle, byte[] buffer, int offset, int index, ushort[] values, int count)
		{
			return this.NativeForwardUshortArrayChunk(handle, buffer, offset, index, values, count);
		}

		/// <summary>
		/// Differs from ForwardMixedWithUshort only in tail being a uint, which is what routes the
		/// call to NativeForwardMixedWithUint.
		/// </summary>
		public int ForwardMixedWithUint(IntPtr handle, byte[] buffer, int offset, int index, ushort word, byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6, uint tail)
		{
			return this.NativeForwardMixedWithUint(handle, buffer, offset, index, word, byte1, byte2, byte3, byte4, byte5, byte6, tail);
		}

		public int ForwardUshortPair(IntPtr handle, byte[] buffer, int offset, int index, ushort first, ushort second)
		{
			return this.NativeForwardUshortPair(handle, buffer, offset, index, first, second);
		}

		public int ForwardUintWithCount(IntPtr handle, byte[] buffer, int offset, int index, uint value, int count)
		{
			return this.NativeForwardUintWithCount(handle, buffer, offset, index, value, count);
		}

		/// <summary>
		/// Same signature as ForwardUshortValue and ForwardUshortCopy; only the method name decides
		/// which Native member runs.
		/// </summary>
		public int ForwardUshortStatus(IntPtr handle, byte[] buffer, int offset, int index, ushort value)
		{
			return this.NativeForwardUshortStatus(handle, buffer, offset, index, value);
		}

		public int ForwardMixedWithUshort(IntPtr handle, byte[] buffer, int offset, int index, ushort word, byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6, ushort tail)
		{
			return this.NativeForwardMixedWithUshort(handle, buffer, offset, index, word, byte1, byte2, byte3, byte4, byte5, byte6, tail);
		}

		/// <summary>
		/// ReadIntByRef, ReadCounterRef, ReadStatusRef, ReadSlotRef and ReadLevelRef all take a ref
		/// int, so the caller's value is passed in and replaced by whatever the callee writes.
		/// </summary>
		public int ReadIntByRef(IntPtr handle, ref int value)
		{
			return this.NativeReadIntByRef(handle, ref value);
		}

		public int ReadCounterRef(IntPtr handle, ref int value)
		{
			return this.NativeReadCounterRef(handle, ref value);
		}

		public int ReadStatusRef(IntPtr handle, ref int value)
		{
			return this.NativeReadStatusRef(handle, ref value);
		}

		/// <summary>
		/// value goes in by value while result is ref, so the callee can hand back a second number
		/// besides the int return value.
		/// </summary>
		public int WriteIntByRef(IntPtr handle, int value, ref int result)
		{
			return this.NativeWriteIntByRef(handle, value, ref result);
		}

		/// <summary>
		/// WriteBufferWithCount and WriteBufferWithRefCount share a signature but map to different
		/// Native members; length and count are not checked against buffer.Length here.
		/// </summary>
		public int WriteBufferWithCount(IntPtr handle, int id, byte[] buffer, int length, ref int count)
		{
			return this.NativeWriteBufferWithCount(handle, id, buffer, length, ref count);
		}

		public int ReadSlotRef(IntPtr handle, ref int value)
		{
			return this.NativeReadSlotRef(handle, ref value);
		}

		public int WriteSlotRef(IntPtr handle, int value, ref int result)
		{
			return this.NativeWriteSlotRef(handle, value, ref result);
		}

		/// <summary>
		/// Because value is out, C# treats the caller's variable as assigned once this returns,
		/// although its content comes only from the callee.
		/// </summary>
		public int ReadOutInt(IntPtr handle, out int value)
		{
			return this.NativeReadOutInt(handle, out value);
		}

		/// <summary>
		/// ReadBufferWithLength, ReadBufferWithOffset, ReadBufferLengthOut, ReadBufferCountOut and
		/// ReadBufferSizeOut have identical parameter lists, so the compiler cannot catch a call to
		/// the wrong one; count comes back through out.
		/// </summary>
		public int ReadBufferWithLength(IntPtr handle, byte[] buffer, int length, out int count)
		{
			return this.NativeReadBufferWithLength(handle, buffer, length, out count);
		}

		public int ReadBufferWithOffset(IntPtr handle, byte[] buffer, int length, out int count)
		{
			return this.NativeReadBufferWithOffset(handle, buffer, length, out count);
		}

		public int QueryOutInt(IntPtr handle, out int value)
		{
			return this.NativeQueryOutInt(handle, out value);
		}

		public int QueryOutCount(IntPtr handle, out int value)
		{
			return this.NativeQueryOutCount(handle, out value);
		}

		public int QueryOutState(IntPtr handle, out int value)
		{
			return this.NativeQueryOutState(handle, out value);
		}

		/// <summary>
		/// type is an out of the DatablockTypes_t type from Melrelio.AGLink.AGL4, so the callee,
		/// not this method, sets the caller's value.
		/// </summary>
		public int QueryDatablockType(IntPtr handle, out Melrelio.AGLink.AGL4.DatablockTypes_t type)
		{
			return this.NativeQueryDatablockType(handle, out type);
		}

		public int QueryOutHandle(IntPtr handle, out int value)
		{
			return this.NativeQueryOutHandle(handle, out value);
		}

		public int ReadBufferLengthOut(IntPtr handle, byte[] buffer, int length, out int count)
		{
			return this.NativeReadBufferLengthOut(handle, buffer, length, out count);
		}

		public int ReadBufferCountOut(IntPtr handle, byte[] buffer, int length, out int count)
		{
			return this.NativeReadBufferCountOut(handle, buffer, length, out count);
		}

		public int ReadBufferSizeOut(IntPtr handle, byte[] buffer, int length, out int count)
		{
			return this.NativeReadBufferSizeOut(handle, buffer, length, out count);
		}

		public int ReadPlcFamily(IntPtr handle, ref Melrelio.AGLink.AGL4.S7PlcFamily family)
		{
			return this.NativeReadPlcFamily(handle, ref family);
		}

		/// <summary>
		/// All three arrays are passed in order, with no null or length checks and no distinction
		/// between them here.
		/// </summary>
		public int ExchangeThreeBuffers(IntPtr handle, byte[] first, byte[] second, byte[] third)
		{
			return this.NativeExchangeThreeBuffers(handle, first, second, third);
		}

		/// <summary>
		/// Unlike most members here, this one takes no handle; the resolved pointer comes back
		/// through the ref result, separately from the int return value.
		/// </summary>
		public int ResolveHandleFromBytes(byte[] name, ref IntPtr result)
		{
			return this.NativeResolveHandleFromBytes(name, ref result);
		}

		public int ResolveHandleWithBytes(IntPtr handle, byte[] name, ref IntPtr result)
		{
			return this.NativeResolveHandleWithBytes(handle, name, ref result);
		}

		public int ReadLevelRef(IntPtr handle, ref int value)
		{
			return this.NativeReadLevelRef(handle, ref value);
		}

		public int WriteBufferWithRefCount(IntPtr handle, int id, byte[] buffer, int length, ref int count)
		{
			return this.NativeWriteBufferWithRefCount(handle, id, buffer, length, ref count);
		}

		public int ReadUintRef(IntPtr handle, ref uint value)
		{
			return this.NativeReadUintRef(handle, ref value);
		}

		public int ReadUintStatusRef(IntPtr handle, ref uint value)
		{
			return this.NativeReadUintStatusRef(handle, ref value);
		}

		public int CloseSession(IntPtr handle)
		{
			return this.NativeCloseSession(handle);
		}

		/// <summary>
		/// ReadUintBlockOut and WriteUintBlockOut share a signature; address and area go to the
		/// callee unchanged and count comes back through out.
		/// </summary>
		public int ReadUintBlockOut(IntPtr handle, uint address, int area, byte[] buffer, int length, out int count)
		{
			return this.NativeReadUintBlockOut(handle, address, area, buffer, length, out count);
		}

		public int WriteUintBlockOut(IntPtr handle, uint address, int area, byte[] buffer, int length, out int count)
		{
			return this.NativeWriteUintBlockOut(handle, address, area, buffer, length, out count);
		}

		/// <summary>
		/// Same as WriteUintBlockOut with an extra subArea placed between area and buffer, matching
		/// the parameter order of NativeWriteUintBlockWithOut.
		/// </summary>
		public int WriteUintBlockWithOut(IntPtr handle, uint address, int area, int subArea, byte[] buffer, int length, out int count)
		{
			return this.NativeWriteUintBlockWithOut(handle, address, area, subArea, buffer, length, out count);
		}

		/// <summary>
		/// record is ref, so the caller's DataRecord variable is passed in and may be replaced by
		/// the callee.
		/// </summary>
		public int ReadUintWithRecord(IntPtr handle, uint address, int area, ref Melrelio.AGLink.AGL4.DataRecord record)
		{
			return this.NativeReadUintWithRecord(handle, address, area, ref record);
		}

		/// <summary>
		/// The Connect methods take an int id plus raw pointers or a ulong instead of a handle, and
		/// the pointers are passed on without checks.
		/// </summary>
		public int ConnectWithHandles(int id, IntPtr first, int firstSize, IntPtr second, int secondSize, IntPtr third)
		{
			return this.NativeConnectWithHandles(id, first, firstSize, second, secondSize, third);
		}

		/// <summary>
		/// context and mode go through unchanged beside the handle; request, response and length
		/// are not compared here, and count comes back through out.
		/// </summary>
		public int ExchangeWithOutCount(IntPtr handle, IntPtr context, int mode, byte[] request, byte[] response, int length, out int count)
		{
			return this.NativeExchangeWithOutCount(handle, context, mode, request, response, length, out count);
		}

		public int ConnectWithUlong(int id, ulong value, int size, IntPtr target)
		{
			return this.NativeConnectWithUlong(id, value, size, target);
		}

		public int ConnectWithPointers(int id, IntPtr first, int size, IntPtr second)
		{
			return this.NativeConnectWithPointers(id, first, size, second);
		}
	}
}
