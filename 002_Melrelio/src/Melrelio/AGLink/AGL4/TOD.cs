namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// SYSTEMTIME is a nested struct, so its layout must match the native one.
  /// </summary>
  public struct TOD
  {
    public ushort size;
    public int status;
    /// <summary>SYSTEMTIME buffer (see also AGL_TOD2SysTime, AGL_SysTime2TOD)</summary>
    public SYSTEMTIME tod;
  }
}
