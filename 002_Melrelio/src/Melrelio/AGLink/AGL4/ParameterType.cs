/*
 * Parameter kinds held in DATA_RW40.par_type: -1 is unknown, and the others run over even values
 * from 2 to 30 in steps of two.
 */
namespace Melrelio.AGLink.AGL4
{
  public enum ParameterType
  {
    ParameterType_unknown = -1,
    ParameterType_PE = 2,
    ParameterType_PA = 4,
    ParameterType_M = 6,
    ParameterType_DB = 8,
    ParameterType_LB = 10, // 0x0000000A
    ParameterType_LW = 12, // 0x0000000C
    ParameterType_PRINT = 14, // 0x0000000E
    ParameterType_BS = 16, // 0x00000010
    ParameterType_SB = 18, // 0x00000012
    ParameterType_SW = 20, // 0x00000014
    ParameterType_SD = 22, // 0x00000016
    ParameterType_SF = 24, // 0x00000018
    ParameterType_CSTR = 26, // 0x0000001A
    ParameterType_AGLink_TYPE = 28, // 0x0000001C
    ParameterType_RKM = 30, // 0x0000001E
    /// <summary>
    /// The packed periphery members break that run at 128 and 129.
    /// </summary>
    ParameterType_PACKED_PERIPHERY_INPUT = 128, // 0x00000080
    ParameterType_PACKED_PERIPHERY_OUTPUT = 129, // 0x00000081
  }
}
