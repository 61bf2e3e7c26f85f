using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    /// <summary>
    /// The AGL4-class serves as a wrapper around the underlying AGLink4DotNet.dll.<br />
    /// It provides additional accessibility and convenience for AGLink4 . Moreover its functions are usable through Net bindings.<br />
    /// The central element is the AGLConnection-class which handles connection establishment to a PLC.<br/>
    /// All AGLink4-functions for accessing the PLC are members of the AGLConnection class.<br/>
    /// </summary>
    public sealed partial class AGL4
    {
        /// <summary>
        /// The length and pointer describe an unmanaged DER blob. der_cert_len bytes are read from
        /// der_cert.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CERTIFICATE
        {
            public int valid;                   //!< flag, that indicate valid certificate
            public int der_cert_len;            //!< length of DER Certificate
            public IntPtr der_cert;             //!< pointer to DER Certificate, length of Certificate = der_cert_len
        }

        public partial class S7_ALARM
        {
            // Property
            public int MsgType
            {
                get { return _MsgType; }
                set { _MsgType = value; }
            }

            public UInt32 AckActive
            {
                get { return _AckActive; }
                set { _AckActive = value; }
            }

            public UInt32 Severity
            {
                get { return _Severity; }
                set { _Severity = value; }
            }

            public UInt32 State
            {
                get { return _State; }
                set { _State = value; }
            }

            public UInt32 AckState
            {
                get { return _AckState; }
                set { _AckState = value; }
            }

            public UInt32 EventState
            {
                get { return _EventState; }
                set { _EventState = value; }
            }

            public UInt32 EventId
            {
                get { return _EventId; }
                set { _EventId = value; }
            }

            public DT Timestamp
            {
                get { return _Timestamp; }
                set { _Timestamp = value; }
            }

            public int AnzAddValues
            {
                get { return _AnzAddValues; }
                set { _AnzAddValues = value; }
            }

            /// <summary>
            /// There is no setter, so the ten-slot array is fixed once constructed. Callers fill
            /// its entries rather than replacing the array.
            /// </summary>
            public S7_ALARM_ADD_VALUE[] AlarmAddVal
            {
                get { return _AlarmAddVal; }
            }

            // Constructor
            public S7_ALARM()
            {
                _Timestamp = new DT();
                // Ten additional-value slots are pre-created so that indexes 0 to 9 are never
                // null. AnzAddValues says how many of them are in use, and it is not checked
                // against 10.
                _AlarmAddVal = new S7_ALARM_ADD_VALUE[10];
                for(int i = 0; i < 10; i++)
                {
                    _AlarmAddVal[i] = new S7_ALARM_ADD_VALUE();
                }
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct SymbolicRw32BitLong_
        {
            /// <summary>
            /// Access-Handle, that was returned by AReadSymStart or AWriteSymStart
            /// </summary>
            public IntPtr AccessHandle;
            /// <summary>
            /// Buffer as float or byte array
            /// </summary>
            public IntPtr Buffer;
            /// <summary>
            /// Length of Buffer, single value 1, arrays length
            /// </summary>
            public int BufferLen;
            /// <summary>
            /// Error-Return-Code of this single address. 
            /// </summary>
            public int Result;
            /// <summary>
            /// detailed Error-Return-Code of this single address. 
            /// </summary>
            public int SError;
            /// <summary>
            /// Constructor
            /// Alloc memory for IntPtr Buffer and marshalls bufferLength Bytes of data from managed buffer
            /// </summary>
            public SymbolicRw32BitLong_(IntPtr accessHandle, byte[] buffer, int bufferLength)
            {
                AccessHandle = accessHandle;
                // The native block is sized from the full managed array, but only bufferLength
                // bytes are copied into it. bufferLength must not exceed buffer.Length. Bytes past
                // bufferLength keep whatever AllocHGlobal left there.
                Buffer = NativeMemoryFunctions.AllocHGlobal(buffer.Length);
                // The native buffer is owned by this struct until Free is called. A struct copy
                // shares the same pointer, so Free must run exactly once for all copies together.
                Marshal.Copy(buffer, 0, this.Buffer, bufferLength);
                BufferLen = bufferLength;
                Result = 0;
                SError = 0;
            }
            /// <summary>
            /// Copies all relevant data to an existing SymbolicRw structure 
            /// </summary>
            public void ToSymbolicRw(ref SymbolicRW rw)
            {
                rw.AccessHandle = AccessHandle;
                // A caller-supplied array is reused as is. It must hold at least BufferLen bytes,
                // or Marshal.Copy throws.
                if (rw.Buffer == null)
                {
                    rw.Buffer = new byte[BufferLen];
                }
                // BufferLen may have been changed by the native side after construction. The copy
                // trusts that value against both the native block and rw.Buffer.
                Marshal.Copy(this.Buffer, rw.Buffer, 0, BufferLen);
                rw.BufferLen = BufferLen;
                rw.Result = Result;
                rw.SError = SError;
            }
            public void Free()
            {
                // After this call Buffer still holds the freed address. Calling ToSymbolicRw or
                // Free again afterwards reads or frees released memory.
                NativeMemoryFunctions.FreeHGlobal(Buffer);
            }
        }

        // Nck alarm class
        public class NCKAlarmFilltext
        {
            public int Type { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// This is the managed counterpart of NCKAlarm_. Its four Filltext entries map in order to
        /// Filltext1 through Filltext4.
        /// </summary>
        public class NCKAlarm
        {
            public UInt32 Id { get; set; }
            public UInt32 AlarmNumber { get; set; }
            public UInt32 ClearInfo { get; set; }
            public AGL4.DT Timestamp { get; set; }
            public NCKAlarmFilltext[] Filltext { get; set; }

            // Constructor
            public NCKAlarm()
            {
                Timestamp = new DT();
                // The array size of 4 matches the four fixed filltext fields in NCKAlarm_, and
                // each entry is created so that callers never see null.
                Filltext = new NCKAlarmFilltext[4];
                for (int i = 0; i < Filltext.Length; i++)
                {
                    Filltext[i] = new NCKAlarmFilltext();
                }
            }
        }

        /// <summary>
        /// AGLink access mode for ADxRW and AxDxRW functions
        /// </summary>
        public enum AccessType
        {
            /// <summary>
            /// use primary access mode given at connect. If the connect call did not pass any access mode the DEFAULT Value will be set to
            /// Classic-S7 for this connection
            /// </summary>
            DEFAULT = 0,
            /// <summary>
            /// Classic-S7: Use Symbol List from AWLSrc.
            /// </summary>
            S7_CLASSIC = 1,
            /// <summary>
            /// S7-NG Access Mode with symbolic addresses.
            /// </summary>
            S7_NEXT = 2,
            /// <summary>
            /// SINUMERIK Access Mode.
            /// </summary>
            SINUMERIK = 3
        }

        /// <summary>
        /// DDE Variable Type returned by HMI_GetDDEVarFormat:OpFormat
        /// </summary>
        public enum NCK_DDEVarFormat
        {
            eNCK_Unknown = 0,	// unknown

            eNCK_LE_Uint8 = 1,	// DDE Long Endian Unsigned 8-Bit 
            eNCK_LE_Uint16 = 2,	// DDE Long Endian Unsigned 16-Bit 
            eNCK_LE_Int32 = 3,	// DDE Long Endian Signed 32-Bit Integer
            eNCK_LE_Float32 = 4,	// DDE Long Endian 32-Bit Float
            eNCK_LE_Float64 = 5,	// DDE Long Endian 64-Bit Float
            eNCK_LE_String = 6,	// DDE Long Endian String according name terminated with 0
            eNCK_LE_Bit = 7,	// DDE Long Endian Bit in multi-D block
            eNCK_LE_Int8 = 8,	// DDE Long Endian Signed 8-Bit 
            eNCK_LE_Int16 = 9,	// DDE Long Endian Signed 16-Bit 
            eNCK_LE_Uint32 = 10,	// DDE Long Endian Unsigned 32-Bit Integer
            /// <summary>
            /// 100 lies outside both ranges used by the real formats, 1 to 10 and 11 to 20, so it
            /// cannot collide with a format reported by the controller.
            /// </summary>
            eNCK_LE_DateTime = 100, // fake Type to indicate 8 Byte date and time from FM file (WAL_YYYY_MM_DD__HH_MM_SS)
	
            /// <summary>
            /// Each big-endian code equals its little-endian counterpart plus 10. For example,
            /// Int32 is 3 as little-endian and 13 as big-endian.
            /// </summary>
            eNCK_BE_Uint8 = 11,	// DDE Big Endian Unsigned 8-Bit 
            eNCK_BE_Uint16 = 12,	// DDE Big Endian Unsigned 16-Bit 
            eNCK_BE_Int32 = 13,	// DDE Big Endian Signed 32-Bit Integer
            eNCK_BE_Float32 = 14,	// DDE Big Endian 32-Bit Float
            eNCK_BE_Float64 = 15,	// DDE Big Endian 64-Bit Float
            eNCK_BE_String = 16,	// DDE Big Endian String according name terminated with 0
            eNCK_BE_Bit = 17,	// DDE Big Endian Bit in multi-D block
            eNCK_BE_Int8 = 18,	// DDE Big Endian Signed 8-Bit 
            eNCK_BE_Int16 = 19,	// DDE Big Endian Signed 16-Bit 
            eNCK_BE_Uint32 = 20	// DDE Big Endian Unsigned 32-Bit Integer
        }

        /// <summary>
        /// NCK MDB Variable Type returned by HMI_GetMDBVarFormat:OpFormat
        /// </summary>
        public enum NCK_MDBVarFormat
        {
            /// <summary>
            /// Unknown is -1 here, not 0, because 0 is the valid Bit format.
            /// </summary>
            eNCK_MDB_Unknown = -1,	//!< unknown 
            eNCK_MDB_Bit = 0,		//!< MDB Bit
            eNCK_MDB_Int32 = 1,	//!< MDB Signed Integer 
            eNCK_MDB_Float64 = 2,	//!< MDB Double 
            eNCK_MDB_Int8 = 3,	//!< MDB Signed Byte 
            eNCK_MDB_String = 4,	//!< MDB String with 267 Bytes length 
            eNCK_MDB_DateAndTime = 8,	//!< MDB YYYY_MM_DD_HH_MM_SS

            eNCK_MDB_Uint16 = 11,	//!< MDB Unsigned Word 
            eNCK_MDB_Int16 = 12,	//!< MDB Signed Short 
            eNCK_MDB_Uint32 = 13,	//!< MDB Unsigned Dword 
            eNCK_MDB_Float32 = 14	//!< MDB Single 
        }

        /// <summary>
        /// area-Type currently used in NCK hierarchy
        /// </summary>
        public enum NCK_Area
        {
            /// <summary>
            /// Unknown is 255, outside the range of real areas 0 to 7, so that a byte-sized area
            /// code can carry it.
            /// </summary>
            eNCK_AreaUnknown = 255,	    //!< area unknown
            eNCK_AreaNCK = 0,		//!< area NCK-generic
            eNCK_AreaBag = 1,		//!< area one (of 4) possible bags
            eNCK_AreaChannel = 2,		//!< area one (of 10) possible channels
            eNCK_AreaAxis = 3,		//!< area one (of 31) possible axes(FMN available)
            eNCK_AreaTool = 4,		//!< area tool managment
            eNCK_AreaFeedDrive = 5,		//!< area feed drives (not fully available)
            eNCK_AreaMainDrive = 6,		//!< area main drives(not fully available)
            eNCK_AreaMMC = 7,		//!< area MMC (user datas, tool managment etc.)
        }

        /// <summary>
        /// block-Type currently used in NCK hierarchy
        /// </summary>
        public enum NCK_Block
        {
            eNCK_BlockUnknown = 255,			//!< category unknown
            eNCK_BlockY = 16,
            eNCK_BlockYNCFL = 17,						//!< Cycle FL-80 file
            eNCK_BlockFU = 18,					//!< FUM.FL-80 
            eNCK_BlockFA = 19,					//!< FAM.FL-80
            eNCK_BlockTO = 20,					//!< TO.FL-80
            eNCK_BlockRP = 21,					//!< Recipes during preparation
            eNCK_BlockSE = 22,					//!< R-Parameter Setting
            eNCK_BlockSGUD = 23,					//!< SGUD
            eNCK_BlockLUD = 24,					//!< LUD
            eNCK_BlockTC = 25,					//!< TC
            eNCK_BlockM = 26,					//!< Incl. for example. EXTERN/ANALYZE
            eNCK_BlockWAL = 28,					//!< Working area limitations
            eNCK_Block0x1B = 27,					//!< unknown
            eNCK_BlockTISO = 29,					//!< Tool Information, SIEMENS (TIS0.FL-80)
            eNCK_BlockDIAG = 30,					//!< Diagnostic overviews
            eNCK_BlockCC = 31,
            eNCK_BlockFE = 32,					//!< FL-Cycles editor
            eNCK_BlockTD = 33,					//!< Tool description
            eNCK_BlockTS = 34,					//!< Tool setting
            eNCK_BlockTG = 35,					//!< Tool geometry 
            eNCK_BlockTU = 36,					//!< Tool wear
            eNCK_BlockTUE = 37,					//!< Tool other
            eNCK_BlockTV = 38,					//!< Tool monitoring limits
            eNCK_BlockTM = 39,					//!< Tool monitoring
            eNCK_BlockTP = 40,					//!< Tool relief
            eNCK_BlockTPM = 41,					//!< Tool monitoring
            eNCK_BlockTT = 42,					//!< Tool basic characteristics
            eNCK_BlockTMV = 43,					//!< Tool change active
            eNCK_BlockTMC = 44,					//!< Tool change active
            eNCK_BlockMGUD = 45,					//!< Basic global-ser data
            eNCK_BlockUGUD = 46,					//!< Additional global-user data
            eNCK_BlockGUD4 = 47,					//!< Global user data 4
            eNCK_BlockGUD5 = 48,					//!< Global user data 5
            eNCK_BlockGUD6 = 49,					//!< Global user data 6
            eNCK_BlockGUD7 = 50,					//!< Global user data 7
            eNCK_BlockGUD8 = 51,					//!< Global user data 8
            eNCK_BlockGUD9 = 52,					//!< Global user data 9
            eNCK_BlockPA = 53,					//!< Parameters (SIEMENS Parameters for parametrization of sinumerik 840D; Hearingfixed hardware and equipment-dependent parameter)
            eNCK_BlockGD1 = 54,					//!< Global Device Data
            eNCK_BlockNIB = 55,					//!< NC, PLC safety messages
            eNCK_BlockETP = 56,					//!< Extended technological parameters
            eNCK_BlockETPD = 57,					//!< Active extended technological parameters
            eNCK_BlockSYNACT = 58,					//!< Synchronized actions
            eNCK_BlockDIAGN = 59,					//!< Diagnostics
            eNCK_BlockVSYN = 60,					//!< Synchronization files for synchronized actions
            eNCK_BlockTUS = 61,					//!< Tool – user datas
            eNCK_BlockTUM = 62,					//!< Tool - monitoring
            eNCK_BlockTUP = 63,					//!< Tool - relief
            eNCK_BlockTF = 64,					//!< Tool offset, axial
            eNCK_BlockFB = 65,					//!< Fonts and messages text service
            eNCK_BlockSSP2 = 66,					//!< Spindle protection - individual spindle overview
            eNCK_BlockPUD = 67,					//!< Definitions for OEM Protection zone data
            eNCK_BlockTOS = 68,					//!< Tool offset, wear
            eNCK_BlockTOST = 69,					//!< Tool offset, total wear, see sizes.fl-80
            eNCK_BlockTOE = 70,					//!< Also wear, if no more offset pool free
            eNCK_BlockTOET = 71,					//!< Also wear total, if no more offset pool free
            eNCK_BlockAD = 72,					//!< Additively wear
            eNCK_BlockTOT = 73,					//!< Total wear
            eNCK_BlockAEV = 74,					//!< Work envelope
            eNCK_BlockYFAFL = 75,					//!< Complete Magazine Information
            eNCK_BlockFS = 76,					//!< Short list of FM models in use
            eNCK_BlockSD = 77,					//!< Setting Data
            eNCK_BlockTAD = 78,					//!< Additively Dimensions
            eNCK_BlockTAO = 79,					//!< Additively offset
            eNCK_BlockTAS = 80,					//!< Additively setting
            eNCK_BlockTAM = 81,					//!< Additively monitored
            eNCK_BlockTAP = 82,					//!< Additively edited profile
            eNCK_BlockMEM = 83,					//!< Dynamic configuration memory
            eNCK_BlockSALAC = 84,					//!< Definition central user alarm
            eNCK_BlockAUXFU = 85,					//!< Additional M function number
            eNCK_BlockTDC = 86,					//!< Tool designation counter
            eNCK_BlockCP = 87,					//!< Compress
            eNCK_BlockMTV = 89,					//!< Monitor tool profile
            eNCK_BlockMTD = 90,					//!< Monitor tool with dimensions
            eNCK_BlockMTP = 91,					//!< Monitor tool profile
            eNCK_BlockMTUD = 92,					//!< Monitor wear with dimensions
            eNCK_BlockMTUP = 93,					//!< Monitor wear profile
            eNCK_BlockMTAD = 94,					//!< Monitor tool additively dimensions
            eNCK_BlockMTAP = 95,					//!< Monitor tool additively profile
            eNCK_BlockTUMD = 96,					//!< Monitoring Tool Include Wear with dimensions
            eNCK_BlockTUPD = 97,					//!< Monitoring Tool Include Wear Profile
            eNCK_BlockTAMD = 98,					//!< Monitoring Tool Including Additively Dimensions
            eNCK_BlockTAPD = 99,					//!< Monitoring Tool Included Additively Profile
            eNCK_BlockCCS = 109,					//!< CC archive
            eBCK_BlockSDME = 110,					//!< System-Degrees of Freedom Conversion Set, MCS->EXTERN
            eNCK_BlockSPARPI = 111,					//!< System parameter, initialization
            eNCK_BlockSEGA = 112,					//!< System-pre-zero-shift
            eNCK_BlockSEMA = 113,					//!< System-pre-zero shift mask
            eNCK_BlockSSP = 114,					//!< Spindle protection
            eNCK_BlockSGA = 115,					//!< System basic zero-shifts
            eNCK_BlockSMA = 116,					//!< System- pasic zero shift mask
            eNCK_BlockSALAL = 117,					//!< Alarm repository system variables
            eNCK_BlockSALAP = 118,					//!< Alarm parameters system variables
            eNCK_BlockSALA = 119,					//!< Alarm configuration system variables
            eNCK_BlockSSYNAC = 120,					//!< Synchronized actions system variables
            eNCK_BlockSPARPF = 121,					//!< System parameters: FM-NC
            eNCK_BlockSPARPP = 122,					//!< System parameters: NC-PLC
            eNCK_BlockSNCF = 123,					//!< NC type IM
            eNCK_BlockSPARP = 125,					//!< Parameter des Berührerkennung
            eNCK_BlockSINF = 126,					//!< Measurements results multi-touch hardware function
            eNCK_BlockS = 127,					//!< System variable
            /// <summary>
            /// FG and 0x80 share the value 128, and ADN and 0x81 share 129. Enum.ToString and
            /// Enum.GetName may return either name, so compare by value.
            /// </summary>
            eNCK_BlockFG = 128,					//!< Global FM parameters
            eNCK_Block0x80 = 128,
            eNCK_BlockADN = 129,					//!< FM configuration data file (default to FL-80)
            eNCK_Block0x81 = 129,
            eNCK_Block0x82 = 130,
            eNCK_Block0x83 = 131,
            eNCK_Block0x84 = 132,
            eNCK_Block0x85 = 133,
            eNCK_BlockO = 253                    //!< Special blocks OSUM and PSE
        } 

        /// <summary>
        /// AGLink Connection established over ...
        /// </summary>
        public enum ConnTypeEx : byte
        {
            eCT_HMI = 0,
            eCT_ES = 1,
            eCT_OTHER = 2,
            eCT_DL = 3
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct SymbolicRw64BitLong_
        {
            /// <summary>
            /// Access-Handle, that was returned by AReadSymStart or AWriteSymStart
            /// </summary>
            public IntPtr AccessHandle;
            /// <summary>
            /// Buffer as float or byte array
            /// </summary>
            public IntPtr Buffer;
            /// <summary>
            /// Length of Buffer, single value 1, arrays length
            /// </summary>
            public long BufferLen;
            /// <summary>
            /// Error-Return-Code of this single address. 
            /// </summary>
            public int Result;
            /// <summary>
            /// detailed Error-Return-Code of this single address. 
            /// </summary>
            public int SError;
            /// <summary>
            /// Constructor
            /// Alloc memory for IntPtr Buffer and marshalls bufferLength Bytes of data from managed buffer
            /// </summary>
            public SymbolicRw64BitLong_(IntPtr accessHandle, byte[] buffer, int bufferLength)
            {
                AccessHandle = accessHandle;
                // Same allocation rule as the 32-bit variant: the block is sized by buffer.Length,
                // and only bufferLength bytes are filled.
                Buffer = NativeMemoryFunctions.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, this.Buffer, bufferLength);
                // BufferLen is a long here, so the struct layout matches the native side's 64-bit
                // length field. Values always start from an int.
                BufferLen = bufferLength;
                Result = 0;
                SError = 0;
            }

            /// <summary>
            /// Copies all relevant data to an existing SymbolicRw structure 
            /// </summary>
            public void ToSymbolicRw(ref SymbolicRW rw)
            {
                rw.AccessHandle = AccessHandle;
                if (rw.Buffer == null)
                {
                    // Array creation accepts the long length directly. The later copy still uses
                    // the int cast.
                    rw.Buffer = new byte[BufferLen];
                }
                // The long length is cast to int because Marshal.Copy and SymbolicRW use int
                // lengths. A native length above int.MaxValue would wrap.
                Marshal.Copy(this.Buffer, rw.Buffer, 0, (int)BufferLen);
                rw.BufferLen = (int)BufferLen;
                rw.Result = Result;
                rw.SError = SError;
            }

            public void Free()
            {
                // Ownership is the same as in the 32-bit variant: free exactly once, and not
                // before ToSymbolicRw.
                NativeMemoryFunctions.FreeHGlobal(Buffer);
            }
        }


        /// <summary>
        /// The eight type/count pairs are laid out back to back, 64 bytes in all. The order BC1 to
        /// BC8 follows the native array order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct ALL_BLOCK_COUNT_
        {
            public BLOCK_COUNT_ BC1;           
            public BLOCK_COUNT_ BC2;           
            public BLOCK_COUNT_ BC3;           
            public BLOCK_COUNT_ BC4;           
            public BLOCK_COUNT_ BC5;           
            public BLOCK_COUNT_ BC6;           
            public BLOCK_COUNT_ BC7;           
            public BLOCK_COUNT_ BC8;          
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct BLOCK_COUNT_
        {
            public int BlockType;            
            public int BlockCount;
        }
        /// <summary>
        /// This struct has default layout. Its three Int32 fields have no padding either way.
        /// </summary>
        public struct CHECKSUMS
        {
            /// <summary>
            /// 0: incorrect;  1: correct
            /// </summary>
            public Int32 ChecksumValid;
            public Int32 SDBChecksum;
            public Int32 PrgChecksum;
        }

        /// <summary>
        /// This struct has no StructLayout attribute, so it uses default sequential layout with
        /// natural alignment rather than Pack = 1.
        /// </summary>
        public struct COMMUNICATION
        {
            /// <summary>
            /// max. Connections
            /// </summary>
           public Int32 TotalConns;
            /// <summary>
            /// actual Connections
            /// </summary>
           public Int32 UsedConns;
            /// <summary>
            /// free Connections
            /// </summary>
           public Int32 FreeConns;            
            /// <summary>
            /// The marshaller needs Reserved to hold exactly 5 elements. A null or differently
            /// sized array fails when the struct is passed to native code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int32[] Reserved;
            public Int32 MaxCommunicationLoad;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CYCLETIME
        {
            public Int32 AktCycleTime;
            public Int32 MinCycleTime;
            public Int32 MaxCycleTime;           
        }

        ///<summary>
        /// Enum for DataType in DataBlocks
        ///</summary>
        public enum DatablockTypes_t
        {
            dt_UNDEFINED = 0,      //!< UNDEFINED
            dt_IDB_of_SDT = 1,     //!< IDB_of_SDT
            dt_IDB_of_FB = 2,      //!< IDB_of_FB
            dt_DB_of_Type = 3,     //!< DB_of_Type
            dt_Standard_DB = 4,    //!< Standard_DB
            dt_Array_DB = 5,       //!< Array_DB
            dt_IDB_of_SFB = 6,     //!< IDB_of_SFB
            dt_IDB_of_FBT = 7      //!< IDB_of_FBT
        }
 
        /// <summary>
        /// Fixed-size byte arrays make this record 9280 bytes in all: four 256-byte fields, eleven
        /// 512-byte fields, three ints and two sbytes. The array lengths must match the native
        /// side.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DATA_ALARM40_TIA_
        {
            /// <summary>
            /// The name of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] Name;

            /// <summary>
            /// The type of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] Type;

            /// <summary>
            /// The path of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] Path;

            /// <summary>
            /// The class display name of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] ClassDisplayName;

            /// <summary>
            ///  The text of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] Text;

            /// <summary>
            /// The information text of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] Info;

            /// <summary>
            /// Additional text 1 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText1;

            /// <summary>
            /// Additional text 2 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText2;

            /// <summary>
            /// Additional text 3 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText3;

            /// <summary>
            /// Additional text 4 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText4;

            /// <summary>
            /// Additional text 5 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText5;

            /// <summary>
            /// Additional text 6 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText6;

            /// <summary>
            /// Additional text 7 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText7;

            /// <summary>
            /// Additional text 8 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText8;

            /// <summary>
            /// Additional text 9 of the alarm.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public byte[] AddText9;

            /// <summary>
            /// The message class of the alarm.
            /// </summary>
            public int MsgClass;

            /// <summary>
            /// The priority of the alarm.
            /// </summary>
            public int Priority;

            /// <summary>
            /// The acknowledgement group of the alarm.
            /// </summary>
            public int AckGroup;

            /// <summary>
            /// Indicates whether the alarm requires acknowledgement.
            /// </summary>
            public sbyte Acknowledge;

            /// <summary>
            /// Indicates whether the alarm generates information reports.
            /// </summary>
            public sbyte InfoReport;
        }

        public class DATA_ALARM40_TIA
        {
            /// <summary>
            /// The name of the alarm.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// The type of the alarm.
            /// </summary>
            public string Type { get; set; }

            /// <summary>
            /// The path of the alarm.
            /// </summary>
            public string Path { get; set; }

            /// <summary>
            /// The class display name of the alarm.
            /// </summary>
            public string ClassDisplayName { get; set; }

            /// <summary>
            ///  The text of the alarm.
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// The information text of the alarm.
            /// </summary>
            public string Info { get; set; }

            /// <summary>
            /// The Las 9 additional Text Info
            /// </summary>
            public string[] AddText { get; set; }

            /// <summary>
            /// The message class of the alarm.
            /// </summary>
            public int MsgClass { get; set; }

            /// <summary>
            /// The priority of the alarm.
            /// </summary>
            public int Priority { get; set; }

            /// <summary>
            /// The acknowledgement group of the alarm.
            /// </summary>
            public int AckGroup { get; set; }

            /// <summary>
            /// Indicates whether the alarm requires acknowledgement.
            /// </summary>
            public int Acknowledge { get; set; }

            /// <summary>
            /// Indicates whether the alarm generates information reports.
            /// </summary>
            public int InfoReport { get; set; }

            public DATA_ALARM40_TIA()
            {
                // The size of 9 matches AddText1 to AddText9 in DATA_ALARM40_TIA_. Entries start
                // as null until they are filled.
                AddText = new string[9];
            }
        }

        /// <summary>
        /// AlarmAddVal has 17 entries, and every byte array must be exactly its SizeConst long
        /// before marshalling to native code. Otherwise the marshaller throws.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct S7_ALARM_TIAEX
        {
            /// <summary>
            /// Type of alarm: SACK_STATE_STOC (0x01) ... SACK_STATE_SIG (0x0A) according AlarmSACKState_typ. 0x00 means DLDLE_STATE_NO (buffer entry deleted) 
            /// </summary>
            public SByte MsgType;
            /// <summary>
            /// Display priority 1...25
            /// </summary>
            public Byte Priority;
            /// <summary>
            /// Values according CPU S7 V1.0 (see Chapter 5.7.1), from CPU 412-2 V2.4 ASGEN state STOC maped to other state THU
            /// </summary>
            public Byte State;
            /// <summary>
            /// CPU internal unique identification (Only for SACK_STATE_STOC because AlId can be outside of the alarm buffer)
            /// </summary>
            public ulong CPUAlarmId;
            /// <summary>
            /// Client internal unique identification
            /// </summary>
            public UInt32 ClientAlarmId;
            /// <summary>
            /// DateTime = 65536 * 2^32 * DateTimeSec + DateTimeNanoSecs (see AGL_SFCT.h AGL_DDE_DateTime_Long64)
            /// </summary>
            public UInt64 Timestamp;
            /// <summary>
            /// Number of Bytes in array AlarmAddVal
            /// </summary>
            public Int32 AnzAddValues;
            /// <summary>
            /// alarm additional values (UDT, ARRAY, STRUCT, ITEM), according to Structure S7_ALARM_ADD_VALUE_TIA
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public S7_ALARM_ADD_VALUE_TIA[] AlarmAddVal;
            /// <summary>
            /// Originator - 01 = OPSTAT	02 = HMI	03 = TeleService/ES	09 = Test/SIMATIC	10 = Other network station 
            /// </summary>
            public Byte Producer;
            /// <summary>
            /// Type of alarm (Error, Warning, Limit Violation, Acknowledge, Dayly Check, Maintenance): 01 = Error 
            /// </summary>
            public UInt16 MsgClass;
            /// <summary>
            /// group id defined in STEP7
            /// </summary>
            public Byte GroupId;
            /// <summary>
            /// Info Text defined in STEP7
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] InfoText;
            /// <summary>
            /// Alarm Text defined in STEP7
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AlarmText;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText1;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText2;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText3;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText4;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText5;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText6;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText7;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText8;
            /// <summary>
            /// Additional Text defined in STEP7, "&1..&9", delimiter Chr(10)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
            public byte[] AdditionalText9;
            /// <summary>
            /// Text LCID in CPU used for AlarmTexts
            /// </summary>
            public UInt16 UsedTextLCID;

            /// <summary>
            /// Get AlarmText Delimiter chr(10)
            /// </summary>
            public string GetInfoText()
            {
                // Decodes UTF-8 up to the first zero byte. If the 257-byte array holds no zero
                // byte, IndexOf returns -1 and GetString throws, so every text field must be
                // zero-terminated inside its fixed length.
                return System.Text.Encoding.UTF8.GetString(this.InfoText, 0, Array.IndexOf(this.InfoText, (byte)0));
            }
            /// <summary>
            /// Get AlarmText Delimiter chr(10)
            /// </summary>
            public string GetAlarmText()
            {
                // Same rule as GetInfoText: the text ends at the first zero byte, and an array
                // with no zero byte makes GetString throw. An array that is still null also
                // throws.
                return System.Text.Encoding.UTF8.GetString(this.AlarmText, 0, Array.IndexOf(this.AlarmText, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText1 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText1()
            {
                // The text ends at the first zero byte. A leading zero gives an empty string.
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText1, 0, Array.IndexOf(this.AdditionalText1, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText2 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText2()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText2, 0, Array.IndexOf(this.AdditionalText2, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText3 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText3()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText3, 0, Array.IndexOf(this.AdditionalText3, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText4 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText4()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText4, 0, Array.IndexOf(this.AdditionalText4, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText5 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText5()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText5, 0, Array.IndexOf(this.AdditionalText5, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText6 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText6()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText6, 0, Array.IndexOf(this.AdditionalText6, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText7 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText7()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText7, 0, Array.IndexOf(this.AdditionalText7, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText8 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText8()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText8, 0, Array.IndexOf(this.AdditionalText8, (byte)0));
            }
            /// <summary>
            /// Get AdditionalText9 Delimiter chr(10)
            /// </summary>
            public string GetAdditionalText9()
            {
                return System.Text.Encoding.UTF8.GetString(this.AdditionalText9, 0, Array.IndexOf(this.AdditionalText9, (byte)0));
            }
        }

        public struct DATA_RW40
        {
            /// <summary>
            /// Operation-Area, (AREA_PE, AREA_PA, AREA_MK, AREA_DB ...)
            /// </summary>
            public UInt16 OpArea;
            /// <summary>
            /// Operation-Type, (WordLen, ByteLen ... , S02bit, S03bit, S05string, S05date_time, S07counter ...)
            /// </summary>
            public UInt16 OpType;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            public UInt16 OpAnz;
            /// <summary>
            /// If OpArea = AREA_DB number of Datablock, otherwise don't care 
            /// </summary>
            public UInt16 DBNr;
            /// <summary>
            /// Word or byte offset, if it's at bit access it's integral byte offset of the bit
            /// </summary>
            public UInt16 Offset;
            /// <summary>
            /// Bit number (0..7 - 0 means 8 encoded) if OpArea = AREA_S03BIT
            /// </summary>
            public UInt16 BitNr;
            /// <summary>
            /// Error-Return-Code of this single address. 0 on successful operation
            /// </summary>
            public Int32 Result;
            /// <summary>
            /// float value 
            /// </summary>
            public float[] fValue;
            /// <summary>
            /// unsigned 32 bit value 
            /// </summary>
            public UInt32[] Value;
            /// <summary>
            /// unsigned 16 bit value 
            /// </summary>
            public UInt16[] W;
            /// <summary>
            /// Byte Value 
            /// </summary>
            public Byte[] B;            
        }

        /// <summary>
        /// All value fields share offset 16, so only the member that matches OpType is meaningful.
        /// The pointer Buff spans 4 or 8 bytes depending on the process bitness, so the native
        /// struct size follows the platform.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        internal struct DATA_RW40_
        {
            /// <summary>
            /// Operation-Area, (AREA_PE, AREA_PA, AREA_MK, AREA_DB ...)
            /// </summary>
            [FieldOffset(0)]
            public UInt16 OpArea;
            /// <summary>
            /// Operation-Type, (WordLen, ByteLen ... , S02bit, S03bit, S05string, S05date_time, S07counter ...)
            /// </summary>
            [FieldOffset(2)]
            public UInt16 OpType;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            [FieldOffset(4)]
            public UInt16 OpAnz;
            /// <summary>
            /// If OpArea = AREA_DB number of Datablock, otherwise don't care 
            /// </summary>
            [FieldOffset(6)]
            public UInt16 DBNr;
            /// <summary>
            /// Word or byte offset, if it's at bit access it's integral byte offset of the bit
            /// </summary>
            [FieldOffset(8)]
            public UInt16 Offset;
            /// <summary>
            /// Bit number (0..7 - 0 means 8 encoded) if OpArea = AREA_S03BIT
            /// </summary>
            [FieldOffset(10)]
            public UInt16 BitNr;
            /// <summary>
            /// Error-Return-Code of this single address. 0 on successful operation
            /// </summary>
            [FieldOffset(12)]
            public Int32 Result;
            /// <summary>
            /// float value
            /// </summary>
            [FieldOffset(16)]
            public float fValue;
            /// <summary>
            /// unsigned 32 bit value
            /// </summary>
            [FieldOffset(16)]
            public uint Value;
            /// <summary>
            /// unsigned 16 bit value
            /// </summary>
            [FieldOffset(16)]
            public UInt16 W;
            /// <summary>
            /// Byte Value
            /// </summary>
            [FieldOffset(16)]
            public Byte B;
            /// <summary>
            /// pointer to buffer for string or byte operation
            /// </summary>
            [FieldOffset(16)]
            public IntPtr Buff;            
        }

        public struct DATA_RW40_DRIVE
        {
            /// <summary>
            /// Operation-Type (AGLB_TYPE: AGLB_T_BYTE = 0x00, AGLB_T_WORD = 0x01, AGLB_T_LONG = 0x02,  AGLB_T_FLOAT = 0x0C)
            /// </summary>
            public UInt16 OpType;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            public UInt16 OpAnz;
            /// <summary>
            /// AGLB_DEV: AGLB_DEV_MD = 0 / AGLB_DEV_FD1 = 1 / AGLB_DEV_FD2 = 2 / AGLB_DEV_FD3 = 3
            /// </summary>
            public UInt16 Dev;
            /// <summary>
            /// Drive- Pa-Number (0..959)\n could be 2 Byte Alignment by flag AGLK_FLAG_NCK7(AGLB_TYPE = 0x03,0x04)\n could be 4 Byte Alignment by flag AGLK_FLAG_NCK8
            /// </summary>
            public UInt16 ParaNum;
            /// <summary>
            /// Index
            /// </summary>
            public UInt16 ParaInd;
            /// <summary>
            /// Error-Return-Code of this single address. 0 on successful operation
            /// </summary>
            public Int32 Result;
            /// <summary>
            /// float value
            /// </summary>
            public float[] fValue;
            /// <summary>
            ///  unsigned 32 bit value
            /// </summary>
            public UInt32[] Value;
            /// <summary>
            /// unsigned 16 bit value
            /// </summary>
            public UInt16[] W;
            /// <summary>
            /// Byte Value
            /// </summary>
            public Byte[] B;
        }

        /// <summary>
        /// Same union layout as DATA_RW40_. ParamNum sits at offset 6 and AlignWord pads to offset
        /// 12, so Result is aligned to 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        internal struct DATA_RW40_DRIVE_
        {
            /// <summary>
            /// Operation-Type
            /// </summary>
            [FieldOffset(0)]
            public UInt16 OpType;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            [FieldOffset(2)]
            public UInt16 OpAnz;
            /// <summary>
            /// Device
            /// </summary>
            [FieldOffset(4)]
            public UInt16 Dev;
            /// <summary>
            /// Drive parameter number
            /// </summary>
            [FieldOffset(6)]
            public UInt16 ParamNum;
            /// <summary>
            /// Index
            /// </summary>
            [FieldOffset(8)]
            public UInt16 ParaInd;
            /// <summary>
            /// alignment word
            /// </summary>
            [FieldOffset(10)]
            public UInt16 AlignWord;
            /// <summary>
            /// Error-Return-Code of this single address. 0 on successful operation
            /// </summary>
            [FieldOffset(12)]
            public Int32 Result;
            /// <summary>
            /// float value
            /// </summary>
            [FieldOffset(16)]
            public float fValue;
            /// <summary>
            /// unsigned 32 bit value
            /// </summary>
            [FieldOffset(16)]
            public uint Value;
            /// <summary>
            /// unsigned 16 bit value
            /// </summary>
            [FieldOffset(16)]
            public UInt16 W;
            /// <summary>
            /// Byte Value
            /// </summary>
            [FieldOffset(16)]
            public Byte B;
            /// <summary>
            /// pointer to buffer
            /// </summary>
            [FieldOffset(16)]
            public IntPtr Buff;
        }

        public struct DATA_RW40_RK
        {
            /// <summary>
            /// Operation-Area, AREA_MK
            /// </summary>
            public UInt16 OpArea;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            public UInt16 OpAnz;
            /// <summary>
            /// If OpArea = AREA_DB number of Datablock, otherwise don't care 
            /// </summary>
            public UInt16 DBNr;
            /// <summary>
            /// Word or byte offset, if it's at bit access it's integral byte offset of the bit
            /// </summary>
            public UInt16 Offset;
            /// <summary>
            /// If krt flags transfer set, Byte number for communication remanent bit 
            /// </summary>
            public Byte KMByte;
            /// <summary>
            /// Bit number (0..7 - 0 means 8 encoded) for communication remanent bit
            /// </summary>
            public Byte KMBit;
            /// <summary>
            /// If krt flags transfer set, CPU number for communication remanent bit
            /// </summary>
            public Byte CPUNr;
            /// <summary>
            /// unsigned 16 bit value
            /// </summary>
            public UInt16[] W;
            /// <summary>
            /// Byte Value
            /// </summary>
            public Byte[] B;
            /// <summary>
            /// Buffer length
            /// </summary>
            public Int32 BuffLen;
        }
        /// <summary>
        /// Here Buff follows directly at offset 12 and BuffLen follows directly after Buff, at 16
        /// for a 4-byte pointer and at 20 for an 8-byte pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DATA_RW40_RK_
        {
            /// <summary>
            /// Operation-Area, AREA_MK
            /// </summary>
            public UInt16 OpArea;
            /// <summary>
            /// Length of Operation (Count)
            /// </summary>
            public UInt16 OpAnz;
            /// <summary>
            /// If OpArea = AREA_DB number of Datablock, otherwise don't care 
            /// </summary>
            public UInt16 DBNr;
            /// <summary>
            /// Word or byte offset, if it's at bit access it's integral byte offset of the bit
            /// </summary>
            public UInt16 Offset;
            /// <summary>
            /// If krt flags transfer set, Byte number for communication remanent bit 
            /// </summary>
            public Byte KMByte;
            /// <summary>
            /// Bit number (0..7 - 0 means 8 encoded) for communication remanent bit
            /// </summary>
            public Byte KMBit;
            /// <summary>
            /// If krt flags transfer set, CPU number for communication remanent bit 
            /// </summary>
            public Byte CPUNr;
            /// <summary>
            /// dummy
            /// </summary>
            public Byte dummy;
            /// <summary>
            /// Points to Buffer of Values, if we have bit OpArea this Buffer contains bit value as BYTE (alloc intern)
            /// </summary>
            public IntPtr Buff;
            /// <summary>
            /// Buffer length
            /// </summary>
            public Int32 BuffLen;
        }


        /// <summary>
        /// This struct is exactly 8 bytes with Pack = 1, and its field order is the native byte
        /// order. Reordering fields breaks the NCKAlarm_ layout that embeds it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DT_
        {
            /// <summary>
            /// The stored value is the year minus 1900. For example, 124 means 2024.
            /// </summary>
            public Byte Year;         //!< year year - 1900
            /// <summary>
            /// Months count from zero, so 0 is January and 11 is December.
            /// </summary>
            public Byte Month;		//!< month 0-11
            public Byte Day;			//!< day 1-31
            public Byte Hour;			//!< hours 0-23
            public Byte Minute;		//!< minutes 0-59
            public Byte Second;		//!< secondes 1-59
            public Byte Zero;			//!< always zero
            public Byte Weekday;		//!< weekday 0=Sunday-6=Saturday
        }

        public enum HierarchyType
        {
            /// <summary>
            /// -1 marks a hierarchy that has not been determined, so it stays separate from the
            /// valid codes starting at 0.
            /// </summary>
            UNDEFINED = -1,
            ITEM = 0,
            STRUCTURE = 1,
            ARRAY = 2
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct EXT_MODULE_INFO_
        {
            /// <summary>
            /// Hardware
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] Hardware;
            /// <summary>
            /// HardwareVer
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] HardwareVer;
            /// <summary>
            /// Firmware
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] Firmware;
            /// <summary>
            /// FirmwareVer
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] FirmwareVer;
            /// <summary>
            /// FirmwareExt1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] FirmwareExt1;
            /// <summary>
            /// FirmwareExt1Ver
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] FirmwareExt1Ver;
            /// <summary>
            /// FirmwareExt2
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] FirmwareExt2;
            /// <summary>
            /// FirmwareExt2Ver
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] FirmwareExt2Ver;
        }


        /// <summary>
        /// LenLoc and LenRem give how many bytes of the 16-byte Local and Rem arrays are in use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct IPCONN
        {
            public Int32 LenLoc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Local;
            public Int32 LenRem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Rem;
            public Int32 PortNr;
        }

        /// <summary>
        /// Off is 0xFFFF, which overlaps the On bit and both blink bits. Testing with HasFlag(On)
        /// is therefore also true for Off, so compare for equality with Off first.
        /// </summary>
        [Flags]
        public enum LEDState : uint
        {
            /// <summary>
            /// This is a sentinel value, not a combinable flag.
            /// </summary>
            Off = 0xFFFF,
            On = 1,
            /// <summary>
            /// Bit 8 is 0x100 and bit 9 is 0x200. They can be combined with On, giving 0x101 for
            /// example.
            /// </summary>
            Blink_Normal = 1 << 8,
            Blink_Slow = 1 << 9
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct MLFB
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public byte[] sMLFB;            
        }

        /// <summary>
        /// The two version words come before the 21-byte string, so sMLFB starts at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct MLFBEX
        {
            public UInt16 PLCVer;
            public UInt16 PGASVer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public byte[] sMLFB;
        }

        // Nck alarm struct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct NCKAlarmFilltext_
        {
            /// <summary>
            /// Each filltext entry is 4 bytes of type plus 32 text bytes, 36 bytes in total. The
            /// text is not guaranteed to contain a terminator within those 32 bytes.
            /// </summary>
            public Int32 Type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] Text;
        }
        /// <summary>
        /// This layout must match the native alarm record exactly: three UInt32 values (12 bytes),
        /// then the 8-byte DT_, then four filltexts of 36 bytes each, 164 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct NCKAlarm_
        {
            public UInt32 Id;
            public UInt32 AlarmNumber;
            public UInt32 ClearInfo;
            public AGL4.DT_ Timestamp;
            public AGL4.NCKAlarmFilltext_ Filltext1;
            public AGL4.NCKAlarmFilltext_ Filltext2;
            public AGL4.NCKAlarmFilltext_ Filltext3;
            public AGL4.NCKAlarmFilltext_ Filltext4;
        }


        [Flags]
        public enum AglFilterFlags : uint
        {
            /// <summary>
            /// These values are bit flags meant to be ORed. NONE must stay 0, so that an empty
            /// combination tests as no filter.
            /// </summary>
            NONE = 0x00
            ,NO_COMMENTS = 0x01
        }
    }
}
