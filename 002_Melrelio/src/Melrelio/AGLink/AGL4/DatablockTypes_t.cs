/*
 * Numbers datablock kinds 0 to 7 in declaration order; AGL_Symbolic_DatablockGetType writes one
 * through out.
 */
using System;

namespace Melrelio.AGLink.AGL4
{
  [Serializable]
  public enum DatablockTypes_t
  {
    DatablockTypes_t_SYMBOLS_UNDEFINED,
    DatablockTypes_t_SYMBOL,
    DatablockTypes_t_CONSTANT,
    DatablockTypes_t_FC_PARAM,
    DatablockTypes_t_FB_PARAM,
    DatablockTypes_t_FC_TEMP,
    DatablockTypes_t_FB_TEMP,
    DatablockTypes_t_HW,
  }
}
