/*
 * Element types: -1 is unknown and 0 to 14 are assigned in order. The symbolic and Simotion
 * getters write one through a four-byte ref slot.
 */
using System;

namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// C# type: Value Type
  /// </summary>
  [Serializable]
  public enum ValueType
  {
    ValueType_unknown = -1,
    ValueType_USINT = 0,
    ValueType_SINT = 1,
    ValueType_UINT16 = 2,
    ValueType_INT16 = 3,
    ValueType_UINT32 = 4,
    ValueType_INT32 = 5,
    ValueType_FLOAT = 6,
    ValueType_DOUBLE = 7,
    ValueType_CHAR = 8,
    ValueType_STRING = 9,
    /// <summary>
    /// From here the members stop following size order: 64-bit integers come after STRING, and BOOL
    /// is last at 14.
    /// </summary>
    ValueType_UINT64 = 10, // 0x0000000A
    ValueType_INT64 = 11, // 0x0000000B
    ValueType_DATE_AND_TIME = 12, // 0x0000000C
    ValueType_BINARY = 13, // 0x0000000D
    ValueType_BOOL = 14, // 0x0000000E
  }
}
