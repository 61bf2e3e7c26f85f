namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// The four byte flags at the end map to C(0) to C(3) in protectLevel.
  /// </summary>
  public struct PROTLEVEL
  {
    /// <summary>
    /// Size field of the block, as in the other sized structs.
    /// </summary>
    public ushort size;
    public int status;
    /// <summary>Flat (C(0)-C(3) below)</summary>
    public ushort protectLevel;
    /// <summary>Protection range in detail (S-Flat or Hierarchy)</summary>
    public ushort auxLevel;
    /// <summary>C(0)</summary>
    public byte isStarterProtected;
    /// <summary>C(1)</summary>
    public byte isControllerProtected;
    /// <summary>C(2)</summary>
    public byte isBindRead;
    /// <summary>C(3)</summary>
    public byte isDangerDevProtected;
  }
}
