/*
 * Converts drive read/write requests between the managed DATA_RW40_DRIVE form and the native
 * DriveInputEntry form. Both directions branch on OpType: 1–3 carry bytes, 4–5 16-bit words, 6–7
 * 32-bit values and 8 floats, and any other OpType carries only the header fields. When useBuffer
 * is set, the values travel through an unmanaged buffer holding OpAnz elements. Otherwise only the
 * first element travels in a single inline field. ToNativeArray and FillNativeArray check each
 * request, record a TypeCode for it, and hand it to ToNative.
 */
using Melrelio.AGLink;
using System;
using System.Runtime.InteropServices;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        public static AglLinkApi.DATA_RW40_DRIVE FromNative(AglLinkApi.DriveInputEntry entry, bool useBuffer, TypeCode typeCode)
        {
            AglLinkApi.DATA_RW40_DRIVE result = default(AglLinkApi.DATA_RW40_DRIVE);
            // The value array is always OpAnz long, but in inline mode only index 0 is filled, so
            // an OpAnz of 0 makes the inline write throw IndexOutOfRangeException.
            if (entry.OpType == 1 || entry.OpType == 2 || entry.OpType == 3)
            {
                result.B = new byte[(int)entry.OpAnz];
                if (useBuffer)
                {
                    Marshal.Copy(entry.Buffer, result.B, 0, (int)entry.OpAnz);
                }
                else
                {
                    result.B[0] = entry.ByteValue;
                }
            }
            else if (entry.OpType == 4 || entry.OpType == 5)
            {
                result.W = new ushort[(int)entry.OpAnz];
                if (useBuffer)
                {
                    // Marshal.Copy has no ushort overload, so the words are read as short and cast
                    // back. The bit pattern is kept, so -1 read from the buffer becomes 65535.
                    short[] array = new short[(int)entry.OpAnz];
                    Marshal.Copy(entry.Buffer, array, 0, (int)entry.OpAnz);
                    for (int i = 0; i < (int)entry.OpAnz; i++)
                    {
                        result.W[i] = (ushort)array[i];
                    }
                }
                else
                {
                    result.W[0] = entry.WordValue;
                }
            }
            else if (entry.OpType == 6 || entry.OpType == 7)
            {
                result.Value = new uint[(int)entry.OpAnz];
                if (useBuffer)
                {
                    // As with the words, Marshal.Copy has no uint overload, so the values are read
                    // as int and reinterpreted bit for bit.
                    int[] array2 = new int[(int)entry.OpAnz];
                    Marshal.Copy(entry.Buffer, array2, 0, (int)entry.OpAnz);
                    for (int j = 0; j < (int)entry.OpAnz; j++)
                    {
                        result.Value[j] = (uint)array2[j];
                    }
                }
                else
                {
                    result.Value[0] = entry.DWordValue;
                }
            }
            else if (entry.OpType == 8)
            {
                result.fValue = new float[(int)entry.OpAnz];
                if (useBuffer)
                {
                    Marshal.Copy(entry.Buffer, result.fValue, 0, (int)entry.OpAnz);
                }
                else
                {
                    result.fValue[0] = entry.FloatValue;
                }
            }
            // The header fields are copied for every OpType, including unrecognised ones that get
            // no value array.
            result.OpType = entry.OpType;
            result.OpAnz = entry.OpAnz;
            result.ParaInd = entry.ParaInd;
            result.Result = entry.Result;
            result.Dev = entry.Dev;
            result.ParaNum = entry.ParaNum;
            return result;
        }

        /// <summary>
        /// Returns null at the first request that fails IsValidDriveRequest. Type codes already
        /// written for the earlier entries stay in typeCodes. Both items and typeCodes must hold at
        /// least count elements.
        /// </summary>
        public static AglLinkApi.DriveInputEntry[] ToNativeArray(object items, bool useBuffer, int count, ref TypeCode[] typeCodes)
        {
            AglLinkApi.DriveInputEntry[] result = new AglLinkApi.DriveInputEntry[count];
            for (int i = 0; i < count; i++)
            {
                if (!MessageConverters.IsValidDriveRequest(((AglLinkApi.DATA_RW40_DRIVE[])items)[i]))
                {
                    return null;
                }
                // Only the Value and fValue arrays get a specific code. Requests carrying only B
                // or W are marked Empty.
                if (((AglLinkApi.DATA_RW40_DRIVE[])items)[i].Value != null)
                {
                    typeCodes[i] = TypeCode.UInt32;
                }
                else if (((AglLinkApi.DATA_RW40_DRIVE[])items)[i].fValue != null)
                {
                    typeCodes[i] = TypeCode.Single;
                }
                else
                {
                    typeCodes[i] = TypeCode.Empty;
                }
                result[i] = MessageConverters.ToNative(((AglLinkApi.DATA_RW40_DRIVE[])items)[i], useBuffer);
            }
            return result;
        }

        /// <summary>
        /// Unlike ToNativeArray, an invalid entry throws instead of returning null, and entries
        /// converted before it stay written in target. The loop runs over the source length, so
        /// target and typeCodes must be at least that long.
        /// </summary>
        public static void FillNativeArray(object target, object source, bool useBuffer, ref TypeCode[] typeCodes)
        {
            for (int i = 0; i < ((Array)source).Length; i++)
            {
                if (!MessageConverters.IsValidDriveRequest(((AglLinkApi.DATA_RW40_DRIVE[])source)[i]))
                {
                    throw new Exception("Struktur ist ungültig!");
                }
                if (((AglLinkApi.DATA_RW40_DRIVE[])source)[i].Value != null)
                {
                    typeCodes[i] = TypeCode.UInt32;
                }
                else if (((AglLinkApi.DATA_RW40_DRIVE[])source)[i].fValue != null)
                {
                    typeCodes[i] = TypeCode.Single;
                }
                else
                {
                    typeCodes[i] = TypeCode.Empty;
                }
                ((AglLinkApi.DriveInputEntry[])target)[i] = MessageConverters.ToNative(((AglLinkApi.DATA_RW40_DRIVE[])source)[i], useBuffer);
            }
        }

        /// <summary>
        /// In buffer mode the unmanaged memory comes from HandleAllocator.ArrayMarshal and is
        /// stored in result.Buffer. Nothing in this method frees it.
        /// </summary>
        public static AglLinkApi.DriveInputEntry ToNative(AglLinkApi.DATA_RW40_DRIVE request, bool useBuffer)
        {
            AglLinkApi.DriveInputEntry result = default(AglLinkApi.DriveInputEntry);
            if (request.OpType == 1 || request.OpType == 2 || request.OpType == 3)
            {
                if (useBuffer)
                {
                    // The byte count equals OpAnz, and the copy also uses OpAnz elements, so B
                    // must hold at least OpAnz bytes or Marshal.Copy throws.
                    result.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz);
                    Marshal.Copy(request.B, 0, result.Buffer, (int)request.OpAnz);
                }
                else
                {
                    result.ByteValue = request.B[0];
                }
            }
            else if (request.OpType == 4 || request.OpType == 5)
            {
                if (useBuffer)
                {
                    // Allocation is in bytes: with OpAnz 3, 6 bytes are reserved and 3 shorts
                    // copied. The temporary array takes its size from W.Length while the copy uses
                    // OpAnz, so W must not be shorter than OpAnz.
                    result.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz * 2U);
                    short[] array = new short[request.W.Length];
                    for (int j = 0; j < request.W.Length; j++)
                    {
                        array[j] = (short)request.W[j];
                    }
                    Marshal.Copy(array, 0, result.Buffer, (int)request.OpAnz);
                }
                else
                {
                    result.WordValue = request.W[0];
                }
            }
            else if (request.OpType == 6 || request.OpType == 7)
            {
                if (useBuffer)
                {
                    // Four bytes per element: with OpAnz 2, 8 bytes are reserved and two ints
                    // copied, each the bit-for-bit cast of a uint value.
                    result.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz * 4U);
                    int[] array2 = new int[request.Value.Length];
                    for (int k = 0; k < request.Value.Length; k++)
                    {
                        array2[k] = (int)request.Value[k];
                    }
                    Marshal.Copy(array2, 0, result.Buffer, (int)request.OpAnz);
                }
                else
                {
                    result.DWordValue = request.Value[0];
                }
            }
            else if (request.OpType == 8)
            {
                if (useBuffer)
                {
                    // Floats are also four bytes each and copy directly, because Marshal.Copy has
                    // a float overload.
                    result.Buffer = HandleAllocator.ArrayMarshal.Allocate(request.OpAnz * 4U);
                    Marshal.Copy(request.fValue, 0, result.Buffer, (int)request.OpAnz);
                }
                else
                {
                    result.FloatValue = request.fValue[0];
                }
            }
            result.OpType = request.OpType;
            result.OpAnz = request.OpAnz;
            result.ParaInd = request.ParaInd;
            result.Result = request.Result;
            result.Dev = request.Dev;
            result.ParaNum = request.ParaNum;
            return result;
        }
    }
}
