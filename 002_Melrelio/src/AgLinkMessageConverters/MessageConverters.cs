/*
 * Converts between managed read/write records and pinned arrays of native structs for an unmanaged
 * call. PinManagedArray copies each SymbolicRW into one of two native layouts, chosen by
 * IsStopRequested, and pins the copy. CopyFromPinned later copies the results back into the
 * managed array, using the same test to pick the matching layout. ConvertToDataRw and
 * FillDataArray turn native data structs into DATA_RW40 records, while ExtractSourceFields records
 * a per-entry value kind that ConvertToDataRw reads back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        private static object cachedInstance = null;

        /// <summary>
        /// Returns a constant false here. Both the pin and the copy-back dispatch on it, so the two
        /// calls agree on the struct layout.
        /// </summary>
        public static bool IsStopRequested()
        {
            return false;
        }

        /// <summary>
        /// The returned handle is pinned. The caller must pass it to CopyFromPinned and then
        /// release it with Free, or the array stays pinned.
        /// </summary>
        public static GCHandle PinManagedArray(object source)
        {
            if (IsStopRequested())
            {
                return PinSymbolicArray(source);
            }
            else
            {
                return PinRwArray(source);
            }
        }
        
        private static GCHandle PinSymbolicArray(object source)
        {
            // Throws InvalidCastException unless source is a SymbolicRW[].
            AglLinkApi.SymbolicRwEntry[] entries = new AglLinkApi.SymbolicRwEntry[((Array)source).Length];

            for (int index = 0; index < ((Array)source).Length; index++)
            {
                AglLinkApi.SymbolicRW item = ((AglLinkApi.SymbolicRW[])source)[index];
                entries[index] = new AglLinkApi.SymbolicRwEntry
                (
                    item.AccessHandle,
                    item.Buffer,
                    item.BufferLen
                );
            }

            // Pins the copied array, not the caller's array. Results only reach the caller through
            // CopyFromPinned.
            GCHandle handle = GCHandle.Alloc(entries, GCHandleType.Pinned);
            return handle;
        }
        
        private static GCHandle PinRwArray(object source)
        {
            AglLinkApi.SymbolicRwNative[] entries = new AglLinkApi.SymbolicRwNative[((Array)source).Length];

            for (int index = 0; index < ((Array)source).Length; index++)
            {
                AglLinkApi.SymbolicRW item = ((AglLinkApi.SymbolicRW[])source)[index];
                entries[index] = new AglLinkApi.SymbolicRwNative
                (
                    item.AccessHandle
                    ,item.Buffer
                    ,item.BufferLen
                );
            }

            GCHandle handle = GCHandle.Alloc(entries, GCHandleType.Pinned);
            return handle;
        }
        
        /// <summary>
        /// Must follow a PinManagedArray call made under the same IsStopRequested result. Otherwise
        /// the cast of handle.Target to the other struct array throws.
        /// </summary>
        public static void CopyFromPinned(GCHandle handle, object target, bool freeBuffers)
        {
            if (IsStopRequested())
            {
                RestoreUnmanagedBlocks(handle, target, freeBuffers);
            }
            else
            {
                RestoreSecondaryBlocks(handle, target, freeBuffers);
            }
        }

        private static void RestoreUnmanagedBlocks(GCHandle handle, object target, bool freeBuffers)
        {
            AglLinkApi.SymbolicRwEntry[] entries = (AglLinkApi.SymbolicRwEntry[])handle.Target;
            
            // The target must have exactly as many elements as were pinned. A size mismatch throws
            // before anything is copied.
            if (((Array)target).Length != entries.Length)
            {
                throw new ArgumentException("Length of managed field does not equal to unmanaged field");
            }

            for (int index = 0; index < entries.Length; index++)
            {
                // Copies into the caller's array element in place through ref. When freeBuffers is
                // set, FreeBuffer runs only after the copy.
                entries[index].CopyTo(ref ((AglLinkApi.SymbolicRW[])target)[index]);

                if (freeBuffers)
                {
                    entries[index].FreeBuffer();
                }
            }
        }
        
        private static void RestoreSecondaryBlocks(GCHandle handle, object target, bool freeBuffers)
        {
            AglLinkApi.SymbolicRwNative[] entries = (AglLinkApi.SymbolicRwNative[])handle.Target;
            if (((Array)target).Length != entries.Length)
            {
                throw new ArgumentException("Length of managed field does not equal to unmanaged field");
            }

            for (int index = 0; index < entries.Length; index++)
            {
                entries[index].CopyTo(ref ((AglLinkApi.SymbolicRW[])target)[index]);

                if (freeBuffers)
                {
                    entries[index].FreeBuffer();
                }
            }
        }
        
        
        /// <summary>
        /// Converts the first count entries. The target, source and valueTypes arrays must each
        /// hold at least count elements. Each int is cast to TypeCode, so 10 becomes
        /// TypeCode.UInt32 and 13 becomes TypeCode.Single.
        /// </summary>
        public static void FillDataArray(object target, object source, bool copyArray, int count, object valueTypes)
        {
            for (int index = 0; index < count; index++)
            {
                ((AglLinkApi.DATA_RW40[])target)[index] = ConvertToDataRw(((AglLinkApi.NativeDataStruct[])source)[index], copyArray, (TypeCode)((int[])valueTypes)[index]);
            }
        }
        
        /// <summary>
        /// Scalar fields are copied unchanged. OpType then picks one data array: B, W, or
        /// Value/fValue. Any other OpType leaves all of them null.
        /// </summary>
        public static AglLinkApi.DATA_RW40 ConvertToDataRw(AglLinkApi.NativeDataStruct source, bool copyArray, TypeCode valueType)
        {
            AglLinkApi.DATA_RW40 result = new AglLinkApi.DATA_RW40();

            result.OpType = source.OpType;
            result.OpAnz = source.OpAnz;
            result.OpArea = source.OpArea;
            result.DBNr = source.DBNr;
            result.Offset = source.Offset;
            result.BitNr = source.BitNr;
            result.Result = source.Result;

            if (source.OpType == 0 || source.OpType == 1)
            {
                // With copyArray false, only element 0 gets the inline value and the rest stay
                // zero. An OpAnz of 0 makes that write throw.
                result.B = new byte[source.OpAnz];
                if (copyArray)
                {
                    Marshal.Copy(source.DataPointer, result.B, 0, (int)source.OpAnz);
                }
                else
                {
                    result.B[0] = source.ByteValue;
                }
            }
            else if (source.OpType == 2 || source.OpType == 4 || source.OpType == 5 || source.OpType == 6 || source.OpType == 7 || source.OpType == 8)
            {
                result.W = new ushort[source.OpAnz];
                if (copyArray)
                {
                    // Marshal.Copy has no ushort overload, so words are read as short and
                    // reinterpreted. A short of -1 becomes 65535.
                    short[] words = new short[source.OpAnz];
                    Marshal.Copy(source.DataPointer, words, 0, (int)source.OpAnz);

                    for (int index = 0; index < source.OpAnz; index++)
                    {
                        result.W[index] = (ushort)words[index];
                    }
                }
                else
                {
                    result.W[0] = source.WordValue;
                }
            }
            else if (source.OpType == 3)
            {
                // For OpType 3 the caller's valueType decides the array. Any kind other than
                // UInt32 or Single leaves both Value and fValue null.
                if (valueType == TypeCode.UInt32)
                {
                    result.Value = new uint[source.OpAnz];
                    if (copyArray)
                    {
                        // The int temp array is needed for the same reason as the words: there is
                        // no uint overload. An int of -1 becomes 4294967295.
                        int[] values = new int[source.OpAnz];
                        Marshal.Copy(source.DataPointer, values, 0, (int)source.OpAnz);

                        for (int index = 0; index < source.OpAnz; index++)
                        {
                            result.Value[index] = (uint)values[index];
                        }
                    }
                    else
                    {
                        result.Value[0] = source.DWordValue;
                    }
                }
                else if (valueType == TypeCode.Single)
                {
                    result.fValue = new float[source.OpAnz];
                    if (copyArray)
                    {
                        Marshal.Copy(source.DataPointer, result.fValue, 0, (int)source.OpAnz);
                    }
                    else
                    {
                        result.fValue[0] = source.FloatValue;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// valueTypes must hold at least count elements.
        /// </summary>
        public static AglLinkApi.NativeDataStruct[] ExtractSourceFields(object source, bool copyArray, int count, ref TypeCode[] valueTypes)
        {
            AglLinkApi.NativeDataStruct[] result = new AglLinkApi.NativeDataStruct[count];
            for (int index = 0; index < count; index++)
            {
                if (!IsValidEntry(((AglLinkApi.DATA_RW40[])source)[index]))
                {
                    // Stops at the first invalid entry and returns null. Kinds already written for
                    // earlier entries stay in valueTypes.
                    return null;
                }

                // Value takes priority: an entry with both arrays set is marked UInt32. One with
                // neither is marked Empty.
                if (((AglLinkApi.DATA_RW40[])source)[index].Value != null)
                {
                    valueTypes[index] = TypeCode.UInt32;
                }
                else if (((AglLinkApi.DATA_RW40[])source)[index].fValue != null)
                {
                    valueTypes[index] = TypeCode.Single;
                }
                else
                {
                    valueTypes[index] = TypeCode.Empty;
                }

                result[index] = BuildDataStruct(((AglLinkApi.DATA_RW40[])source)[index], copyArray);
            }

            return result;
        }
    }
}
