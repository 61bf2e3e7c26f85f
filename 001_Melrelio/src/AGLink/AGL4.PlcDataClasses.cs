/*
 * Holds the data classes nested in AGL4 that carry values between caller code and the connection
 * layer. NckDataRW turns one managed value, or a whole array, into a raw byte buffer plus two
 * format tags, and reports the byte width of the current format. S7_LED decodes raw per-LED words
 * into LEDState flags. DT stores date and time fields as raw bytes and rebuilds a DateTime from
 * them. Most other classes are plain holders whose constructors preallocate fixed-size arrays of
 * slots, next to a separate count field that this code never checks against the array length.
 */
using System;
using System.Text;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {

        #region NCK types

        #region NCK DataClasses

        public partial class NckDataRW
        {
            /// <summary>
            /// Sets _DDEVarType, _MDBVarType, _Buff, _RowCount and _BuffLen from the runtime
            /// element type of data. The checks form three separate if-chains: float/double/bool,
            /// then sbyte/short/int, then byte/ushort/uint/string. An array has exactly one element
            /// type, so at most one branch across all three chains runs. If no branch matches, both
            /// format tags and _Buff keep the values they held before, and the last two lines still
            /// run against that old buffer.
            /// </summary>
            void ConvertFromArray(Array data)
            {
                if (data is float[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Float32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Float32;
                    // BlockCopy copies raw memory, so the buffer length is the element count times
                    // the element size, and the bytes come out in the running platform's byte
                    // order. For example, float[3] gives a 12-byte buffer. The same pattern
                    // repeats for double, short, int, ushort and uint.
                    _Buff = new byte[data.Length * sizeof(float)];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is double[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Float64;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Float64;
                    var doubleData = (double[])data;
                    _Buff = new byte[data.Length * sizeof(double)];
                    Buffer.BlockCopy(doubleData, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is bool[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_BE_Bit;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Bit;
                    var boolData = (bool[])data;
                    // Bits are stored one byte per element, 1 for true and 0 for false, so { true,
                    // false, true } becomes the bytes 1, 0, 1 and _BuffLen ends as 3.
                    _Buff = new byte[boolData.Length];
                    for (var i = 0; i < boolData.Length; i++)
                    {
                        _Buff[i] = (byte)(boolData[i] ? 1 : 0);
                    }
                }

                // This if starts a new chain rather than continuing the one above. That does not
                // change the result, because a float, double or bool array can never also be one
                // of these types.
                if (data is sbyte[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int8;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int8;
                    // An sbyte array is copied byte for byte, so each negative value keeps its
                    // two's-complement pattern: for example, -1 becomes 0xFF.
                    _Buff = new byte[data.Length];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is short[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int16;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int16;
                    _Buff = new byte[data.Length * sizeof(short)];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is int[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int32;
                    _Buff = new byte[data.Length * sizeof(int)];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }

                if (data is byte[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint8;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int8;
                    // Unlike the other branches, no new array is made here. _Buff refers to the
                    // caller's own array, so later changes the caller makes to that array also
                    // show up in _Buff.
                    _Buff = (byte[])data;
                }
                else if (data is ushort[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint16;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Uint16;
                    _Buff = new byte[data.Length * sizeof(ushort)];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is uint[])
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Uint32;
                    _Buff = new byte[data.Length * sizeof(uint)];
                    Buffer.BlockCopy(data, 0, _Buff, 0, _Buff.Length);
                }

                else if (data is string[])
                {
                    // For strings the DDE tag is only normalised. A previous big-endian string tag
                    // becomes the little-endian one, and any other previous tag, string or not, is
                    // left as it was, so the DDE tag after this call depends on what was set
                    // before it.
                    if (_DDEVarType != NCK_DDEVarFormat.eNCK_LE_String)
                    {
                        if (_DDEVarType == NCK_DDEVarFormat.eNCK_BE_String)
                        {
                            _DDEVarType = NCK_DDEVarFormat.eNCK_LE_String;
                        }
                    }
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_String;

                    // Elements are joined with no separator, so element boundaries are lost in the
                    // buffer. { "AB", "C" } is encoded as the single text "ABC", while _RowCount
                    // below still records 2.
                    var sb = new StringBuilder();
                    foreach (var item in (string[])data) sb.Append(item);
                    _Buff = MultiPlatformEncoding.Default.GetBytes(sb.ToString());
                }

                // _RowCount counts array elements, not bytes, and the cast to byte keeps only the
                // low eight bits. 3 elements give 3, but 256 give 0 and 300 give 44.
                _RowCount = (byte)data.Length;
                // _BuffLen is the byte length of the final buffer, for example 12 for a float[3]
                // or 3 for a bool[3].
                _BuffLen = _Buff.Length;
            }

            /// <summary>
            /// Uses the same mapping as ConvertFromArray, but for one boxed value. The is checks
            /// match the exact boxed type, so a boxed int reaches only the int branch and is never
            /// narrowed or widened into another one. The same three separate if-chains apply, and
            /// an unmatched type leaves the tags and _Buff unchanged. This method sets _BuffLen but
            /// not _RowCount, which keeps its previous value.
            /// </summary>
            void ConvertFromSingleElement(object data)
            {
                if (data is float)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Float32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Float32;
                    _Buff = new byte[sizeof(Single)];
                    // BlockCopy accepts only arrays, so the single value is first wrapped in a
                    // one-element array. The result is its 4 raw bytes in platform byte order.
                    Buffer.BlockCopy(new[] { (float)data }, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is double)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Float64;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Float64;
                    _Buff = new byte[sizeof(Double)];
                    Buffer.BlockCopy(new[] { (double)data }, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is bool)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_BE_Bit;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Bit;
                    // A single bool becomes one byte, 1 or 0, matching the per-element layout that
                    // the array converter writes.
                    _Buff = new[] { (byte)((bool)data ? 1 : 0) };
                }
                if (data is sbyte)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int8;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int8;
                    // unchecked keeps the bit pattern when going from signed to unsigned, so -128
                    // becomes 0x80 instead of raising an overflow error in a checked context.
                    _Buff = new[] { unchecked((byte)(sbyte)data) };
                }
                else if (data is short)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int16;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int16;
                    _Buff = new byte[sizeof(short)];
                    Buffer.BlockCopy(new[] { (short)data }, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is int)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Int32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int32;
                    _Buff = new byte[sizeof(int)];
                    Buffer.BlockCopy(new[] { (int)data }, 0, _Buff, 0, _Buff.Length);
                }

                if (data is byte)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint8;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Int8;
                    // A single byte gets the same tag pair as a byte array does in
                    // ConvertFromArray.
                    _Buff = new[] { (byte)data };
                }
                else if (data is ushort)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint16;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Uint16;
                    _Buff = new byte[sizeof(ushort)];
                    Buffer.BlockCopy(new[] { (ushort)data }, 0, _Buff, 0, _Buff.Length);
                }
                else if (data is uint)
                {
                    _DDEVarType = NCK_DDEVarFormat.eNCK_LE_Uint32;
                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Uint32;
                    _Buff = new byte[sizeof(uint)];
                    Buffer.BlockCopy(new[] { (uint)data }, 0, _Buff, 0, _Buff.Length);
                }

                else if (data is string)
                {
                    // This is the same tag normalisation as for string arrays: only a previous
                    // big-endian string tag is switched to little-endian.
                    if (_DDEVarType != NCK_DDEVarFormat.eNCK_LE_String)
                    {
                        if (_DDEVarType == NCK_DDEVarFormat.eNCK_BE_String)
                        {
                            _DDEVarType = NCK_DDEVarFormat.eNCK_LE_String;
                        }
                    }

                    _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_String;
                    // The buffer holds the encoded text, so _BuffLen below is a byte count taken
                    // from the encoder's output, not a character count.
                    _Buff = MultiPlatformEncoding.Default.GetBytes((string)data);
                }

                _BuffLen = _Buff.Length;
            }

            /// <summary>
            /// Returns the width in bytes of one element of the current DDE format; the little- and
            /// big-endian variants of a type share one width. For example, an Int32 tag gives 4, so
            /// a 12-byte buffer of that format spans 3 elements.
            /// </summary>
            int GetSizeOfCurrentDDEVarType()
            {
                switch (_DDEVarType)
                {
                    case NCK_DDEVarFormat.eNCK_LE_Bit:
                    // Bit formats count as a full byte, which matches the one-byte-per-bool layout
                    // the converters above write.
                    case NCK_DDEVarFormat.eNCK_BE_Bit:
                        return 1;

                    case NCK_DDEVarFormat.eNCK_LE_Float32:
                    case NCK_DDEVarFormat.eNCK_BE_Float32:
                        return 4;

                    case NCK_DDEVarFormat.eNCK_LE_Float64:
                    case NCK_DDEVarFormat.eNCK_BE_Float64:
                        return 8;

                    case NCK_DDEVarFormat.eNCK_LE_Int16:
                    case NCK_DDEVarFormat.eNCK_BE_Int16:
                        return 2;

                    case NCK_DDEVarFormat.eNCK_LE_Int32:
                    case NCK_DDEVarFormat.eNCK_BE_Int32:
                        return 4;

                    case NCK_DDEVarFormat.eNCK_LE_Int8:
                    case NCK_DDEVarFormat.eNCK_BE_Int8:
                        return 1;

                    case NCK_DDEVarFormat.eNCK_LE_String:
                    case NCK_DDEVarFormat.eNCK_BE_String:
                        // String formats report 2 bytes, no matter how many bytes the encoded text
                        // in _Buff actually takes.
                        return 2;

                    case NCK_DDEVarFormat.eNCK_LE_Uint16:
                    case NCK_DDEVarFormat.eNCK_BE_Uint16:
                        return 2;

                    case NCK_DDEVarFormat.eNCK_LE_Uint32:
                    case NCK_DDEVarFormat.eNCK_BE_Uint32:
                        return 4;

                    case NCK_DDEVarFormat.eNCK_LE_Uint8:
                    case NCK_DDEVarFormat.eNCK_BE_Uint8:
                        return 1;

                    // Any format not listed, including values outside the enumeration, falls back
                    // to a width of 1.
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// Extended module informations
        /// </summary>
        public class EXT_MODULE_INFO
        {
            internal const int VERSION = 16;
            internal const int NORMAL = 24;

            /// <summary>
            /// Hardware version of the device
            /// </summary>
            public string Hardware { get => _Hardware; set => _Hardware = value; }
            public string HardwareVer { get => _HardwareVer; set => _HardwareVer = value; }

            /// <summary>
            /// Firmware version of the device
            /// </summary>
            public string Firmware { get => _Firmware; set => _Firmware = value; }
            public string FirmwareVer { get => _FirmwareVer; set => _FirmwareVer = value; }

            /// <summary>
            /// Firmware extention 1 version of the device
            /// </summary>
            public string FirmwareExt1 { get => _FirmwareExt1; set => _FirmwareExt1 = value; }
            public string FirmwareExt1Ver { get => _FirmwareExt1Ver; set => _FirmwareExt1Ver = value; }

            /// <summary>
            /// Firmware extention 2 version of the device
            /// </summary>
            public string FirmwareExt2 { get => _FirmwareExt2; set => _FirmwareExt2 = value; }
            public string FirmwareExt2Ver { get => _FirmwareExt2Ver; set => _FirmwareExt2Ver = value; }

            /// <summary>
            /// Every field starts as an empty string, so a new instance reports empty names and
            /// versions rather than null until a setter assigns something else.
            /// </summary>
            string _Hardware = "";
            string _HardwareVer = "";
            string _Firmware = "";
            string _FirmwareVer = "";
            string _FirmwareExt1 = "";
            string _FirmwareExt1Ver = "";
            string _FirmwareExt2 = "";
            string _FirmwareExt2Ver = "";
        }


        public class S7_LED
        {
            /// <summary>
            /// The raw table has 32 entries, but UpdateLEDs reads only indices 1 to 21.
            /// </summary>
            const int SIZE = 32;

            /// <summary>
            /// Led returns this array itself, not a copy, so code that fills it writes straight
            /// into the table that UpdateLEDs decodes. The named properties change only when
            /// UpdateLEDs is called after the table has been filled.
            /// </summary>
            private uint[] _Led;
            public uint[] Led { get { return _Led; } }

            public LEDState SF { get { return _SF; } }
            public LEDState INTF { get { return _INTF; } }
            public LEDState EXTF { get { return _EXTF; } }
            public LEDState RUN { get { return _RUN; } }
            public LEDState STOP { get { return _STOP; } }
            public LEDState FRCE { get { return _FRCE; } }
            public LEDState CRST { get { return _CRST; } }
            public LEDState BAF { get { return _BAF; } }
            public LEDState USR { get { return _USR; } }
            public LEDState USR1 { get { return _USR1; } }
            public LEDState BUS1F { get { return _BUS1F; } }
            public LEDState BUS2F { get { return _BUS2F; } }
            public LEDState RDF { get { return _RDF; } }
            public LEDState MSTR { get { return _MSTR; } }
            public LEDState RACK1 { get { return _RACK1; } }
            public LEDState RACK2 { get { return _RACK2; } }
            public LEDState IFM1F { get { return _IFM1F; } }
            public LEDState IFM2F { get { return _IFM2F; } }
            public LEDState BUS3F { get { return _BUS3F; } }
            public LEDState MAINT { get { return _MAINT; } }

            /// <summary>
            /// All decoded states start as Off, so before the first UpdateLEDs call every property
            /// reports Off whatever the raw table holds.
            /// </summary>
            LEDState _SF = LEDState.Off;
            LEDState _INTF = LEDState.Off;
            LEDState _EXTF = LEDState.Off;
            LEDState _RUN = LEDState.Off;
            LEDState _STOP = LEDState.Off;
            LEDState _FRCE = LEDState.Off;
            LEDState _CRST = LEDState.Off;
            LEDState _BAF = LEDState.Off;
            LEDState _USR = LEDState.Off;
            LEDState _USR1 = LEDState.Off;
            LEDState _BUS1F = LEDState.Off;
            LEDState _BUS2F = LEDState.Off;
            LEDState _RDF = LEDState.Off;
            LEDState _MSTR = LEDState.Off;
            LEDState _RACK0 = LEDState.Off;
            LEDState _RACK1 = LEDState.Off;
            LEDState _RACK2 = LEDState.Off;
            LEDState _IFM1F = LEDState.Off;
            LEDState _IFM2F = LEDState.Off;
            LEDState _BUS3F = LEDState.Off;
            LEDState _MAINT = LEDState.Off;

            /// <summary>
            /// Allocates the raw table once. The array reference never changes afterwards, because
            /// Led has no setter.
            /// </summary>
            public S7_LED()
            {
                _Led = new uint[SIZE];
            }

            /// <summary>
            /// Update LED values
            /// </summary>
            internal void UpdateLEDs()
            {
                // Each raw word is decoded on its own, and its index decides the LED: index 1 is
                // SF, 4 is RUN and 21 is MAINT. Entry 0 and entries 22 to 31 are never read.
                _SF = GetStateFromValue(_Led[1]);
                _INTF = GetStateFromValue(_Led[2]);
                _EXTF = GetStateFromValue(_Led[3]);
                _RUN = GetStateFromValue(_Led[4]);
                _STOP = GetStateFromValue(_Led[5]);
                _FRCE = GetStateFromValue(_Led[6]);
                _CRST = GetStateFromValue(_Led[7]);
                _BAF = GetStateFromValue(_Led[8]);
                _USR = GetStateFromValue(_Led[9]);
                _USR1 = GetStateFromValue(_Led[10]);
                _BUS1F = GetStateFromValue(_Led[11]);
                _BUS2F = GetStateFromValue(_Led[12]);
                _RDF = GetStateFromValue(_Led[13]);
                _MSTR = GetStateFromValue(_Led[14]);
                _RACK0 = GetStateFromValue(_Led[15]);
                _RACK1 = GetStateFromValue(_Led[16]);
                _RACK2 = GetStateFromValue(_Led[17]);
                _IFM1F = GetStateFromValue(_Led[18]);
                _IFM2F = GetStateFromValue(_Led[19]);
                _BUS3F = GetStateFromValue(_Led[20]);
                _MAINT = GetStateFromValue(_Led[21]);
            }

            /// <summary>
            /// Convert LED value into the LEDState
            /// </summary>
            /// <param name="value"></param>
            /// <returns>State of LED</returns>
            LEDState GetStateFromValue(uint value)
            {
                // Only three bits of the word are looked at, and all others are ignored. Bit 0
                // gives On, bit 8 (256) adds Blink_Normal and bit 9 (512) adds Blink_Slow. The
                // blink flags are ORed onto the state, so they combine with On. For example, 257
                // gives On with Blink_Normal, 768 gives Off combined with both blink flags, and 2
                // gives plain Off.
                LEDState state = LEDState.Off;

                // Determine switch state
                if ((value & 1u) == 1u)
                {
                    state = LEDState.On;
                }

                // Determine blink state
                if ((value & 256u) == 256u)
                {
                    state |= LEDState.Blink_Normal;
                }

                // Determine slow blink state
                if ((value & 512u) == 512u)
                {
                    state |= LEDState.Blink_Slow;
                }

                return state;
            }
        }
        /// <summary>
        /// Red//Connect status.
        /// </summary>
        public class RED_CONN_STATE
        {
            /// <summary>
            /// Five integers passed straight through their properties; nothing in this class checks
            /// or interprets their values.
            /// </summary>
            int _ActiveConn;
            int _LinkStateConn1;
            int _LinkStateConn2;
            int _OpStateConn1;
            int _OpStateConn2;

            public int ActiveConn { get => _ActiveConn; set => _ActiveConn = value; }
            public int LinkStateConn1 { get => _LinkStateConn1; set => _LinkStateConn1 = value; }
            public int LinkStateConn2 { get => _LinkStateConn2; set => _LinkStateConn2 = value; }
            public int OpStateConn1 { get => _OpStateConn1; set => _OpStateConn1 = value; }
            public int OpStateConn2 { get => _OpStateConn2; set => _OpStateConn2 = value; }
        }


        /// <summary>
        /// MSCP_S7_USEND_URCV
        /// </summary>
        public class S7_USEND_URCV
        {
            UInt32 _R_ID;
            Int32 _AnzValues;
            S7_USEND_URCV_VAL[] _Val;

            public UInt32 R_ID { get => _R_ID; set => _R_ID = value; }
            public Int32 AnzValues { get => _AnzValues; set => _AnzValues = value; }
            public S7_USEND_URCV_VAL[] Val { get => _Val; set => _Val = value; }

            /// <summary>
            /// Preallocates four value slots, so callers can fill Val[0] to Val[3] without creating
            /// them. AnzValues is a separate field and is not tied to the array length. The Val
            /// setter can replace the whole array, even with one of another size or with null.
            /// </summary>
            public S7_USEND_URCV()
            {
                _Val = new S7_USEND_URCV_VAL[4];
                for (var i = 0; i < _Val.Length; i++) _Val[i] = new S7_USEND_URCV_VAL();
            }
        }

        /// <summary>
        /// MSCP_S7_USEND_URCV_VAL
        /// </summary>
        public class S7_USEND_URCV_VAL
        {
            int _DataType;
            int _DataLen;
            byte[] _Data;

            public int DataType { get => _DataType; set => _DataType = value; }
            public int DataLen { get => _DataLen; set => _DataLen = value; }
            public byte[] Data => _Data;

            public S7_USEND_URCV_VAL()
            {
                // Each slot owns a fixed 456-byte Data array. Data has no setter, so the array can
                // only be filled in place. DataLen is stored separately and is not compared with
                // that size.
                _Data = new byte[456];
            }
        }

        /// <summary>
        /// Container for block counting
        /// </summary>
        public class ALL_BLOCK_COUNT
        {
            /// <summary>
            /// BC always has these 8 entries, since the constructor allocates them and BC has no
            /// setter. Equals relies on that count for both objects.
            /// </summary>
            const int BLOCKCOUNT = 8;

            BLOCK_COUNT[] _BC;
            public BLOCK_COUNT[] BC => _BC;

            public ALL_BLOCK_COUNT()
            {
                _BC = new BLOCK_COUNT[BLOCKCOUNT];
                for (var i = 0; i < BLOCKCOUNT; i++) _BC[i] = new BLOCK_COUNT();
            }

            public override bool Equals(object obj)
            {
                // Returns false for null and for any other type, because the is test fails for
                // both.
                if (!(obj is ALL_BLOCK_COUNT))
                    return false;
                var ret = true;
                var other = (ALL_BLOCK_COUNT)obj;
                // Entries are compared pairwise by index, first BlockType and then BlockCount, and
                // the loop stops at the first difference. The same counts in a different order
                // therefore make the objects unequal.
                for (var i = 0; i < BLOCKCOUNT; i++)
                {
                    if (BC[i].BlockType != other.BC[i].BlockType)
                    {
                        ret = false;
                        break;
                    }
                    if (BC[i].BlockCount != other.BC[i].BlockCount)
                    {
                        ret = false;
                        break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Container for single blockcounting
        /// </summary>
        public class BLOCK_COUNT
        {
            /// <summary>
            /// A plain pair of integers; ALL_BLOCK_COUNT.Equals compares both fields of matching
            /// entries.
            /// </summary>
            int _BlockType;
            int _BlockCount;

            public int BlockType { get => _BlockType; set => _BlockType = value; }

            public int BlockCount { get => _BlockCount; set => _BlockCount = value; }
        }

        /// <summary>
        /// Container for date and time from hardware.
        /// </summary>
        public class DT
        {
            /// <summary>
            /// Year -- presented as loneliest bit of the value range of hundred years according to BCD-conversion
            /// </summary>
            byte _Year;
            byte _Month;
            byte _Day;
            byte _Hour;
            byte _Minute;
            byte _Second;
            byte _Zero;
            byte _Weekday;

            public byte Year { get => _Year; set => _Year = value; }
            public byte Month { get => _Month; set => _Month = value; }
            public byte Day { get => _Day; set => _Day = value; }
            public byte Hour { get => _Hour; set => _Hour = value; }
            public byte Minute { get => _Minute; set => _Minute = value; }
            public byte Second { get => _Second; set => _Second = value; }
            public byte Zero { get => _Zero; set => _Zero = value; }
            public byte Weekday { get => _Weekday; set => _Weekday = value; }

            // short form
            public DateTime AsDateTime
            {
                get
                {
                    // The decoded parts start at 0 and are filled through ref by BCD2Int16, one
                    // call per raw byte. Weekday and Zero take no part in the result.
                    short tYear = 0;
                    short tMonth = 0;
                    short tDay = 0;
                    short tHour = 0;
                    short tMinute = 0;
                    short tSecond = 0;

                    BCD2Int16(_Year, ref tYear);
                    BCD2Int16(_Month, ref tMonth);
                    BCD2Int16(_Day, ref tDay);
                    BCD2Int16(_Hour, ref tHour);
                    BCD2Int16(_Minute, ref tMinute);
                    BCD2Int16(_Second, ref tSecond);

                    // Two-digit years pivot at 90: 90 to 99 map into the 1900s and 0 to 89 into
                    // the 2000s. So a decoded 95 becomes 1900 + 95, and a decoded 7 becomes 2000 +
                    // 7.
                    int year = tYear + ((tYear >= 90) ? 1900 : 2000);
                    int month = tMonth;
                    int day = tDay;
                    int seconds = tSecond;
                    int minutes = tMinute;
                    int hours = tHour;

                    // The DateTime constructor throws ArgumentOutOfRangeException for a month or
                    // day of 0, or for any other out-of-range part. Reading AsDateTime on raw
                    // bytes that decode to such values therefore fails instead of returning a
                    // default.
                    return new DateTime(year, month, day, hours, minutes, seconds);
                }
            }

            /// <summary>
            /// All eight raw bytes start at zero. This is the state of the default timestamps that
            /// the other classes here create with new DT().
            /// </summary>
            public DT()
            {
                _Year = 0;
                _Month = 0;
                _Day = 0;
                _Hour = 0;
                _Minute = 0;
                _Second = 0;
                _Zero = 0;
                _Weekday = 0;
            }

            /// <summary>
            /// Stores the raw bytes as given, with no BCD or range check; invalid values only
            /// surface when AsDateTime is read.
            /// </summary>
            public DT(byte p_Year, byte p_Month, byte p_Day, byte p_Hour, byte p_Minute, byte p_Second, byte p_Zero, byte p_Weekday)
            {
                _Year = p_Year;
                _Month = p_Month;
                _Day = p_Day;
                _Hour = p_Hour;
                _Minute = p_Minute;
                _Second = p_Second;
                _Zero = p_Zero;
                _Weekday = p_Weekday;
            }

            /// <summary>
            /// Compares the raw bytes field by field, including Zero but not Weekday, so two
            /// timestamps that differ only in weekday count as equal. A null argument raises
            /// NullReferenceException when its fields are read.
            /// </summary>
            public bool Compare(DT p_other)
            {
                return ((_Year == p_other._Year) && (_Month == p_other._Month) && (_Day == p_other._Day) && (_Hour == p_other._Hour) && (_Minute == p_other._Minute) && (_Second == p_other._Second) && (_Zero == p_other._Zero));
            }
        };

        /// <summary>
        /// Container for retrived diagnostic messages from device.
        /// </summary>
        public class S7_DIAG_MSG
        {
            ushort _ID;
            ushort _Res1;
            ushort _Res2;
            ushort _Res3;
            ushort _AnlInfo;
            /// <summary>
            /// Starts as an all-zero DT, so Timestamp is not null on a new instance; the setter can
            /// still replace it with null.
            /// </summary>
            DT _Timestamp = new DT();

            public ushort ID { get => _ID; set => _ID = value; }


            public ushort AnlInfo { get => _AnlInfo; set => _AnlInfo = value; }

            public DT Timestamp { get => _Timestamp; set => _Timestamp = value; }

            public ushort Res1 { get => _Res1; set => _Res1 = value; }

            public ushort Res2 { get => _Res2; set => _Res2 = value; }

            public ushort Res3 { get => _Res3; set => _Res3 = value; }
        }

        /// <summary>
        /// Scan additional values data class
        /// </summary>
        public class S7_SCAN_ADD_VALUE
        {
            int _DataType;
            int _DataLen;
            uint _Value;

            public int DataType { get => _DataType; set => _DataType = value; }
            public int DataLen { get => _DataLen; set => _DataLen = value; }
            public uint Value { get => _Value; set => _Value = value; }
        }

        /// <summary>
        /// Data class for retriving scan data
        /// </summary>
        public class S7_SCAN_VALUE
        {
            /// <summary>
            /// AddValues always has 10 prefilled slots. AnzAddValues is set on its own and is not
            /// limited to 10 by this class.
            /// </summary>
            const int SIZE = 10;

            uint _State;
            uint _AckState;
            uint _EventState;
            uint _EventId;
            int _AnzAddValues;
            S7_SCAN_ADD_VALUE[] _AddValues;

            public uint State { get => _State; set => _State = value; }

            public uint AckState { get => _AckState; set => _AckState = value; }

            public uint EventState { get => _EventState; set => _EventState = value; }

            public uint EventId { get => _EventId; set => _EventId = value; }

            public int AnzAddValues { get => _AnzAddValues; set => _AnzAddValues = value; }

            public S7_SCAN_ADD_VALUE[] AddValues => _AddValues;

            public S7_SCAN_VALUE()
            {
                _AddValues = new S7_SCAN_ADD_VALUE[SIZE];
                for (var i = 0; i < SIZE; i++) _AddValues[i] = new S7_SCAN_ADD_VALUE();
            }
        }

        /// <summary>
        /// Data class for Scanning
        /// </summary>
        public class S7_SCAN
        {
            uint _Intervall;
            DT _Timestamp = new DT();
            int _AnzValues;

            S7_SCAN_VALUE[] _ScanVal;

            public uint Intervall { get => _Intervall; set => _Intervall = value; }

            public DT Timestamp { get => _Timestamp; set => _Timestamp = value; }

            public int AnzValues { get => _AnzValues; set => _AnzValues = value; }

            public S7_SCAN_VALUE[] ScanVal { get => _ScanVal; set => _ScanVal = value; }

            public S7_SCAN()
            {
                // The slot count comes from S7_SCAN_MAX_VALUES in the enclosing AGL4 class. Every
                // slot is created up front, but the ScanVal setter can later swap in an array of
                // any size.
                _ScanVal = new S7_SCAN_VALUE[S7_SCAN_MAX_VALUES];
                for (var i = 0; i < S7_SCAN_MAX_VALUES; i++) _ScanVal[i] = new S7_SCAN_VALUE();
            }
        }

        /// <summary>
        /// Arguments for changing a event state
        /// </summary>
        public class S7_CHANGE_MSG_STATE
        {
            uint _EventId;
            uint _AckState;
            uint _Result;

            public uint EventId { get => _EventId; set => _EventId = value; }

            public uint AckState { get => _AckState; set => _AckState = value; }

            public uint Result { get => _Result; set => _Result = value; }
        }

        /// <summary>
        /// Structure for retrieving messages.
        /// This structure can be compared with a union,
        /// it is depending wether a message update is requested or not.
        /// which members are relevant
        /// </summary>
        public class S7_RCV_MSG_STATE
        {
            /// <summary>
            /// The message buffer is fixed at 60 slots, the same limit that the MsgAnz comments
            /// below compare against.
            /// </summary>
            const int MSGSIZE = 60;

            /// <summary>
            /// Reason from MsgEvt. Important if Messages are updated!
            /// </summary>
            uint _MsgReason;      // only if UpdateMsgStates!!
                                  /// <summary>
                                  /// Timestamp. Only if UpdateMsgStates called!!
                                  /// </summary>
            DT _Timestamp;        // only if UpdateMsgStates

            /// <summary>
            /// Number of messages in the buffer, if > 60 there are unread messages!!
            /// </summary>
            int _MsgAnz;          // number of Messages in buffer if > 60 there are unread messages!!
                                  /// <summary>
                                  /// Message state buffer, each message is an array element
                                  /// </summary>
            S7_MSG_STATE[] _Msg;  // messagebuffer max 60 messages

            /// <summary>
            /// Reason from MsgEvt. Important if Messages are updated!
            /// </summary>
            public uint MsgReason { get => _MsgReason; set => _MsgReason = value; }

            /// <summary>
            /// Timestamp. Only if UpdateMsgStates called!!
            /// </summary>
            public DT Timestamp { get => _Timestamp; set => _Timestamp = value; }

            /// <summary>
            /// Number of messages in the buffer, if > 60 there are unread messages!!
            /// </summary>
            public int MsgAnz { get => _MsgAnz; set => _MsgAnz = value; }

            /// <summary>
            /// Message state buffer, each message is an array element
            /// </summary>
            public S7_MSG_STATE[] Msg => _Msg;

            /// <summary>
            /// Creates the timestamp and all 60 message slots, so Timestamp and every Msg entry are
            /// non-null on a new instance. Msg has no setter, so the array itself cannot be
            /// replaced.
            /// </summary>
            public S7_RCV_MSG_STATE()
            {
                _Timestamp = new DT();
                _Msg = new S7_MSG_STATE[MSGSIZE];
                for (var i = 0; i < MSGSIZE; i++) _Msg[i] = new S7_MSG_STATE();
            }
        }

        /// <summary>
        /// Message state container used for retrieving scan data.
        /// </summary>
        public class S7_MSG_STATE
        {
            uint _EventState;
            uint _EventId;
            uint _AckState;

            public uint EventState { get => _EventState; set => _EventState = value; }

            public uint EventId { get => _EventId; set => _EventId = value; }

            public uint AckState { get => _AckState; set => _AckState = value; }
        }

        /// <summary>
        /// Container for Open Module message state data.
        /// </summary>
        public class S7_OPEN_MSG_STATE
        {
            /// <summary>
            /// Both data arrays, DataC and DataG, are allocated with this size, 12 bytes each.
            /// </summary>
            const int DATASIZE = 12;
            uint _State;

            uint _AckState;
            uint _EventState;
            uint _EventId;


            /// <summary>
            /// The C and G groups have the same shape: a timestamp, a data type, a length and a
            /// byte buffer, each group kept apart from the other.
            /// </summary>
            DT _TimestampC = new DT();
            int _DataTypeC;
            int _DataLenC;
            byte[] _DataC;

            DT _TimestampG = new DT();
            int _DataTypeG;
            int _DataLenG;
            byte[] _DataG;

            public uint State { get => _State; set => _State = value; }

            public uint AckState { get => _AckState; set => _AckState = value; }

            public uint EventState { get => _EventState; set => _EventState = value; }

            public uint EventId { get => _EventId; set => _EventId = value; }

            public DT TimestampC { get => _TimestampC; set => _TimestampC = value; }

            public int DataTypeC { get => _DataTypeC; set => _DataTypeC = value; }

            public int DataLenC { get => _DataLenC; set => _DataLenC = value; }

            /// <summary>
            /// DataC is read-only while DataG has a setter, so only DataG can be replaced, with an
            /// array of any length or with null.
            /// </summary>
            public byte[] DataC => _DataC;

            public DT TimestampG { get => _TimestampG; set => _TimestampG = value; }

            public int DataTypeG { get => _DataTypeG; set => _DataTypeG = value; }

            public int DataLenG { get => _DataLenG; set => _DataLenG = value; }

            public byte[] DataG { get => _DataG; set => _DataG = value; }

            public S7_OPEN_MSG_STATE()
            {
                _DataC = new byte[DATASIZE];
                _DataG = new byte[DATASIZE];
            }
        }

        #endregion



        /// <summary>
        /// Alarm Addtional value data class
        /// </summary>
        public class S7_ALARM_ADD_VALUE
        {
            int _DataType;
            int _DataLen;
            byte[] _Data;

            public int DataType { get => _DataType; set => _DataType = value; }
            public int DataLen { get => _DataLen; set => _DataLen = value; }
            public byte[] Data { get => _Data; }

            public S7_ALARM_ADD_VALUE()
            {
                // Each additional value owns a fixed 436-byte buffer that is filled in place,
                // since Data has no setter. DataLen is kept separately and is not checked against
                // that size.
                _Data = new byte[436];
            }
        }

        /// <summary>
        /// Retrived alarm data
        /// </summary>
        public partial class S7_ALARM
        {
            /// <summary>
            /// _Timestamp is initialised to an all-zero DT when the object is created; the other
            /// fields carry no initializer on these lines.
            /// </summary>
            int _MsgType;
            uint _AckActive;
            uint _Severity;
            uint _State;
            uint _AckState;
            uint _EventState;
            uint _EventId;
            DT _Timestamp = new DT();
            int _AnzAddValues;
            S7_ALARM_ADD_VALUE[] _AlarmAddVal;
        }

        #endregion
    }
}
