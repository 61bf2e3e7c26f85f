namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// A class, not a struct, so by-ref passing hands native code a pointer to the object reference.
  /// </summary>
  public class NOTIFICATION
  {
    /// <summary>
    /// Preset to 12: 2 bytes of size plus three ints would be 14, so this value is not the plain
    /// sum of the fields.
    /// </summary>
    public ushort size = 12;
    /// <summary>Number of the device in PG/PC</summary>
    public int devId;
    /// <summary>Connection state (non-zero if connected)</summary>
    public int connState;
    /// <summary>PLC reset detected</summary>
    public int resetState;
  }
}
