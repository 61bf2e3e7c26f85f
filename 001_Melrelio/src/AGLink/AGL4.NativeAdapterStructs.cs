/*
 * Defines the native parameter blocks, enums and small helper structs that the AGL4 partial class
 * uses. Every block marked Sequential with Pack = 1 is laid out byte for byte in declaration
 * order, and fixed arrays are embedded inline through ByValArray. S7_NL, S7_NLPRO, S7_NLUSB,
 * S7_PCA and S7_SOFTING all begin with the same 24-byte header and timing fields. S7_TCPIP,
 * S7_PROJ, S7_ROUTE and the message and scan blocks are built by nesting fixed counts of smaller
 * records inline. The only behaviour in this code is the DataBytes constructor; everything else
 * describes data shapes.
 */
using System;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    public sealed partial class AGL4
    {
        /// <summary>
        /// Pack = 1 puts each field directly after the one before it, with no padding, so adding,
        /// removing or reordering a field moves every later offset. The fields sum to 176 bytes: 24
        /// for the header through lReserveL4, 24 for the six ints, 12 for ttr and the four ushorts,
        /// 4 for the byte timings, 8 for L3Flags and lReserveL3, 64 for Address, 8 for Flags and
        /// the two ports, 4 for dwOwnAddress and 28 for lReserve.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_NL
        {
            /// <summary>
            /// lTimeOut, bCredits, the reserve byte, wMaxPDUSize, lReserveL5, ConnType and the
            /// two-int lReserveL4 make up a 24-byte prefix. S7_NLPRO, S7_NLUSB, S7_PCA and
            /// S7_SOFTING repeat it with the same types at the same offsets.
            /// </summary>
            public int lTimeOut;
            public byte bCredits;
            public byte bReserveL5;
            public ushort wMaxPDUSize;
            public int lReserveL5;
            public int ConnType;
            /// <summary>
            /// ByValArray with SizeConst embeds exactly that many elements inline. In a
            /// default-constructed struct these array fields are null, so give every array field
            /// its declared length before the struct is marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public int[] lReserveL4;
            public int UseFlashParas;
            public int HSA;
            public int PGAdr;
            public int SingleMaster;
            public int MPIBaud;
            public int Profil;
            public uint ttr;
            public ushort tslot;
            public ushort tmin;
            public ushort tmax;
            /// <summary>
            /// Pack = 1 adds no padding, so this explicit ushort is what places tset at offset 60
            /// and L3Flags at offset 64.
            /// </summary>
            public ushort align;
            public byte tset;
            public byte tquiet;
            public byte tgap;
            public byte retries;
            public int L3Flags;
            public int lReserveL3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Address;
            public int Flags;
            public ushort wSpecialPN;
            public ushort wOwnPortNr;
            public uint dwOwnAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public int[] lReserve; // Reserved
        }

        /// <summary>
        /// Same 176-byte layout as S7_NL, field for field. Only the names differ at offset 5
        /// (bInternal) and offset 24 (AutoDetect).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_NLPRO
        {
            public Int32 lTimeOut;
            public byte bCredits;
            public byte bInternal;
            public UInt16 wMaxPDUSize;
            public Int32 lReserveL5;
            public Int32 ConnType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL4;
            public Int32 AutoDetect;
            public Int32 HSA;
            public Int32 PGAdr;
            public Int32 SingleMaster;
            public Int32 MPIBaud;
            public Int32 Profil;
            public UInt32 ttr;
            public UInt16 tslot;
            public UInt16 tmin;
            public UInt16 tmax;
            public UInt16 align;
            public byte tset;
            public byte tquiet;
            public byte tgap;
            public byte retries;
            public Int32 L3Flags;
            public Int32 lReserveL3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Address;
            public Int32 Flags;
            public UInt16 wSpecialPN;
            public UInt16 wOwnPortNr;
            public UInt32 dwOwnAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// Matches S7_NLPRO up to Flags at offset 136. After it, the two wReserveL2 ushorts and
        /// lReserveL2 fill the 8 bytes that S7_NL uses for wSpecialPN, wOwnPortNr and dwOwnAddress,
        /// so the total is still 176 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_NLUSB
        {
            public Int32 lTimeOut;
            public byte bCredits;
            public byte bInternal;
            public UInt16 wMaxPDUSize;
            public Int32 lReserveL5;
            public Int32 ConnType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL4;
            public Int32 AutoDetect;
            public Int32 HSA;
            public Int32 PGAdr;
            public Int32 SingleMaster;
            public Int32 MPIBaud;
            public Int32 Profil;
            public UInt32 ttr;
            public UInt16 tslot;
            public UInt16 tmin;
            public UInt16 tmax;
            public UInt16 align;
            public byte tset;
            public byte tquiet;
            public byte tgap;
            public byte retries;
            public Int32 L3Flags;
            public Int32 lReserveL3;
            /// <summary>
            /// USBName sits at offset 72, where S7_NL keeps Address, and is likewise 64 raw bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]    
            public byte[] USBName;
            public Int32 Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt16[] wReserveL2;
            public Int32 lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// Four uint state words (16 bytes) are followed by two groups of the same shape: a DT_
        /// timestamp, a type int, a length int and a 12-byte data buffer. The total size depends on
        /// the size of DT_.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_OPEN_MSG_STATE_
        {
            public UInt32 State;
            public UInt32 AckState;
            public UInt32 EventState;
            public UInt32 EventId;
            /// <summary>
            /// DT_ is laid out inline, so any change to its size shifts DataTypeC and every field
            /// after it, including the whole second group.
            /// </summary>
            public AGL4.DT_ TimestampC;
            public Int32 DataTypeC;
            /// <summary>
            /// Nothing in this struct ties DataLenC to the 12-byte DataC, so code that reads DataC
            /// by this length must limit itself to the array size. The same holds for DataLenG and
            /// DataG.
            /// </summary>
            public Int32 DataLenC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] DataC;
            public AGL4.DT_ TimestampG;
            public Int32 DataTypeG;
            public Int32 DataLenG;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] DataG;
        }

        /// <summary>
        /// Up to offset 64 this matches S7_NL's header, ints and timing block, with Reserved1 in
        /// place of UseFlashParas. After that it changes: two reserve ints, then PortNr at 72,
        /// MaxBaud at 76, MinBaud at 80, Flags at 84, lReserveL2 at 88 and 28 reserve bytes, for
        /// 120 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PCA
        {
            public Int32 lTimeOut;
            public byte bCredits;
            public byte bReserveL5;
            public UInt16 wMaxPDUSize;
            public Int32 lReserveL5;
            public Int32 ConnType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL4;
            public Int32 Reserved1; 
            public Int32 HSA;
            public Int32 PGAdr;
            public Int32 SingleMaster;
            public Int32 MPIBaud;
            public Int32 Profil;
            public UInt32 ttr;
            public UInt16 tslot;
            public UInt16 tmin;
            public UInt16 tmax;
            public UInt16 align;
            public byte tset;
            public byte tquiet;
            public byte tgap;
            public byte retries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL3;
            public Int32 PortNr;
            public Int32 MaxBaud;
            public Int32 MinBaud;
            public Int32 Flags;
            public Int32 lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// 32 bytes: ConnTyp, then seven reserve ints split over two arrays of 3 and 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PCCP_After_PLCDEF
        {
            public Int32 ConnTyp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]     
            public Int32[] lReserveL4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// 80 bytes: the 64-byte ConnName at offset 0, lTimeOut at 64, bCredits and bCPProto at 68
        /// and 69, wMaxPDUSize at 70, and two reserve ints up to 80.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PCCP_Before_PLCDEF
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] ConnName;
            public Int32 lTimeOut;
            public byte bCredits;
            public byte bCPProto;
            public UInt16 wMaxPDUSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL5;
        }

        /// <summary>
        /// 128 bytes: lPlcNr, 12 reserve bytes, four single bytes at 16–19, 12 more reserve bytes,
        /// Address at 32–95, then 32 reserve bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PLCDEF
        {
            public Int32 lPlcNr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] lReserveL5;
            /// <summary>
            /// These four bytes fill offsets 16 to 19 exactly, so lReserveL4 starts at 20 and
            /// Address at 32.
            /// </summary>
            public byte bRemRackNr;
            public byte bRemSlotNr;
            public byte PLCClass;
            public byte bReserveL4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] lReserveL4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Address;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// 76 bytes, with no credits or PDU size fields. HSA and PGAdr sit at 24 and 28, PortNr at
        /// 40, Baudrate at 44 and Flags at 48.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PPI
        {
            public Int32 lTimeOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL5;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] lReserveL4;
            public Int32 HSA;
            public Int32 PGAdr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL3;
            public Int32 PortNr;
            public Int32 Baudrate;
            public Int32 Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// Sixteen 32-byte S7_PROJ_1 records, declared as separate fields rather than an array and
        /// placed back to back for 512 bytes. There is no indexer, so choosing a record by number
        /// means naming its field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PROJ
        {
            public S7_PROJ_1 Conn1;
            public S7_PROJ_1 Conn2;
            public S7_PROJ_1 Conn3;
            public S7_PROJ_1 Conn4;
            public S7_PROJ_1 Conn5;
            public S7_PROJ_1 Conn6;
            public S7_PROJ_1 Conn7;
            public S7_PROJ_1 Conn8;
            public S7_PROJ_1 Conn9;
            public S7_PROJ_1 Conn10;
            public S7_PROJ_1 Conn11;
            public S7_PROJ_1 Conn12;
            public S7_PROJ_1 Conn13;
            public S7_PROJ_1 Conn14;
            public S7_PROJ_1 Conn15;
            public S7_PROJ_1 Conn16;
        }

        /// <summary>
        /// 32 bytes: lPlcNr, a remote byte triple and a local byte triple each padded to four,
        /// bPLCClass and bID at 12 and 13, two reserve bytes, then four reserve uints at 16–31.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_PROJ_1
        {
            public Int32 lPlcNr;
            public byte bRemResource;
            public byte bRemRackNr;
            public byte bRemSlotNr;
            /// <summary>
            /// bDummy1 and bDummy2 round each three-byte group up to four, which puts bLocResource
            /// at offset 8 and bPLCClass at offset 12.
            /// </summary>
            public byte bDummy1;
            public byte bLocResource;
            public byte bLocRackNr;
            public byte bLocSlotNr;
            public byte bDummy2;
            public byte bPLCClass;
            public byte bID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] bReserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt32[] dwReserve;
        }

        /// <summary>
        /// The Msg array holds 60 inline S7_MSG_STATE_ entries. The marshaller always transfers all
        /// 60, whatever MsgAnz contains.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_RCV_MSG_STATE_
        {
            public UInt32 MsgReason;
            public AGL4.DT_ Timestamp;
            public Int32 MsgAnz;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public AGL4.S7_MSG_STATE_[] Msg;
        }

        /// <summary>
        /// Two 32-byte S7_RED_CONN_2 records followed by Flags and three reserve uints, for 80
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_RED_CONN_1
        {
            public S7_RED_CONN_2 Conn1;
            public S7_RED_CONN_2 Conn2;
            public UInt32 Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt32[] Reserve;
        }

        /// <summary>
        /// Six ints (device, PLC, rack, slot and two times) and two reserve uints, for 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_RED_CONN_2
        {
            public Int32 DevNr;
            public Int32 PlcNr;
            public Int32 RackNr;
            public Int32 SlotNr;
            public Int32 KeepAliveTime;
            public Int32 RetryTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt32[] Reserve;
        }

        /// <summary>
        /// Sixteen 40-byte S7_ROUTE_1 records declared as separate fields, 640 bytes back to back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_ROUTE
        {
            public S7_ROUTE_1 Route1;
            public S7_ROUTE_1 Route2;
            public S7_ROUTE_1 Route3;
            public S7_ROUTE_1 Route4;
            public S7_ROUTE_1 Route5;
            public S7_ROUTE_1 Route6;
            public S7_ROUTE_1 Route7;
            public S7_ROUTE_1 Route8;
            public S7_ROUTE_1 Route9;
            public S7_ROUTE_1 Route10;
            public S7_ROUTE_1 Route11;
            public S7_ROUTE_1 Route12;
            public S7_ROUTE_1 Route13;
            public S7_ROUTE_1 Route14;
            public S7_ROUTE_1 Route15;
            public S7_ROUTE_1 Route16;
        }

        /// <summary>
        /// 40 bytes. Address here is only 16 bytes, and AddressLen is a separate int that nothing
        /// in the struct checks against that size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_ROUTE_1
        {
            public Int32 lPlcNr;
            public UInt32 ProjectID;
            public UInt32 SubnetID;
            public Int32 AddressLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Address;
            /// <summary>
            /// The three single bytes at 32–34 and the five reserve bytes complete the 40-byte
            /// record.
            /// </summary>
            public byte bConnType;
            public byte bRackNr;
            public byte bSlotNr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] bReserve;
        }

        /// <summary>
        /// After the header come 80 inline S7_SCAN_VALUE_ entries of 140 bytes each, or 11,200
        /// bytes. The marshaller copies all of them whatever AnzValues holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_SCAN_
        {
            public UInt32 Intervall;
            public AGL4.DT_ Timestamp;
            public UInt32 Reserved;
            public Int32 AnzValues;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public AGL4.S7_SCAN_VALUE_[] ScanVal;
        }

        /// <summary>
        /// 12 bytes: a type and a length, each an int, with the value carried in a single uint.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_SCAN_ADD_VALUE_
        {
            public Int32 DataType;
            public Int32 DataLen;
            public UInt32 Value;
        }

        /// <summary>
        /// Four uint state words (16 bytes), AnzAddValues (4 bytes) and ten inline 12-byte
        /// S7_SCAN_ADD_VALUE_ entries (120 bytes), for 140 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_SCAN_VALUE_
        {
            public UInt32 State;
            public UInt32 AckState;
            public UInt32 EventState;
            public UInt32 EventId;
            public Int32 AnzAddValues;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public AGL4.S7_SCAN_ADD_VALUE_[] AddValues;
        }

        /// <summary>
        /// The header and timing block match S7_NL through lReserveL3 at offset 68. NotUsed1 and
        /// NotUsed2 stand at 24 and 36, where S7_NL has UseFlashParas and SingleMaster. After that
        /// come BoardNr at 72, Flags at 76, 24 bytes of lReserveL2 and 16 of lReserve, for 120
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_SOFTING
        {
            public Int32 lTimeOut;
            public byte bCredits;
            public byte bInternal;
            public UInt16 wMaxPDUSize;
            public Int32 lReserveL5;
            public Int32 ConnType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] lReserveL4;
            public Int32 NotUsed1;
            public Int32 HSA;
            public Int32 PGAdr;
            public Int32 NotUsed2;
            public Int32 MPIBaud;
            public Int32 Profil;
            public UInt32 ttr;
            public UInt16 tslot;
            public UInt16 tmin;
            public UInt16 tmax;
            public UInt16 align;
            public byte tset;
            public byte tquiet;
            public byte tgap;
            public byte retries;
            public Int32 L3Flags;
            public Int32 lReserveL3;
            public Int32 BoardNr;
            public Int32 Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Int32[] lReserveL2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// Sixteen 128-byte S7_TCPIP_1 records (2048 bytes), then S7_PROJ at offset 2048 (512
        /// bytes) and S7_ROUTE at offset 2560 (640 bytes), for 3200 bytes. Everything is inline, so
        /// every array inside every nested record must be allocated before one marshal call copies
        /// the whole block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_TCPIP
        {
            public S7_TCPIP_1 Conn1;
            public S7_TCPIP_1 Conn2;
            public S7_TCPIP_1 Conn3;
            public S7_TCPIP_1 Conn4;
            public S7_TCPIP_1 Conn5;
            public S7_TCPIP_1 Conn6;
            public S7_TCPIP_1 Conn7;
            public S7_TCPIP_1 Conn8;
            public S7_TCPIP_1 Conn9;
            public S7_TCPIP_1 Conn10;
            public S7_TCPIP_1 Conn11;
            public S7_TCPIP_1 Conn12;
            public S7_TCPIP_1 Conn13;
            public S7_TCPIP_1 Conn14;
            public S7_TCPIP_1 Conn15;
            public S7_TCPIP_1 Conn16;
            public S7_PROJ Proj;
            public S7_ROUTE Route;
        }

        /// <summary>
        /// 128 bytes. The header ends at 16, connection bytes sit at 16–19, reserve at 20–31,
        /// Address at 32, Flags at 96, ports at 100 and 102, dwOwnAddress at 104, and five reserve
        /// ints follow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_TCPIP_1
        {
            public Int32 lTimeOut;  // receive timeout, ms
            /// <summary>
            /// wDummy keeps wPlcNr at offset 6, so bCredits starts at 8 and the header ends at 16.
            /// </summary>
            public UInt16 wDummy;
            public UInt16 wPlcNr;   // PLC Nr
            public byte bCredits;
            public byte bReserveL5;
            public UInt16 wMaxPDUSize;  // in byte
            public Int32 lReserveL5;

            /// <summary>
            /// These four bytes take offsets 16–19, and the 12-byte lReserveL4 after them moves
            /// Address to offset 32.
            /// </summary>
            public byte bConnType;
            public byte bRemRackNr;
            public byte bRemSlotNr;
            public byte PLCClass;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] lReserveL4;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Address;  // IP-Address or Hostname
            public Int32 Flags;
            /// <summary>
            /// wPortNr and wOwnPortNr fill offsets 100–103 and dwOwnAddress fills 104–107. The 20
            /// bytes of lReserve that follow bring the record to 128.
            /// </summary>
            public UInt16 wPortNr;
            public UInt16 wOwnPortNr;
            public UInt32 dwOwnAddress;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]    
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// Same 128-byte size and the same offsets as S7_TCPIP_1 for lTimeOut, wPlcNr, Address,
        /// Flags, both ports and dwOwnAddress. bPLCClassEx takes the byte S7_TCPIP_1 uses for
        /// bCredits and bConnTypeEx sits where bConnType does. The wMaxPDUSize, rack, slot and
        /// PLCClass positions are reserve bytes here, and GlobalFlags at 108 takes the first
        /// lReserve slot.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_TCPIP_TIA_1
        {
            public Int32 lTimeOut;      // receive timeout, ms
            public UInt16 wDummy;
            public UInt16 wPlcNr;       // PLC Nr
            public byte bPLCClassEx;
            public byte bReserveL5;
            public UInt16 wReserveL5;
            public Int32 lReserveL5;
            public byte bConnTypeEx;    
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] bReserveL4;  
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] lReserveL4;  
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] Address;      // IP-Address or Hostname
            public Int32 Flags;
            public UInt16 wPortNr;
            public UInt16 wOwnPortNr;
            public UInt32 dwOwnAddress;
            public UInt32 GlobalFlags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]    
            public Int32[] lReserve; // Reserved
        }

        /// <summary>
        /// R_ID, AnzValues and four inline 464-byte values: 8 + 4 × 464 = 1864 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_USEND_URCV_
        {
            public UInt32 R_ID;
            public Int32 AnzValues;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public AGL4.S7_USEND_URCV_VAL_[] Val;
        }

        /// <summary>
        /// 8 bytes of type and length plus a fixed 456-byte Data buffer, for 464 bytes. Nothing
        /// here ties DataLen to the buffer size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct S7_USEND_URCV_VAL_
        {
            public Int32 DataType;
            public Int32 DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 456)]
            public byte[] Data;
        }

        /// <summary>
        /// Has no StructLayout and holds a class reference, so it is an ordinary managed struct.
        /// Its default value has valid false and a null certificate.
        /// </summary>
        public struct SSLCertificate
        {
            public bool valid;
            public System.Security.Cryptography.X509Certificates.X509Certificate2 X509Certificate;
        }

        /// <summary>
        /// Eight ushorts, 16 bytes, in the field order of the Win32 SYSTEMTIME structure.
        /// wDayOfWeek comes between wMonth and wDay.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEMTIME
        {
            public UInt16 wYear;
            public UInt16 wMonth;
            public UInt16 wDayOfWeek;
            public UInt16 wDay;
            public UInt16 wHour;
            public UInt16 wMinute;
            public UInt16 wSecond;
            public UInt16 wMilliseconds;
        }

        /// <summary>
        /// With no explicit values, SeekModeBlock is 0 and SeekModeCharacter is 1, so reordering
        /// the members changes their numbers.
        /// </summary>
        public enum SeekMode
        {
            SeekModeBlock,
            SeekModeCharacter
        }

        /// <summary>
        /// A zero-initialised SegmentType reads as ROOT, not UNDEFINED, because UNDEFINED is -1.
        /// </summary>
        public enum SegmentType
        {
            UNDEFINED = -1,
            ROOT = 0,
            FIELD = 1,
            INDEX = 2
        }

        /// <summary>
        /// A managed holder with no StructLayout. BufferLen is stored separately and is not taken
        /// from Buffer.Length. Copies of the struct share the same Buffer array and the same handle
        /// value.
        /// </summary>
        public struct SymbolicRW
        {
            public IntPtr AccessHandle;
            public byte[] Buffer;
            public int BufferLen;
            public int Result;
            public int SError;
        }

        /// <summary>
        /// Every member has an explicit number: 1000 up to 1175, and NCK840D_UNKNOWN at 2000.
        /// Moving lines therefore renumbers nothing, and new members need numbers not already used.
        /// A zero-initialised value reads as UNKNOWN.
        /// </summary>
        public enum SystemType
        {
            UNDEFINED = -1,
            UNKNOWN = 0,
            S7_UNKNOWN = 1000,
            S7_Any = 1001,
            S7_AOM_AID = 1002,
            S7_AOM_IDENT = 1003,
            S7_Array = 1004,
            S7_Block_DB = 1005,
            S7_Block_FB = 1006,
            S7_Block_FC = 1007,
            S7_Block_OB = 1008,
            S7_Block_SDB = 1009,
            S7_Block_SFB = 1010,
            S7_Block_SFC = 1011,
            S7_Bool = 1012,
            S7_Byte = 1013,
            S7_Char = 1014,
            S7_CONN_ANY = 1015,
            S7_CONN_OUC = 1016,
            S7_CONN_PRG = 1017,
            S7_CONN_R_ID = 1018,
            S7_Counter = 1019,
            S7_CRef = 1020,
            S7_Date = 1021,
            S7_Date_And_Time = 1022,
            S7_DB_ANY = 1023,
            S7_DB_DYN = 1024,
            S7_DB_WWW = 1025,
            S7_DInt = 1026,
            S7_DTL = 1027,
            S7_DWord = 1028,
            S7_ErrorStruct = 1029,
            S7_EVENT_ANY = 1030,
            S7_EVENT_ATT = 1031,
            S7_EVENT_HWINT = 1032,
            S7_EVENT_SWINT = 1033,
            S7_FBTRef = 1034,
            S7_HW_ANY = 1035,
            S7_HW_DEVICE = 1036,
            S7_HW_DPMASTER = 1037,
            S7_HW_DPSLAVE = 1038,
            S7_HW_HSC = 1039,
            S7_HW_IEPORT = 1040,
            S7_HW_INTERFACE = 1041,
            S7_HW_IO = 1042,
            S7_HW_IOSYSTEM = 1043,
            S7_HW_MODULE = 1044,
            S7_HW_NR = 1045,
            S7_HW_PTO = 1046,
            S7_HW_PWM = 1047,
            S7_HW_SUBMODULE = 1048,
            S7_IEC_Counter = 1049,
            S7_IEC_DCounter = 1050,
            S7_IEC_LCounter = 1051,
            S7_IEC_LTimer = 1052,
            S7_IEC_SCounter = 1053,
            S7_IEC_Timer = 1054,
            S7_IEC_UCounter = 1055,
            S7_IEC_UDCounter = 1056,
            S7_IEC_ULCounter = 1057,
            S7_IEC_USCounter = 1058,
            S7_INSTANCE = 1059,
            S7_Int = 1060,
            S7_LDT = 1061,
            S7_LInt = 1062,
            S7_LReal = 1063,
            S7_LTime = 1064,
            S7_LTOD = 1065,
            S7_LWord = 1066,
            S7_NRef = 1067,
            S7_OB_ANY = 1068,
            S7_OB_ATT = 1069,
            S7_OB_COMM = 1070,
            S7_OB_CYCLIC = 1071,
            S7_OB_DELAY = 1072,
            S7_OB_DIAG = 1073,
            S7_OB_HWINT = 1074,
            S7_OB_PCYCLE = 1075,
            S7_OB_STARTUP = 1076,
            S7_OB_TIMEERROR = 1077,
            S7_OB_TOD = 1078,
            S7_PIP = 1079,
            S7_Pointer = 1080,
            S7_PORT = 1081,
            S7_Real = 1082,
            S7_Remote = 1083,
            S7_RTM = 1084,
            S7_S5Time = 1085,
            S7_SInt = 1086,
            S7_String = 1087,
            S7_Struct = 1088,
            S7_Time = 1089,
            S7_Time_Of_Day = 1090,
            S7_Timer = 1091,
            S7_UDInt = 1092,
            S7_UInt = 1093,
            S7_ULInt = 1094,
            S7_USInt = 1095,
            S7_Variant = 1096,
            S7_Void = 1097,
            S7_VRef = 1098,
            S7_WChar = 1099,
            S7_Word = 1100,
            S7_WString = 1101,
            Group = 1102,
            S7_Datablock_Group = 1103,
            S7_UDT_Group = 1104,
            S7_Tag_Group = 1105,
            S7_Datablock = 1106,
            S7_PLC = 1107,
            S7_Tag_Table = 1108,
            S7_UDT = 1109,
            S7_UDT_Instance = 1110,
            S7_Input = 1111,
            S7_Output = 1112,
            S7_Memory = 1113,
            S7_FB = 1114,
            S7_FB_Instance = 1115,
            S7_CONDITIONS = 1116,
            S7_TADDR_Param = 1117,
            S7_TCON_Param = 1118,
            S7_TDiag_Status = 1119,
            S7_DiagnosticDetail = 1120,
            S7_AssocValue_0 = 1121,
            S7_VAREF = 1122,
            S7_IP_V4 = 1123,
            S7_TCON_IP_v4 = 1124,
            S7_Event_ID = 1125,
            S7_SI_classic = 1126,
            S7_SI_none = 1127,
            S7_SI_Delay = 1128,
            S7_SI_Cyclic = 1129,
            S7_SI_HWInterrupt = 1130,
            S7_SI_Submodule = 1131,
            S7_SI_IORedundancyError = 1132,
            S7_SI_CPURedundancyError = 1133,
            S7_SI_DiagnostigInterrupt = 1134,
            S7_SI_PlugPullModule = 1135,
            S7_SI_AccessError = 1136,
            S7_SI_StationFailure = 1137,
            S7_SI_Startup = 1138,
            S7_SI_ProgIOAccesError = 1139,
            S7_TCON_Configured = 1140,
            S7_TCON_IP_RFC = 1141,
            S7_TSelector = 1142,
            S7_GEOADDR = 1143,
            S7_ArrayDBHeader = 1144,
            S7_DBHeader = 1145,
            S7_GeneralDBHeader = 1146,
            SI_ProgramCycle = 1147,
            SI_TimeOfDay = 1148,
            SI_SynchCycle = 1149,
            SI_TimeError = 1150,
            SI_Servo = 1151,
            SI_Ipo = 1152,
            IF_CONF_Header = 1153,
            IF_CONF_NOS = 1154,
            IF_CONF_APN = 1155,
            IF_CONF_Login = 1156,
            IF_CONF_TCS_Name = 1157,
            IF_CONF_TCS_IP_v4 = 1158,
            IF_CONF_GPRS_Mode = 1159,
            IF_CONF_SMS_Provider = 1160,
            IF_CONF_Pin = 1161,
            IF_CONF_TC_Timeouts = 1162,
            IF_CONF_WakeupList = 1163,
            IF_CONF_PrefProvider = 1164,
            IF_CONF_DNS = 1165,
            IF_CONF_NTP = 1166,
            IF_CONF_GPRS_User = 1167,
            IF_CONF_GPRS_UserList = 1168,
            IF_CONF_TS_Name = 1169,
            IF_CONF_TS_IF_v4 = 1170,
            TCON_Phone = 1171,
            TCON_WDC = 1172,
            S7_TDiag_StatusExt = 1173,
            S7_TI_classic = 1174,
            S7_OPC_UA_LocalizedTextEncodingMask = 1175,
            NCK840D_UNKNOWN = 2000
        }

        /// <summary>
        /// A zero-initialised field of this type reads as VALID, because VALID is 0 and UNDEFINED
        /// is -1.
        /// </summary>
        public enum SystemTypeState
        {
            UNDEFINED = -1,
            VALID = 0,
            INVALID = 1,
            S7_DATABLOCK_NOT_COMPILED = 2,
            S7_INVALID_TYPE = 3,
            S7_NOT_SUPPORTED_TYPE = 4
        }

        /// <summary>
        /// 10 bytes: ClockStatus, then eight single bytes. Year is one byte, so it holds values
        /// only from 0 to 255.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TOD
        {
            public UInt16 ClockStatus;
            public byte Year;
            public byte Month;
            public byte Day;
            public byte Hour;
            public byte Minute;
            public byte Second;
            public byte Zero;
            public byte Weekday;
        }

        /// <summary>
        /// The values are single bits and can be combined. AUTO_EXPAND | IGNORE_GROUP_FOLDER gives
        /// 3, and each bit is tested with &amp; or HasFlag.
        /// </summary>
        [Flags]
        public enum TiaFilterFlags : uint
        {
            NONE = 0,
            AUTO_EXPAND = 0x00000001,
            IGNORE_GROUP_FOLDER = 0x00000002
        }

        /// <summary>
        /// A zero-initialised value reads as NOT_SUPPORTED, not UNDEFINED.
        /// </summary>
        public enum TypeState
        {
            UNDEFINED = -1,
            NOT_SUPPORTED = 0,
            VALID = 1,
            INVALID = 2
        }

        /// <summary>
        /// Inside AGL4 the simple name ValueType refers to this enum, not to System.ValueType. A
        /// zero-initialised value reads as SYSTEM_SPECIFIC.
        /// </summary>
        public enum ValueType
        {
            UNDEFINED = -1,
            SYSTEM_SPECIFIC = 0,
            UINT8 = 1,
            UINT16 = 2,
            UINT32 = 3,
            UINT64 = 4,
            INT8 = 5,
            INT16 = 6,
            INT32 = 7,
            INT64 = 8,
            CHAR8 = 9,
            CHAR16 = 10,
            CHAR32 = 11,
            STRING8 = 12,
            STRING16 = 13,
            STRING32 = 14,
            FLOAT32 = 15,
            FLOAT64 = 16
        }

        /// <summary>
        /// Has no StructLayout, so C#'s default sequential layout with natural alignment applies.
        /// On a 64-bit process 4 bytes of padding follow len, putting buf at offset 8 for 16 bytes
        /// in total; on a 32-bit process the struct is 8 bytes. The field order matches the Winsock
        /// WSABUF.
        /// </summary>
        internal struct WSABUF
        {
            public uint len;
            public IntPtr buf;
        }
    }

    /// <summary>
    /// Declared outside AGL4. It pairs a byte array with an int.
    /// </summary>
    public struct DataBytes
    {
        public byte[] Data;
        public int DBNr;
        /// <summary>
        /// Stores the array reference rather than a copy, so later changes to the caller's array
        /// show through Data. A null array is stored as is.
        /// </summary>
        public DataBytes(byte[] data, int dbnr)
        {
            Data = data;
            DBNr = dbnr;
        }
    }
}
