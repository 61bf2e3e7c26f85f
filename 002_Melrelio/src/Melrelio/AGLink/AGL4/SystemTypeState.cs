/*
 * -1 is unknown, then none is 0 through s7_m7 at 7 in order, written by
 * AGL_Symbolic_GetSystemTypeState.
 */
namespace Melrelio.AGLink.AGL4
{
  public enum SystemTypeState
  {
    SystemTypeState_unknown = -1,
    SystemTypeState_none,
    SystemTypeState_notAccessibleS7,
    SystemTypeState_notAccessibleM7,
    SystemTypeState_unspecificS7,
    SystemTypeState_unspecificM7,
    SystemTypeState_S7,
    SystemTypeState_M7,
    SystemTypeState_s7_m7,
  }
}
