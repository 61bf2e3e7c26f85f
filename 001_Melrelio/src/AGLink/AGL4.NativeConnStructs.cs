/*
 * Defines the fixed-layout records and code enumerations that the enclosing class uses to exchange
 * data with unmanaged memory. Every struct here uses sequential layout with Pack = 1. Fields
 * therefore sit back to back with no inserted padding, and their declared order, types and counts
 * make up the whole binary contract. Reordering, resizing or adding a field moves every offset
 * after it. Fixed-size buffers are declared as ByValArray with SizeConst, so they are copied
 * inline rather than as pointers. Larger records embed smaller ones by value, so changing an inner
 * struct changes the size of each struct that holds it.
 */
using System;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        /// <summary>
        /// Holds three UInt32 fields and three IntPtr fields. IntPtr follows process bitness, so
        /// the marshaled size is 12 + 3×4 = 24 bytes in a 32-bit process and 12 + 3×8 = 36 bytes in
        /// a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct NOTIFICATION
        {
            public IntPtr hWnd;
            public UInt32 WndMessage;
            public UInt32 dwThreadID;
            public UInt32 ThreadMessage;
            public IntPtr hEvent;
            public IntPtr CB;
        };

        /// <summary>
        /// Four single bytes come first, then two UInt16 fields, so with Pack = 1 Result starts at
        /// offset 8 and Buff at 12. Because Buff is an IntPtr, BuffLen sits at 16 in a 32-bit
        /// process and at 20 in a 64-bit one, giving totals of 28 and 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct NckDataRW_
        {
            public Byte         Area;
            public Byte         Unit;
            public Byte         Block;
            public Byte         RowCount;
            public UInt16     Column;
            public UInt16     Row;
            public Int32        Result;
            /// <summary>
            /// Only the pointer value is copied when the struct is marshaled, not the memory behind
            /// it, so that memory has to stay allocated and unmoved for as long as unmanaged code
            /// uses the address.
            /// </summary>
            public IntPtr       Buff;
            public Int32        BuffLen;
            public Int32        DDEVarType;
            public Int32        MDBVarType;
        };

        /// <summary>
        /// No member has an explicit value, so each takes its position counted from zero: PL_7_04
        /// is 0, SL_Universal 1, SL_1_04 2, and so on up to SL_4_95 at 14. Inserting or reordering
        /// a member renumbers every member after it.
        /// </summary>
        public enum NCK_NcSoftware
        {
            eNCK_NcSoftware_PL_7_04,

            eNCK_NcSoftware_SL_Universal,
            eNCK_NcSoftware_SL_1_04,
            eNCK_NcSoftware_SL_2_06,
            eNCK_NcSoftware_SL_4_04,
            eNCK_NcSoftware_SL_4_05,
            eNCK_NcSoftware_SL_4_06,
            eNCK_NcSoftware_SL_4_07,
            eNCK_NcSoftware_SL_4_08,
            eNCK_NcSoftware_SL_4_90,
            eNCK_NcSoftware_SL_4_91,
            eNCK_NcSoftware_SL_4_92,
            eNCK_NcSoftware_SL_4_93,
            eNCK_NcSoftware_SL_4_94,
            eNCK_NcSoftware_SL_4_95
        };

        /// <summary>
        /// Unknown is pinned to 0, so a default-initialized field reads as Unknown; Area, Block and
        /// Variable follow as 1, 2 and 3.
        /// </summary>
        public enum NCK_NodeType
        {
            eNCK_NodeType_Unknown = 0,
            eNCK_NodeType_Area,
            eNCK_NodeType_Block,
            eNCK_NodeType_Variable
        };

        /// <summary>
        /// Each value is a single bit, so values combine with bitwise OR. For example, Readable |
        /// Writeable gives 0x3, and adding IsArray gives 0x23. Test membership with a mask rather
        /// than with equality. The enum carries no Flags attribute, so ToString on a combined value
        /// prints the number instead of member names.
        /// </summary>
        public enum NCK_VariableAttribute
        {
            eNCK_VariableAttribute_None = 0,
            eNCK_VariableAttribute_Readable = 0x1,
            eNCK_VariableAttribute_Writeable = 0x2,
            eNCK_VariableAttribute_InputParameterAreaNumber = 0x4,
            eNCK_VariableAttribute_InputParameterRow = 0x8,
            eNCK_VariableAttribute_InputParameterColumn = 0x10,
            eNCK_VariableAttribute_IsArray = 0x20,
        };

        /// <summary>
        /// An opaque handle whose two arrays are private, so code outside the struct can neither
        /// read nor set them and can only copy the value whole. Inline it takes 3 IntPtr plus 4
        /// UInt32, which is 28 bytes in a 32-bit process and 40 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NckNodeHandle
        {
            /// <summary>
            /// SizeConst fixes the inline element count, and an embedded array shorter than that
            /// count makes marshaling throw instead of padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private IntPtr[] internal_data_a;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            private UInt32[] internal_data_b;
        };

        /// <summary>
        /// UNDEFINED is 0 here, whereas in PermissionType and S7PlcFamily UNDEFINED is -1. A
        /// default-initialized NodeType therefore reads as UNDEFINED, but the other two do not.
        /// </summary>
        public enum NodeType
        {
            UNDEFINED,
            SCHEMA,
            INSTANCE,
        };


        /// <summary>
        /// Seven UInt32 values with no pointer fields, so the layout is 28 bytes in any process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PLCINFO
        {
            public UInt32 PAE;
            public UInt32 PAA;
            public UInt32 Flags;
            public UInt32 Timer;
            public UInt32 Counter;
            public UInt32 LogAddress;
            public UInt32 LocalData;
        };


        /// <summary>
        /// Backed by byte, so a field of this type takes one byte when marshaled and every value
        /// has to stay within 0 to 255.
        /// </summary>
        public enum PLC_Class : byte
        {
            ePLC_300_400 = 0,
            ePLC_200 = 1,
            ePLC_1200 = 2,
            ePLC_Logo = 3,
        }

        /// <summary>
        /// The first four values, 0 to 3, line up numerically with PLC_Class. Later values come in
        /// bands with explicit starts at 10, 20, 30 and 40, and unvalued members continue from the
        /// previous one, so ePLCEx_Sinamics_MM is 11, ePLCEx_Simotion 12 and ePLCEx_1200_GE_V4_TIA
        /// 21. The byte backing caps any new value at 255.
        /// </summary>
        public enum PLC_ClassEx : byte
        {
            ePLCEx_300_400 = 0,
            ePLCEx_200,
            ePLCEx_1200_1500_Classic,
            ePLCEx_Logo7_8,

            ePLCEx_NCK = 10,
            ePLCEx_Sinamics_MM,
            ePLCEx_Simotion,

            ePLCEx_1200_TIA = 20,
            ePLCEx_1200_GE_V4_TIA,
            ePLCEx_1500_TIA = 30,
            ePLCEx_AUTO_TIA = 40,
        }


        /// <summary>
        /// Size is 4 + 4 + IntPtr + 5×4, which is 32 bytes in a 32-bit process and 36 in a 64-bit
        /// one. UserVal is carried as a bare pointer value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct PROGRESS
        {
            public Int32 AktVal;
            public Int32 MaxVal;
            public IntPtr UserVal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int32[]  Reverse;
        };

        /// <summary>
        /// Keeps the field order of PROGRESS but widens both counters and all five reserve slots to
        /// Int64, giving 8 + 8 + IntPtr + 40 bytes: 60 in a 32-bit process and 64 in a 64-bit one.
        /// The two shapes cannot stand in for each other, since MaxVal sits at offset 4 in PROGRESS
        /// and at 8 here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct PROGRESS64BitLong_
        {
            public Int64 AktVal;
            public Int64 MaxVal;
            public IntPtr UserVal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int64[]  Reverse;
        };


        /// <summary>
        /// Five Int32 values with no pointers, 20 bytes in every process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PROTLEVEL
        {
            public Int32    KeyProtLevel;
            public Int32    ParaProtLevel;
            public Int32    CPUProtLevel;
            public Int32    ModeSelector;
            public Int32    StartupSwitch;
        };


        /// <summary>
        /// Values run from -1: UNDEFINED -1, NONE 0, DISABLED 1, READ 2, WRITE 3, READ_WRITE 4.
        /// These are plain codes, not bits, so READ | WRITE evaluates to 3, which is WRITE.
        /// READ_WRITE has to be used directly, and default(PermissionType) is NONE.
        /// </summary>
        public enum PermissionType
        {
            UNDEFINED = -1,
            NONE,
            DISABLED,
            READ,
            WRITE,
            READ_WRITE
        };


        /// <summary>
        /// Five Int32 values, 20 bytes in all. After ActiveConn, the link and operating states each
        /// come as a Conn1 field followed by a Conn2 field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RED_CONN_STATE_
        {
            public Int32 ActiveConn;
            public Int32 LinkStateConn1;
            public Int32 LinkStateConn2;
            public Int32 OpStateConn1;
            public Int32 OpStateConn2;
        };


        /// <summary>
        /// Because SYSTEMTIME is embedded by value, its whole size is part of this record and
        /// pushes SError and UserVal further out. The trailing IntPtr adds 4 more bytes in a 64-bit
        /// process than in a 32-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RESULT40
        {
            public Int32    State;
            public Int32    ErrCode;
            public SYSTEMTIME   SysTime;
            public Int32    SError;
            public IntPtr UserVal;
        };

        /// <summary>
        /// Follows the same sequence as RESULT40 but widens State and ErrCode to Int64, so SysTime
        /// starts at offset 16 instead of 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RESULT4064BitLong_
        {
            public Int64 State;
            public Int64 ErrCode;
            public SYSTEMTIME   SysTime;
            public Int64 SError;
            public IntPtr UserVal;
        };


        /// <summary>
        /// Holds sixteen connection records as separate fields rather than as an array, and
        /// embedded structs are laid out back to back. With RFC_1006_1 at 176 bytes, the record is
        /// 16 × 176 = 2816 bytes, Conn2 starts at offset 176 and Conn16 at 2640. There is no
        /// indexer, so each entry is reached by naming its field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RFC_1006
        {
            public RFC_1006_1 Conn1;
            public RFC_1006_1 Conn2;
            public RFC_1006_1 Conn3;
            public RFC_1006_1 Conn4;
            public RFC_1006_1 Conn5;
            public RFC_1006_1 Conn6;
            public RFC_1006_1 Conn7;
            public RFC_1006_1 Conn8;
            public RFC_1006_1 Conn9;
            public RFC_1006_1 Conn10;
            public RFC_1006_1 Conn11;
            public RFC_1006_1 Conn12;
            public RFC_1006_1 Conn13;
            public RFC_1006_1 Conn14;
            public RFC_1006_1 Conn15;
            public RFC_1006_1 Conn16;
        };

        /// <summary>
        /// The fields add up to 176 bytes with no bitness dependence. The breakdown is 16 bytes for
        /// the first four Int32 slots, 40 for the two length-and-buffer groups, 16 of reserve, 64
        /// for Address, 4 for Flags, 8 for the two ports and dwOwnAddress, and 28 more of reserve.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RFC_1006_1
        {
            public Int32    lTimeOut;
            public Int32    lPlcNr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]  lReserveL5;
            
            /// <summary>
            /// Each 16-byte buffer is preceded by its own Int32 field, so Local and Rem each travel
            /// as an Int32 and bytes pair. The marshaler copies all 16 bytes of each buffer
            /// whatever value the Int32 holds.
            /// </summary>
            public Int32    LenLoc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[]   Local;
            public Int32    LenRem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[]   Rem;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]  lReserveL4;
            /// <summary>
            /// A fixed 64-byte block starting at offset 72. The managed array placed here has to
            /// have at least 64 elements before the struct is marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[]   Address;
            public Int32    Flags;
            /// <summary>
            /// The two UInt16 ports fill offsets 140 to 143 together, which keeps dwOwnAddress at
            /// offset 144.
            /// </summary>
            public UInt16   wPortNr;
            public UInt16   wOwnPortNr;
            public UInt32   dwOwnAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]  lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]  lReserve;
        };

        /// <summary>
        /// Uses the same length-and-buffer pairs as RFC_1006_1, followed by a 64-byte RemAddress,
        /// for 104 bytes in total with no reserve slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RFC_1006_SERVER
        {
            public Int32    LenLoc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[]   Local;
            public Int32    LenRem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[]   Rem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[]   RemAddress;
        };

        /// <summary>
        /// 128 bytes in all: four Int32 settings, a 16-slot Int32 reserve, four more Int32 settings
        /// and two 4-slot reserves.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RK512_3964R
        {
            public Int32    lTimeOut;
            public Int32    CPUNr;
            public Int32    KMByte;
            public Int32    KMBit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[]  lReserveL5;
            
            public Int32    PortNr;
            public Int32    Baud;
            public Int32    HighPrio;
            public Int32    UseBCC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]  lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]  lReserve;
        };

        /// <summary>
        /// 64 bytes: lTimeOut, a 3-slot reserve, PortNr, another 3-slot reserve and an 8-slot
        /// reserve.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S5_AS511
        {
            public Int32    lTimeOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]  lReserveL5;
            
            public Int32    PortNr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]  lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[]  lReserve;
        };

        /// <summary>
        /// Embeds two IPCONN records by value after boNoRFC1006, so the offsets of lReserveL4,
        /// Address and every later field depend on the size of IPCONN.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S5_TCPIP_1
        {
            public Int32        lTimeOut;
            public Int32        lPlcNr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]      lReserveL5;
            
            public Int32        boNoRFC1006;
            public IPCONN       Send;
            public IPCONN       Recv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]      lReserveL4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[]       Address;
            public Int32        Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]      lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int32[]      lReserve;
        };

        /// <summary>
        /// An Int32 is followed by sixteen embedded S7CONN_IE_1 records of 128 bytes each and then
        /// an S7_PROJ. Conn1 therefore starts at offset 4, Conn16 at 4 + 15 × 128 = 1924, and Proj
        /// at 2052.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7CONN_IE
        {
            public Int32            iConnsUsed;
            public S7CONN_IE_1      Conn1;
            public S7CONN_IE_1      Conn2;
            public S7CONN_IE_1      Conn3;
            public S7CONN_IE_1      Conn4;
            public S7CONN_IE_1      Conn5;
            public S7CONN_IE_1      Conn6;
            public S7CONN_IE_1      Conn7;
            public S7CONN_IE_1      Conn8;
            public S7CONN_IE_1      Conn9;
            public S7CONN_IE_1      Conn10;
            public S7CONN_IE_1      Conn11;
            public S7CONN_IE_1      Conn12;
            public S7CONN_IE_1      Conn13;
            public S7CONN_IE_1      Conn14;
            public S7CONN_IE_1      Conn15;
            public S7CONN_IE_1      Conn16;
            public S7_PROJ          Proj;
        };

        /// <summary>
        /// Totals 128 bytes with no pointers. bDummy1 and bDummy2 complete each group of three
        /// single bytes to four, at offsets 16 and 20. With Pack = 1 nothing else pads these
        /// groups, so removing either byte would shift lReserveL4 and every later field down by
        /// one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7CONN_IE_1
        {
            public Int32    lTimeOut;
            public UInt16   wConnID;
            public UInt16   wPlcNr;
            public byte     bCredits;
            public byte     bReserveL5;
            public UInt16   wMaxPDUSize;
            public Int32    lReserveL5;
            public byte     bRemResource;
            public byte     bRemRackNr;
            public byte     bRemSlotNr;
            public byte     bDummy1;
            public byte     bLocResource;
            public byte     bLocRackNr;
            public byte     bLocSlotNr;
            public byte     bDummy2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]  lReserveL4;
            /// <summary>
            /// A 64-byte inline block at offset 32, so Flags follows at 96 and wPortNr at 100.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]   Address;
            public Int32    Flags;
            public UInt16   wPortNr;
            public UInt16   wReserveL2;
            public Int32    lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int32[]  lReserve;
        };

        /// <summary>
        /// UNDEFINED is -1 and the rest count up from 0, so S7_1200_G2 is 3 and
        /// default(S7PlcFamily) is S7_300_400.
        /// </summary>
        public enum S7PlcFamily
        {
            UNDEFINED = -1,
            S7_300_400 = 0,
            S7_1200,
            S7_1500,
            S7_1200_G2
        }

        /// <summary>
        /// An Int32 and eight UInt32 fields take the first 36 bytes. The embedded DT_ timestamp and
        /// an Int32 follow, then ten add-value blocks of 444 bytes each, which add 4440 bytes to
        /// the end.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_ALARM_
        {
            public Int32     MsgType;

            public UInt32   AckActive;		//is ack available true/false
            public UInt32   Severity;
            public UInt32   State;			//Send, coming, going...
            public UInt32   AckState;		//ack-state
            public UInt32   EventState;		//active or not
            public UInt32   EventId;
            public UInt32   Reserved1;
            public UInt32   Reserved2;
            
            public DT_      Timestamp;
            public Int32     AnzAddValues;

            /// <summary>
            /// The ten blocks are separate fields rather than an array, so code copying them has to
            /// address AlarmAddVal1 through AlarmAddVal10 by name.
            /// </summary>
            public S7_ALARM_ADD_VALUE_   AlarmAddVal1;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal2;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal3;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal4;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal5;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal6;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal7;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal8;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal9;
            public S7_ALARM_ADD_VALUE_   AlarmAddVal10;
        };

        /// <summary>
        /// Each block is 4 + 4 + 436 = 444 bytes, and Data is marshaled at its full 436 bytes
        /// whatever DataLen holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_ALARM_ADD_VALUE_
        {
            public Int32 DataType;
            public Int32 DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 436)]
            public byte[] Data;
        };


        /// <summary>
        /// Each block is 4 + 4 + 512 = 520 bytes, which is 76 more than S7_ALARM_ADD_VALUE_, so the
        /// two block types cannot be substituted for each other.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct S7_ALARM_ADD_VALUE_TIA
        {
            public Int32 DataTyp;
            public Int32 DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] Data;
        };

        /// <summary>
        /// The header is 27 bytes: three single bytes, a UInt64, a UInt32, a UInt64 and an int.
        /// With Pack = 1, CPUAlarmId begins at the unaligned offset 3 and Timestamp at 15. The 17
        /// add-value blocks follow inline from offset 27, taking 17 × 520 = 8840 bytes, for 8867
        /// bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct S7_ALARM_TIA
        {
            public SByte MsgType;
            public Byte Priority;
            public Byte State;			//Send, coming, going...
            public UInt64 CPUAlarmId;
            public UInt32 ClientAlarmId;
            public UInt64 Timestamp;
            public int AnzAddValues;
            /// <summary>
            /// The struct array is marshaled inline element by element. Each element carries its
            /// own 512-byte Data buffer, so all 17 elements are always copied.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public S7_ALARM_ADD_VALUE_TIA[] AlarmAddVal;
        };

        /// <summary>
        /// 12 bytes in all. S7_MSG_STATE_ also has EventId followed by AckState, but there they
        /// start at offset 4 rather than 0, so the two records do not overlay.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_CHANGE_MSG_STATE_
        {
            public UInt32   EventId;
            public UInt32   AckState;

            public UInt32   Result;
        };


        /// <summary>
        /// 120 bytes with no pointer fields. tslot, tmin, tmax and align form an 8-byte group at
        /// offset 52, and the four single bytes after them fill offsets 60 to 63, keeping L3Flags
        /// at 64, BoardNr at 72 and Flags at 76.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_CIF
        {
            public Int32            lTimeOut;
            public byte             bCredits;
            public byte             bInternal;
            public UInt16           wMaxPDUSize;
            public Int32            lReserveL5;
            public Int32            ConnType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]          lReserveL4;
            public Int32            UseFlashParas;
            public Int32            HSA;
            public Int32            PGAdr;
            public Int32            NotUsed2;
            public Int32            MPIBaud;
            public Int32            Profil;
            public UInt32           ttr;
            public UInt16           tslot;
            public UInt16           tmin;
            public UInt16           tmax;
            public UInt16           align;
            public byte             tset;
            public byte             tquiet;
            public byte             tgap;
            public byte             retries;
            public Int32            L3Flags;
            public Int32            lReserveL3;
            public Int32            BoardNr;
            public Int32            Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Int32[]          lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]          lReserve;
        };
        /// <summary>
        /// Matches S7_CIF up to BoardNr at offset 72. ChannelNr is inserted after BoardNr and
        /// lReserveL2 shrinks from six slots to five. The total stays at 120 bytes, but Flags moves
        /// from offset 76 to 80.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_CIFX
        {
            public Int32            lTimeOut;
            public byte             bCredits;
            public byte             bInternal;
            public UInt16           wMaxPDUSize;
            public Int32            lReserveL5;
            public Int32            ConnTyp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[]          lReserveL4;
            public Int32            UseFlashParas;
            public Int32            HSA;
            public Int32            PGAdr;
            public Int32            NotUsed2;
            public Int32            MPIBaud;
            public Int32            Profil;
            public UInt32           ttr;
            public UInt16           tslot;
            public UInt16           tmin;
            public UInt16           tmax;
            public UInt16           align;
            public byte             tset;
            public byte             tquiet;
            public byte             tgap;
            public byte             retries;
            public Int32            L3Flags;
            public Int32            lReserveL3;
            public Int32            BoardNr;
            public Int32            ChannelNr;
            public Int32            Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int32[]          lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]          lReserve;
        };

        /// <summary>
        /// Five UInt16 values take 10 bytes, so the embedded DT_ timestamp begins at offset 10.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_DIAG_MSG_
        {
            public UInt16   ID;
            public UInt16   Res1;
            public UInt16   Res2;
            public UInt16   Res3;
            public UInt16   AnlInfo;

            public DT_      Timestamp;
        };

        /// <summary>
        /// A single inline block of 32 UInt32 values, 128 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_LED_
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[]  Led;
        };

        /// <summary>
        /// Large record whose own fields end at offset 916. The four Int32 fields at the top take
        /// 16 bytes, the connection settings and reserves run to offset 60, the six Int32 serial
        /// settings end at 84, and the four 64-byte InitModem buffers fill 84 to 339.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_MODEM_AT
        {
            public Int32            LocInterfaceValid;
            public Int32            LocCallParasValid;
            public Int32            RemCallParasValid;
            public Int32            ReserveValid;

            public Int32            lTimeOut;
            public byte             bCredits;
            public byte             bReserveL5;
            public UInt16           wMaxPDUSize;
            public Int32            lReserveL5;
            public Int32            ConnTyp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]          lReserveL4;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]          lReserveL3;
            
            public Int32            PortNr;
            public Int32            MaxBaud;

            public Int32            DataBits;
            public Int32            Parity;
            public Int32            StopBits;
            public Int32            Handshake;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       InitModem1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       InitModem2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       InitModem3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       InitModem4;

            
            /// <summary>
            /// StructLayout keeps its default Ansi CharSet here, so each char field is marshaled as
            /// one byte rather than the two it takes in managed memory. The four chars fill offsets
            /// 340 to 343, and DialRetries starts at 344.
            /// </summary>
            public char             DialType;
            public char             AutoAnswer;
            public char             WaitForDialtone;
            public char             dummy;
            public Int32            DialRetries;
            public Int32            RetryDelay;
            public Int32            MinDialUpTimeOut;
            public Int32            Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]          lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]          lReserve;

            
            /// <summary>
            /// From here on the field sequence matches S7_MODEM_TAPI exactly. It runs three 32-byte
            /// OwnNo buffers, three PreNo buffers, a 64-byte reserve, three CallNo buffers, then
            /// User, Password and CallBackNo, and another 64-byte reserve.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoLocal;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoLocal;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       ReserveLocPara;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoLocal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       User;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       Password;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallBackNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       ReserveRemPara;
            
            public Int32        UseCallBackNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]      lReserveCall;
            /// <summary>
            /// Proj starts at offset 916 and Route follows it, both embedded by value, so their
            /// sizes add directly to this record.
            /// </summary>
            public S7_PROJ      Proj;
            public S7_ROUTE     Route;
        };


        /// <summary>
        /// Shares its first 60 bytes of layout with S7_MODEM_AT. After that, a single 128-byte
        /// ModemName replaces the serial settings and init buffers. As a result the common tail
        /// from OwnNoCountry begins at offset 240 instead of 388, and Proj at 768 instead of 916.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_MODEM_TAPI
        {
            public Int32            LocInterfaceValid;
            public Int32            LocCallParasValid;
            public Int32            RemCallParasValid;
            public Int32            ReserveValid;

            public Int32            lTimeOut;
            public byte             bCredits;
            public byte             bReserveL5;
            public UInt16           wMaxPDUSize;
            public Int32            lReserveL5;
            public Int32            ConnTyp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]      lReserveL4;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]      lReserveL3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[]       ModemName;
            
            /// <summary>
            /// Under the default Ansi CharSet, AutoAnswer and bDummy marshal as one byte each.
            /// Together with wDummy they form a 4-byte group ending at offset 192.
            /// </summary>
            public char             AutoAnswer;
            public char             bDummy;
            public UInt16           wDummy;
            public Int32            DialRetries;
            public Int32            RetryDelay;
            public Int32            MinDialUpTimeOut;
            public Int32            Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]      lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[]      lReserve;

            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       OwnNoLocal;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       PreNoLocal;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       ReserveLocPara;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallNoLocal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       User;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       Password;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[]       CallBackNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[]       ReserveRemPara;
            
            public Int32        UseCallBackNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[]      lReserveCall;
            public S7_PROJ      Proj;
            public S7_ROUTE     Route;
        };

        /// <summary>
        /// 12 bytes in all, with EventState first, so its field order differs from
        /// S7_CHANGE_MSG_STATE_ even though both carry EventId and AckState.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_MSG_STATE_
        {
            public UInt32   EventState;
            public UInt32   EventId;
            public UInt32   AckState;
        };
    }
}
