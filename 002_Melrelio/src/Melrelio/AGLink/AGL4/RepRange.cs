using System;

namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// C# type: Repetition Range
  /// </summary>
  [Serializable]
  public enum RepRange
  {
    /// <summary>
    /// Implicitly single is 0 and multi is 1.
    /// </summary>
    RepRange_single,
    RepRange_multi,
  }
}
