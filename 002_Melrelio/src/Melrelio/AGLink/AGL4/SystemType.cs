using System;

namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// C# type: Data Source
  /// </summary>
  [Serializable]
  public enum SystemType
  {
    /// <summary>
    /// The numbers must match the native values.
    /// </summary>
    SystemType_unknown = -1,
    SystemType_S7 = 0,
    SystemType_M7 = 1,
  }
}
