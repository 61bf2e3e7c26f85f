/*
 * Converts arrays of managed DATA_RW40 read/write entries into native data structs, and maps
 * native drive entries back into managed ones. ConvertValues walks the entries in order: it checks
 * each one with IsValidEntry, records in n which value array it carries, then builds the native
 * struct with BuildDataStruct. The bool flag decides whether all elements are copied into a newly
 * allocated buffer or only the first element goes into a scalar field. ConvertDriveData hands each
 * drive entry and its type code to FromNative. All untyped parameters are cast to arrays that are
 * read at the same index.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// e and n must each be at least as long as l. The first invalid entry throws, and the
        /// slots already written for earlier entries stay filled.
        /// </summary>
        public static void ConvertValues(object e, object l, bool m, ref TypeCode[] n)
        {
            for (int index = 0; index < ((Array)l).Length; index++)
            {
                if (!IsValidEntry(((AglLinkApi.DATA_RW40[])l)[index]))
                {
                    throw new Exception("Struktur ist ungültig!");
                }
                // Value is checked before fValue, the same order the buffer branch of
                // BuildDataStruct uses for OpType 3. An entry with neither gets Empty.
                if (((AglLinkApi.DATA_RW40[])l)[index].Value != null)
                {
                    n[index] = TypeCode.UInt32;
                }
                else if (((AglLinkApi.DATA_RW40[])l)[index].fValue != null)
                {
                    n[index] = TypeCode.Single;
                }
                else
                {
                    n[index] = TypeCode.Empty;
                }
                ((AglLinkApi.NativeDataStruct[])e)[index] = BuildDataStruct(((AglLinkApi.DATA_RW40[])l)[index], m);
            }
        }

        /// <summary>
        /// Address fields and Result are copied unchanged. l chooses buffer mode over scalar mode.
        /// </summary>
        public static AglLinkApi.NativeDataStruct BuildDataStruct(AglLinkApi.DATA_RW40 e, bool l)
        {
            AglLinkApi.NativeDataStruct ex = new AglLinkApi.NativeDataStruct
            {
                OpArea = e.OpArea,
                OpType = e.OpType,
                OpAnz = e.OpAnz,
                DBNr = e.DBNr,
                Offset = e.Offset,
                BitNr = e.BitNr,
                Result = e.Result
            };
            switch (e.OpType)
            {
                // OpType 0 and 1 use one byte per element, so OpAnz 4 allocates 4 bytes and copies
                // B[0..3].
                case 0:
                case 1:
                    if (l)
                    {
                        ex.Buffer = HandleAllocator.ArrayMarshal.Allocate(e.OpAnz);
                        Marshal.Copy(e.B, 0, ex.Buffer, (int)e.OpAnz);
                    }
                    else
                    {
                        ex.ByteValue = e.B[0];
                    }
                    break;

                // These OpTypes use two bytes per element. Each W element is cast to short so that
                // Marshal.Copy can copy OpAnz of them.
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    if (l)
                    {
                        ex.Buffer = HandleAllocator.ArrayMarshal.Allocate(e.OpAnz * 2);
                        short[] words = new short[e.W.Length];
                        for (int j = 0; j < words.Length; j++)
                        {
                            words[j] = (short)e.W[j];
                        }
                        Marshal.Copy(words, 0, ex.Buffer, (int)e.OpAnz);
                    }
                    else
                    {
                        ex.WordValue = e.W[0];
                    }
                    break;

                // This case uses four bytes per element. In buffer mode, Value elements are cast
                // to int before copying.
                case 3:
                    if (l)
                    {
                        ex.Buffer = HandleAllocator.ArrayMarshal.Allocate(e.OpAnz * 4);
                        if (e.Value != null)
                        {
                            int[] numArray = new int[e.Value.Length];
                            for (int index = 0; index < numArray.Length; index++)
                            {
                                numArray[index] = (int)e.Value[index];
                            }
                            Marshal.Copy(numArray, 0, ex.Buffer, (int)e.OpAnz);
                        }
                        else if (e.fValue != null)
                        {
                            Marshal.Copy(e.fValue, 0, ex.Buffer, (int)e.OpAnz);
                        }
                    }
                    else
                    {
                        // In scalar mode fValue is checked first, the reverse of the buffer-mode
                        // order, so an entry holding both arrays fills different fields depending
                        // on l.
                        if (e.fValue != null)
                        {
                            ex.FloatValue = e.fValue[0];
                        }
                        else if (e.Value != null)
                        {
                            ex.DWordValue = e.Value[0];
                        }
                    }
                    break;
            }
            return ex;
        }

        /// <summary>
        /// Requires the array that matches OpType to hold at least OpAnz elements. OpAnz 0 is
        /// always rejected, and an OpType outside 0 to 8 passes once OpAnz is nonzero.
        /// </summary>
        public static bool IsValidEntry(AglLinkApi.DATA_RW40 e)
        {
            bool flag = true;
            if ((e.OpType == 0) || (e.OpType == 1))
            {
                if ((e.B == null) || (e.B.Length < e.OpAnz))
                {
                    return false;
                }
            }
            if (e.OpAnz == 0)
            {
                return false;
            }
            switch (e.OpType)
            {
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    if ((e.W == null) || (e.W.Length < e.OpAnz))
                    {
                        flag = false;
                    }
                    break;

                case 3:
                    // At least one of Value and fValue must be present, and each one that is
                    // present must be long enough.
                    if ((e.Value == null) && (e.fValue == null))
                    {
                        flag = false;
                    }
                    else if ((e.Value != null) && (e.Value.Length < e.OpAnz))
                    {
                        flag = false;
                    }
                    else if ((e.fValue != null) && (e.fValue.Length < e.OpAnz))
                    {
                        flag = false;
                    }
                    break;
            }
            return flag;
        }

        /// <summary>
        /// n sets how many entries are converted. Each element of o is an int that is cast to a
        /// TypeCode for its index.
        /// </summary>
        public static void ConvertDriveData(object e, object l, bool m, int n, object o)
        {
            for (int index = 0; index < n; index++)
            {
                ((AglLinkApi.DATA_RW40_DRIVE[])e)[index] = FromNative(((AglLinkApi.DriveInputEntry[])l)[index], m, (TypeCode)((int[])o)[index]);
            }
        }
    }
}
