using System;

namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// Holds native pointers only; the memory they point to belongs to the library, not to this
  /// struct.
  /// </summary>
  public struct TextDataRW
  {
    /// <summary>Packed format of NULL terminated UTF8-string</summary>
    public IntPtr utf8_text;
    /// <summary>The pattern (sequence of bytes) in the variable buffer</summary>
    public IntPtr pattern;
    /// <summary>Monitoring of the string length for the address value service; =16, for instance, means a limit of the visual string representation to 16 characters. =-1 means no limitation</summary>
    public int str_len_limit;
    /// <summary>Number of elements (bytes) without the NULL termination</summary>
    public int utf8_size;
    /// <summary>Number of elements of type UTF8</summary>
    public int utf8_count;
    /// <summary>Number of eight-bit bytes</summary>
    public int byte_size;
    /// <summary>4 for BCD tasks values; 0 otherwise</summary>
    public int ndigits;
  }
}
