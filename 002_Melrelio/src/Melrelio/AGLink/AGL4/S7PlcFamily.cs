namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// S7PlcFamily_All is -1, so it is not a flag union of the other values.
  /// </summary>
  public enum S7PlcFamily
  {
    S7PlcFamily_none = 0,
    S7PlcFamily_S7300 = 300, // 0x0000012C
    S7PlcFamily_S7400 = 400, // 0x00000190
    S7PlcFamily_S7M7 = 700, // 0x000002BC
    S7PlcFamily_ET200S = 833, // 0x00000341
    S7PlcFamily_ET200L = 834, // 0x00000342
    S7PlcFamily_ET200M = 835, // 0x00000343
    S7PlcFamily_ET200  = 836, // 0x00000344
    /// <summary>
    /// -1 is used as a wildcard for all families.
    /// </summary>
    S7PlcFamily_All = -1, // 0xFFFFFFFF
  }
}
