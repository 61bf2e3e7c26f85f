/*
 * Declares the fixed numbers that the AGL4 class and its callers share, all as compile-time
 * constants on one part of a sealed partial class. The groups are: connection type numbers with a
 * one-bit mask per type; result codes split into a 16-bit class and a 16-bit number; and small
 * enumerations and flag words for link state, jobs, operating state, memory areas, data types,
 * alarms, redundancy, connection options and file access. Every error code built on a non-zero
 * ERROR_CLASS_ value is negative, because each of those class values has 0xff in its top byte.
 * Public const values are copied into every assembly that reads them when that assembly is
 * compiled, so changing a number here reaches other assemblies only after they are rebuilt. The
 * two static fields at the end are the only mutable state, and every AGL4 instance shares them.
 */
using Melrelio.AGLink.AGL4_Class;
using System;

namespace Melrelio.AGLink
{
  public sealed partial class AGL4
  {
    /// <summary>
    /// Private, so this 2048 is visible only inside AGL4 and its other partial declarations and
    /// cannot be relied on by outside callers. Because it is private and const, changing it needs
    /// only this assembly to be rebuilt.
    /// </summary>
    private const int MAX_DEFAULT_PATH_LENGTH = 2048;

    /// <summary>
    /// 256 is exactly the number of distinct values a byte can hold, 0 through 255. As a public
    /// const it is copied into callers at compile time, so a new value reaches another assembly
    /// only when that assembly is recompiled.
    /// </summary>
    public const int MAX_DEVICES = 256;
    /// <summary>
    /// 16 is a count. If it is used as an exclusive upper bound for zero-based numbering, the valid
    /// numbers are 0 through 15 and 16 itself is already out of range.
    /// </summary>
    public const int MAX_PLCS = 16;
    /// <summary>
    /// Sentinel set below every real type number, all of which are zero or positive. Never use it
    /// as a shift count when building a mask. C# keeps only the low five bits of an int shift
    /// count, so 1 &lt;&lt; -1 becomes 1 &lt;&lt; 31, which is int.MinValue and equals
    /// MASK_S7_SYMBOLIK, silently naming a real type.
    /// </summary>
    public const int TYPE_UNKNOWN = -1;
    /// <summary>
    /// Type numbers 0 through 23 form one unbroken run in declaration order, and the next number
    /// used is 29, so 24 through 28 name no type. Each number n has a MASK_ constant equal to 1
    /// &lt;&lt; n, so a set of types can be held in one int with one bit per type.
    /// </summary>
    public const int TYPE_S7CONN_IE = 0;
    public const int TYPE_S7_TCPIP = 1;
    public const int TYPE_S7_NL = 2;
    public const int TYPE_S7_NLPRO = 3;
    public const int TYPE_S7_NLUSB = 4;
    public const int TYPE_S7_SOFTING = 5;
    public const int TYPE_S7_CIF = 6;
    public const int TYPE_S7_MPI_SER = 7;
    public const int TYPE_S7_MPI_USB = 8;
    public const int TYPE_S7_TS_AT = 9;
    public const int TYPE_S7_TS_TAPI = 10;
    public const int TYPE_S7_PCCP = 11;
    public const int TYPE_S7_PPI = 12;
    public const int TYPE_S5_TCPIP = 13;
    public const int TYPE_S5_AS511 = 14;
    public const int TYPE_RK = 15;
    public const int TYPE_S7_TS_CAPI = 16;
    public const int TYPE_S7_NL50 = 17;
    public const int TYPE_S7_CIFX = 18;
    public const int TYPE_S7_RED_CONN = 19;
    public const int TYPE_RFC_1006 = 20;
    public const int TYPE_S7_TCPIP_TIA = 21;
    public const int TYPE_S5_ISO = 22;
    public const int TYPE_S7_ISO = 23;
    /// <summary>
    /// The last three type numbers, 29, 30 and 31, take the top three bit positions of an int mask.
    /// Bit 31 is the sign bit, which is why the mask for 31, MASK_S7_SYMBOLIK, is negative.
    /// </summary>
    public const int TYPE_S7_SINUMERIK = 29;
    public const int TYPE_S7_SYMBOLIK_TIA = 30;
    public const int TYPE_S7_SYMBOLIK = 31;

    /// <summary>
    /// 24 is one more than TYPE_S7_ISO (23), the top of the unbroken run of type numbers. A table
    /// of this size, indexed by type number, therefore has one slot for each of the numbers 0
    /// through 23.
    /// </summary>
    public const int MAX_PARA_TYPES = 24;

    /// <summary>
    /// Each MASK_ constant equals 1 shifted left by the TYPE_ number of the same suffix, but the
    /// masks are listed in a different order from the types. Combine masks with | and test them
    /// with &amp;. For example, MASK_S7_TCPIP | MASK_RFC_1006 is 0x100002; (0x100002 &amp;
    /// MASK_RFC_1006) != 0 is true, while the same test with MASK_S7_NL gives 0.
    /// </summary>
    public const int MASK_S7CONN_IE = 0x0001;
    public const int MASK_S7_TCPIP = 0x0002;
    /// <summary>
    /// 0x0200000 is 0x200000, which is bit 21 and matches TYPE_S7_TCPIP_TIA = 21. Leading zeros in
    /// these hex literals change no value, so read each mask by its significant digits, not by how
    /// many digits are written.
    /// </summary>
    public const int MASK_S7_TCPIP_TIA = 0x0200000;
    public const int MASK_S7_NL = 0x0004;
    /// <summary>
    /// 0x0020000 is bit 17 and matches TYPE_S7_NL50 = 17, even though it is listed next to
    /// MASK_S7_NL at bit 2. The order of this list is not bit order.
    /// </summary>
    public const int MASK_S7_NL50 = 0x0020000;
    public const int MASK_S7_NLPRO = 0x0008;
    public const int MASK_S7_NLUSB = 0x0010;
    public const int MASK_S7_SOFTING = 0x0020;
    public const int MASK_S7_CIF = 0x0040;
    /// <summary>
    /// 0x0040000 is bit 18, matching TYPE_S7_CIFX = 18, while the neighbouring MASK_S7_CIF is bit
    /// 6.
    /// </summary>
    public const int MASK_S7_CIFX = 0x0040000;
    public const int MASK_S7_MPI_SER = 0x0080;
    public const int MASK_S7_MPI_USB = 0x0100;
    public const int MASK_S7_TS_AT = 0x0200;
    public const int MASK_S7_TS_TAPI = 0x0400;
    /// <summary>
    /// 0x0010000 is bit 16, matching TYPE_S7_TS_CAPI = 16. It is the first mask above the low 16
    /// bits, so a ushort cannot hold this mask or any higher one.
    /// </summary>
    public const int MASK_S7_TS_CAPI = 0x0010000;
    public const int MASK_S7_PCCP = 0x0800;
    public const int MASK_S7_PPI = 0x1000;
    public const int MASK_S5_TCPIP = 0x2000;
    public const int MASK_S5_AS511 = 0x4000;
    public const int MASK_RK = 0x8000;
    /// <summary>
    /// 0x80000 is bit 19, matching TYPE_S7_RED_CONN = 19.
    /// </summary>
    public const int MASK_S7_RED_CONN = 0x80000;
    public const int MASK_RFC_1006 = 0x0100000;
    /// <summary>
    /// 0x400000 is bit 22 and the next mask, 0x0800000, is bit 23; these match TYPE_S5_ISO = 22 and
    /// TYPE_S7_ISO = 23.
    /// </summary>
    public const int MASK_S5_ISO = 0x400000;
    public const int MASK_S7_ISO = 0x0800000;
    /// <summary>
    /// 0x20000000 is bit 29, matching TYPE_S7_SINUMERIK = 29. Bits 24 through 28 belong to no mask,
    /// just as type numbers 24 through 28 belong to no type.
    /// </summary>
    public const int MASK_S7_SINUMERIK = 0x20000000;
    public const int MASK_S7_SYMBOLIK_TIA = 0x40000000;
    /// <summary>
    /// The literal 0x80000000 is larger than int.MaxValue, so C# types it as uint and the const int
    /// needs an unchecked cast. The result is bit 31, which is int.MinValue (-2147483648). Any mask
    /// that includes this bit is negative, so test membership with (mask &amp; MASK_S7_SYMBOLIK) !=
    /// 0, never with mask &gt; 0.
    /// </summary>
    public const int MASK_S7_SYMBOLIK = unchecked((int)0x80000000);

    /// <summary>
    /// 0xffff0000 also needs unchecked to fit an int, and becomes -65536. AND-ing a result with it
    /// keeps the upper 16 bits, which are the class. For example, AGL40_TIMEOUT &amp;
    /// ERROR_CLASS_MASK gives ERROR_CLASS_L5, and AGL40_PENDING (1) &amp; ERROR_CLASS_MASK gives 0,
    /// which is ERROR_CLASS_SUCCESS.
    /// </summary>
    public const int ERROR_CLASS_MASK = unchecked((int)0xffff0000);
    /// <summary>
    /// Keeps the low 16 bits, the number within a class, which is always between 0 and 65535. For
    /// AGL40_TIMEOUT, -720892 &amp; 0xffff is 4, its offset from ERROR_CLASS_L5. Numbers repeat
    /// across classes: AGL40_PARAMETER_ERROR and AGL40_INVALID_PACKET both give 1. A number alone
    /// therefore never identifies a code; check the class as well.
    /// </summary>
    public const int ERROR_NUMBER_MASK = 0xffff;

    /// <summary>
    /// Any result whose upper 16 bits are zero masks to this class, which includes both
    /// AGL40_SUCCESS and AGL40_PENDING. A test of (code &amp; ERROR_CLASS_MASK) ==
    /// ERROR_CLASS_SUCCESS therefore also accepts a pending result.
    /// </summary>
    public const int ERROR_CLASS_SUCCESS = 0;  // 0
    /// <summary>
    /// Each class value ORs 0xff000000 with a second byte shifted into bits 16 to 23. Here that
    /// gives 0xfff00000. The second byte tells the classes apart: 0xf0 for GLOBAL, 0xf1 through
    /// 0xf7 for L1 through L7, 0xf8 SYM, 0xf9 TIA, 0xfa SYMBOLIC, 0xfb SYMBOLIC_INTERNAL and 0xff
    /// INTERNAL. No class uses 0xfc through 0xfe.
    /// </summary>
    public const int ERROR_CLASS_GLOBAL = unchecked((int)(0xff000000 | 0x00f00000));  // -1048576
    public const int ERROR_CLASS_L1 = unchecked((int)(0xff000000 | 0x00f10000));  // -983040
    public const int ERROR_CLASS_L2 = unchecked((int)(0xff000000 | 0x00f20000));  // -917504
    public const int ERROR_CLASS_L3 = unchecked((int)(0xff000000 | 0x00f30000));  // -851968
    public const int ERROR_CLASS_L4 = unchecked((int)(0xff000000 | 0x00f40000));  // -786432
    public const int ERROR_CLASS_L5 = unchecked((int)(0xff000000 | 0x00f50000));  // -720896
    public const int ERROR_CLASS_L6 = unchecked((int)(0xff000000 | 0x00f60000));  // -655360
    public const int ERROR_CLASS_L7 = unchecked((int)(0xff000000 | 0x00f70000));  // -589824
    /// <summary>
    /// None of the codes declared in this part are built on ERROR_CLASS_SYM. The symbolic codes use
    /// ERROR_CLASS_SYMBOLIC (0xfa) and ERROR_CLASS_SYMBOLIC_INTERNAL (0xfb) instead, so a handler
    /// keyed on SYM matches none of them.
    /// </summary>
    public const int ERROR_CLASS_SYM = unchecked((int)(0xff000000 | 0x00f80000));  // -524288
    public const int ERROR_CLASS_TIA = unchecked((int)(0xff000000 | 0x00f90000));  // -458752
    public const int ERROR_CLASS_SYMBOLIC = unchecked((int)(0xff000000 | 0x00fa0000));  // -393216
    public const int ERROR_CLASS_SYMBOLIC_INTERNAL = unchecked((int)(0xff000000 | 0x00fb0000));  //-327680
    /// <summary>
    /// 0xffff0000 is the same bit pattern as ERROR_CLASS_MASK, so the mask constant also compares
    /// equal to this class. Neighbouring classes are 65536 apart, which is the size of the number
    /// field. So class + offset stays inside its class for offsets 0 through 0xffff. For example,
    /// ERROR_CLASS_GLOBAL + 0x10000 is exactly ERROR_CLASS_L1.
    /// </summary>
    public const int ERROR_CLASS_INTERNAL = unchecked((int)(0xff000000 | 0x00ff0000));  // -65536

    /// <summary>
    /// Zero and AGL40_PENDING are the only non-negative results declared among the AGL40_ codes
    /// built on classes. Every error code is negative, so the sign test code &lt; 0 separates
    /// errors from both of them without any masking.
    /// </summary>
    public const int AGL40_SUCCESS = 0;
    /// <summary>
    /// Has number 1 in ERROR_CLASS_SUCCESS. For a pending result, code &gt;= 0 is true while code
    /// == AGL40_SUCCESS is false, so compare the whole value when pending must be told apart from
    /// done.
    /// </summary>
    public const int AGL40_PENDING = 1;
    /// <summary>
    /// Offset 0 makes this code the same number as ERROR_CLASS_GLOBAL, so code ==
    /// ERROR_CLASS_GLOBAL matches only this one code. To ask whether a code belongs to the global
    /// class, compare (code &amp; ERROR_CLASS_MASK) with it instead. The global codes that follow
    /// use offsets 0 through 35 with no gap.
    /// </summary>
    public const int AGL40_FUNC_NOT_IMPLEMENTED = ERROR_CLASS_GLOBAL + 0;  // -1048576
    public const int AGL40_PARAMETER_ERROR = ERROR_CLASS_GLOBAL + 1;  // -1048575
    public const int AGL40_INVALID_DEV_NUMBER = ERROR_CLASS_GLOBAL + 2;  // -1048574
    public const int AGL40_INVALID_PLC_NUMBER = ERROR_CLASS_GLOBAL + 3;  // -1048573
    public const int AGL40_INVALID_PARA_TYPE = ERROR_CLASS_GLOBAL + 4;  // -1048572
    public const int AGL40_OUT_OF_MEMORY = ERROR_CLASS_GLOBAL + 5;  // -1048571
    public const int AGL40_DEVICE_OPEN = ERROR_CLASS_GLOBAL + 6;  // -1048570
    public const int AGL40_DEVICE_NOT_OPEN = ERROR_CLASS_GLOBAL + 7;  // -1048569
    public const int AGL40_JOB_REMOVED = ERROR_CLASS_GLOBAL + 8;  // -1048568
    public const int AGL40_INVALID_JOB = ERROR_CLASS_GLOBAL + 9;  // -1048567
    public const int AGL40_FUNC_NOT_SUPPORTED = ERROR_CLASS_GLOBAL + 10;  // -1048566
    public const int AGL40_ADAPTER_NOT_INIT = ERROR_CLASS_GLOBAL + 11;  // -1048565
    public const int AGL40_OUT_OF_CONNECTIONS = ERROR_CLASS_GLOBAL + 12;  // -1048564
    public const int AGL40_DEVICE_NOT_SUPPORTED = ERROR_CLASS_GLOBAL + 13;  // -1048563
    public const int AGL40_HARDWARE_NOT_FOUND = ERROR_CLASS_GLOBAL + 14;  // -1048562
    public const int AGL40_PARA_READ_ERROR = ERROR_CLASS_GLOBAL + 15;  // -1048561
    public const int AGL40_PARA_WRITE_ERROR = ERROR_CLASS_GLOBAL + 16;  // -1048560
    /// <summary>
    /// Differs from AGL40_TIMEOUT, which is in ERROR_CLASS_L5 with number 4. This one is GLOBAL
    /// number 17. A check for one does not catch the other.
    /// </summary>
    public const int AGL40_TIME_EXPIRED = ERROR_CLASS_GLOBAL + 17;  // -1048559
    public const int AGL40_WRONG_CHAR_ERROR = ERROR_CLASS_GLOBAL + 18;  // -1048558
    public const int AGL40_BUFF_TOO_SHORT = ERROR_CLASS_GLOBAL + 19;  // -1048557    
    public const int AGL40_FILE_NOT_FOUND = ERROR_CLASS_GLOBAL + 20;  // -1048556    
    public const int AGL40_CONFIG_ERROR = ERROR_CLASS_GLOBAL + 21;  // -1048555    
    public const int AGL40_DYN_DLL_ERROR = ERROR_CLASS_GLOBAL + 22;  // -1048554    
    public const int AGL40_FILE_NOT_CREATED = ERROR_CLASS_GLOBAL + 23;  // -1048553    
    public const int AGL40_NOTIFICATION_ALREADY_IN_USE = ERROR_CLASS_GLOBAL + 24;  // -1048552
    public const int AGL40_RUNNING_JOB_NOT_REMOVED = ERROR_CLASS_GLOBAL + 25;  // -1048551
    public const int AGL40_JOB_ALREADY_REMOVED = ERROR_CLASS_GLOBAL + 26;  // -1048550
    public const int AGL40_WLD_READ_ERROR = ERROR_CLASS_GLOBAL + 27;  // -1048549
    public const int AGL40_WLD_WRITE_ERROR = ERROR_CLASS_GLOBAL + 28;  // -1048548
    public const int AGL40_WLD_INVALID_STRUCTURE = ERROR_CLASS_GLOBAL + 29;  // -1048547
    public const int AGL40_WLD_MULTIPLE_BLOCK = ERROR_CLASS_GLOBAL + 30;  // -1048546
    public const int AGL40_REENTRANCY_ERROR = ERROR_CLASS_GLOBAL + 31;  // -1048545
    public const int AGL40_FUNC_REMOVED = ERROR_CLASS_GLOBAL + 32;  // -1048544
    public const int AGL40_PARA_APPLY_ERROR = ERROR_CLASS_GLOBAL + 33;  // -1048543
    public const int AGL40_INVALID_HANDLE = ERROR_CLASS_GLOBAL + 34;  // -1048542
    /// <summary>
    /// Offset 35 is the last global code. The next free global offset is 36, and any new code
    /// should take a value that no existing name uses. C# does not reject two const declarations
    /// with the same value.
    /// </summary>
    public const int AGL40_INVALID_DEV_TYPE = ERROR_CLASS_GLOBAL + 35;  // -1048541

    /// <summary>
    /// As in the global group, the first L5 code has offset 0 and is numerically equal to
    /// ERROR_CLASS_L5 itself. The L5 numbers run from 0 through 77 with no gap.
    /// </summary>
    public const int AGL40_NO_QUEUE = ERROR_CLASS_L5 + 0;  // -720896
    public const int AGL40_INVALID_PACKET = ERROR_CLASS_L5 + 1;  // -720895
    public const int AGL40_NOT_CONNECTED = ERROR_CLASS_L5 + 2;  // -720894
    public const int AGL40_CONNECTION_CLOSED = ERROR_CLASS_L5 + 3;  // -720893
    /// <summary>
    /// Worked decode: -720892 &amp; ERROR_CLASS_MASK is -720896, which is ERROR_CLASS_L5, and
    /// -720892 &amp; ERROR_NUMBER_MASK is 4. So the raw value is this constant and not
    /// AGL40_TIME_EXPIRED, which lies in the global class.
    /// </summary>
    public const int AGL40_TIMEOUT = ERROR_CLASS_L5 + 4;  // -720892
    public const int AGL40_WRONG_KONTEXT = ERROR_CLASS_L5 + 5;  // -720891
    public const int AGL40_PLC_MEMORY_ERROR = ERROR_CLASS_L5 + 6;  // -720890
    public const int AGL40_WRONG_OP_STATE = ERROR_CLASS_L5 + 7;  // -720889
    public const int AGL40_WRONG_ADDRESS = ERROR_CLASS_L5 + 8;  // -720888
    public const int AGL40_INVALID_MODE_ERROR = ERROR_CLASS_L5 + 9;  // -720887
    public const int AGL40_NO_DATA_ERROR = ERROR_CLASS_L5 + 10;  // -720886
    public const int AGL40_PLC_PRIORITY_CLASS_ERROR = ERROR_CLASS_L5 + 11;  // -720885
    public const int AGL40_EMPTY_BLOCK_LIST = ERROR_CLASS_L5 + 12;  // -720884
    public const int AGL40_PLC_BLOCKSIZE_ERROR = ERROR_CLASS_L5 + 13;  // -720883
    public const int AGL40_INVALID_BLOCK_NUMBER = ERROR_CLASS_L5 + 14;  // -720882
    public const int AGL40_PROTECT_ERROR = ERROR_CLASS_L5 + 15;  // -720881
    public const int AGL40_UNKNOWN_SZL_ID = ERROR_CLASS_L5 + 16;  // -720880
    public const int AGL40_UNKNOWN_SZL_INDEX = ERROR_CLASS_L5 + 17;  // -720879
    public const int AGL40_NO_INFORMATION = ERROR_CLASS_L5 + 18;  // -720878
    public const int AGL40_UNKNOWN_PLC_ERROR = ERROR_CLASS_L5 + 19;  // -720877
    public const int AGL40_HARDWARE_ERROR = ERROR_CLASS_L5 + 20;  // -720876
    public const int AGL40_OBJECT_ACCESS_NOT_ALLOWED = ERROR_CLASS_L5 + 21;  // -720875
    public const int AGL40_CONTEXT_NOT_SUPPORTED = ERROR_CLASS_L5 + 22;  // -720874
    public const int AGL40_TYPE_NOT_SUPPORTED = ERROR_CLASS_L5 + 23;  // -720873
    public const int AGL40_PDU_ERROR = ERROR_CLASS_L5 + 24;  // -720872
    public const int AGL40_NO_PLC_START = ERROR_CLASS_L5 + 25;  // -720871
    public const int AGL40_NO_PLC_RESUME = ERROR_CLASS_L5 + 26;  // -720870
    public const int AGL40_DISCONNECT_REQUEST = ERROR_CLASS_L5 + 27;  // -720869
    /// <summary>
    /// Decoding a raw value by subtraction works as well as masking: -720868 - ERROR_CLASS_L5 =
    /// -720868 + 720896 = 28, which is the offset of this code.
    /// </summary>
    public const int AGL40_PLC_NOT_FOUND = ERROR_CLASS_L5 + 28;  // -720868
    public const int AGL40_DATA_TOO_LONG = ERROR_CLASS_L5 + 29;  // -720867
    public const int AGL40_PLCFUNC_NOT_SUPPORTED = ERROR_CLASS_L5 + 30;  // -720866
    public const int AGL40_WRONG_PASSWORD = ERROR_CLASS_L5 + 31;  // -720865
    public const int AGL40_LEGITIMATION_ALREADY_ENTERED = ERROR_CLASS_L5 + 32;  // -720864
    public const int AGL40_LEGITIMATION_ALREADY_RELEASED = ERROR_CLASS_L5 + 33;  // -720863
    public const int AGL40_PASSWORD_NOT_REQUIRED = ERROR_CLASS_L5 + 34;  // -720862
    public const int AGL40_CYCL_VAR_DEF_WRONG = ERROR_CLASS_L5 + 35;  // -720861
    public const int AGL40_CYCL_JOB_DOES_NOT_EXIST = ERROR_CLASS_L5 + 36;  // -720860
    public const int AGL40_CYCL_INVALID_JOB_STATE = ERROR_CLASS_L5 + 37;  // -720859
    public const int AGL40_CYCL_INVALID_CYCLE_TIME = ERROR_CLASS_L5 + 38;  // -720858
    public const int AGL40_CYCL_NO_ADD_JOB_POSSIBLE = ERROR_CLASS_L5 + 39;  // -720857
    public const int AGL40_CYCL_JOBFUNC_NOT_POSSIBLE = ERROR_CLASS_L5 + 40;  // -720856
    public const int AGL40_CYCL_OVERLOAD_ABORT = ERROR_CLASS_L5 + 41;  // -720855
    public const int AGL40_CYCL_NO_MORE_DATA = ERROR_CLASS_L5 + 42;  // -720854
    public const int AGL40_WRONG_TIME_FORMAT = ERROR_CLASS_L5 + 43;  // -720853
    public const int AGL40_UNKNOWN_PI_NAME = ERROR_CLASS_L5 + 44;  // -720852
    public const int AGL40_FILETRANSFER_ABORTED = ERROR_CLASS_L5 + 45;  // -720851
    public const int AGL40_PDUSIZE_ERROR = ERROR_CLASS_L5 + 46;  // -720850
    public const int AGL40_NO_H_PLC_FOUND = ERROR_CLASS_L5 + 47;  // -720849
    public const int AGL40_DATA_NOT_CHANGED = ERROR_CLASS_L5 + 48;  // -720848
    public const int AGL40_DATA_CORRUPT = ERROR_CLASS_L5 + 49;  // -720847
    public const int AGL40_WRONG_PARA_SIZE_OR_TYPE = ERROR_CLASS_L5 + 50;  // -720846
    public const int AGL40_WRONG_PARA_VALUE = ERROR_CLASS_L5 + 51;  // -720845
    public const int AGL40_PARA_NOT_CHANGEABLE = ERROR_CLASS_L5 + 52;  // -720844
    public const int AGL40_PARA_READ_ONLY = ERROR_CLASS_L5 + 53;  // -720843
    public const int AGL40_WRONG_VAR_SIZE = ERROR_CLASS_L5 + 54;  // -720842
    public const int AGL40_ARRAY_INDEX_DOES_NOT_EXIST = ERROR_CLASS_L5 + 55;  // -720841
    public const int AGL40_PARA_DOES_NOT_EXIST = ERROR_CLASS_L5 + 56;  // -720840
    public const int AGL40_DISCONNECT_ERROR = ERROR_CLASS_L5 + 57;  // -720839
    public const int AGL40_NCK_TRANSFER_AND_EXECUTE_ABORTED = ERROR_CLASS_L5 + 58;  // -720838
    public const int AGL40_INVALID_REQUEST_SET = ERROR_CLASS_L5 + 59;  // -720837
    /// <summary>
    /// Offsets 60 through 77 continue the same L5 sequence without a break. A new L5 code should
    /// take offset 78 or above, so that no two names share one value.
    /// </summary>
    public const int AGL40_LIB_SSL_NOT_FOUND = ERROR_CLASS_L5 + 60;  // -720836
    public const int AGL40_LIB_SSL_NOT_LOADED = ERROR_CLASS_L5 + 61;  // -720835
    public const int AGL40_NOT_ALL_SSL_FUNCS_FOUND = ERROR_CLASS_L5 + 62;  // -720834
    public const int AGL40_LIB_CRYPTO_NOT_LOADED = ERROR_CLASS_L5 + 63;  // -720833
    public const int AGL40_NOT_ALL_CRYPTO_FUNCS_FOUND = ERROR_CLASS_L5 + 64;  // -720832
    public const int AGL40_INVALID_SSL_VERSION_FOUND = ERROR_CLASS_L5 + 65;  // -720831
    public const int AGL40_COULD_NOT_INIT_SSL = ERROR_CLASS_L5 + 66;  // -720830
    public const int AGL40_NO_SECURE_COMMUNICATION = ERROR_CLASS_L5 + 67;  // -720829
    public const int AGL40_ONLY_SECURE_COMMUNICATION = ERROR_CLASS_L5 + 68;  // -720828
    /// <summary>
    /// DER and PEM are the standard binary and Base64-text encodings for certificates. These four
    /// codes are offsets 69 through 72 and keep the opening and reading steps apart for each
    /// encoding.
    /// </summary>
    public const int AGL40_ERROR_OPENING_DER_FILE = ERROR_CLASS_L5 + 69;  // -720827
    public const int AGL40_ERROR_READING_DER_FILE = ERROR_CLASS_L5 + 70;  // -720826
    public const int AGL40_ERROR_OPENING_PEM_FILE = ERROR_CLASS_L5 + 71;  // -720825
    public const int AGL40_ERROR_READING_PEM_FILE = ERROR_CLASS_L5 + 72;  // -720824
    public const int AGL40_ERROR_NOT_A_VALID_BUFFER = ERROR_CLASS_L5 + 73;  // -720823
    public const int AGL40_ERROR_IN_CERT_STORE = ERROR_CLASS_L5 + 74;  // -720822
    public const int AGL40_ERROR_UNTRUSTED_CERTIFICATE = ERROR_CLASS_L5 + 75;  // -720821
    public const int AGL40_OS_NOT_SUPPORTED_BY_LIB_SSL = ERROR_CLASS_L5 + 76;  // -720820
    /// <summary>
    /// Offset 77, -720819, is the highest L5 code declared. Everything from 78 to 0xffff in this
    /// class has no name.
    /// </summary>
    public const int AGL40_SSL_ALREADY_DELETED = ERROR_CLASS_L5 + 77;  // -720819

    /// <summary>
    /// Only two codes use ERROR_CLASS_L4: offsets 0 and 1, giving -786432 and -786431. The first is
    /// again numerically equal to the class value itself.
    /// </summary>
    public const int AGL40_L4_ERROR = ERROR_CLASS_L4 + 0;
    public const int AGL40_NO_SEND_BUFFER = ERROR_CLASS_L4 + 1;

    /// <summary>
    /// L3 lies 65536 above L2 and 65536 below L4. Its seven codes use offsets 0 through 6 in order.
    /// </summary>
    public const int AGL40_ERROR_READING_DEVINFO = ERROR_CLASS_L3 + 0;  // -851968
    public const int AGL40_ERROR_READING_BUSPARAS = ERROR_CLASS_L3 + 1;  // -851967
    public const int AGL40_ERROR_WRITING_BUSPARAS = ERROR_CLASS_L3 + 2;  // -851966    
    public const int AGL40_ERROR_NO_RESOURCES = ERROR_CLASS_L3 + 3;  // -851965    
    public const int AGL40_ERROR_INVALID_DEVICE = ERROR_CLASS_L3 + 4;  // -851964    
    public const int AGL40_ERROR_ADAPTER_NOT_FOUND = ERROR_CLASS_L3 + 5;  // -851963    
    public const int AGL40_ERROR_DRIVER_NOT_FOUND = ERROR_CLASS_L3 + 6;  // -851962

    /// <summary>
    /// The low L2 offsets have gaps: 0, 1 and 2, then 4, then 6 through 11, with 3 and 5 unnamed.
    /// An L2 result carrying such a number matches none of these constants, so a switch over them
    /// needs a default branch.
    /// </summary>
    public const int AGL40_ERROR_OWN_ADDRESS = ERROR_CLASS_L2 + 0;  // -917504
    public const int AGL40_ERROR_WRONG_HSA = ERROR_CLASS_L2 + 1;  // -917503
    public const int AGL40_ERROR_NOT_IN_RING = ERROR_CLASS_L2 + 2;  // -917502
    public const int AGL40_ERROR_WRONG_PAKET = ERROR_CLASS_L2 + 4;  // -917500
    public const int AGL40_ERROR_UNKNOWN_ADAP_ERR = ERROR_CLASS_L2 + 6;  // -917498
    public const int AGL40_ERROR_UNKNOWN_DRIVER_ERR = ERROR_CLASS_L2 + 7;  // -917497
    public const int AGL40_ERROR_ADAPTER_REMOVED = ERROR_CLASS_L2 + 8;  // -917496
    /// <summary>
    /// This code differs from AGL40_MODEM_REMOVED in ERROR_CLASS_L1. The two values are -917495 and
    /// -983028, so match the exact constant and not the name stem.
    /// </summary>
    public const int AGL40_ERROR_MODEM_REMOVED = ERROR_CLASS_L2 + 9;  // -917495
    public const int AGL40_NO_DIRECT_PLC = ERROR_CLASS_L2 + 10;  // -917494
    public const int AGL40_ERROR_SET_SOCKET_OPTION = ERROR_CLASS_L2 + 11;  // -917493

    /// <summary>
    /// A second L2 block starts at offset 0x313 (787). Its members are 0x313, 0x314, 0x315, 0x31a,
    /// 0x31c, 0x31d, 0x31e and 0x337. Worked through: ERROR_CLASS_L2 (-917504) + 0x31a (794) =
    /// -916710.
    /// </summary>
    public const int AGL40_ERROR_WRONG_MPI_SPEED = ERROR_CLASS_L2 + 0x313;  // -916717
    public const int AGL40_ERROR_HSA = ERROR_CLASS_L2 + 0x314;  // -916716
    public const int AGL40_ERROR_DUP_ADDRESS = ERROR_CLASS_L2 + 0x315;  // -916715            
    public const int AGL40_ERROR_NO_MORE_DEVICE = ERROR_CLASS_L2 + 0x31a;  // -916710
    public const int AGL40_ERROR_BUS_FAILURE_1 = ERROR_CLASS_L2 + 0x31c;  // -916708
    public const int AGL40_ERROR_BUS_FAILURE_2 = ERROR_CLASS_L2 + 0x31d;  // -916707
    public const int AGL40_ERROR_NO_BUSPARA_TELEGRAMM = ERROR_CLASS_L2 + 0x31e;  // -916706    
    /// <summary>
    /// 0x337 (823) stands apart from the 0x313 to 0x31e cluster; it is 0x19, or 25, past the
    /// cluster's end at 0x31e.
    /// </summary>
    public const int AGL40_ERROR_NO_LEGITIMATION = ERROR_CLASS_L2 + 0x337;  // -916681    

    /// <summary>
    /// Marks the start of a third L2 block at offset 0x400 (1024). It has the same value as
    /// AGL40_ERROR_PCAP_DLL_NOT_FOUND, so a result equal to this base reads as that error and is
    /// not a separate outcome.
    /// </summary>
    public const int ERROR_BASE_PCAP = ERROR_CLASS_L2 + 0x400;  // -916480 

    /// <summary>
    /// The fifteen codes from here run from 0x400 through 0x40e with no gaps. The position of a
    /// code within the block is code - ERROR_BASE_PCAP; for AGL40_ERROR_IN_PCAP_DISPATCH that is
    /// 0x408 - 0x400 = 8.
    /// </summary>
    public const int AGL40_ERROR_PCAP_DLL_NOT_FOUND = ERROR_CLASS_L2 + 0x400;  // -916480
    public const int AGL40_ERROR_PCAP_FUNC_NOT_FOUND = ERROR_CLASS_L2 + 0x401;  // -916479               
    public const int AGL40_ERROR_NO_PCAP_ADAPTER_FOUND = ERROR_CLASS_L2 + 0x402;  // -916478            
    public const int AGL40_ERROR_PCAP_ADAPTER_NOT_FOUND = ERROR_CLASS_L2 + 0x403;  // -916477            
    public const int AGL40_ERROR_IN_PCAP_COMPILE = ERROR_CLASS_L2 + 0x404;  // -916476            
    public const int AGL40_ERROR_IN_PCAP_SET_FILTER = ERROR_CLASS_L2 + 0x405;  // -916475           
    public const int AGL40_ERROR_IN_PCAP_OPEN_LIVE = ERROR_CLASS_L2 + 0x406;  // -916474            
    public const int AGL40_ERROR_IN_PCAP_SENDPACKET = ERROR_CLASS_L2 + 0x407;  // -916473           
    public const int AGL40_ERROR_IN_PCAP_DISPATCH = ERROR_CLASS_L2 + 0x408;  // -916472            
    public const int AGL40_ERROR_IN_PCAP_NEXT_EX = ERROR_CLASS_L2 + 0x409;  // -916471             
    public const int AGL40_ERROR_HELPER_DLL_NOT_FOUND = ERROR_CLASS_L2 + 0x40a;  // -916470          
    public const int AGL40_ERROR_HELPER_FUNC_NOT_FOUND = ERROR_CLASS_L2 + 0x40b;  // -916469         
    public const int AGL40_ERROR_IN_HELPER_FUNC_CALL = ERROR_CLASS_L2 + 0x40c;  // -916468           
    /// <summary>
    /// This code differs from AGL40_OUT_OF_MEMORY, which is GLOBAL offset 5. This one is L2 offset
    /// 0x40d, so a check for either memory code does not cover the other.
    /// </summary>
    public const int AGL40_ERROR_NO_MEMORY = ERROR_CLASS_L2 + 0x40d;  // -916467           
    /// <summary>
    /// 0x40e (1038) ends the block. Offsets above it, and those between 0x337 and 0x400, have no L2
    /// name.
    /// </summary>
    public const int AGL40_ERROR_WRONG_ADAPTER_HARDWARE = ERROR_CLASS_L2 + 0x40e;  // -916466




    /// <summary>
    /// ERROR_CLASS_L1 sits right above the global class: -983040 - (-1048576) = 65536. Its codes
    /// use offsets 0 through 17 with no gap.
    /// </summary>
    public const int AGL40_ERROR_PORT_IN_USE = ERROR_CLASS_L1 + 0;  // -983040
    public const int AGL40_MODEM_NOT_FOUND = ERROR_CLASS_L1 + 1;  // -983039
    public const int AGL40_MODEM_NOT_ONHOOK = ERROR_CLASS_L1 + 2;  // -983038
    public const int AGL40_MODEM_NOT_OFFHOOK = ERROR_CLASS_L1 + 3;  // -983037
    public const int AGL40_MODEM_ERROR_BASE_INIT = ERROR_CLASS_L1 + 4;  // -983036    
    public const int AGL40_MODEM_ERROR_INIT1 = ERROR_CLASS_L1 + 5;  // -983035    
    public const int AGL40_MODEM_ERROR_INIT2 = ERROR_CLASS_L1 + 6;  // -983034    
    public const int AGL40_MODEM_ERROR_INIT3 = ERROR_CLASS_L1 + 7;  // -983033    
    public const int AGL40_MODEM_ERROR_INIT4 = ERROR_CLASS_L1 + 8;  // -983032    
    public const int AGL40_MODEM_ERROR_DIALTYPE = ERROR_CLASS_L1 + 9;  // -983031    
    public const int AGL40_MODEM_ERROR_DIALTONE = ERROR_CLASS_L1 + 10;  // -983030    
    public const int AGL40_MODEM_ERROR_AUTOANSWER = ERROR_CLASS_L1 + 11;  // -983029    
    /// <summary>
    /// This L1 code is not AGL40_ERROR_MODEM_REMOVED, which is L2 offset 9. The two are 65533 apart
    /// (-983028 versus -917495), and each class test selects only its own one.
    /// </summary>
    public const int AGL40_MODEM_REMOVED = ERROR_CLASS_L1 + 12;  // -983028
    public const int AGL40_MODEM_NO_CONNECTION = ERROR_CLASS_L1 + 13;  // -983027    
    public const int AGL40_MODEM_INVALID_USER = ERROR_CLASS_L1 + 14;  // -983026
    public const int AGL40_MODEM_INVALID_PASSWORD = ERROR_CLASS_L1 + 15;  // -983025
    public const int AGL40_MODEM_CALLBACK_NUMBER_ERR = ERROR_CLASS_L1 + 16;  // -983024
    public const int AGL40_MODEM_DIALING_ERR = ERROR_CLASS_L1 + 17;  // -983023


    /// <summary>
    /// The codes in ERROR_CLASS_SYMBOLIC have no decimal annotation, so each value is found by
    /// adding its offset. For example, AGL40_SYMBOLIC_PATH_INVALID is -393216 + 7 = -393209.
    /// Offsets 0 through 29 run without a break, and the next group starts at 80.
    /// </summary>
    public const int AGL40_SYMBOLIC_NOT_APPLICABLE = ERROR_CLASS_SYMBOLIC + 0;
    public const int AGL40_SYMBOLIC_ACCESS_INVALID_ELEMENT = ERROR_CLASS_SYMBOLIC + 1;
    public const int AGL40_SYMBOLIC_ACCESS_BUFFER_TOO_SMALL = ERROR_CLASS_SYMBOLIC + 2;
    public const int AGL40_SYMBOLIC_ACCESS_BUFFER_INVALID_S5TIME_VALUE = ERROR_CLASS_SYMBOLIC + 3;
    public const int AGL40_SYMBOLIC_ACCESS_BUFFER_INVALID_S5TIME_BASE = ERROR_CLASS_SYMBOLIC + 4;
    public const int AGL40_SYMBOLIC_ACCESS_BUFFER_INVALID_S7_COUNTER_VALUE = ERROR_CLASS_SYMBOLIC + 5;
    public const int AGL40_SYMBOLIC_PATH_MISSING_EXPANDED_INDEX = ERROR_CLASS_SYMBOLIC + 6;
    public const int AGL40_SYMBOLIC_PATH_INVALID = ERROR_CLASS_SYMBOLIC + 7;
    public const int AGL40_SYMBOLIC_PATH_END_REACHED = ERROR_CLASS_SYMBOLIC + 8;
    public const int AGL40_SYMBOLIC_PATH_UNKNOWN_FIELD = ERROR_CLASS_SYMBOLIC + 9;
    public const int AGL40_SYMBOLIC_UNKNOWN_CHILD = ERROR_CLASS_SYMBOLIC + 10;
    public const int AGL40_SYMBOLIC_ARRAY_IS_NO_VALUE_TYPE = ERROR_CLASS_SYMBOLIC + 11;
    public const int AGL40_SYMBOLIC_ARRAY_INDEX_MISSING  = ERROR_CLASS_SYMBOLIC + 12;
    public const int AGL40_SYMBOLIC_ARRAY_INDEX_INVALID  = ERROR_CLASS_SYMBOLIC + 13;
    public const int AGL40_SYMBOLIC_ARRAY_INDEX_NOT_ALLOWED  = ERROR_CLASS_SYMBOLIC + 14;
    public const int AGL40_SYMBOLIC_ARRAY_RANGE_NOT_ALLOWED  = ERROR_CLASS_SYMBOLIC + 15;
    public const int AGL40_SYMBOLIC_ARRAY_RANGE_INVALID  = ERROR_CLASS_SYMBOLIC + 16;
    public const int AGL40_SYMBOLIC_UDT_HAS_NO_BASE_TYPE  = ERROR_CLASS_SYMBOLIC + 17;
    public const int AGL40_SYMBOLIC_UNKNOWN_ERROR_CODE  = ERROR_CLASS_SYMBOLIC + 18;
    public const int AGL40_SYMBOLIC_WRONG_SYMBOL_ID  = ERROR_CLASS_SYMBOLIC + 19;
    public const int AGL40_SYMBOLIC_ITEM_ACCESS_DENIED  = ERROR_CLASS_SYMBOLIC + 20;
    public const int AGL40_SYMBOLIC_READ_ONLY_ITEM  = ERROR_CLASS_SYMBOLIC + 21;
    public const int AGL40_SYMBOLIC_PARTIAL_ERRORS  = ERROR_CLASS_SYMBOLIC + 22;
    public const int AGL40_SYMBOLIC_NOT_AN_INSTANCE  = ERROR_CLASS_SYMBOLIC + 23;
    public const int AGL40_SYMBOLIC_WRONG_SYMBOL_ID_PATH  = ERROR_CLASS_SYMBOLIC + 24;
    public const int AGL40_SYMBOLIC_SYMBOLIC_WRONG_AREA  = ERROR_CLASS_SYMBOLIC + 25;
    public const int AGL40_SYMBOLIC_WRONG_VALUE_RANGE  = ERROR_CLASS_SYMBOLIC + 26;
    public const int AGL40_SYMBOLIC_PLC_CANT_DELIVER  = ERROR_CLASS_SYMBOLIC + 27;
    public const int AGL40_SYMBOLIC_PLC_OBJECT_DOES_NOT_EXISTS  = ERROR_CLASS_SYMBOLIC + 28;
    public const int AGL40_SYMBOLIC_PLC_TYPE_INFO_MISSING  = ERROR_CLASS_SYMBOLIC + 29;
    /// <summary>
    /// Offsets 80 through 84 form a small group. Offsets 30 through 79 and 85 through 98 have no
    /// name.
    /// </summary>
    public const int AGL40_SYMBOLIC_INVALID_DATABLOCK  = ERROR_CLASS_SYMBOLIC + 80;
    public const int AGL40_SYMBOLIC_DATABLOCK_IS_OPTIMIZED  = ERROR_CLASS_SYMBOLIC + 81;
    public const int AGL40_SYMBOLIC_INVALID_TAG  = ERROR_CLASS_SYMBOLIC + 82;
    public const int AGL40_SYMBOLIC_START_ADDRESS_TOO_BIG  = ERROR_CLASS_SYMBOLIC + 83;
    public const int AGL40_SYMBOLIC_NOT_ALLOWED_SYMBOLIC_ACCESS = ERROR_CLASS_SYMBOLIC + 84;
    /// <summary>
    /// Offset 99 is the internal error without a number. The numbered ones that follow put
    /// INTERNAL_ERROR_n at offset 100 + n, so each suffix is 100 below its offset.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR = ERROR_CLASS_SYMBOLIC + 99;
    /// <summary>
    /// Worked example of the numbering rule: INTERNAL_ERROR_42 is ERROR_CLASS_SYMBOLIC + 142 =
    /// -393216 + 142 = -393074. The rule covers suffixes 0 through 152 (offsets 100 through 252),
    /// except where a descriptive name takes the slot.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_0 = ERROR_CLASS_SYMBOLIC + 100;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_1 = ERROR_CLASS_SYMBOLIC + 101;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_2 = ERROR_CLASS_SYMBOLIC + 102;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_3 = ERROR_CLASS_SYMBOLIC + 103;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_4 = ERROR_CLASS_SYMBOLIC + 104;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_5 = ERROR_CLASS_SYMBOLIC + 105;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_6 = ERROR_CLASS_SYMBOLIC + 106;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_7 = ERROR_CLASS_SYMBOLIC + 107;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_8 = ERROR_CLASS_SYMBOLIC + 108;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_9 = ERROR_CLASS_SYMBOLIC + 109;
    /// <summary>
    /// Under the numbering rule, offset 110 would be INTERNAL_ERROR_10, but it carries a
    /// descriptive name instead; offsets 116 through 118 do the same below. Searching by name for
    /// INTERNAL_ERROR_10, _16, _17 or _18 finds nothing.
    /// </summary>
    public const int AGL40_SYMBOLIC_FILE_READ_ERROR = ERROR_CLASS_SYMBOLIC + 110;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_11 = ERROR_CLASS_SYMBOLIC + 111;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_12 = ERROR_CLASS_SYMBOLIC + 112;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_13 = ERROR_CLASS_SYMBOLIC + 113;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_14 = ERROR_CLASS_SYMBOLIC + 114;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_15 = ERROR_CLASS_SYMBOLIC + 115;
    /// <summary>
    /// Offsets 116 through 118 have names about project files. After them the INTERNAL_ERROR_n
    /// pattern resumes with suffix 19 at offset 119.
    /// </summary>
    public const int AGL40_SYMBOLIC_PROJECT_FILE_NOT_FOUND = ERROR_CLASS_SYMBOLIC + 116;
    public const int AGL40_SYMBOLIC_PROJECT_FILE_UNSUPPORTED_EXTENSION = ERROR_CLASS_SYMBOLIC + 117;
    public const int AGL40_SYMBOLIC_PROJECT_FOLDER_MISSING = ERROR_CLASS_SYMBOLIC + 118;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_19 = ERROR_CLASS_SYMBOLIC + 119;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_20 = ERROR_CLASS_SYMBOLIC + 120;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_21 = ERROR_CLASS_SYMBOLIC + 121;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_22 = ERROR_CLASS_SYMBOLIC + 122;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_23 = ERROR_CLASS_SYMBOLIC + 123;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_24 = ERROR_CLASS_SYMBOLIC + 124;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_25 = ERROR_CLASS_SYMBOLIC + 125;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_26 = ERROR_CLASS_SYMBOLIC + 126;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_27 = ERROR_CLASS_SYMBOLIC + 127;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_28 = ERROR_CLASS_SYMBOLIC + 128;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_29 = ERROR_CLASS_SYMBOLIC + 129;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_30 = ERROR_CLASS_SYMBOLIC + 130;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_31 = ERROR_CLASS_SYMBOLIC + 131;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_32 = ERROR_CLASS_SYMBOLIC + 132;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_33 = ERROR_CLASS_SYMBOLIC + 133;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_34 = ERROR_CLASS_SYMBOLIC + 134;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_35 = ERROR_CLASS_SYMBOLIC + 135;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_36 = ERROR_CLASS_SYMBOLIC + 136;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_37 = ERROR_CLASS_SYMBOLIC + 137;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_38 = ERROR_CLASS_SYMBOLIC + 138;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_39 = ERROR_CLASS_SYMBOLIC + 139;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_40 = ERROR_CLASS_SYMBOLIC + 140;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_41 = ERROR_CLASS_SYMBOLIC + 141;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_42 = ERROR_CLASS_SYMBOLIC + 142;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_43 = ERROR_CLASS_SYMBOLIC + 143;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_44 = ERROR_CLASS_SYMBOLIC + 144;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_45 = ERROR_CLASS_SYMBOLIC + 145;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_46 = ERROR_CLASS_SYMBOLIC + 146;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_47 = ERROR_CLASS_SYMBOLIC + 147;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_48 = ERROR_CLASS_SYMBOLIC + 148;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_49 = ERROR_CLASS_SYMBOLIC + 149;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_50 = ERROR_CLASS_SYMBOLIC + 150;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_51 = ERROR_CLASS_SYMBOLIC + 151;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_52 = ERROR_CLASS_SYMBOLIC + 152;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_53 = ERROR_CLASS_SYMBOLIC + 153;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_54 = ERROR_CLASS_SYMBOLIC + 154;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_55 = ERROR_CLASS_SYMBOLIC + 155;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_56 = ERROR_CLASS_SYMBOLIC + 156;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_57 = ERROR_CLASS_SYMBOLIC + 157;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_58 = ERROR_CLASS_SYMBOLIC + 158;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_59 = ERROR_CLASS_SYMBOLIC + 159;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_60 = ERROR_CLASS_SYMBOLIC + 160;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_61 = ERROR_CLASS_SYMBOLIC + 161;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_62 = ERROR_CLASS_SYMBOLIC + 162;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_63 = ERROR_CLASS_SYMBOLIC + 163;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_64 = ERROR_CLASS_SYMBOLIC + 164;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_65 = ERROR_CLASS_SYMBOLIC + 165;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_66 = ERROR_CLASS_SYMBOLIC + 166;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_67 = ERROR_CLASS_SYMBOLIC + 167;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_68 = ERROR_CLASS_SYMBOLIC + 168;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_69 = ERROR_CLASS_SYMBOLIC + 169;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_70 = ERROR_CLASS_SYMBOLIC + 170;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_71 = ERROR_CLASS_SYMBOLIC + 171;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_72 = ERROR_CLASS_SYMBOLIC + 172;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_73 = ERROR_CLASS_SYMBOLIC + 173;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_74 = ERROR_CLASS_SYMBOLIC + 174;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_75 = ERROR_CLASS_SYMBOLIC + 175;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_76 = ERROR_CLASS_SYMBOLIC + 176;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_77 = ERROR_CLASS_SYMBOLIC + 177;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_78 = ERROR_CLASS_SYMBOLIC + 178;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_79 = ERROR_CLASS_SYMBOLIC + 179;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_80 = ERROR_CLASS_SYMBOLIC + 180;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_81 = ERROR_CLASS_SYMBOLIC + 181;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_82 = ERROR_CLASS_SYMBOLIC + 182;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_83 = ERROR_CLASS_SYMBOLIC + 183;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_84 = ERROR_CLASS_SYMBOLIC + 184;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_85 = ERROR_CLASS_SYMBOLIC + 185;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_86 = ERROR_CLASS_SYMBOLIC + 186;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_87 = ERROR_CLASS_SYMBOLIC + 187;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_88 = ERROR_CLASS_SYMBOLIC + 188;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_89 = ERROR_CLASS_SYMBOLIC + 189;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_90 = ERROR_CLASS_SYMBOLIC + 190;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_91 = ERROR_CLASS_SYMBOLIC + 191;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_92 = ERROR_CLASS_SYMBOLIC + 192;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_93 = ERROR_CLASS_SYMBOLIC + 193;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_94 = ERROR_CLASS_SYMBOLIC + 194;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_95 = ERROR_CLASS_SYMBOLIC + 195;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_96 = ERROR_CLASS_SYMBOLIC + 196;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_97 = ERROR_CLASS_SYMBOLIC + 197;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_98 = ERROR_CLASS_SYMBOLIC + 198;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_99 = ERROR_CLASS_SYMBOLIC + 199;
    /// <summary>
    /// In ERROR_CLASS_SYMBOLIC the suffix 100 sits at offset 200. Do not confuse it with
    /// INTERNAL_ERROR_200, which uses offset 200 in ERROR_CLASS_SYMBOLIC_INTERNAL. The two values
    /// are -393016 here and -327480 there.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_100 = ERROR_CLASS_SYMBOLIC + 200;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_101 = ERROR_CLASS_SYMBOLIC + 201;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_102 = ERROR_CLASS_SYMBOLIC + 202;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_103 = ERROR_CLASS_SYMBOLIC + 203;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_104 = ERROR_CLASS_SYMBOLIC + 204;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_105 = ERROR_CLASS_SYMBOLIC + 205;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_106 = ERROR_CLASS_SYMBOLIC + 206;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_107 = ERROR_CLASS_SYMBOLIC + 207;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_108 = ERROR_CLASS_SYMBOLIC + 208;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_109 = ERROR_CLASS_SYMBOLIC + 209;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_110 = ERROR_CLASS_SYMBOLIC + 210;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_111 = ERROR_CLASS_SYMBOLIC + 211;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_112 = ERROR_CLASS_SYMBOLIC + 212;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_113 = ERROR_CLASS_SYMBOLIC + 213;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_114 = ERROR_CLASS_SYMBOLIC + 214;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_115 = ERROR_CLASS_SYMBOLIC + 215;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_116 = ERROR_CLASS_SYMBOLIC + 216;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_117 = ERROR_CLASS_SYMBOLIC + 217;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_118 = ERROR_CLASS_SYMBOLIC + 218;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_119 = ERROR_CLASS_SYMBOLIC + 219;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_120 = ERROR_CLASS_SYMBOLIC + 220;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_121 = ERROR_CLASS_SYMBOLIC + 221;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_122 = ERROR_CLASS_SYMBOLIC + 222;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_123 = ERROR_CLASS_SYMBOLIC + 223;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_124 = ERROR_CLASS_SYMBOLIC + 224;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_125 = ERROR_CLASS_SYMBOLIC + 225;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_126 = ERROR_CLASS_SYMBOLIC + 226;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_127 = ERROR_CLASS_SYMBOLIC + 227;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_128 = ERROR_CLASS_SYMBOLIC + 228;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_129 = ERROR_CLASS_SYMBOLIC + 229;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_130 = ERROR_CLASS_SYMBOLIC + 230;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_131 = ERROR_CLASS_SYMBOLIC + 231;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_132 = ERROR_CLASS_SYMBOLIC + 232;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_133 = ERROR_CLASS_SYMBOLIC + 233;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_134 = ERROR_CLASS_SYMBOLIC + 234;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_135 = ERROR_CLASS_SYMBOLIC + 235;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_136 = ERROR_CLASS_SYMBOLIC + 236;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_137 = ERROR_CLASS_SYMBOLIC + 237;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_138 = ERROR_CLASS_SYMBOLIC + 238;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_139 = ERROR_CLASS_SYMBOLIC + 239;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_140 = ERROR_CLASS_SYMBOLIC + 240;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_141 = ERROR_CLASS_SYMBOLIC + 241;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_142 = ERROR_CLASS_SYMBOLIC + 242;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_143 = ERROR_CLASS_SYMBOLIC + 243;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_144 = ERROR_CLASS_SYMBOLIC + 244;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_145 = ERROR_CLASS_SYMBOLIC + 245;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_146 = ERROR_CLASS_SYMBOLIC + 246;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_147 = ERROR_CLASS_SYMBOLIC + 247;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_148 = ERROR_CLASS_SYMBOLIC + 248;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_149 = ERROR_CLASS_SYMBOLIC + 249;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_150 = ERROR_CLASS_SYMBOLIC + 250;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_151 = ERROR_CLASS_SYMBOLIC + 251;
    /// <summary>
    /// Suffix 152 is the last one under the +100 rule; its offset 252 gives -392964. Suffixes 153
    /// through 199 have no constant in either symbolic class.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_152 = ERROR_CLASS_SYMBOLIC + 252;
    /// <summary>
    /// Descriptive codes resume at offset 253 and continue in order up to 276, then 278; offset 277
    /// has no name.
    /// </summary>
    public const int AGL40_SYMBOLIC_INVALID_AGL_VERSION = ERROR_CLASS_SYMBOLIC + 253;
    public const int AGL40_SYMBOLIC_INVALID_FILTER = ERROR_CLASS_SYMBOLIC + 254;
    public const int AGL40_SYMBOLIC_INVALID_NODE = ERROR_CLASS_SYMBOLIC + 255;
    /// <summary>
    /// This code belongs to ERROR_CLASS_SYMBOLIC even though SYMBOLIC is not in its name. -393216 +
    /// 256 = -392960, and masking it with ERROR_CLASS_MASK returns ERROR_CLASS_SYMBOLIC. Code that
    /// picks symbolic errors by name prefix would skip it, so pick them by class.
    /// </summary>
    public const int AGL40_INVALID_FLAGS = ERROR_CLASS_SYMBOLIC + 256;
    public const int AGL40_SYMBOLIC_INVALID_ALARM_ID = ERROR_CLASS_SYMBOLIC + 257;
    public const int AGL40_SYMBOLIC_INVALID_ALARM_LCID = ERROR_CLASS_SYMBOLIC + 258;
    public const int AGL40_SYMBOLIC_NO_ALARMS_FOUND = ERROR_CLASS_SYMBOLIC + 259;
    public const int AGL40_SYMBOLIC_INVALID_ALARM_TEXT = ERROR_CLASS_SYMBOLIC + 260;
    public const int AGL40_SYMBOLIC_INVALID_ALARM_TEXT_INDEX = ERROR_CLASS_SYMBOLIC + 261;
    public const int AGL40_SYMBOLIC_INVALID_LCID = ERROR_CLASS_SYMBOLIC + 262;
    public const int AGL40_SYMBOLIC_DB_NOT_FOUND = ERROR_CLASS_SYMBOLIC + 263;
    public const int AGL40_SYMBOLIC_NO_ALARM_SUBSCRIPTION_ACTIVE = ERROR_CLASS_SYMBOLIC + 264;
    public const int AGL40_SYMBOLIC_ALREADY_OPEN = ERROR_CLASS_SYMBOLIC + 265;
    public const int AGL40_SYMBOLIC_NOT_OPEN = ERROR_CLASS_SYMBOLIC + 266;
    public const int AGL40_SYMBOLIC_MUST_BE_WORD_ALIGNED = ERROR_CLASS_SYMBOLIC + 267;
    public const int AGL40_SYMBOLIC_PASSWORD_REQUIRED = ERROR_CLASS_SYMBOLIC + 268;
    public const int AGL40_SYMBOLIC_PARAMETER_NULL = ERROR_CLASS_SYMBOLIC + 269;
    public const int AGL40_SYMBOLIC_PARAMETER_ZERO = ERROR_CLASS_SYMBOLIC + 270;
    /// <summary>
    /// This code differs from AGL40_INVALID_HANDLE, which is GLOBAL offset 34 (-1048542). This one
    /// is SYMBOLIC offset 271 (-392945), so the two are told apart by class.
    /// </summary>
    public const int AGL40_SYMBOLIC_INVALID_HANDLE = ERROR_CLASS_SYMBOLIC + 271;
    public const int AGL40_SYMBOLIC_ROOT_HANDLE_EXPECTED = ERROR_CLASS_SYMBOLIC + 272;
    public const int AGL40_SYMBOLIC_RESULT_BUFFER_TOO_SMALL = ERROR_CLASS_SYMBOLIC + 273;
    public const int AGL40_SYMBOLIC_NCK_BTSS_ITEM_INVALID = ERROR_CLASS_SYMBOLIC + 274;
    public const int AGL40_SYMBOLIC_NCK_BTSS_ITEM_UNKNOWN = ERROR_CLASS_SYMBOLIC + 275;
    public const int AGL40_SYMBOLIC_NCK_BTSS_ITEM_NOT_SUPPORTED_IN_SELECTED_CNC_VERSION = ERROR_CLASS_SYMBOLIC + 276;
    public const int AGL40_SYMBOLIC_INVALID_INDEX = ERROR_CLASS_SYMBOLIC + 278;
    /// <summary>
    /// A last group starts at offset 400. It holds 400 and 401, then 403 through 407, and the
    /// suffix _2 sits at 403, two above _0 at 401. The highest offset, 407, leaves 65535 - 407 =
    /// 65128 unused numbers in this class.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_COMMUNICATION_ERROR = ERROR_CLASS_SYMBOLIC + 400;
    public const int AGL40_SYMBOLIC_INTERNAL_COMMUNICATION_ERROR_0 = ERROR_CLASS_SYMBOLIC + 401;
    public const int AGL40_SYMBOLIC_INTERNAL_COMMUNICATION_ERROR_2 = ERROR_CLASS_SYMBOLIC + 403;
    public const int AGL40_SYMBOLIC_WRITE_BOOL_RANGE_NEEDS_MODULO_8_START_AND_COUNT = ERROR_CLASS_SYMBOLIC + 404;
    public const int AGL40_SYMBOLIC_WRONG_READ_TYPE = ERROR_CLASS_SYMBOLIC + 405;
    public const int AGL40_SYMBOLIC_PLC_AUTO_DETECT_FAILED = ERROR_CLASS_SYMBOLIC + 406;
    public const int AGL40_SYMBOLIC_ONLY_SINGLE_VALUES_ALLOWED = ERROR_CLASS_SYMBOLIC + 407;

    /// <summary>
    /// The codes in ERROR_CLASS_TIA start at offset 0 and run to 3, giving values -458752 through
    /// -458749.
    /// </summary>
    public const int AGL40_TIA_READ_ERROR = ERROR_CLASS_TIA + 0;
    public const int AGL40_TIA_WRITE_ERROR = ERROR_CLASS_TIA + 1;
    public const int AGL40_TIA_READ_TYPE_ERROR = ERROR_CLASS_TIA + 2;
    public const int AGL40_TIA_WRONG_PLC_TYPE = ERROR_CLASS_TIA + 3;

    /// <summary>
    /// This code is named like a symbolic one but is built on ERROR_CLASS_TIA. 0x64 is 100, so the
    /// value is -458752 + 100 = -458652. Masking it yields ERROR_CLASS_TIA, so grouping by class
    /// puts it with the TIA codes and not with the SYMBOLIC ones.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ASSERT = ERROR_CLASS_TIA + 0x64;

    /// <summary>
    /// Here the suffix and the offset agree: 0xc8 is 200, so INTERNAL_ERROR_n =
    /// ERROR_CLASS_SYMBOLIC_INTERNAL + n for n from 200 through 999. The offsets are written in
    /// hex, so convert them before matching a suffix; for example, 0x1f4 is 500, giving -327680 +
    /// 500 = -327180.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_200 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00c8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_201 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00c9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_202 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ca;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_203 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00cb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_204 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00cc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_205 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00cd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_206 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ce;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_207 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00cf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_208 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_209 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_210 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_211 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_212 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_213 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_214 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_215 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_216 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_217 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00d9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_218 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00da;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_219 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00db;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_220 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00dc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_221 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00dd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_222 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00de;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_223 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00df;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_224 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_225 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_226 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_227 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_228 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_229 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_230 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_231 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_232 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_233 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00e9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_234 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ea;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_235 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00eb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_236 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ec;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_237 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ed;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_238 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ee;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_239 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ef;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_240 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_241 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_242 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_243 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_244 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_245 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_246 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_247 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_248 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_249 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00f9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_250 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00fa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_251 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00fb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_252 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00fc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_253 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00fd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_254 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00fe;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_255 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x00ff;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_256 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0100;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_257 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0101;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_258 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0102;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_259 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0103;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_260 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0104;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_261 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0105;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_262 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0106;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_263 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0107;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_264 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0108;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_265 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0109;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_266 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_267 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_268 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_269 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_270 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_271 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x010f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_272 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0110;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_273 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0111;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_274 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0112;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_275 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0113;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_276 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0114;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_277 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0115;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_278 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0116;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_279 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0117;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_280 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0118;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_281 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0119;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_282 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_283 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_284 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_285 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_286 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_287 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x011f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_288 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0120;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_289 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0121;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_290 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0122;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_291 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0123;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_292 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0124;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_293 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0125;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_294 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0126;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_295 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0127;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_296 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0128;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_297 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0129;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_298 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_299 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_300 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_301 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_302 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_303 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x012f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_304 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0130;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_305 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0131;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_306 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0132;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_307 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0133;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_308 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0134;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_309 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0135;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_310 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0136;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_311 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0137;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_312 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0138;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_313 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0139;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_314 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_315 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_316 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_317 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_318 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_319 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x013f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_320 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0140;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_321 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0141;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_322 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0142;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_323 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0143;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_324 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0144;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_325 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0145;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_326 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0146;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_327 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0147;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_328 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0148;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_329 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0149;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_330 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_331 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_332 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_333 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_334 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_335 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x014f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_336 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0150;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_337 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0151;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_338 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0152;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_339 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0153;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_340 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0154;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_341 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0155;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_342 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0156;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_343 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0157;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_344 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0158;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_345 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0159;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_346 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_347 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_348 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_349 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_350 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_351 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x015f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_352 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0160;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_353 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0161;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_354 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0162;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_355 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0163;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_356 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0164;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_357 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0165;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_358 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0166;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_359 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0167;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_360 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0168;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_361 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0169;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_362 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_363 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_364 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_365 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_366 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_367 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x016f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_368 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0170;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_369 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0171;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_370 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0172;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_371 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0173;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_372 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0174;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_373 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0175;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_374 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0176;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_375 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0177;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_376 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0178;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_377 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0179;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_378 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_379 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_380 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_381 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_382 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_383 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x017f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_384 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0180;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_385 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0181;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_386 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0182;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_387 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0183;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_388 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0184;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_389 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0185;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_390 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0186;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_391 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0187;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_392 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0188;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_393 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0189;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_394 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_395 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_396 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_397 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_398 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_399 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x018f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_400 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0190;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_401 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0191;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_402 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0192;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_403 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0193;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_404 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0194;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_405 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0195;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_406 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0196;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_407 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0197;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_408 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0198;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_409 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0199;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_410 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_411 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_412 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_413 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_414 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_415 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x019f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_416 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_417 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_418 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_419 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_420 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_421 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_422 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_423 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_424 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_425 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01a9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_426 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01aa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_427 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ab;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_428 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ac;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_429 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ad;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_430 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ae;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_431 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01af;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_432 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_433 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_434 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_435 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_436 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_437 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_438 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_439 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_440 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_441 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01b9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_442 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ba;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_443 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01bb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_444 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01bc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_445 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01bd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_446 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01be;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_447 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01bf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_448 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_449 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_450 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_451 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_452 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_453 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_454 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_455 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_456 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_457 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01c9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_458 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ca;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_459 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01cb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_460 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01cc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_461 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01cd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_462 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ce;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_463 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01cf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_464 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_465 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_466 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_467 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_468 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_469 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_470 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_471 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_472 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_473 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01d9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_474 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01da;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_475 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01db;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_476 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01dc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_477 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01dd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_478 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01de;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_479 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01df;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_480 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_481 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_482 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_483 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_484 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_485 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_486 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_487 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_488 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_489 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01e9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_490 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ea;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_491 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01eb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_492 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ec;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_493 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ed;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_494 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ee;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_495 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ef;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_496 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_497 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_498 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_499 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_500 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_501 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_502 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_503 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_504 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_505 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01f9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_506 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01fa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_507 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01fb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_508 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01fc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_509 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01fd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_510 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01fe;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_511 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x01ff;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_512 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0200;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_513 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0201;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_514 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0202;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_515 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0203;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_516 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0204;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_517 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0205;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_518 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0206;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_519 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0207;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_520 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0208;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_521 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0209;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_522 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_523 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_524 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_525 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_526 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_527 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x020f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_528 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0210;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_529 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0211;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_530 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0212;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_531 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0213;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_532 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0214;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_533 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0215;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_534 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0216;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_535 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0217;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_536 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0218;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_537 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0219;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_538 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_539 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_540 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_541 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_542 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_543 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x021f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_544 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0220;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_545 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0221;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_546 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0222;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_547 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0223;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_548 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0224;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_549 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0225;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_550 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0226;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_551 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0227;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_552 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0228;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_553 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0229;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_554 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_555 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_556 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_557 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_558 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_559 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x022f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_560 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0230;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_561 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0231;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_562 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0232;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_563 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0233;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_564 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0234;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_565 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0235;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_566 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0236;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_567 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0237;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_568 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0238;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_569 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0239;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_570 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_571 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_572 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_573 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_574 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_575 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x023f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_576 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0240;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_577 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0241;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_578 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0242;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_579 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0243;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_580 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0244;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_581 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0245;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_582 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0246;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_583 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0247;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_584 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0248;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_585 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0249;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_586 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_587 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_588 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_589 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_590 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_591 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x024f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_592 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0250;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_593 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0251;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_594 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0252;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_595 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0253;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_596 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0254;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_597 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0255;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_598 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0256;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_599 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0257;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_600 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0258;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_601 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0259;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_602 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_603 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_604 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_605 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_606 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_607 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x025f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_608 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0260;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_609 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0261;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_610 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0262;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_611 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0263;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_612 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0264;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_613 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0265;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_614 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0266;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_615 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0267;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_616 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0268;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_617 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0269;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_618 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_619 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_620 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_621 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_622 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_623 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x026f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_624 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0270;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_625 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0271;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_626 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0272;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_627 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0273;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_628 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0274;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_629 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0275;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_630 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0276;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_631 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0277;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_632 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0278;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_633 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0279;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_634 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_635 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_636 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_637 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_638 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_639 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x027f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_640 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0280;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_641 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0281;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_642 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0282;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_643 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0283;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_644 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0284;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_645 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0285;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_646 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0286;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_647 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0287;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_648 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0288;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_649 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0289;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_650 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_651 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_652 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_653 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_654 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_655 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x028f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_656 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0290;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_657 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0291;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_658 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0292;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_659 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0293;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_660 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0294;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_661 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0295;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_662 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0296;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_663 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0297;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_664 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0298;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_665 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0299;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_666 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_667 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_668 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_669 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_670 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_671 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x029f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_672 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_673 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_674 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_675 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_676 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_677 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_678 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_679 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_680 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_681 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02a9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_682 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02aa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_683 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ab;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_684 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ac;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_685 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ad;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_686 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ae;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_687 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02af;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_688 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_689 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_690 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_691 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_692 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_693 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_694 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_695 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_696 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_697 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02b9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_698 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ba;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_699 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02bb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_700 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02bc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_701 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02bd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_702 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02be;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_703 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02bf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_704 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_705 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_706 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_707 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_708 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_709 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_710 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_711 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_712 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_713 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02c9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_714 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ca;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_715 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02cb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_716 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02cc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_717 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02cd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_718 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ce;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_719 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02cf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_720 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_721 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_722 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_723 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_724 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_725 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_726 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_727 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_728 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_729 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02d9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_730 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02da;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_731 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02db;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_732 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02dc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_733 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02dd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_734 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02de;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_735 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02df;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_736 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_737 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_738 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_739 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_740 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_741 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_742 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_743 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_744 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_745 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02e9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_746 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ea;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_747 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02eb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_748 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ec;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_749 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ed;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_750 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ee;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_751 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ef;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_752 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_753 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_754 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_755 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_756 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_757 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_758 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_759 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_760 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_761 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02f9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_762 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02fa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_763 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02fb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_764 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02fc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_765 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02fd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_766 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02fe;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_767 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x02ff;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_768 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0300;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_769 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0301;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_770 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0302;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_771 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0303;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_772 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0304;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_773 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0305;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_774 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0306;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_775 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0307;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_776 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0308;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_777 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0309;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_778 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_779 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_780 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_781 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_782 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_783 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x030f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_784 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0310;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_785 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0311;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_786 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0312;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_787 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0313;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_788 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0314;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_789 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0315;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_790 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0316;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_791 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0317;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_792 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0318;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_793 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0319;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_794 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_795 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_796 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_797 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_798 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_799 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x031f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_800 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0320;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_801 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0321;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_802 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0322;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_803 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0323;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_804 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0324;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_805 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0325;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_806 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0326;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_807 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0327;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_808 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0328;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_809 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0329;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_810 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_811 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_812 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_813 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_814 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_815 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x032f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_816 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0330;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_817 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0331;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_818 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0332;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_819 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0333;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_820 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0334;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_821 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0335;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_822 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0336;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_823 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0337;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_824 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0338;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_825 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0339;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_826 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_827 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_828 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_829 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_830 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_831 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x033f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_832 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0340;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_833 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0341;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_834 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0342;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_835 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0343;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_836 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0344;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_837 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0345;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_838 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0346;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_839 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0347;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_840 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0348;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_841 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0349;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_842 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_843 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_844 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_845 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_846 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_847 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x034f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_848 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0350;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_849 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0351;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_850 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0352;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_851 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0353;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_852 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0354;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_853 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0355;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_854 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0356;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_855 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0357;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_856 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0358;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_857 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0359;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_858 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_859 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_860 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_861 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_862 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_863 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x035f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_864 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0360;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_865 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0361;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_866 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0362;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_867 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0363;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_868 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0364;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_869 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0365;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_870 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0366;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_871 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0367;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_872 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0368;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_873 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0369;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_874 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_875 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_876 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_877 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_878 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_879 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x036f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_880 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0370;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_881 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0371;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_882 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0372;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_883 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0373;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_884 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0374;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_885 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0375;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_886 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0376;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_887 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0377;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_888 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0378;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_889 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0379;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_890 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_891 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_892 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_893 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_894 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_895 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x037f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_896 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0380;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_897 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0381;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_898 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0382;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_899 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0383;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_900 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0384;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_901 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0385;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_902 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0386;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_903 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0387;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_904 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0388;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_905 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0389;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_906 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_907 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_908 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_909 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_910 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_911 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x038f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_912 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0390;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_913 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0391;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_914 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0392;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_915 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0393;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_916 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0394;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_917 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0395;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_918 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0396;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_919 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0397;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_920 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0398;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_921 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x0399;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_922 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039a;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_923 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039b;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_924 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039c;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_925 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039d;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_926 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039e;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_927 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x039f;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_928 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_929 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_930 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_931 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_932 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_933 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_934 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_935 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_936 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_937 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03a9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_938 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03aa;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_939 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ab;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_940 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ac;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_941 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ad;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_942 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ae;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_943 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03af;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_944 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_945 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_946 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_947 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_948 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_949 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_950 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_951 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_952 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_953 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03b9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_954 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ba;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_955 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03bb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_956 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03bc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_957 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03bd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_958 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03be;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_959 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03bf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_960 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_961 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_962 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_963 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_964 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_965 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_966 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_967 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_968 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_969 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03c9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_970 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ca;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_971 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03cb;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_972 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03cc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_973 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03cd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_974 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03ce;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_975 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03cf;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_976 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_977 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_978 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_979 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_980 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_981 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_982 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d6;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_983 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d7;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_984 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d8;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_985 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03d9;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_986 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03da;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_987 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03db;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_988 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03dc;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_989 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03dd;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_990 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03de;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_991 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03df;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_992 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e0;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_993 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e1;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_994 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e2;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_995 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e3;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_996 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e4;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_997 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e5;
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_998 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e6;
    /// <summary>
    /// 0x3e7 is 999, the last code of this block and the last error code declared. It gives -327680
    /// + 999 = -326681. Offsets 0 through 199, and those above 999, have no name in
    /// ERROR_CLASS_SYMBOLIC_INTERNAL.
    /// </summary>
    public const int AGL40_SYMBOLIC_INTERNAL_ERROR_999 = ERROR_CLASS_SYMBOLIC_INTERNAL + 0x03e7;

    // LinkLayerState
    public const byte LL_PASSIVE = unchecked((byte)0);
    /// <summary>
    /// The link layer states are spaced 0x10 apart (0, 0x10, 0x20, 0x30) and all fit in a byte, so
    /// the unchecked casts never change a value. LL_PASSIVE is numerically below LL_NONE, so a
    /// comparison such as state &gt; LL_NONE picks out only the two ACTIVE states.
    /// </summary>
    public const byte LL_NONE = unchecked((byte)0x10); // Startzustand, kein Link vorhanden, nach Hinzufügen des ersten Link Layer geht der Dev entweder in LL_PASSIVE oder in LL_ACTIVE_READY
    public const byte LL_ACTIVE_READY = unchecked((byte)0x20); // Wenn mindestens einer der Link Layer im Master Status ist (3. Parameter von AglAddLinkLayer)    
    public const byte LL_ACTIVE = unchecked((byte)0x30);  // Link ist Master und in Running, und hat mit mindestens einer SPS eine Verbindung

    // Connection Type
    public const byte CONN_PG = unchecked((byte)0);
    /// <summary>
    /// Connection types are consecutive bytes from CONN_PG = 0 to CONN_ROUTE = 4. They are plain
    /// codes, not bits, so combining them with | produces a different code: CONN_OP | CONN_SONST is
    /// 3, which is CONN_PROJ.
    /// </summary>
    public const byte CONN_OP = unchecked((byte)1);
    public const byte CONN_SONST = unchecked((byte)2);
    public const byte CONN_PROJ = unchecked((byte)3);
    public const byte CONN_ROUTE = unchecked((byte)4);  // Routing

    // Communication Profile
    public const int PROFIL_MPI = 0;
    /// <summary>
    /// Profiles are consecutive ints 0 through 5, and only one can be selected at a time.
    /// PROFIL_MPI, at 0, is also the value an int field holds before anything is assigned to it.
    /// </summary>
    public const int PROFIL_DP = 1;
    public const int PROFIL_STD = 2;
    public const int PROFIL_FMS = 3;
    public const int PROFIL_USER = 4;
    /// <summary>
    /// PROFIL_PPI (5) and PCCP_PROTO_PPI (2) are unrelated numbers in separate sets, despite the
    /// similar names.
    /// </summary>
    public const int PROFIL_PPI = 5;

    // JobState
    public const int NOT_INIT = 0;
    /// <summary>
    /// Job states run from 0 to 6 in one sequence. NOT_INIT, at 0, is what a never-assigned int
    /// field holds. FINISHED, ABORTED and DELETED take 4 through 6, so state &gt;= FINISHED selects
    /// exactly those three.
    /// </summary>
    public const int HOLD = 1;
    public const int WAITING = 2;
    public const int RUNNING = 3;
    public const int FINISHED = 4;
    public const int ABORTED = 5;
    public const int DELETED = 6;

    // PlcOpState
    public const int OPSTATE_STOP = 0;
    /// <summary>
    /// The basic operating states use 0 through 3 and then jump to 8 through 12; 4 through 7 have
    /// no name. The values 8 through 12 equal the OPSTATEEX_ constants with the same suffix, so
    /// those five compare equal across the two sets. Below 8 the sets differ: OPSTATE_STOP and
    /// OPSTATEEX_UNKNOWN are both 0.
    /// </summary>
    public const int OPSTATE_START = 1;
    public const int OPSTATE_RUN = 2;
    public const int OPSTATE_UNKNOWN = 3;
    public const int OPSTATE_RUN_SOLO = 8;
    public const int OPSTATE_RUN_RED = 9;
    public const int OPSTATE_HALT = 10;
    public const int OPSTATE_CONNECTING = 11;
    public const int OPSTATE_UPDATING = 12;

    // erweiterter Operationsmode
    public const int OPSTATEEX_UNKNOWN = 0;
    /// <summary>
    /// The extended states run from 0 to 20 with no gaps, so a table of 21 entries indexed by state
    /// covers every named value. OPSTATEEX_UNKNOWN, at 0, is also the value of a fresh int field.
    /// </summary>
    public const int OPSTATEEX_STOP_UPDATE = 1;        // STOP (UBG) - Baugruppen werden durch ein Firmware Update aktualisiert.
    public const int OPSTATEEX_STOP_CLEARALL = 2;      // STOP (UBG) - CPU wird durch Stoerung betriebsunfaehig
    public const int OPSTATEEX_STOP_INIT = 3;          // STOP  (UBG) - Initialisierungsphase nach POWER ON im STOP-Betrieb
    public const int OPSTATEEX_STOP_INTERNAL = 4;      // STOP, Fehler in der Hardware
    public const int OPSTATEEX_START_COLD = 5;         // Initialisierung des Programms nach Power On. Die Startinformation "Kaltstart" wurde eingestellt. 
    public const int OPSTATEEX_START_WARM = 6;         // Initialisierung des Programms nach Power On. Die Startinformation "Warmstart" wurde  eingestellt.
    public const int OPSTATEEX_START_RESUME = 7;       // Zustand nach Hochlauf einer H-CPU. Es wurde ein Ende der Synchronisation vollzogen und damit "Redundanzbetrieb" erreicht.
    public const int OPSTATEEX_RUN_SOLO = 8;           // Alleinbetrieb oder Redundanzbetrieb ist nicht vorhanden, da das Partnergeraet nicht oder falsch aufgebaut ist.
    public const int OPSTATEEX_RUN_RED = 9;     // H-System: die CPU befindet sich im Redundanzbetrieb; H-CPU2 ist die fuehrende CPU.
    public const int OPSTATEEX_HALT = 10;      // Zustand nach einem HALT.
    public const int OPSTATEEX_CONNECTING = 11;        // Aufbau Verbindung zu Partnergeraet, bzw. GPI-Parametrierung.
    public const int OPSTATEEX_UPDATING = 12;          // Update H-Sync / Firmware Update
    public const int OPSTATEEX_DEFECT = 13;            // Hardware oder Firmware defekt: es wurden unkorrigierbare Fehler gefunden.
    public const int OPSTATEEX_SELFTEST = 14;  // Selbsttest der H-CPU war fehlerhaft beendet.
    public const int OPSTATEEX_NO_POWER = 15;          // unterbrechungsfreie Stromversorgung wurde unterbrochen
    public const int OPSTATEEX_CIR = 16;               // remanente Daten loeschen
    public const int OPSTATEEX_STOP_WITHOUT_ODIS = 17; // STOP, Die CPU wurde mit SCALANCE X im STOP Modus betrieben.
    public const int OPSTATEEX_RUN_ODIS = 18;  // RUN, Die CPU wurde mit SCALANCE X im RUN Modus betrieben.
    public const int OPSTATEEX_RESET_TO_FACTORY = 19;  // S7-1200: CPU wird in den urspruenglichen Auslieferungszustand gesetzt. 
    public const int OPSTATEEX_STOP_NO_MMC = 20;       // Es muss eine Micro Memory Card (MMC) gesteckt werden.

    // Adressbereich
    public const ushort AERA_UNKNOWN = 0xffff;
    /// <summary>
    /// Area codes are ushort values 0 through 15, with AERA_UNKNOWN at 0xffff, which is
    /// ushort.MaxValue and far above every real area. The areas with the suffix 200 (6 through 9
    /// and 12 through 15) are interleaved with the others, so the numbers do not group by family.
    /// </summary>
    public const ushort AREA_IN = 0;
    public const ushort AREA_OUT = 1;
    public const ushort AREA_FLAG = 2;
    public const ushort AREA_DATA = 3;
    public const ushort AREA_TIMER = 4;
    public const ushort AREA_COUNTER = 5;
    public const ushort AREA_SFLAG_200 = 6;
    public const ushort AREA_VAR_200 = 7;
    public const ushort AREA_TIMER_200 = 8;
    public const ushort AREA_COUNTER_200 = 9;
    /// <summary>
    /// AREA_PERIPHERIE is 10 and sits between the 200-suffixed blocks, so a range check over 6
    /// through 15 would catch it along with them.
    /// </summary>
    public const ushort AREA_PERIPHERIE = 10;
    public const ushort AREA_SFLAG_S5 = 11;
    public const ushort AREA_PLCINFO_200 = 12;
    public const ushort AREA_RELAIS_200 = 13;
    public const ushort AREA_AEW_200 = 14;
    public const ushort AREA_AAW_200 = 15;

    // für S5-CPU-Typen
    public const ushort AREA_RK_DATA = 68; // 'D'
    /// <summary>
    /// Each RK area value is the ASCII code of the letter noted beside it, so (char)AREA_RK_DATA is
    /// 'D' and (ushort)'X' equals AREA_RK_EXT_DATA. These values lie between 65 and 90 and never
    /// overlap the plain area numbers 0 through 15, so no value is both kinds.
    /// </summary>
    public const ushort AREA_RK_EXT_DATA = 88; // 'X'
    public const ushort AREA_RK_IN = 69; // 'E'
    public const ushort AREA_RK_OUT = 65; // 'A'
    public const ushort AREA_RK_FLAG = 77; // 'M'
    public const ushort AREA_RK_PERIPHERIE = 80; // 'P'
    public const ushort AREA_RK_COUNTER = 90; // 'Z'
    public const ushort AREA_RK_TIMER = 84; // 'T'
    public const ushort AREA_RK_ABS_ADR = 83; // 'S'
    public const ushort AREA_RK_SYS_ADR = 66; // 'B'
    /// <summary>
    /// 81 is the highest RK area and 65 (AREA_RK_OUT) the lowest; the values follow no numeric
    /// order in this list.
    /// </summary>
    public const ushort AREA_RK_EXT_PERIPHERIE = 81; // 'Q'

    // Datentyp
    public const ushort TYP_UNKNOWN = 0xffff;
    /// <summary>
    /// The basic data types run from 0 to 8, with TYP_UNKNOWN at 0xffff, while the DTYP_ set below
    /// uses 0 for unknown and starts real types at 1. So the two sets disagree about 0: TYP_BIT and
    /// DTYP_UNKNOWN are both 0, and a value must be read with the set it came from.
    /// </summary>
    public const ushort TYP_BIT = 0;
    public const ushort TYP_BYTE = 1;
    public const ushort TYP_WORD = 2;
    public const ushort TYP_DWORD = 3;
    public const ushort TYP_COUNTER = 4;
    public const ushort TYP_TIMER = 5;
    public const ushort TYP_COUNTER_200 = 6;
    public const ushort TYP_TIMER_200 = 7;
    /// <summary>
    /// TYP_HS_COUNTER_200, at 8, is the highest basic type. A ushort holding 9 through 0xfffe
    /// matches no TYP_ constant.
    /// </summary>
    public const ushort TYP_HS_COUNTER_200 = 8;

    // erweiterter Datentyp
    public const ushort DTYP_UNKNOWN = 0;
    /// <summary>
    /// Extended types are consecutive from DTYP_BIT = 1 to DTYP_REAL = 8. Because unknown is 0, a
    /// default ushort reads as DTYP_UNKNOWN and not as a valid type, unlike with TYP_ where 0 is
    /// TYP_BIT.
    /// </summary>
    public const ushort DTYP_BIT = 1;
    public const ushort DTYP_BYTE = 2;
    public const ushort DTYP_INT8 = 3;
    public const ushort DTYP_WORD = 4;
    public const ushort DTYP_INT16 = 5;
    public const ushort DTYP_DWORD = 6;
    public const ushort DTYP_INT32 = 7;
    public const ushort DTYP_REAL = 8;

    // PCCP Protokol Typen
    public const byte PCCP_PROTO_UNSUPPORTED = 255; // -1 Dieser Wert ist nur innerhalb der Lib und wird nie an die Applikation weitergegeben
    public const byte PCCP_PROTO_UNKNOWN = 0;
    public const byte PCCP_PROTO_S7 = 1;
    public const byte PCCP_PROTO_PPI = 2;
    public const byte PCCP_PROTO_ISO = 3;
    /// <summary>
    /// PCCP_PROTO_TCPIP, at 4, is the highest real protocol value, and PCCP_PROTO_UNKNOWN, at 0, is
    /// the default of an unassigned byte.
    /// </summary>
    public const byte PCCP_PROTO_TCPIP = 4;

    // für AglPPIConnect()
    public const int PPI_MULTIMASTER = 1;
    public const int PPI_ADVANCED_PPI = 2;

    // für AglNLConnect() und AglNLConnectEx()
    public const int NL_USE_AUTOBAUD = 0x100;

    /*
    + Definition of PLC_Type (E.g. Result of function AglDeviceInfo)
    */
    public const int PLC_TYPE_UNKNOWN = 1 << 0;        // PLC not recognized by device
    /// <summary>
    /// Each PLC type is a single bit, so a set of types fits in one int. For example,
    /// PLC_TYPE_S7_200 | PLC_TYPE_S7_300_400 is 32 | 64 = 96, and 96 &amp; PLC_TYPE_S7_1200 is 0.
    /// Bit 11 (2048) is unassigned: the bits jump from 1 &lt;&lt; 10 to 1 &lt;&lt; 12.
    /// </summary>
    public const int PLC_TYPE_S5 = 1 << 1;             // S5
    public const int PLC_TYPE_S5_PG = 1 << 2;          // S5 connection via PG PORT
    public const int PLC_TYPE_RK = 1 << 3;             // old S5 CPU Types
    public const int PLC_TYPE_S7 = 1 << 4;             // old S7 CPU Types
    public const int PLC_TYPE_S7_200 = 1 << 5;         // S7 CPU 21X, 21XC, 22X, 22XC
    public const int PLC_TYPE_S7_300_400 = 1 << 6;     // S7 CPU 3XX, 3XXC, 4XX, 4XXC
    public const int PLC_TYPE_S7_1200 = 1 << 7;        // S7 CPU 1212C, 1215C, 1214FC, 1215FC
    public const int PLC_TYPE_LOGO = 1 << 8;           // Logo 0BA6, 0BA7, 8
    public const int PLC_TYPE_RFC1006 = 1 << 9;        // Connection using RFC 1006
    public const int PLC_TYPE_S7_1200_1500_TIA = 1 << 10;// S7 CPU 1200 / 1500 von TIA
    /// <summary>
    /// Bits 12 through 14 sit next to each other, so a test for any of them can use the combined
    /// mask 4096 + 8192 + 16384 = 28672 (0x7000).
    /// </summary>
    public const int PLC_TYPE_IEC = 1 << 12;           // Connection using IEC
    public const int PLC_TYPE_IEC_ADS = 1 << 13;       // Connection using IEC gateway class ADS
    public const int PLC_TYPE_IEC_CODESYS = 1 << 14;   // Connection using IEC gateway class CODESYS
    public const int PLC_TYPE_REMOTE = 1 << 15;        // Connection using AGL Remote Server

    // für AglPLCHasFunc()
    public const int HAS_FUNC_READ_MLFBNR = 1;
    /// <summary>
    /// Function numbers count up from 1 to 12 one at a time. Unlike PLC_TYPE_ they are not bits:
    /// HAS_FUNC_READ_MLFBNR | HAS_FUNC_READ_PLC_INFO gives 3, which is HAS_FUNC_READ_OPSTATE and
    /// not a combination of the two.
    /// </summary>
    public const int HAS_FUNC_READ_PLC_INFO = 2;
    public const int HAS_FUNC_READ_OPSTATE = 3;
    public const int HAS_FUNC_PLC_START_STOP = 4;
    public const int HAS_FUNC_READ_DB_COUNT = 5;
    public const int HAS_FUNC_READ_DB_LIST = 6;
    public const int HAS_FUNC_READ_DB_LEN = 7;
    public const int HAS_FUNC_READ_DIAGBUFF = 8;
    public const int HAS_FUNC_READ_CYCLETIME = 9;
    public const int HAS_FUNC_READ_PROTLEVEL = 10;
    public const int HAS_FUNC_PLC_CLOCK = 11;
    public const int HAS_FUNC_READ_MAXPACKET = 12;

    /* für S7-Diagnose-Aufrufe */
    public const int S7_DIAG_MSG_SYSTEM = 2;
    /// <summary>
    /// Diagnostic message kinds are the separate bits 2, 4 and 8, and the bit value 1 is left free.
    /// S7_DIAG_MSG_SYSTEM | S7_DIAG_MSG_USER | S7_DIAG_MSG_CONTROL_TECH is 14.
    /// </summary>
    public const int S7_DIAG_MSG_USER = 4;
    public const int S7_DIAG_MSG_CONTROL_TECH = 8;

    /* für S7_SCAN */
    public const int S7_SCAN_MAX_VALUES = 80;
    /// <summary>
    /// Scan limits: up to 80 values, each with up to 10 additional values of length up to 4. One
    /// value's additional data therefore tops out at 10 * 4 = 40, and 80 full values at 3200.
    /// </summary>
    public const int S7_SCAN_MAX_ADD_VALUES = 10;
    public const int S7_SCAN_MAX_ADD_VALUE_LEN = 4;

    /* für S7_ALARM, S7_ALARM_S5 */
    public const int S7_ALARM_MAX_ADD_VALUES = 10;
    public const int S7_ALARM_MAX_ADD_VALUES_TIA = 17;
    /// <summary>
    /// Ten additional values of 432 each total 4320. The TIA limits next to this one allow 17
    /// values of 512, which is 8704, so a buffer sized for the first set is too small for the
    /// second.
    /// </summary>
    public const int S7_ALARM_MAX_ADD_VALUE_LEN = 432;         // 108 dwords
    public const int S7_ALARM_MAX_ADD_VALUE_LEN_TIA = 512;
    /// <summary>
    /// 257 is one more than the 256 of AGLSYM_ALARM_NAME_LEN_TIA further down; the two limits are
    /// separate and not interchangeable.
    /// </summary>
    public const int S7_ALARM_MAX_TEXT_LEN_TIA = 257;

    /* für S7_USEND, S7_URCV */
    public const int S7_USEND_URCV_MAX_VALUES = 4;
    /// <summary>
    /// Four values of 452 give 1808 in total. 452 is 20 more than S7_ALARM_MAX_ADD_VALUE_LEN, so a
    /// buffer sized for alarm additional values is too short for one of these.
    /// </summary>
    public const int S7_USEND_URCV_MAX_VALUE_LEN = 452;        // 113 dwords

    /* für AdditionalValues in Diagnostic and Alarm functions (AGL4 =< 4.6) */
    public const int S7_ALARM_AV_TYPE_ERROR = 0;
    /// <summary>
    /// The type codes for additional values are sparse: 0, 3, 4, 5, 7 and 9, then 48 through 51. A
    /// type number outside that list matches no constant, so a switch over them needs a default
    /// branch. S7_ALARM_AV_TYPE_ERROR, at 0, is also the value of an unassigned int.
    /// </summary>
    public const int S7_ALARM_AV_TYPE_BOOLEAN = 3;
    public const int S7_ALARM_AV_TYPE_BITSTRING = 4;
    public const int S7_ALARM_AV_TYPE_INTEGER = 5;
    public const int S7_ALARM_AV_TYPE_FLOAT = 7;
    public const int S7_ALARM_AV_TYPE_OCTET_STRING = 9;
    public const int S7_ALARM_AV_TYPE_DATE = 48;
    public const int S7_ALARM_AV_TYPE_TIME_OF_DAY = 49;
    public const int S7_ALARM_AV_TYPE_TIME = 50;
    public const int S7_ALARM_AV_TYPE_S5TIME = 51;

    /* S7_MSG - R_ID, Quit-Reason */
    public const int S7_MSG_REASON_ACK = 1;
    /// <summary>
    /// Reasons 1 through 3 are plain codes. S7_MSG_TYPE_SYMB (5), S7_MSG_TYPE_SFB (6) and
    /// S7_MSG_TYPE_SFC (9) belong to other parts of the same identifier, so equal numbers across
    /// these groups do not mean the same thing.
    /// </summary>
    public const int S7_MSG_REASON_LOCK = 2;
    public const int S7_MSG_REASON_UNLOCK = 3;
    /* S7_MSG - R_ID, SIGN1 */
    public const int S7_MSG_TYPE_SYMB = 5;
    /* S7_MSG - R_ID, SIGN2 */
    public const int S7_MSG_TYPE_SFB = 6;       // Die Applikation bekam von SFB=1. Neue Konstante hat anderen Wert für bessere Unterscheidung. 6 nur für LibInterne Zwecke.
    public const int S7_MSG_TYPE_SFC = 9;       // Die Applikation bekam S7_MSG_TYPE_SFC (9) nicht, dass wurde auf S7_MSG_TYPE_ALARM62 (4) gesetzt.

    /* für S7_IDENT, S7_IDENT_LIST, S7_IDENT_TEXT */
    public const int S7_IDENT_PLC_NAME = 1;
    /// <summary>
    /// The ident codes are 1 through 5, 7, 8, 10 and 11; 6 and 9 have no constant. A lookup table
    /// indexed by code would need 12 slots, some of them empty.
    /// </summary>
    public const int S7_IDENT_CPU_NAME = 2;
    public const int S7_IDENT_PLANT_ID = 3;
    public const int S7_IDENT_COPYRIGHT = 4;
    public const int S7_IDENT_SERIALNUMBER_CPU = 5;
    public const int S7_IDENT_CPU_TYPE_NAME = 7; //bei CP 832 ab FWS 2.7
    public const int S7_IDENT_SERIALNUMBER_MMC = 8; //bei CP 832 ab FWS 2.7
    public const int S7_IDENT_OEM_ID = 10; //bei CP 832 ab FWS 2.7
    public const int S7_IDENT_LOC_ID = 11; //bei CP 832 ab FWS 2.7

    /* für S7_LED, S7_LED_LIST, S7_LED_TEXT */
    public const int S7_LED_SF = 1;
    /// <summary>
    /// LED identifiers run from 1 to 21 with no gaps. A 22-entry array indexed by identifier covers
    /// all of them and leaves slot 0 without an LED.
    /// </summary>
    public const int S7_LED_INTF = 2;
    public const int S7_LED_EXTF = 3;
    public const int S7_LED_RUN = 4;
    public const int S7_LED_STOP = 5;
    public const int S7_LED_FRCE = 6;
    public const int S7_LED_CRST = 7;
    public const int S7_LED_BAF = 8;
    public const int S7_LED_USR = 9;
    public const int S7_LED_USR1 = 10;
    public const int S7_LED_BUS1F = 11;
    public const int S7_LED_BUS2F = 12;
    public const int S7_LED_RDF = 13;
    public const int S7_LED_MSTR = 14;
    public const int S7_LED_RACK0 = 15;
    public const int S7_LED_RACK1 = 16;
    public const int S7_LED_RACK2 = 17;
    public const int S7_LED_IFM1F = 18;
    public const int S7_LED_IFM2F = 19;
    public const int S7_LED_BUS3F = 20;
    public const int S7_LED_MAINT = 21;

    /* für S7_LED, S7_LED_LIST */
    public const int S7_LED_ON = 1;
    /// <summary>
    /// The on flag is bit 0 and the blink flags are bits 8 and 9, so they are independent:
    /// S7_LED_ON | S7_LED_BLINK_SLOW is 0x201, and testing that value with S7_LED_BLINK_NORMAL
    /// gives 0. Keep these apart from the LED identifiers above, which reuse small numbers such as
    /// 1.
    /// </summary>
    public const int S7_LED_BLINK_NORMAL = 0x100;
    public const int S7_LED_BLINK_SLOW = 0x200;

    /* für S7_START_2 */
    public const int S7_OPT_WARMSTART = 1;
    /// <summary>
    /// The start options are the distinct bits 1, 2 and 4; all three together give 7.
    /// </summary>
    public const int S7_OPT_COLDSTART = 2;
    public const int S7_OPT_RESUME = 4;

    /* für S7_SWITCH_H_CPU */
    public const int S7_H_CPU_0 = 0;
    /// <summary>
    /// The H CPU numbers are 0 and 1, used as a choice and not as bits.
    /// </summary>
    public const int S7_H_CPU_1 = 1;

    // für AglSetPara(), AglGetPara(), AglSetCharPara(), AglGetCharPara()
    public const int MDM_INIT_LEN = 64;
    /// <summary>
    /// These are two separate length limits, 64 for the init string and 32 for the phone number; a
    /// buffer holding both needs 96.
    /// </summary>
    public const int MDM_PHONE_NO_LEN = 32;

    /* für Parity parameter of AglS5SetPara */
    public const int AGL40_PARITY_NONE = 'N';
    /// <summary>
    /// Parity values are character literals stored in ints, so they hold the character codes 'N' =
    /// 78, 'E' = 69 and 'O' = 79. Comparing with (int)'E' and comparing with 69 are the same test.
    /// </summary>
    public const int AGL40_PARITY_EVEN = 'E';
    public const int AGL40_PARITY_ODD = 'O';

    /* für Handshake parameter of AglS5SetPara */
    public const int AGL40_HANDSHAKE_NONE = 0;
    /// <summary>
    /// Handshake modes 0 through 2 rule each other out. AGL40_HANDSHAKE_NONE, at 0, is the default
    /// of an unassigned int.
    /// </summary>
    public const int AGL40_HANDSHAKE_HW = 1;
    public const int AGL40_HANDSHAKE_SW = 2;

    /* für AglUpload, AglDownload, AglDelete */
    public const int BLK_TYPE_OB = 0x08;
    /// <summary>
    /// Block types are the codes 0x08 and 0x0A through 0x0F; 0x09 has no name. They are not bits:
    /// BLK_TYPE_DB | BLK_TYPE_FC is 0x0A | 0x0C = 0x0E, which is BLK_TYPE_FB.
    /// </summary>
    public const int BLK_TYPE_DB = 0x0A;
    public const int BLK_TYPE_SDB = 0x0B;
    public const int BLK_TYPE_FC = 0x0C;
    public const int BLK_TYPE_SFC = 0x0D;
    public const int BLK_TYPE_FB = 0x0E;
    public const int BLK_TYPE_SFB = 0x0F;

    /* für S7_RED_CONN */
    public const int S7_RED_CONN_DONT_USE_NONE = 0;
    /// <summary>
    /// The option word for redundant connections has two fields. Bits 0 and 1, kept by
    /// S7_RED_CONN_DONT_USE_MASK (3), say which connection to leave out. Bits 2 and 3, kept by
    /// S7_RED_CONN_CONFIG_MASK (12), choose the mode. Worked example: S7_RED_CONN_USE_BOTH_PARALLEL
    /// | S7_RED_CONN_DONT_USE_CONN2 is 4 | 2 = 6; then 6 &amp; 3 = 2 and 6 &amp; 12 = 4.
    /// </summary>
    public const int S7_RED_CONN_DONT_USE_CONN1 = 1;
    public const int S7_RED_CONN_DONT_USE_CONN2 = 2;
    public const int S7_RED_CONN_DONT_USE_MASK = 3;
    /// <summary>
    /// This is the zero value of the mode field, so any option word with bits 2 and 3 clear selects
    /// it. An option word of 0 therefore means both S7_RED_CONN_HPLC_SYSTEM and
    /// S7_RED_CONN_DONT_USE_NONE.
    /// </summary>
    public const int S7_RED_CONN_HPLC_SYSTEM = 0;
    public const int S7_RED_CONN_USE_BOTH_PARALLEL = 4;
    public const int S7_RED_CONN_SECOND_ON_DEMAND = 8;
    /// <summary>
    /// 12 is 4 | 8. With both mode bits set, the field value is 12, which names no mode, so after
    /// masking only 0, 4 and 8 match a constant.
    /// </summary>
    public const int S7_RED_CONN_CONFIG_MASK = 12;
    /// <summary>
    /// The connection status values 0 and 1 are separate from the option bits above. 1 is also the
    /// value of S7_RED_CONN_DONT_USE_CONN1, so comparing a status with an option constant can give
    /// a false match.
    /// </summary>
    public const int S7_RED_CONN_NOT_CONNECTED = 0;
    public const int S7_RED_CONN_CONNECTED = 1;

    /* für AglCyclicReadMode */
    public const int S7_CYCLIC_READ_START_IMMEDIATE = 1;
    /// <summary>
    /// The cyclic read options are bits 1 and 2, so S7_CYCLIC_READ_START_IMMEDIATE |
    /// S7_CYCLIC_READ_ONLY_CHANGED = 3 sets both.
    /// </summary>
    public const int S7_CYCLIC_READ_ONLY_CHANGED = 2;

    /* für AglSetSecureCommOptions */
    public const int SECURE_COMMUNICATION = 1;
    /// <summary>
    /// The secure options are bits 1 and 2; SECURE_COMMUNICATION | REJECT_UNTRUSTED_CERTIFICATES is
    /// 3.
    /// </summary>
    public const int REJECT_UNTRUSTED_CERTIFICATES = 2;
    /// <summary>
    /// These are limits, not flags: 10 and 256 are counts. OR-ing 10 into the option word would set
    /// bits 1 and 3, and bit 1 is REJECT_UNTRUSTED_CERTIFICATES.
    /// </summary>
    public const int MAX_VERIFY_DEPTH = 10;
    public const int MAX_NAME_SIZE = 256;

    /* für symbol function */
    public const int MAX_STRING8_LENGTH = 254;                          // S7-String
    /// <summary>
    /// The 8-bit string limit 254 and this 16-bit one, 16382, are each two below a power of two
    /// (256 and 16384).
    /// </summary>
    public const int MAX_STRING16_LENGTH = 16382;                       // S7-1200 String
    /// <summary>
    /// 32768 is 2 to the 15th, one more than short.MaxValue, so this limit does not fit in a short;
    /// hold it in an int.
    /// </summary>
    public const int MAX_COMMENT_LENGTH = 32768;

    /* für AglRFC1006AddLocalTSAPEx() */
    public const int CONNECT_MASK = 1;
    /// <summary>
    /// The option word for this group packs independent fields, each with a _MASK and its values.
    /// Every field except the ISO one has a zero value, so an option word of 0 selects
    /// CONNECT_ACTIVE, PROTO_TCP, PORT_STANDARD, OWN_ADDR_STANDARD, OWN_PORT_STANDARD,
    /// RFC1006_STANDARD, RFC1006_NOT_ONLY_ONE and RFC1006_ACCEPT_ALL. Read a field as (option &amp;
    /// mask) and compare the result with that field's values.
    /// </summary>
    public const int CONNECT_ACTIVE = 0;
    public const int CONNECT_PASSIVE = 1;
    public const int PROTO_MASK = 2;
    public const int PROTO_TCP = 0;
    public const int PROTO_UDP = 2;
    /// <summary>
    /// For single-bit fields, the non-zero choice equals the mask itself. PORT_MASK and
    /// PORT_SPECIAL are both 4; the same holds for CONNECT (1), PROTO (2), OWN_ADDR (8), OWN_PORT
    /// (16) and RFC1006 (32).
    /// </summary>
    public const int PORT_MASK = 4;
    public const int PORT_STANDARD = 0;
    public const int PORT_SPECIAL = 4;
    public const int OWN_ADDR_MASK = 8;
    public const int OWN_ADDR_STANDARD = 0;
    public const int OWN_ADDR_SPECIAL = 8;
    public const int OWN_PORT_MASK = 16;
    public const int OWN_PORT_STANDARD = 0;
    public const int OWN_PORT_SPECIAL = 16;
    public const int RFC1006_MASK = 32;
    public const int RFC1006_STANDARD = 0;
    public const int RFC1006_SPECIAL = 32;
    /// <summary>
    /// A two-bit field in bits 6 and 7: 64 + 128 = 192. Its values are 0, 64 and 128, and 192, with
    /// both bits set, names no choice. Example: CONNECT_PASSIVE | PROTO_UDP | RFC1006_ONLY_ONE = 1
    /// | 2 | 64 = 67, and 67 &amp; 192 = 64.
    /// </summary>
    public const int RFC1006_ONLY_ONE_MASK = 64 + 128;
    public const int RFC1006_NOT_ONLY_ONE = 0;
    public const int RFC1006_ONLY_ONE = 64;
    public const int RFC1006_REJECT_NEW = 128;
    /// <summary>
    /// Bits 8 and 9, 256 + 512 = 768, with the values 0, 256 and 512. Bits 10 through 13 (1024
    /// through 8192) belong to no field.
    /// </summary>
    public const int RFC1006_ACCEPT_MASK = 256 + 512;
    public const int RFC1006_ACCEPT_ALL = 0;
    public const int RFC1006_ACCEPT_KNOWN = 256;
    public const int RFC1006_USE_SOCKET_COMMU = 512;
    /// <summary>
    /// Bits 14 and 15, 16384 + 32768 = 49152. Unlike every other field here, it has no zero-valued
    /// choice; USE_ISO_PROTOCOL_S5 and USE_ISO_PROTOCOL_S7 are its only named values.
    /// </summary>
    public const int USE_ISO_PROTOCOL_MASK = 16384 + 32768;  // Auf 0 prüfen macht keine Sinn!
    public const int USE_ISO_PROTOCOL_S5 = 16384;
    public const int USE_ISO_PROTOCOL_S7 = 32768;

    // für AglGetAdapterList
    public const int MAX_ADAPTER_NAME_LENGTH = 256;
    /// <summary>
    /// The limits for name, description and hardware address are 256, 128 and 8. A 6-byte
    /// MAC_ADDRESS_LENGTH fits within the 8 with 2 to spare.
    /// </summary>
    public const int MAX_ADAPTER_DESCRIPTION_LENGTH = 128;
    public const int MAX_ADAPTER_ADDRESS_LENGTH = 8;
    public const int MAC_ADDRESS_LENGTH = 6;
    public const int MAX_IPV4ADDR_LENGTH = 16;

    /* für Read / Write Device */
    public const int WLD_ACCESS_READ = 0x01;
    /// <summary>
    /// The access modes are bits 1, 2, 4 and 8 in the low byte and can be combined: WLD_ACCESS_READ
    /// | WLD_ACCESS_WRITE | WLD_ACCESS_CREATE is 7. The two flags 0x100 and 0x200 sit in the next
    /// byte, so masking with 0xff leaves only the access bits.
    /// </summary>
    public const int WLD_ACCESS_WRITE = 0x02;
    public const int WLD_ACCESS_CREATE = 0x04;
    public const int WLD_ACCESS_TRUNCATE = 0x08;
    /// <summary>
    /// WLD_FLAG_LAST_DUP and WLD_FLAG_FIRST_DUP are separate bits; setting both gives 0x300.
    /// </summary>
    public const int WLD_FLAG_LAST_DUP = 0x0100;
    public const int WLD_FLAG_FIRST_DUP = 0x0200;

    /* für Symbolic */
    public const int AGLSYM_ALARM_NAME_LEN_TIA = 256;                       // inkl.'\0'
    /// <summary>
    /// Because the terminating '\0' is counted, the longest alarm text is 511 characters and the
    /// longest name 255.
    /// </summary>
    public const int AGLSYM_ALARM_TEXT_LEN_TIA = 512;                       // inkl.'\0'
    public const int AGLSYM_ALARM_ADDTEXT_NUM = 9;
    /// <summary>
    /// The NCK constants form several independent groups, each numbered from its own start. The
    /// text types run from 0 to 7, with UNDEFINED at 0.
    /// </summary>
    public const int NCK_ALARM_TEXT_TYPE_UNDEFINED = 0;
    public const int NCK_ALARM_TEXT_TYPE_GENERAL_STRING = 1;
    public const int NCK_ALARM_TEXT_TYPE_AXIS_SPINDLE_NAME = 2;
    public const int NCK_ALARM_TEXT_TYPE_CHANNEL_NAME = 3;
    public const int NCK_ALARM_TEXT_TYPE_BLOCK_NAME = 4;
    public const int NCK_ALARM_TEXT_TYPE_SYSTEM_ERROR = 5;
    public const int NCK_ALARM_TEXT_TYPE_DRIVE_NUMBER = 6;
    public const int NCK_ALARM_TEXT_TYPE_INDEX_NUMBER = 7;
    /// <summary>
    /// The clear conditions run from 0 to 6, with UNDEFINED at 0, and reuse the numbers of the text
    /// types above, so a value has to be read with its own group.
    /// </summary>
    public const int NCK_ALARM_CLEARED_UNDEFINED = 0;
    public const int NCK_ALARM_CLEARED_ON_POWER_ON = 1;
    public const int NCK_ALARM_CLEARED_ON_RESET = 2;
    public const int NCK_ALARM_CLEARED_ON_CANCEL = 3;
    public const int NCK_ALARM_CLEARED_BY_NCK = 4;
    public const int NCK_ALARM_CLEARED_BY_RESET_IN_ALL_CHANNELS_OF_BAGS = 5;
    public const int NCK_ALARM_CLEARED_BY_RESET_IN_ALL_CHANNELS_OF_NC = 6;
    /// <summary>
    /// The copy modes start at 1 and run to 6; 0 names no mode. Modes 5 and 6 are modes 1 and 2
    /// with overwrite, each 4 above its plain counterpart.
    /// </summary>
    public const int NCK_COPY_PASSIVE_FILESYSTEM_TO_PASSIVE_FILESYSTEM = 1;
    public const int NCK_COPY_ACTIVE_FILESYSTEM_TO_PASSIVE_FILESYSTEM = 2;
    public const int NCK_COPY_PASSIVE_FILESYSTEM_TO_ACTIVE_FILESYSTEM = 3;
    public const int NCK_COPY_ACTIVE_FILESYSTEM_TO_ACTIVE_FILESYSTEM = 4;
    public const int NCK_COPY_PASSIVE_FILESYSTEM_TO_PASSIVE_FILESYSTEM_WITH_OVERWRITE = 5;
    public const int NCK_COPY_ACTIVE_FILESYSTEM_TO_PASSIVE_FILESYSTEM_WITH_OVERWRITE = 6;
    /// <summary>
    /// The start-up values are 0, 1 and 2, then 8 and 9; 3 through 7 have no name.
    /// </summary>
    public const int NCK_IBN_SS_NORMAL = 0;
    public const int NCK_IBN_SS_DELETE_SRAM = 1;
    public const int NCK_IBN_SS_SOFTWARE_UPDATE = 2;
    public const int NCK_IBN_SS_NCK_SHUTDOWN = 8;
    public const int NCK_IBN_SS_PC_SHUTDOWN = 9;
    /// <summary>
    /// Seven consecutive values from 1 to 7; 0 names none of them.
    /// </summary>
    public const int NCK_MMCSEM_TMCRTO = 1;
    public const int NCK_MMCSEM_TMDPL = 2;
    public const int NCK_MMCSEM_TMMVTL = 3;
    public const int NCK_MMCSEM_TMFPBP = 4;
    public const int NCK_MMCSEM_TMGETT = 5;
    public const int NCK_MMCSEM_TSEARC = 6;
    public const int NCK_MMCSEM_MEMSIZE = 7;

    /// <summary>
    /// Levels 0 through 4 are listed from FULL_ACCESS to NO_ACCESS, so a larger number names a more
    /// restricted level. For example, level &gt;= PROTECTION_LEVEL_READ_ACCESS selects READ, HMI
    /// and NO access.
    /// </summary>
    public const int PROTECTION_LEVEL_FULL_ACCESS = 0;
    public const int PROTECTION_LEVEL_FULL_ACCESS_WITHOUT_FAILSAFE = 1;
    public const int PROTECTION_LEVEL_READ_ACCESS = 2;
    public const int PROTECTION_LEVEL_HMI_ACCESS = 3;
    public const int PROTECTION_LEVEL_NO_ACCESS = 4;

    /// <summary>
    /// The filter flags are six distinct bits, 1 through 0x20, and all six together make 0x3f (63).
    /// Example: PLC_FILTER_FLAGS_NO_DBS | PLC_FILTER_FLAGS_NO_COMMENTS = 2 | 16 = 18.
    /// </summary>
    public const int PLC_FILTER_FLAGS_LOAD_SYSTEM_ALARMS = 1;
    public const int PLC_FILTER_FLAGS_NO_DBS = 2;
    public const int PLC_FILTER_FLAGS_NO_IDBS_FBS = 4;
    public const int PLC_FILTER_FLAGS_NO_TAGS = 8;
    public const int PLC_FILTER_FLAGS_NO_COMMENTS = 0x10;
    public const int PLC_FILTER_FLAGS_USE_LEGACY_PLC_NAME = 0x20;

    /// <summary>
    /// Two separate attribute bits; both set gives 3.
    /// </summary>
    public const int TIA_DB_ATTRIBUTES_OPTIMIZED_BLOCK_ACCESS = 1;
    public const int TIA_DB_ATTRIBUTES_ACCESSIBLE_FROM_OPC_UA = 2;

    /// <summary>
    /// Static, so one flag serves every AGL4 instance in the process. It starts false and stays
    /// false until another part of the class assigns it. Being private, only AGL4's own partial
    /// declarations can read or change it.
    /// </summary>
    private static bool m_AGLink40_dll_Found = false;
    /// <summary>
    /// Internal and static, so code anywhere in this assembly can read or replace the single shared
    /// IAGL reference, and every AGL4 instance sees a replacement. It has no initialiser and holds
    /// null until assigned, so calling a member through it before then throws
    /// NullReferenceException.
    /// </summary>
    internal static IAGL _Native;
  }
}
