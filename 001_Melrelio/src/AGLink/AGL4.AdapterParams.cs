using System;

namespace Melrelio.AGLink
{
	
	
	/// <summary>
	/// For AGLink commands all needed parameters are stored in a corresponding
	/// TAGLinkParaDesc record. This record is passed to the AGLink DLL to select
	/// a specific connection. The fields of this record have meanings depending 
	/// on the connection to use.
	/// </summary>
	public sealed partial class AGL4
	{
		
		/// <summary>
		/// CIF connection description.
		/// This structure defines the DLL interface for CIF connections.
		/// </summary>
		public partial class S7Cifx
		{
			
			/// <summary>
			/// Alignment time in milliseconds of the comment level after power on. Values: 20 - 250
			/// </summary>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					// Unlike the Netlink classes, where align is fixed at 10 ms, this align is a
					// real setting in the range 20..250 ms. The setter does not enforce that
					// range.
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Retries on telegram level
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Flags for the communications level 3.
			/// </summary>
			public int L3Flags
			{
				get
				{
					return _L3Flags;
				}
				set
				{
					_L3Flags = value;
				}
			}
			
			
			/// <summary>
			/// Board number.
			/// </summary>
			public int BoardNr
			{
				get
				{
					return _BoardNr;
				}
				set
				{
					_BoardNr = value;
				}
			}
			
			
			/// <summary>
			/// Board channel number.
			/// </summary>
			public int ChannelNr
			{
				get
				{
					return _ChannelNr;
				}
				set
				{
					_ChannelNr = value;
				}
			}
			
			
			/// <summary>
			/// Link flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// The project description to use.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return this._Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7Cifx()
			{
				// A new record gets its own project and route, so callers can fill their members
				// in place. The setters still accept a replacement, including null for a reference
				// type.
				this._Proj = new S7Project();
				this._Route = new S7Route();
			}
		}
		
		/// <summary>
		/// Netlink connection description.
		/// This structure defines the DLL interface for Netlink connections.
		/// </summary>
		public class S7Netlink
		{
			
			private const int MAXADDRESSSIZE = 64;
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnType;
			private bool _UseFlashParas;
			private int _HSA;
			private int _PGAdr;
			private bool _SingleMaster;
			private int _MPIBaud;
			private int _Profil;
			private uint _ttr;
			private ushort _tslot;
			private ushort _tmin;
			private ushort _tmax;
			private ushort _align;
			private byte _tset;
			private byte _tquiet;
			private byte _tgap;
			private byte _retries;
			private int _L3Flags;
			private string _Address;
			private int _Flags;
			private ushort _wOwnPortNr;
			private uint _dwOwnAddress;
			private S7Project _Project;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// There is no range check. Values outside 200..1800000 ms (0.2 s to 30
					// minutes) are stored as given, including 0 and negative numbers.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					// A byte, so at most 255 packets can be outstanding. A value of 0 is stored as
					// given.
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Communications level 4 connection type.
			/// </summary>
			public int ConnType
			{
				get
				{
					return _ConnType;
				}
				set
				{
					_ConnType = value;
				}
			}
			
			
			/// <summary>
			/// The DLL should get the parameters of the selected netlink configuration.
			/// </summary>
			public bool UseFlashParas
			{
				get
				{
					return _UseFlashParas;
				}
				set
				{
					_UseFlashParas = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					// HSA and PGAdr are independent ints. Nothing here checks that the own address
					// PGAdr stays at or below HSA.
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Single master flag.
			/// </summary>
			public bool SingleMaster
			{
				get
				{
					return _SingleMaster;
				}
				set
				{
					_SingleMaster = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate index to use. Value range:
			/// 9.6, 19.2, 45.45, 93.75, 187.5, 500, 1500 k
			/// </summary>
			public int MPIBaud
			{
				get
				{
					return _MPIBaud;
				}
				set
				{
					// This holds an index into the listed rates, not a rate in kbit/s. It is not
					// range checked.
					_MPIBaud = value;
				}
			}
			
			
			/// <summary>
			/// Profil to use.
			/// Values: 0 (MPI), 1 (PPI), 5 (PROFIBUS), 16 (PROFIBUS/DP).
			/// </summary>
			public int Profil
			{
				get
				{
					return _Profil;
				}
				set
				{
					// Only 0, 1, 5 and 16 are listed, so the value is a code rather than an
					// ordinal. Other ints are stored unchecked.
					_Profil = value;
				}
			}
			
			
			/// <summary>
			/// Token rotation time of the ring.
			/// </summary>
			public uint ttr
			{
				get
				{
					return _ttr;
				}
				set
				{
					_ttr = value;
				}
			}
			
			
			/// <summary>
			/// Slot time of the ring, 1 bit duration (divide by Baudrate) as minimum.
			/// </summary>
			public ushort tslot
			{
				get
				{
					return _tslot;
				}
				set
				{
					// Measured in bit times, so the real duration depends on the baud rate. For
					// example, 100 bits at 187.5 kbit/s is 100 / 187500 s, about 0.53 ms.
					_tslot = value;
				}
			}
			
			
			/// <summary>
			/// tmin (bits). Last and first character of different telegrams must be
			/// as far away as tmin.
			/// </summary>
			public ushort tmin
			{
				get
				{
					return _tmin;
				}
				set
				{
					// Also in bit times. For example, 20 bits at 19.2 kbit/s is 20 / 19200 s,
					// about 1.04 ms.
					_tmin = value;
				}
			}
			
			
			/// <summary>
			/// Maximum turn around time of a device (bits)
			/// </summary>
			/// <remarks>
			/// No parameter. Turn around time is defined in implementation. No need
			/// to configure this value.
			/// </remarks>
			public ushort tmax
			{
				get
				{
					return _tmax;
				}
				set
				{
					// Stored and kept like every other field, although the remarks say the value
					// needs no configuration.
					_tmax = value;
				}
			}
			
			
			/// <summary>
			/// Fixed with 10 milliseconds.
			/// </summary>
			/// <remarks>
			/// This time value is fixed by implementation. No need to configure 
			/// time alignment.
			/// </remarks>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					// Any value is stored here, although the remarks say alignment is fixed at 10
					// ms by the implementation.
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration (duration of 0 bit).
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration (duration of the 1 bit).
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time.
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Number of telegram level retries.
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Level 3 flags.
			/// </summary>
			public int L3Flags
			{
				get
				{
					return _L3Flags;
				}
				set
				{
					_L3Flags = value;
				}
			}
			
			
			/// <summary>
			/// Interface name.
			/// </summary>
			public string Address
			{
				get
				{
					return _Address;
				}
				set
				{
					// Unlike S7PlcDef.Address, this setter applies no length limit, and null is
					// stored as given.
					_Address = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Own port number. Only for Winsock based connections.
			/// </summary>
			public ushort OwnPortNr
			{
				get
				{
					return _wOwnPortNr;
				}
				set
				{
					// Only one of OwnPortNr and OwnAddress applies, depending on whether the
					// connection is Winsock based. Both are kept, and setting one does not clear
					// the other.
					_wOwnPortNr = value;
				}
			}
			
			
			/// <summary>
			/// Own address. Only for non Winsock based connections.
			/// </summary>
			public uint OwnAddress
			{
				get
				{
					return _dwOwnAddress;
				}
				set
				{
					_dwOwnAddress = value;
				}
			}
			
			
			/// <summary>
			/// Project description of the connection.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return this._Project;
				}
				set
				{
					_Project = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return this._Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7Netlink()
			{
				// Address starts empty rather than null. Project and route are created here so a
				// fresh record can be filled in place.
				this._Address = string.Empty;
				this._Project = new S7Project();
				this._Route = new S7Route();
			}
		}
		
		/// <summary>
		/// Netlink PRO for PROFIBUS connection description.
		/// This structure defines the DLL interface for NetlinkPRO connections.
		/// </summary>
		public class S7NetlinkPRO
		{
			
			private const int MAXADDRESSSIZE = 64;
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnType;
			private bool _AutoDetect;
			private int _HSA;
			private int _PGAdr;
			private bool _SingleMaster;
			private int _MPIBaud;
			private int _Profil;
			private uint _ttr;
			private ushort _tslot;
			private ushort _tmin;
			private ushort _tmax;
			private ushort _align;
			private byte _tset;
			private byte _tquiet;
			private byte _tgap;
			private byte _retries;
			private int _L3Flags;
			private string _Address;
			private int _Flags;
			private ushort _wOwnPortNr;
			private uint _dwOwnAddress;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Connection type.
			/// </summary>
			public int ConnType
			{
				get
				{
					return _ConnType;
				}
				set
				{
					_ConnType = value;
				}
			}
			
			
			/// <summary>
			/// Use the DLL to detect the connection parameters.
			/// </summary>
			public bool AutoDetect
			{
				get
				{
					return _AutoDetect;
				}
				set
				{
					_AutoDetect = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Single Master bus flag.
			/// </summary>
			public bool SingleMaster
			{
				get
				{
					return _SingleMaster;
				}
				set
				{
					_SingleMaster = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate index to use. Used only if AutoDetect = false.
			/// Value range: 9.6, 19.2, 45.45, 93.75, 187.5, 500, 1500 k.
			/// </summary>
			public int MPIBaud
			{
				get
				{
					return _MPIBaud;
				}
				set
				{
					_MPIBaud = value;
				}
			}
			
			
			/// <summary>
			/// Profil to use.
			/// Values: 0 (MPI), 1 (PPI), 5 (PROFIBUS), 16 (PROFIBUS/DP).
			/// </summary>
			public int Profil
			{
				get
				{
					return _Profil;
				}
				set
				{
					_Profil = value;
				}
			}
			
			
			/// <summary>
			/// Token rotation time of the ring.
			/// </summary>
			public uint ttr
			{
				get
				{
					return _ttr;
				}
				set
				{
					_ttr = value;
				}
			}
			
			
			/// <summary>
			/// Slot time of the ring, 1 bit duration (divide by Baudrate) as minimum.
			/// </summary>
			public ushort tslot
			{
				get
				{
					return _tslot;
				}
				set
				{
					// Bit times, as in S7Netlink.tslot. For example, 100 bits at 187.5 kbit/s is
					// about 0.53 ms.
					_tslot = value;
				}
			}
			
			
			/// <summary>
			/// tmin (bits). Last and first character of different telegrams must be
			/// as far away as tmin.
			/// </summary>
			public ushort tmin
			{
				get
				{
					return _tmin;
				}
				set
				{
					_tmin = value;
				}
			}
			
			
			/// <summary>
			/// Maximum turn around time of a device (bits)
			/// </summary>
			/// <remarks>
			/// No parameter. Turn around time is defined in implementation. No need
			/// to configure this value.
			/// </remarks>
			public ushort tmax
			{
				get
				{
					return _tmax;
				}
				set
				{
					_tmax = value;
				}
			}
			
			
			/// <summary>
			/// Fixed with 10 milliseconds.
			/// </summary>
			/// <remarks>
			/// This time value is fixed by implementation. No need to configure 
			/// time alignment.
			/// </remarks>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration (duration of 0 bit).
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration (duration of the 1 bit).
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time.
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Number of telegram level retries.
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Level 3 flags.
			/// </summary>
			public int L3Flags
			{
				get
				{
					return _L3Flags;
				}
				set
				{
					_L3Flags = value;
				}
			}
			
			
			/// <summary>
			/// Interface name.
			/// </summary>
			public string Address
			{
				get
				{
					return _Address;
				}
				set
				{
					// No length limit and no null check here, unlike S7PlcDef.Address.
					_Address = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Own port number. Only for Winsock based connections.
			/// </summary>
			public ushort OwnPortNr
			{
				get
				{
					return _wOwnPortNr;
				}
				set
				{
					_wOwnPortNr = value;
				}
			}
			
			
			/// <summary>
			/// Own address. Only for non Winsock based connections.
			/// </summary>
			public uint OwnAddress
			{
				get
				{
					return _dwOwnAddress;
				}
				set
				{
					_dwOwnAddress = value;
				}
			}
			
			
			/// <summary>
			/// Project definition.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return this._Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7NetlinkPRO()
			{
				// Address starts empty rather than null. Project and route are created per
				// instance.
				this._Address = string.Empty;
				this._Proj = new S7Project();
				this._Route = new S7Route();
			}
		}
		
		/// <summary>
		/// Netlink USB for PROFIBUS connection description.
		/// This structure defines the DLL interface for Netlink-USB connections.
		/// </summary>
		public class S7NetlinkUSB
		{
			
			private const int MAXADDRESSSIZE = 64;
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnType;
			private bool _AutoDetect;
			private int _HSA;
			private int _PGAdr;
			private bool _SingleMaster;
			private int _MPIBaud;
			private int _Profil;
			private uint _ttr;
			private ushort _tslot;
			private ushort _tmin;
			private ushort _tmax;
			private ushort _align;
			private byte _tset;
			private byte _tquiet;
			private byte _tgap;
			private byte _retries;
			private int _L3Flags;
			private string _USBName;
			private int _Flags;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Connection type.
			/// </summary>
			public int ConnType
			{
				get
				{
					return _ConnType;
				}
				set
				{
					_ConnType = value;
				}
			}
			
			
			/// <summary>
			/// Use the DLL to detect the connection parameters.
			/// </summary>
			public bool AutoDetect
			{
				get
				{
					return _AutoDetect;
				}
				set
				{
					_AutoDetect = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Single Master bus flag.
			/// </summary>
			public bool SingleMaster
			{
				get
				{
					return _SingleMaster;
				}
				set
				{
					_SingleMaster = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate index to use. Used only if AutoDetect = false.
			/// Value range: 9.6, 19.2, 45.45, 93.75, 187.5, 500, 1500 k.
			/// </summary>
			public int MPIBaud
			{
				get
				{
					return _MPIBaud;
				}
				set
				{
					_MPIBaud = value;
				}
			}
			
			
			/// <summary>
			/// Profil to use.
			/// Values: 0 (MPI), 1 (PPI), 5 (PROFIBUS), 16 (PROFIBUS/DP).
			/// </summary>
			public int Profil
			{
				get
				{
					return _Profil;
				}
				set
				{
					_Profil = value;
				}
			}
			
			
			/// <summary>
			/// Token rotation time of the ring.
			/// </summary>
			public uint ttr
			{
				get
				{
					return _ttr;
				}
				set
				{
					_ttr = value;
				}
			}
			
			
			/// <summary>
			/// Slot time of the ring, 1 bit duration (divide by Baudrate) as minimum.
			/// </summary>
			public ushort tslot
			{
				get
				{
					return _tslot;
				}
				set
				{
					_tslot = value;
				}
			}
			
			
			/// <summary>
			/// tmin (bits). Last and first character of different telegrams must be
			/// as far away as tmin.
			/// </summary>
			public ushort tmin
			{
				get
				{
					return _tmin;
				}
				set
				{
					_tmin = value;
				}
			}
			
			
			/// <summary>
			/// Maximum turn around time of a device (bits)
			/// </summary>
			/// <remarks>
			/// No parameter. Turn around time is defined in implementation. No need
			/// to configure this value.
			/// </remarks>
			public ushort tmax
			{
				get
				{
					return _tmax;
				}
				set
				{
					_tmax = value;
				}
			}
			
			
			/// <summary>
			/// Fixed with 10 milliseconds.
			/// </summary>
			/// <remarks>
			/// This time value is fixed by implementation. No need to configure 
			/// time alignment.
			/// </remarks>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration (duration of 0 bit).
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration (duration of the 1 bit).
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time.
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Number of telegram level retries.
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Level 3 flags.
			/// </summary>
			public int L3Flags
			{
				get
				{
					return _L3Flags;
				}
				set
				{
					_L3Flags = value;
				}
			}
			
			
			/// <summary>
			/// Interface name.
			/// </summary>
			public string USBName
			{
				get
				{
					return _USBName;
				}
				set
				{
					// USBName is stored at any length. Null is accepted and not checked.
					_USBName = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Project definition.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return this._Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7NetlinkUSB()
			{
				// USBName starts empty rather than null. Project and route are created per
				// instance.
				this._USBName = string.Empty;
				this._Proj = new S7Project();
				this._Route = new S7Route();
			}
		}
		
		/// <summary>
		/// Netlink PRO/usb UNI SOFTING.
		/// This structure defines the DLL interface for Netlink PRO/usb UNI SOFTING.
		/// </summary>
		public class S7Softing
		{
			
			private const int MAXADDRESSSIZE = 64;
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnType;
			private int _HSA;
			private int _PGAdr;
			private int _MPIBaud;
			private int _Profil;
			private uint _ttr;
			private ushort _tslot;
			private ushort _tmin;
			private ushort _tmax;
			private ushort _align;
			private byte _tset;
			private byte _tquiet;
			private byte _tgap;
			private byte _retries;
			private int _L3Flags;
			private int _BoardNr;
			private int _Flags;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Connection type.
			/// </summary>
			public int ConnType
			{
				get
				{
					return _ConnType;
				}
				set
				{
					_ConnType = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate index to use.
			/// Value range: 9.6, 19.2, 45.45, 93.75, 187.5, 500, 1500 k.
			/// </summary>
			public int MPIBaud
			{
				get
				{
					return _MPIBaud;
				}
				set
				{
					_MPIBaud = value;
				}
			}
			
			
			/// <summary>
			/// Profil to use.
			/// Values: 0 (MPI), 1 (PPI), 5 (PROFIBUS), 16 (PROFIBUS/DP).
			/// </summary>
			public int Profil
			{
				get
				{
					return _Profil;
				}
				set
				{
					_Profil = value;
				}
			}
			
			
			/// <summary>
			/// Token rotation time of the ring.
			/// </summary>
			public uint ttr
			{
				get
				{
					return _ttr;
				}
				set
				{
					_ttr = value;
				}
			}
			
			
			/// <summary>
			/// Slot time of the ring, 1 bit duration (divide by Baudrate) as minimum.
			/// </summary>
			public ushort tslot
			{
				get
				{
					return _tslot;
				}
				set
				{
					_tslot = value;
				}
			}
			
			
			/// <summary>
			/// tmin (bits). Last and first character of different telegrams must be
			/// as far away as tmin.
			/// </summary>
			public ushort tmin
			{
				get
				{
					return _tmin;
				}
				set
				{
					_tmin = value;
				}
			}
			
			
			/// <summary>
			/// Maximum turn around time of a device (bits)
			/// </summary>
			/// <remarks>
			/// No parameter. Turn around time is defined in implementation. No need
			/// to configure this value.
			/// </remarks>
			public ushort tmax
			{
				get
				{
					return _tmax;
				}
				set
				{
					_tmax = value;
				}
			}
			
			
			/// <summary>
			/// Fixed with 10 milliseconds.
			/// </summary>
			/// <remarks>
			/// This time value is fixed by implementation. No need to configure 
			/// time alignment.
			/// </remarks>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration (duration of 0 bit).
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration (duration of the 1 bit).
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time.
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Number of telegram level retries.
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Level 3 flags.
			/// </summary>
			public int L3Flags
			{
				get
				{
					return _L3Flags;
				}
				set
				{
					_L3Flags = value;
				}
			}
			
			
			/// <summary>
			/// Board number.
			/// </summary>
			public int BoardNr
			{
				get
				{
					return _BoardNr;
				}
				set
				{
					_BoardNr = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Project definition.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return _Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7Softing()
			{
				// This class has no address or name field, so only project and route need a
				// starting instance.
				this._Proj = new S7Project();
				this._Route = new S7Route();
			}
		}
		
		/// <summary>
		/// PC/CP connection description.
		/// </summary>
		public class S7Pca
		{
			
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnType;
			private int _HSA;
			private int _PGAdr;
			private bool _SingleMaster;
			private int _MPIBaud;
			private int _Profil;
			private uint _ttr;
			private ushort _tslot;
			private ushort _tmin;
			private ushort _tmax;
			private ushort _align;
			private byte _tset;
			private byte _tquiet;
			private byte _tgap;
			private byte _retries;
			private int _PortNr;
			private int _MaxBaud;
			private int _MinBaud;
			private int _Flags;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Connection type.
			/// </summary>
			public int ConnType
			{
				get
				{
					return _ConnType;
				}
				set
				{
					_ConnType = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Single Master bus flag.
			/// </summary>
			public bool SingleMaster
			{
				get
				{
					return _SingleMaster;
				}
				set
				{
					_SingleMaster = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate index to use.
			/// Value range: 9.6, 19.2, 45.45, 93.75, 187.5, 500, 1500 k.
			/// </summary>
			public int MPIBaud
			{
				get
				{
					return _MPIBaud;
				}
				set
				{
					_MPIBaud = value;
				}
			}
			
			
			/// <summary>
			/// Profil to use.
			/// Values: 0 (MPI), 1 (PPI), 5 (PROFIBUS), 16 (PROFIBUS/DP).
			/// </summary>
			public int Profil
			{
				get
				{
					return _Profil;
				}
				set
				{
					_Profil = value;
				}
			}
			
			
			/// <summary>
			/// Token rotation time of the ring.
			/// </summary>
			public uint ttr
			{
				get
				{
					return _ttr;
				}
				set
				{
					_ttr = value;
				}
			}
			
			
			/// <summary>
			/// Slot time of the ring, 1 bit duration (divide by Baudrate) as minimum.
			/// </summary>
			public ushort tslot
			{
				get
				{
					return _tslot;
				}
				set
				{
					_tslot = value;
				}
			}
			
			
			/// <summary>
			/// tmin (bits). Last and first character of different telegrams must be
			/// as far away as tmin.
			/// </summary>
			public ushort tmin
			{
				get
				{
					return _tmin;
				}
				set
				{
					_tmin = value;
				}
			}
			
			
			/// <summary>
			/// Maximum turn around time of a device (bits)
			/// </summary>
			/// <remarks>
			/// No parameter. Turn around time is defined in implementation. No need
			/// to configure this value.
			/// </remarks>
			public ushort tmax
			{
				get
				{
					return _tmax;
				}
				set
				{
					_tmax = value;
				}
			}
			
			
			/// <summary>
			/// Fixed with 10 milliseconds.
			/// </summary>
			/// <remarks>
			/// This time value is fixed by implementation. No need to configure 
			/// time alignment.
			/// </remarks>
			public ushort align
			{
				get
				{
					return _align;
				}
				set
				{
					_align = value;
				}
			}
			
			
			/// <summary>
			/// Pulse duration (duration of 0 bit).
			/// </summary>
			public byte tset
			{
				get
				{
					return _tset;
				}
				set
				{
					_tset = value;
				}
			}
			
			
			/// <summary>
			/// Quiet duration (duration of the 1 bit).
			/// </summary>
			public byte tquiet
			{
				get
				{
					return _tquiet;
				}
				set
				{
					_tquiet = value;
				}
			}
			
			
			/// <summary>
			/// Silence or gap time.
			/// </summary>
			public byte tgap
			{
				get
				{
					return _tgap;
				}
				set
				{
					_tgap = value;
				}
			}
			
			
			/// <summary>
			/// Number of telegram level retries.
			/// </summary>
			public byte retries
			{
				get
				{
					return _retries;
				}
				set
				{
					_retries = value;
				}
			}
			
			
			/// <summary>
			/// Number of the COM port.
			/// </summary>
			public int PortNr
			{
				get
				{
					return _PortNr;
				}
				set
				{
					_PortNr = value;
				}
			}
			
			
			/// <summary>
			/// Highest (bit)rate of the serial interface.
			/// </summary>
			public int MaxBaud
			{
				get
				{
					return _MaxBaud;
				}
				set
				{
					// MaxBaud and MinBaud are independent. Nothing checks that MinBaud stays at or
					// below MaxBaud.
					_MaxBaud = value;
				}
			}
			
			
			/// <summary>
			/// Lowest (bit)rate configured by the COM port FLASH parameters page.
			/// </summary>
			public int MinBaud
			{
				get
				{
					return _MinBaud;
				}
				set
				{
					_MinBaud = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Project definition.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return _Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7Pca()
			{
				// Route is created before project here. Neither constructor call depends on the
				// other, so the order has no effect.
				this._Route = new S7Route();
				this._Proj = new S7Project();
			}
		}
		
		/// <summary>
		/// PC<->K connection description.
		/// Initialization of this structure isn't required for the RK512 connection.
		/// However, the use of a structure is defined for compatibility to other blocks.
		/// </summary>
		public class RK5123964R
		{
			
			private int _lTimeOut;
			private int _CPUNr;
			private int _KMByte;
			private int _KMBit;
			private int _PortNr;
			private int _Baud;
			private bool _HighPrio;
			private bool _UseBCC;
			
			
			/// <summary>
			/// Timeout value in milliseconds. Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// CPU number of the CPU to communicate (should be always 0).
			/// </summary>
			public int CPUNr
			{
				get
				{
					return _CPUNr;
				}
				set
				{
					_CPUNr = value;
				}
			}
			
			
			/// <summary>
			/// Message interface byte of the PC#K card (default value: 1).
			/// </summary>
			public int KMByte
			{
				get
				{
					return _KMByte;
				}
				set
				{
					_KMByte = value;
				}
			}
			
			
			/// <summary>
			/// Message interface bit of the PC#K card (default value: 1).
			/// </summary>
			public int KMBit
			{
				get
				{
					return _KMBit;
				}
				set
				{
					_KMBit = value;
				}
			}
			
			
			/// <summary>
			/// Port on the PC#K card (default value: 1).
			/// </summary>
			public int PortNr
			{
				get
				{
					return _PortNr;
				}
				set
				{
					_PortNr = value;
				}
			}
			
			
			/// <summary>
			/// Baudrate of the PC#K card (default value: 9600). The PC#K has to set
			/// with the DIL switches to 9600. This value is for compatibility only. 
			/// (Should always be set to 9600).
			/// </summary>
			public int Baud
			{
				get
				{
					return _Baud;
				}
				set
				{
					// A rate in bit/s. Per the description, the card's own speed comes from its
					// DIL switches, so this value does not change the line speed.
					_Baud = value;
				}
			}
			
			
			/// <summary>
			/// High priority flag (default value: false). This value is for compatibility
			/// only and does not have any meaning.
			/// </summary>
			public bool HighPrio
			{
				get
				{
					return _HighPrio;
				}
				set
				{
					_HighPrio = value;
				}
			}
			
			
			/// <summary>
			/// Flag for driving the BCC generation. A value of "true" means, that the 
			/// driver is ordered to send the BCC also. This value is for backward 
			/// compatibility only and should always be "true". PC#K and S5-5KE don't
			/// check BCC on receive, they don't use BCC. 
			/// </summary>
			public bool UseBCC
			{
				get
				{
					return _UseBCC;
				}
				set
				{
					_UseBCC = value;
				}
			}
			
			/// <summary>
			/// Nothing is set here, so every int starts at 0 and both flags start false. The
			/// defaults named on the properties (1 for KMByte, KMBit and PortNr, 9600 for Baud,
			/// true for UseBCC) apply only once a caller assigns them. TimeOut 0 is below the 200
			/// ms minimum until it is set.
			/// </summary>
			public RK5123964R()
			{
			}
		}
		
		/// <summary>
		/// PC<->AS511 connection description.
		/// </summary>
		public class S5AS511
		{
			
			private int _lTimeOut;
			private int _PortNr;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Card port for interface. Port 1 is used.
			/// </summary>
			public int PortNr
			{
				get
				{
					return _PortNr;
				}
				set
				{
					_PortNr = value;
				}
			}
			
			/// <summary>
			/// Both fields start at 0. PortNr is not yet the port 1 described above, and TimeOut is
			/// below the 200 ms minimum until the caller sets them.
			/// </summary>
			public S5AS511()
			{
			}
		}
		
		/// <summary>
		/// PLC description.
		/// </summary>
		/// <remarks>
		/// For each protocol/physical layer, a separate project is needed. This is
		/// due to the facts, that the station numbers must be unique on a bus segment,
		/// that some characteristics of the bus segment has to be the same and some 
		/// characteristics similar.
		/// 
		/// If there is a gateway between two bus segments (conversion of protocol/physical
		/// layer), two different projects are needed.
		/// </remarks>
		public class S7PlcDef
		{
			
			private const int MAXADDRESSSIZE = 64;
			private int _lPlcNr;
			private byte _bRemRackNr;
			private byte _bRemSlotNr;
			private PLC_Class _PLCClass;
			private string _Address;
			
			
			/// <summary>
			/// Number identifying the PLC. Different PLC need different numbers.
			/// Value range: 0 .. 23
			/// </summary>
			public int PlcNr
			{
				get
				{
					return _lPlcNr;
				}
				set
				{
					// The 0..23 range is not enforced, and nothing here keeps PlcNr unique across
					// PLC definitions.
					_lPlcNr = value;
				}
			}
			
			
			/// <summary>
			/// Rack part of the slot number. Most common value: 0.
			/// </summary>
			public byte RemoteRackNr
			{
				get
				{
					return _bRemRackNr;
				}
				set
				{
					_bRemRackNr = value;
				}
			}
			
			
			/// <summary>
			/// Slot number of the S7-300 CPU (Slot 2) or S7-400 CPU.
			/// Value range: 0 .. 18
			/// </summary>
			public byte RemoteSlotNr
			{
				get
				{
					return _bRemSlotNr;
				}
				set
				{
					// The 0..18 range is not enforced. Any byte is stored.
					_bRemSlotNr = value;
				}
			}
			
			
			/// <summary>
			/// The AGLink DLL stores for each PLC its class.
			/// </summary>
			public PLC_Class PLCClass
			{
				get
				{
					return _PLCClass;
				}
				set
				{
					_PLCClass = value;
				}
			}
			
			
			/// <summary>
			/// For TCP/IP connections, the IP address of the target device 
			/// is needed.<br/>
			/// 
			/// For ISO over TCP connections, the IP address of the ISO gateway
			/// device is needed. The IP address can be entered in the form 
			/// "a.b.c.d", in the form "a_b_c_d" or as name. Name lookup is done.
			/// </summary>
			public string Address
			{
				get
				{
					return _Address;
				}
				set
				{
					// Values longer than MAXADDRESSSIZE (64) characters are cut, not rejected, so
					// the getter can return less than was set. A 70-character host name keeps only
					// its first 64 characters. A null value throws on the Length check and is
					// never stored.
					if (value.Length > MAXADDRESSSIZE)
					{
						this._Address = value.Substring(0, MAXADDRESSSIZE);
					}
					else
					{
						this._Address = value;
					}
				}
			}
			
			public S7PlcDef()
			{
				// Address starts empty rather than null, so it can be read, and its Length taken,
				// before any assignment.
				this._Address = string.Empty;
			}
		}
		
		/// <summary>
		/// PCCP connection description.
		/// </summary>
		public class S7PCCP
		{
			
			private const int MAXCONNAMELENGTH = 64;
			private string _ConnName;
			private int _lTimeOut;
			private byte _bCredits;
			private byte _bCPProto;
			private ushort _maxPduSize;
			private S7PlcDef[] _PlcTCPIP;
			private S7PlcDef[] _PlcISO;
			private int _ConnTyp;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// A unique name of the connection to open. The name is one of the 
			/// entries of the netcon table.
			/// </summary>
			public string ConnName
			{
				get
				{
					return _ConnName;
				}
				set
				{
					// Names longer than MAXCONNAMELENGTH (64) characters keep only their first 64.
					// Shorter names, including an empty one, are stored as given. A null value
					// throws on the Length check.
					if (value.Length > MAXCONNAMELENGTH)
					{
						this._ConnName = value.Substring(0, MAXCONNAMELENGTH);
					}
					else
					{
						this._ConnName = value;
					}
				}
			}
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// For ISO protocol only. Communications processor protocol type.
			/// Value range: 0 .. 15.
			/// </summary>
			public byte CPProto
			{
				get
				{
					return _bCPProto;
				}
				set
				{
					// The 0..15 range is not enforced. Any byte value is stored.
					_bCPProto = value;
				}
			}
			
			
			/// <summary>
			/// For ISO protocol only. If 0, dynamical setting of TSAP size should 
			/// make it optimized for telegram sizes.
			/// 
			/// If between 256 and 8192 the connection establishment request 
			/// uses this value (this may need - depending on the PLC - some 
			/// additional memory in the PLC).
			/// Recommended values: 
			/// - 2048 for S7-300 CPUs 
			/// - 1024 for S7-200 EM277 
			/// 
			/// If between 1 and 255, the connection establishment request uses 1024
			/// and sets the interval to the given number of seconds (may be 0).
			/// </summary>
			public ushort MaxPDUSize
			{
				get
				{
					return _maxPduSize;
				}
				set
				{
					// The raw value is stored. None of the three ranges described above (0,
					// 1..255, 256..8192) is applied or checked here. Values above 8192, up to the
					// ushort limit of 65535, are kept unchanged.
					_maxPduSize = value;
				}
			}
			
			
			/// <summary>
			/// Defines all PLC reached through the SIMATIC gateway using TCP/IP
			/// protocol. A maximum number of 16 different PLC can be configured.
			/// These PLC are identified by a station number. The first PLC you
			/// define must have the identifier 1. Identifiers can be increased down
			/// to 16. There is no need to start with PLC number 1, in case no PLC
			/// connection using TCP/IP is planned.
			/// </summary>
			public S7PlcDef[] PlcTCPIP
			{
				get
				{
					return _PlcTCPIP;
				}
			}
			
			
			/// <summary>
			/// Defines all PLC reached through the SIMATIC gateway using ISO over
			/// TCP/IP protocol. A maximum number of 16 different PLC can be configured.
			/// These PLC are identified by a station number. The first PLC you
			/// define must have the identifier 51. Identifiers can be increased down
			/// to 66. There is no need to start with PLC number 51, in case no PLC
			/// connection using ISO over TCP / IP is planned.
			/// </summary>
			public S7PlcDef[] PlcISO
			{
				get
				{
					return _PlcISO;
				}
			}
			
			
			/// <summary>
			/// Defines the protocol to use for the connection. Allowed values are:
			/// 
			/// TCP/IP to PLC                       = 2<br/>
			/// ISO over TCP/IP                     = 3
			/// </summary>
			public int ConnTyp
			{
				get
				{
					return _ConnTyp;
				}
				set
				{
					// Only 2 and 3 are listed. Other values are stored unchecked.
					_ConnTyp = value;
				}
			}
			
			
			/// <summary>
			/// Project definition variables.
			/// </summary>
			public S7Project Proj
			{
				get
				{
					return this._Proj;
				}
				set
				{
					_Proj = value;
				}
			}
			
			
			/// <summary>
			/// Route description.
			/// </summary>
			public S7Route Route
			{
				get
				{
					return _Route;
				}
				set
				{
					_Route = value;
				}
			}
			
			public S7PCCP()
			{
				// ConnName starts empty rather than null, so it is readable before the first
				// assignment.
				this._ConnName = string.Empty;
				this._Proj = new S7Project();
				this._Route = new S7Route();
				// Both arrays are fixed at 16 entries, the maximum number of PLC each protocol can
				// define. PlcTCPIP and PlcISO have getters only, so the arrays are never replaced,
				// though callers can still replace or change their elements.
				this._PlcISO = new S7PlcDef[16];
				this._PlcTCPIP = new S7PlcDef[16];
				int i;
				// Every slot gets its own S7PlcDef, so callers can set PlcNr, Address and the rest
				// on any of the 16 entries without creating it first. Entries left alone keep an
				// empty Address.
				for (i = 0; i < 16; i++)
				{
					this._PlcISO[i] = new S7PlcDef();
					this._PlcTCPIP[i] = new S7PlcDef();
				}
			}
		}
		
		/// <summary>
		/// PPI connection description.
		/// This structure defines the DLL interface for PPI connections.
		/// </summary>
		public class S7PPI
		{
			
			private int _lTimeOut;
			private int _HSA;
			private int _PGAdr;
			private int _PortNr;
			private int _Baudrate;
			private int _Flags;
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					// Same unchecked 200..1800000 ms range as the other TimeOut properties.
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Own highest station address.
			/// </summary>
			public int HSA
			{
				get
				{
					return _HSA;
				}
				set
				{
					_HSA = value;
				}
			}
			
			
			/// <summary>
			/// Own interface address.
			/// </summary>
			public int PGAdr
			{
				get
				{
					return _PGAdr;
				}
				set
				{
					_PGAdr = value;
				}
			}
			
			
			/// <summary>
			/// Card port for interface. Port 1 is used.
			/// </summary>
			public int PortNr
			{
				get
				{
					return _PortNr;
				}
				set
				{
					_PortNr = value;
				}
			}
			
			
			/// <summary>
			/// Wanted baudrate. Possible values: 9600, 19200, 38400, 57600, 76800, 187500.
			/// </summary>
			public int Baudrate
			{
				get
				{
					return _Baudrate;
				}
				set
				{
					// Holds the rate itself in bit/s, not an index as MPIBaud does in the other
					// classes. Values outside the listed rates are stored unchecked.
					_Baudrate = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			/// <summary>
			/// All fields start at 0. A Baudrate of 0 is not one of the listed rates, and TimeOut 0
			/// is below the 200 ms minimum, so both need setting before use.
			/// </summary>
			public S7PPI()
			{
			}
		}
		
		/// <summary>
		/// Modem connection description.
		/// This structure defines the DLL interface for Modem connections.
		/// </summary>
		public partial class S7ModemAt
		{
			
			/// <summary>
			/// The three ...Valid flags are plain booleans. None of the setters in this class sets
			/// or clears them, so filling in a group of fields does not mark that group valid.
			/// </summary>
			private bool _LocInterfaceValid;
			private bool _LocCallParasValid;
			private bool _RemCallParasValid;
			private int _lTimeOut;
			private byte _bCredits;
			private int _ConnTyp;
			private int _PortNr;
			private int _MaxBaud;
			private int _DataBits;
			private int _Parity;
			private int _StopBits;
			private int _Handshake;
			private string _InitModem1;
			private string _InitModem2;
			private string _InitModem3;
			private string _InitModem4;
			private char _DialType;
			private char _AutoAnswer;
			private char _WaitForDialtone;
			private int _DialRetries;
			private int _RetryDelay;
			private int _MinDialUpTimeOut;
			private int _Flags;
			private string _OwnNoCountry;
			private string _OwnNoCity;
			private string _OwnNoLocal;
			private string _PreNoCountry;
			private string _PreNoCity;
			private string _PreNoLocal;
			private string _CallNoCountry;
			private string _CallNoCity;
			private string _CallNoLocal;
			private string _User;
			private string _Password;
			private string _CallBackNo;
			private bool _UseCallBackNo;
			private S7Project _Proj;
			
			private S7Route _Route;
			
			
			/// <summary>
			/// True: Structure element is valid.
			/// </summary>
			public bool LocInterfaceValid
			{
				get
				{
					return _LocInterfaceValid;
				}
				set
				{
					_LocInterfaceValid = value;
				}
			}
			
			
			/// <summary>
			/// True: Structure element is valid.
			/// </summary>
			public bool LocCallParasValid
			{
				get
				{
					return _LocCallParasValid;
				}
				set
				{
					_LocCallParasValid = value;
				}
			}
			
			
			/// <summary>
			/// True: Structure element is valid.
			/// </summary>
			public bool RemCallParasValid
			{
				get
				{
					return _RemCallParasValid;
				}
				set
				{
					_RemCallParasValid = value;
				}
			}
			
			
			/// <summary>
			/// Timeout in milliseconds for telegrams using the connection. 
			/// Values (ms): 200 ... 1800000 .
			/// </summary>
			public int TimeOut
			{
				get
				{
					return _lTimeOut;
				}
				set
				{
					_lTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Packets which can be sent without acknowledge from remote device.
			/// </summary>
			public byte Credits
			{
				get
				{
					return _bCredits;
				}
				set
				{
					_bCredits = value;
				}
			}
			
			
			/// <summary>
			/// Connection type to use.
			/// </summary>
			public int ConnTyp
			{
				get
				{
					return _ConnTyp;
				}
				set
				{
					_ConnTyp = value;
				}
			}
			
			
			/// <summary>
			/// Interface to use.
			/// </summary>
			public int PortNr
			{
				get
				{
					return _PortNr;
				}
				set
				{
					_PortNr = value;
				}
			}
			
			
			/// <summary>
			/// Highest (bit)rate of the serial interface
			/// </summary>
			public int MaxBaud
			{
				get
				{
					return _MaxBaud;
				}
				set
				{
					_MaxBaud = value;
				}
			}
			
			
			/// <summary>
			/// Number of databits
			/// </summary>
			public int DataBits
			{
				get
				{
					return _DataBits;
				}
				set
				{
					_DataBits = value;
				}
			}
			
			
			/// <summary>
			/// Parity (0 none, 1 odd, 2 even, 3 mark, 4 space)
			/// </summary>
			public int Parity
			{
				// Parity is a code from 0 to 4, not a bit count. Values outside that range are
				// stored unchecked.
				get
				{
					return _Parity;
				}
				set
				{
					_Parity = value;
				}
			}
			
			
			/// <summary>
			/// Number of stopbits (0 one, 1 onepointfive, 2 two)
			/// </summary>
			public int StopBits
			{
				// The value is a code, not a count. 0 means one stop bit, 1 means one and a half,
				// and 2 means two. Setting 1 for "one stop bit" therefore selects one and a half.
				// Other values are stored unchecked.
				get
				{
					return _StopBits;
				}
				set
				{
					_StopBits = value;
				}
			}
			
			
			/// <summary>
			/// Flow-Control 
			/// </summary>
			/// <remarks>
			/// (0: none, 1: hardware, 2: software XON/XOFF, 3: software XON/XOFF for receive, 
			/// no software XON/XOFF for send)
			/// </remarks>
			public int Handshake
			{
				// Handshake is a code from 0 to 3 as listed above. Any other int is stored as
				// given.
				get
				{
					return _Handshake;
				}
				set
				{
					_Handshake = value;
				}
			}
			
			
			/// <summary>
			/// Modem init command string (max. 63 characters).
			/// </summary>
			public string InitModem1
			{
				get
				{
					return _InitModem1;
				}
				set
				{
					// Init strings longer than 64 characters keep their first 64. Shorter ones,
					// including empty strings, are stored as given. A null value throws on the
					// Length check.
					if (value.Length > 64)
					{
						this._InitModem1 = value.Substring(0, 64);
					}
					else
					{
						this._InitModem1 = value;
					}
				}
			}
			
			
			/// <summary>
			/// Modem init command string (max. 63 characters).
			/// </summary>
			public string InitModem2
			{
				get
				{
					return _InitModem2;
				}
				set
				{
					// Same 64-character cut and null behaviour as InitModem1.
					if (value.Length > 64)
					{
						this._InitModem2 = value.Substring(0, 64);
					}
					else
					{
						this._InitModem2 = value;
					}
				}
			}
			
			
			/// <summary>
			/// Modem init command string (max. 63 characters).
			/// </summary>
			public string InitModem3
			{
				get
				{
					return _InitModem3;
				}
				set
				{
					// Same 64-character cut and null behaviour as InitModem1.
					if (value.Length > 64)
					{
						this._InitModem3 = value.Substring(0, 64);
					}
					else
					{
						this._InitModem3 = value;
					}
				}
			}
			
			
			/// <summary>
			/// Modem init command string (max. 63 characters).
			/// </summary>
			public string InitModem4
			{
				get
				{
					return _InitModem4;
				}
				set
				{
					// Same 64-character cut and null behaviour as InitModem1.
					if (value.Length > 64)
					{
						this._InitModem4 = value.Substring(0, 64);
					}
					else
					{
						this._InitModem4 = value;
					}
				}
			}
			
			
			/// <summary>
			/// 'T' (Tone) or 'P' (Pulse).
			/// </summary>
			public char DialType
			{
				get
				{
					return _DialType;
				}
				set
				{
					// Any char is stored. Nothing here limits the value to 'T' or 'P', or folds
					// lower case to upper case.
					_DialType = value;
				}
			}
			
			
			/// <summary>
			/// 'Y' (Yes) or 'N' (No).
			/// </summary>
			public char AutoAnswer
			{
				get
				{
					return _AutoAnswer;
				}
				set
				{
					// Any char is stored. Nothing here limits the value to 'Y' or 'N'.
					_AutoAnswer = value;
				}
			}
			
			
			/// <summary>
			/// 'W' (Wait) or 'X' (No wait).
			/// </summary>
			public char WaitForDialtone
			{
				get
				{
					return _WaitForDialtone;
				}
				set
				{
					// Any char is stored. Nothing here limits the value to 'W' or 'X'.
					_WaitForDialtone = value;
				}
			}
			
			
			/// <summary>
			/// How often the DLL will retry the connection establishment.
			/// </summary>
			public int DialRetries
			{
				get
				{
					return _DialRetries;
				}
				set
				{
					_DialRetries = value;
				}
			}
			
			
			/// <summary>
			/// Waiting time between two connection establishment tries.
			/// </summary>
			public int RetryDelay
			{
				get
				{
					return _RetryDelay;
				}
				set
				{
					_RetryDelay = value;
				}
			}
			
			
			/// <summary>
			/// Minimum dial-up timeout in milliseconds with regard to the callback.
			/// </summary>
			public int MinDialUpTimeOut
			{
				get
				{
					return _MinDialUpTimeOut;
				}
				set
				{
					// In milliseconds, like TimeOut. No range is checked.
					_MinDialUpTimeOut = value;
				}
			}
			
			
			/// <summary>
			/// Link control flags.
			/// </summary>
			public int Flags
			{
				get
				{
					return _Flags;
				}
				set
				{
					_Flags = value;
				}
			}
			
			
			/// <summary>
			/// Own country code (max. 31 characters).
			/// </summary>
			public string OwnNoCountry
			{
				get
				{
					return _OwnNoCountry;
				}
				set
				{
					// Number parts longer than 32 characters keep their first 32. A 40-digit value
					// keeps digits 1 to 32 and drops the rest silently. A null value throws on the
					// Length check.
					if (value.Length > 32)
					{
						this._OwnNoCountry = value.Substring(0, 32);
					}
					else
					{
						this._OwnNoCountry = value;
					}
				}
			}
			
			
			/// <summary>
			/// Own city code (max. 31 characters).
			/// </summary>
			public string OwnNoCity
			{
				get
				{
					return _OwnNoCity;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._OwnNoCity = value.Substring(0, 32);
					}
					else
					{
						this._OwnNoCity = value;
					}
				}
			}
			
			
			/// <summary>
			/// Own local number (max. 31 characters).
			/// </summary>
			public string OwnNoLocal
			{
				get
				{
					return _OwnNoLocal;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._OwnNoLocal = value.Substring(0, 32);
					}
					else
					{
						this._OwnNoLocal = value;
					}
				}
			}
			
			
			/// <summary>
			/// Own country prefix (max. 31 characters).
			/// </summary>
			public string PreNoCountry
			{
				get
				{
					return _PreNoCountry;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._PreNoCountry = value.Substring(0, 32);
					}
					else
					{
						this._PreNoCountry = value;
					}
				}
			}
			
			
			/// <summary>
			/// Own city prefix (max. 31 characters).
			/// </summary>
			public string PreNoCity
			{
				get
				{
					return _PreNoCity;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._PreNoCity = value.Substring(0, 32);
					}
					else
					{
						this._PreNoCity = value;
					}
				}
			}
			
			
			/// <summary>
			/// Own local prefix (max. 31 characters).
			/// </summary>
			public string PreNoLocal
			{
				get
				{
					return _PreNoLocal;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._PreNoLocal = value.Substring(0, 32);
					}
					else
					{
						this._PreNoLocal = value;
					}
				}
			}
			
			
			/// <summary>
			/// Remote country code (max. 31 characters).
			/// </summary>
			public string CallNoCountry
			{
				get
				{
					return _CallNoCountry;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._CallNoCountry = value.Substring(0, 32);
					}
					else
					{
						this._CallNoCountry = value;
					}
				}
			}
			
			
			/// <summary>
			/// Remote city code (max. 31 characters).
			/// </summary>
			public string CallNoCity
			{
				get
				{
					return _CallNoCity;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._CallNoCity = value.Substring(0, 32);
					}
					else
					{
						this._CallNoCity = value;
					}
				}
			}
			
			
			/// <summary>
			/// Remote local number (max. 31 characters).
			/// </summary>
			public string CallNoLocal
			{
				get
				{
					return _CallNoLocal;
				}
				set
				{
					// Same 32-character cut and null behaviour as OwnNoCountry.
					if (value.Length > 32)
					{
						this._CallNoLocal = value.Substring(0, 32);
					}
					else
					{
						this._CallNoLocal = value;
					}
				}
			}
			
			
			/// <summary>
			/// Remote user.
			/// </summary>
			public string User
			{
				get
				{
					return _User;
				}
				set
				{
					// User names longer than 32 characters keep their first 32, with no error
					// raised. A null value throws on the Length check.
					if (value.Length > 32)
					{
						this._User = value.Substring(0, 32);
					}
					else
					{
						this._User = value;
					}
				}
			}
			
			
			/// <summary>
			/// Remote password.
			/// </summary>
			public string Password
			{
				get
				{
					return _Password;
				}
				set
				{
					// The password gets the same 32-character cut, so a longer one is stored
					// shortened without any error. A null value throws on the Length check.
					if (value.Length > 32)
					{
						this._Password = value.Substring(0, 32);
					}
					else
					{
						this._Password = value;
					}
				}
			}
		}
	}
}
