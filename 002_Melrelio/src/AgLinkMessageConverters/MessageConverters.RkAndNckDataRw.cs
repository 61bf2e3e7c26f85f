/*
 * Converts PLC read/write requests between managed records and native interop structs, and turns
 * native NCK read/write results into managed objects. ToNativeArray and FillNativeArray build
 * native items whose unmanaged buffers are sized from each request's operand count. ToNativeArray
 * also records, per index, whether that item uses words or bytes. FillManagedArray and
 * ToManagedItem rely on that recorded type to read each buffer back.
 */
using System;
using System.Runtime.InteropServices;

using AglLinkApi;

namespace AgLinkMessageConverters
{
	internal abstract partial class MessageConverters
	{
		// Prüft, ob der zum Operandentyp passende Puffer vorhanden und groß genug ist
		public static bool IsValidDriveRequest(DATA_RW40_DRIVE drive)
		{
			// Types 0 and 1 need the byte array B with at least OpAnz entries; OpAnz 4 with a B of
			// length 3 fails. Types not tested here only need a nonzero count.
			if (drive.OpType == 0 || drive.OpType == 1)
			{
				if (drive.B == null || drive.B.Length < drive.OpAnz)
				{
					return false;
				}
			}
			// A zero count is rejected for every operand type, including types with no buffer
			// check.
			if (drive.OpAnz == 0)
			{
				return false;
			}
			if (drive.OpType == 4 || drive.OpType == 5)
			{
				if (drive.W == null || drive.W.Length < drive.OpAnz)
				{
					return false;
				}
			}
			if (drive.OpType == 6 || drive.OpType == 7)
			{
				if (drive.Value == null || drive.Value.Length < drive.OpAnz)
				{
					return false;
				}
			}
			if (drive.OpType == 8)
			{
				if (drive.fValue == null || drive.fValue.Length < drive.OpAnz)
				{
					return false;
				}
			}
			return true;
		}

		public static NativeDataRW[] ToNativeArray(object items, ref TypeCode[] typeCodes)
		{
			NativeDataRW[] result = new NativeDataRW[((Array)items).Length];
			for (int i = 0; i < ((Array)items).Length; i++)
			{
				DATA_RW40_RK request = ((DATA_RW40_RK[])items)[i];
				// A null W marks a byte request; typeCodes must have at least as many entries as
				// items, since the type is stored at the same index.
				typeCodes[i] = request.W == null ? TypeCode.Byte : TypeCode.UInt16;
				result[i] = ToNativeItem(request);
			}
			return result;
		}

		public static void FillNativeArray(object target, object source)
		{
			for (int i = 0; i < ((Array)source).Length; i++)
			{
				((NativeDataRW[])target)[i] = ToNativeItem(((DATA_RW40_RK[])source)[i]);
			}
		}

		public static NativeDataRW ToNativeItem(DATA_RW40_RK request)
		{
			NativeDataRW item = default(NativeDataRW);
			if (request.W != null)
			{
				// Word buffers take two bytes per operand, so OpAnz 5 allocates 10 bytes. If both
				// W and B are null, Buffer keeps its default value.
				item.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz * 2);
			}
			else if (request.B != null)
			{
				item.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz);
			}
			item.CpuNumber = request.CPUNr;
			item.DbNumber = request.DBNr;
			item.Bit = request.KMBit;
			item.Byte = request.KMByte;
			item.Offset = request.Offset;
			item.Count = request.OpAnz;
			item.Area = request.OpArea;
			item.Result = 0;
			return item;
		}

		public static void FillManagedArray(object target, object source, object typeCodes)
		{
			// typeCodes is read as an int array indexed like source, and each entry is cast back
			// to a TypeCode.
			for (int i = 0; i < ((Array)source).Length; i++)
			{
				((DATA_RW40_RK[])target)[i] = ToManagedItem(((NativeDataRW[])source)[i], (TypeCode)((int[])typeCodes)[i]);
			}
		}

		public static DATA_RW40_RK ToManagedItem(NativeDataRW item, TypeCode typeCode)
		{
			DATA_RW40_RK request = default(DATA_RW40_RK);
			// Type codes other than Byte and UInt16 leave both B and W null, while the header
			// fields are still copied.
			if (typeCode == TypeCode.Byte)
			{
				request.B = new byte[(int)item.Count];
				Marshal.Copy(item.Buffer, request.B, 0, (int)item.Count);
			}
			else if (typeCode == TypeCode.UInt16)
			{
				request.W = new ushort[(int)item.Count];
				// Marshal.Copy has no ushort overload, so words are first read into a short array;
				// Count is in elements, matching the two-bytes-per-operand allocation.
				short[] words = new short[(int)item.Count];
				Marshal.Copy(item.Buffer, words, 0, (int)item.Count);
				words.CopyTo((Array)request.W, 0);
			}
			request.CPUNr = item.CpuNumber;
			request.DBNr = item.DbNumber;
			request.KMBit = item.Bit;
			request.KMByte = item.Byte;
			request.Offset = item.Offset;
			request.OpAnz = item.Count;
			request.OpArea = item.Area;
			return request;
		}

		public static NckDataRW ToDataRW(NativeNckDataRW native)
		{
			NckDataRW result = new NckDataRW();
			// Enum.ToObject does not reject raw values that are missing from the enum.
			result.Area = (NCK_Area)Enum.ToObject(typeof(NCK_Area), native.Area);
			result.Block = (NCK_Block)Enum.ToObject(typeof(NCK_Block), native.Block);
			// Buff always gets BufferLength bytes; when the pointer is zero, the copy is skipped
			// and the bytes stay zero.
			result.Buff = new byte[native.BufferLength];
			if (native.Buffer != IntPtr.Zero)
			{
				Marshal.Copy(native.Buffer, result.Buff, 0, native.BufferLength);
			}
			result.BuffLen = native.BufferLength;
			result.Column = native.Column;
			result.DDEVarType = (NCK_DDEVarFormat)Enum.ToObject(typeof(NCK_DDEVarFormat), native.DdeVarType);
			result.MDBVarType = (NCK_MDBVarFormat)Enum.ToObject(typeof(NCK_MDBVarFormat), native.MdbVarType);
			result.Result = native.Result;
			result.Row = native.Row;
			result.RowCount = native.RowCount;
			result.Unit = native.Unit;
			return result;
		}
	}
}
