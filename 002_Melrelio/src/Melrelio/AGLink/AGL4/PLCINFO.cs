namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// unsafe because of the fixed moduleName buffer; passed by pointer.
  /// </summary>
  public unsafe struct PLCINFO
  {
    /// <summary>
    /// Presumably set by the caller to the struct size before the call, as in the other sized
    /// blocks.
    /// </summary>
    public ushort size;
    /// <summary>Processor type - S7300/... deliver empty strings up to AGLink V3.4. New S7Ident functions have to be used</summary>
    public fixed byte moduleName[21];
    /// <summary>PLC state</summary>
    public int status;
    /// <summary>PLC state before WiPL call</summary>
    public int wipl_status;
  }
}
