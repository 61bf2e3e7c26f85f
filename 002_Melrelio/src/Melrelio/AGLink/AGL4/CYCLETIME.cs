namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// A ushort size followed by an int means a default layout puts 2 padding bytes after size.
  /// </summary>
  public struct CYCLETIME
  {
    public ushort size;
    /// <summary>
    /// Holds the job status written by the call.
    /// </summary>
    public int status;
    /// <summary>Minimum cycle time in Microseconds</summary>
    public ushort cycleTime;
    /// <summary>Minimum communication time per cycle in usec (i.e. max priority communication time)</summary>
    public ushort comTime;
    /// <summary>Size of maximum packet block (0 means PLC doesn't support such feature)</summary>
    public ushort maxPacketSize;
    /// <summary>Reserved</summary>
    public ushort reserved1;
    /// <summary>Reserved</summary>
    public ushort reserved2;
    /// <summary>Maximum cycle time in Microseconds</summary>
    public uint cycleTimeMax;
    /// <summary>Reserved</summary>
    public uint reserved3;
  }
}
