namespace Melrelio.AGLink.AGL4
{
  public enum AddresArea
  {
    /// <summary>
    /// Implicitly 0.
    /// </summary>
    AddresArea_none,
    AddresArea_API = 74, // 0x0000004A
    AddresArea_CLOCK = 76, // 0x0000004C
    /// <summary>
    /// An alias of CLOCK with the same value 76.
    /// </summary>
    AddresArea_DATE_AND_TIME = AddresArea_CLOCK, // 0x0000004C
    AddresArea_CMP = 77, // 0x0000004D
    AddresArea_CMPOnline = 81, // 0x00000051
    AddresArea_COMPOS256 = 199, // 0x000000C7
    AddresArea_CODE0 = 201, // 0x000000C9
    AddresArea_CODE1 = 202, // 0x000000CA
    AddresArea_CODE2 = 203, // 0x000000CB
    AddresArea_CODE3 = 204, // 0x000000CC
    AddresArea_CODE4 = 205, // 0x000000CD
    AddresArea_CODE5 = 206, // 0x000000CE
    /// <summary>
    /// CODE6 jumps back to 108 and CODE7 to CODE14 have no members, so the CODE values are not
    /// contiguous.
    /// </summary>
    AddresArea_CODE6 = 108, // 0x0000006C
    AddresArea_CODE15 = 117, // 0x00000075
    AddresArea_CODE16 = 118, // 0x00000076
    AddresArea_CODE17 = 119, // 0x00000077
    AddresArea_CODE18 = 120, // 0x00000078
    AddresArea_CODE19 = 121, // 0x00000079
    AddresArea_CODE20 = 122, // 0x0000007A
    AddresArea_CODE21 = 123, // 0x0000007B
    AddresArea_CODE22 = 124, // 0x0000007C
    AddresArea_CODE23 = 125, // 0x0000007D
    AddresArea_CODE24 = 126, // 0x0000007E
    AddresArea_CODE25 = 127, // 0x0000007F
    /// <summary>
    /// CODE26 to CODE47, at 144 to 165, overlap DATA41 to DATA62 value for value.
    /// </summary>
    AddresArea_CODE26 = 144, // 0x00000090
    AddresArea_CODE27 = 145, // 0x00000091
    AddresArea_CODE28 = 146, // 0x00000092
    AddresArea_CODE29 = 147, // 0x00000093
    AddresArea_CODE30 = 148, // 0x00000094
    AddresArea_CODE31 = 149, // 0x00000095
    AddresArea_CODE32 = 150, // 0x00000096
    AddresArea_CODE33 = 151, // 0x00000097
    AddresArea_CODE34 = 152, // 0x00000098
    AddresArea_CODE35 = 153, // 0x00000099
    AddresArea_CODE36 = 154, // 0x0000009A
    AddresArea_CODE37 = 155, // 0x0000009B
    AddresArea_CODE38 = 156, // 0x0000009C
    AddresArea_CODE39 = 157, // 0x0000009D
    AddresArea_CODE40 = 158, // 0x0000009E
    AddresArea_CODE41 = 159, // 0x0000009F
    AddresArea_CODE42 = 160, // 0x000000A0
    AddresArea_CODE43 = 161, // 0x000000A1
    AddresArea_CODE44 = 162, // 0x000000A2
    AddresArea_CODE45 = 163, // 0x000000A3
    AddresArea_CODE46 = 164, // 0x000000A4
    AddresArea_CODE47 = 165, // 0x000000A5
    AddresArea_MONCODE = 216, // 0x000000D8
    AddresArea_CONTRO = 211, // 0x000000D3
    /// <summary>
    /// DATA0 to DATA24 run from 176 to 200; DATA25 restarts at 128.
    /// </summary>
    AddresArea_DATA0 = 176, // 0x000000B0
    AddresArea_DATA1 = 177, // 0x000000B1
    AddresArea_DATA2 = 178, // 0x000000B2
    AddresArea_DATA3 = 179, // 0x000000B3
    AddresArea_DATA4 = 180, // 0x000000B4
    AddresArea_DATA5 = 181, // 0x000000B5
    AddresArea_DATA6 = 182, // 0x000000B6
    AddresArea_DATA7 = 183, // 0x000000B7
    AddresArea_DATA8 = 184, // 0x000000B8
    AddresArea_DATA9 = 185, // 0x000000B9
    AddresArea_DATA10 = 186, // 0x000000BA
    AddresArea_DATA11 = 187, // 0x000000BB
    AddresArea_DATA12 = 188, // 0x000000BC
    AddresArea_DATA13 = 189, // 0x000000BD
    AddresArea_DATA14 = 190, // 0x000000BE
    AddresArea_DATA15 = 191, // 0x000000BF
    AddresArea_DATA16 = 192, // 0x000000C0
    AddresArea_DATA17 = 193, // 0x000000C1
    AddresArea_DATA18 = 194, // 0x000000C2
    AddresArea_DATA19 = 195, // 0x000000C3
    AddresArea_DATA20 = 196, // 0x000000C4
    AddresArea_DATA21 = 197, // 0x000000C5
    AddresArea_DATA22 = 198, // 0x000000C6
    /// <summary>
    /// DATA23 is 199, the same as COMPOS256.
    /// </summary>
    AddresArea_DATA23 = 199, // 0x000000C7
    AddresArea_DATA24 = 200, // 0x000000C8
    /// <summary>
    /// From 128 on, the DATA values overlap I, M, Q, T, PI and S below.
    /// </summary>
    AddresArea_DATA25 = 128, // 0x00000080
    AddresArea_DATA26 = 129, // 0x00000081
    AddresArea_DATA27 = 130, // 0x00000082
    AddresArea_DATA28 = 131, // 0x00000083
    AddresArea_DATA29 = 132, // 0x00000084
    AddresArea_DATA30 = 133, // 0x00000085
    AddresArea_DATA31 = 134, // 0x00000086
    AddresArea_DATA32 = 135, // 0x00000087
    AddresArea_DATA33 = 136, // 0x00000088
    AddresArea_DATA34 = 137, // 0x00000089
    AddresArea_DATA35 = 138, // 0x0000008A
    AddresArea_DATA36 = 139, // 0x0000008B
    AddresArea_DATA37 = 140, // 0x0000008C
    AddresArea_DATA38 = 141, // 0x0000008D
    AddresArea_DATA39 = 142, // 0x0000008E
    AddresArea_DATA40 = 143, // 0x0000008F
    AddresArea_DATA41 = 144, // 0x00000090
    AddresArea_DATA42 = 145, // 0x00000091
    AddresArea_DATA43 = 146, // 0x00000092
    AddresArea_DATA44 = 147, // 0x00000093
    AddresArea_DATA45 = 148, // 0x00000094
    AddresArea_DATA46 = 149, // 0x00000095
    AddresArea_DATA47 = 150, // 0x00000096
    AddresArea_DATA48 = 151, // 0x00000097
    AddresArea_DATA49 = 152, // 0x00000098
    AddresArea_DATA50 = 153, // 0x00000099
    AddresArea_DATA51 = 154, // 0x0000009A
    AddresArea_DATA52 = 155, // 0x0000009B
    AddresArea_DATA53 = 156, // 0x0000009C
    AddresArea_DATA54 = 157, // 0x0000009D
    AddresArea_DATA55 = 158, // 0x0000009E
    AddresArea_DATA56 = 159, // 0x0000009F
    AddresArea_DATA57 = 160, // 0x000000A0
    AddresArea_DATA58 = 161, // 0x000000A1
    AddresArea_DATA59 = 162, // 0x000000A2
    AddresArea_DATA60 = 163, // 0x000000A3
    AddresArea_DATA61 = 164, // 0x000000A4
    AddresArea_DATA62 = 165, // 0x000000A5
    AddresArea_DATA63 = 166, // 0x000000A6
    AddresArea_DATA64 = 167, // 0x000000A7
    AddresArea_DATA65 = 168, // 0x000000A8
    AddresArea_DATA66 = 169, // 0x000000A9
    AddresArea_DATA67 = 170, // 0x000000AA
    AddresArea_DATA68 = 171, // 0x000000AB
    AddresArea_DATA69 = 172, // 0x000000AC
    AddresArea_DATA70 = 173, // 0x000000AD
    AddresArea_DATA71 = 174, // 0x000000AE
    AddresArea_DATA72 = 175, // 0x000000AF
    /// <summary>
    /// DBOnline is 239; the FCOnline, FBOnline, TempDB and DBOrgON values recur in the mod_ series.
    /// </summary>
    AddresArea_DBOnline = 239, // 0x000000EF
    AddresArea_DBOrgON = 243, // 0x000000F3
    AddresArea_DIAGNOS = 212, // 0x000000D4
    AddresArea_FBOnline = 241, // 0x000000F1
    AddresArea_FCOnline = 240, // 0x000000F0
    AddresArea_HISTORY = 232, // 0x000000E8
    AddresArea_I = 129, // 0x00000081
    AddresArea_LD = 3, // 0x00000003
    AddresArea_LDV = 4, // 0x00000004
    AddresArea_M = 130, // 0x00000082
    AddresArea_MonLD = 10, // 0x0000000A
    AddresArea_MonLDV = 11, // 0x0000000B
    AddresArea_PI = 152, // 0x00000098
    /// <summary>
    /// PERIPHERY is an alias of PI, 152, which is also DATA49.
    /// </summary>
    AddresArea_PERIPHERY = 152, // 0x00000098
    AddresArea_Q = 131, // 0x00000083
    AddresArea_QO = 139, // 0x0000008B
    /// <summary>
    /// QReal and QO share 139.
    /// </summary>
    AddresArea_QReal = 139, // 0x0000008B
    AddresArea_S = 153, // 0x00000099
    AddresArea_SINSTR = 213, // 0x000000D5
    AddresArea_T = 138, // 0x0000008A
    AddresArea_T2 = 137, // 0x00000089
    AddresArea_TRUCKS = 214, // 0x000000D6
    AddresArea_TempDB = 242, // 0x000000F2
    AddresArea_TempDBON = 245, // 0x000000F5
    /// <summary>
    /// WORKTIME, SINSTR and mod_2 all share 213.
    /// </summary>
    AddresArea_WORKTIME = 213, // 0x000000D5
    AddresArea_mod_1 = 212, // 0x000000D4
    AddresArea_mod_2 = 213, // 0x000000D5
    AddresArea_mod_3 = 214, // 0x000000D6
    AddresArea_mod_25 = 225, // 0x000000E1
    AddresArea_mod_26 = 226, // 0x000000E2
    AddresArea_mod_27 = 227, // 0x000000E3
    AddresArea_mod_28 = 228, // 0x000000E4
    AddresArea_mod_29 = 229, // 0x000000E5
    AddresArea_mod_30 = 230, // 0x000000E6
    AddresArea_mod_31 = 231, // 0x000000E7
    AddresArea_mod_32 = 232, // 0x000000E8
    AddresArea_mod_33 = 233, // 0x000000E9
    AddresArea_mod_34 = 234, // 0x000000EA
    AddresArea_mod_35 = 235, // 0x000000EB
    AddresArea_mod_36 = 236, // 0x000000EC
    AddresArea_mod_37 = 237, // 0x000000ED
    AddresArea_mod_38 = 238, // 0x000000EE
    /// <summary>
    /// mod_39 skips 239, which DBOnline holds, and mod_48 skips 249; do not assume the mod_ series
    /// is contiguous.
    /// </summary>
    AddresArea_mod_39 = 240, // 0x000000F0
    AddresArea_mod_40 = 241, // 0x000000F1
    AddresArea_mod_41 = 242, // 0x000000F2
    AddresArea_mod_42 = 243, // 0x000000F3
    AddresArea_mod_43 = 244, // 0x000000F4
    AddresArea_mod_44 = 245, // 0x000000F5
    AddresArea_mod_45 = 246, // 0x000000F6
    AddresArea_mod_46 = 247, // 0x000000F7
    AddresArea_mod_47 = 248, // 0x000000F8
    AddresArea_mod_48 = 250, // 0x000000FA
    AddresArea_mod_49 = 251, // 0x000000FB
    AddresArea_mod_50 = 252, // 0x000000FC
    AddresArea_mod_51 = 253, // 0x000000FD
    AddresArea_mod_52 = 254, // 0x000000FE
    AddresArea_mod_53 = 255, // 0x000000FF
    /// <summary>
    /// 256 does not fit in a byte, unlike every other value here.
    /// </summary>
    AddresArea_mod_54 = 256, // 0x00000100
  }
}
