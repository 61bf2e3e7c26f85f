using System;
using System.Text;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        /// <summary>
        /// The encoding of the byte strings exchanged with the driver and the PLC: the system's
        /// ANSI code page where that is a single-byte encoding (Windows), else ISO-8859-1, so that
        /// one byte stays one character on every platform (Mono on Linux defaults to UTF-8).
        /// </summary>
        internal static class MultiPlatformEncoding
        {
            public static readonly Encoding Default = Encoding.Default.IsSingleByte ? Encoding.Default : Encoding.GetEncoding(28591);
        }

        /// <summary>
        /// DATA_RW40.OpType codes by number (TYP_*), as the Converter tells the element size by them.
        /// </summary>
        internal enum Data_opType
        {
            DB_00 = TYP_BIT,
            DB_01 = TYP_BYTE,
            DB_02 = TYP_WORD,
            DB_03 = TYP_DWORD,
            DB_04 = TYP_COUNTER,
            DB_05 = TYP_TIMER,
            DB_06 = TYP_COUNTER_200,
            DB_07 = TYP_TIMER_200,
            DB_08 = TYP_HS_COUNTER_200
        }

        /// <summary>
        /// DATA_RW40_DRIVE.OpType codes by number (DTYP_*), as the Converter tells the element size by them.
        /// </summary>
        internal enum DriveOpType
        {
            DB_01 = DTYP_BIT,
            DB_02 = DTYP_BYTE,
            DB_03 = DTYP_INT8,
            DB_04 = DTYP_WORD,
            DB_05 = DTYP_INT16,
            DB_06 = DTYP_DWORD,
            DB_07 = DTYP_INT32,
            DB_08 = DTYP_REAL
        }
    }
}
