/*
 * Holds connection settings for several S7 link types and turns raw NCK read buffers into typed
 * .NET values. The two modem classes, the redundancy classes and the RFC1006 classes only store
 * values. Their constructors fill strings with empty text and create nested objects or fixed-size
 * child arrays, so a new instance can be read without null checks. The modem classes' string
 * setters cut input to a fixed maximum length. NckDataRW keeps a byte buffer, a row count and a
 * DDE format. ConvertToCurrentDDeVarType picks a target type from the format and row count, and
 * ConvertTo checks that type against an allowed list before decoding it as a single value or as an
 * array.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Melrelio.AGLink
{
    public sealed partial class AGL4
       
    {
        public partial class S7ModemAt
        {
            /// <summary>
            /// Stores at most 32 characters, so a 40-character number keeps only its first 32.
            /// Assigning null throws NullReferenceException when value.Length is read.
            /// </summary>
            public string CallBackNo
            {
                get { return _CallBackNo; }
                set
                {
                    if (value.Length > 32)
                        _CallBackNo = value.Substring(0, 32);
                    else
                        _CallBackNo = value;
                }
            }

            /// <summary>
            /// This flag is stored apart from the number: setting CallBackNo never changes it, and
            /// setting the flag never checks that a number is present.
            /// </summary>
            public bool UseCallBackNo
            {
                get { return _UseCallBackNo; }
                set { _UseCallBackNo = value; }
            }
            
            /// <summary>
            /// The constructor creates this object, so a new instance returns a real S7Project
            /// here. The setter accepts any value, null included.
            /// </summary>
            public Melrelio.AGLink.AGL4.S7Project Proj
            {
                get { return _Proj; }
                set { _Proj = value; }

            }
            public Melrelio.AGLink.AGL4.S7Route Route
            {
                get { return _Route; }
                set { _Route = value; }
            }
                
            /// <summary>
            /// Creates the nested project and route objects first and then sets each string field
            /// listed to empty text, so reading a string property on a fresh instance gives ""
            /// rather than null.
            /// </summary>
            public S7ModemAt()
            {
                _Proj = new S7Project();
                _Route = new S7Route();

                _InitModem1 = String.Empty;
                _InitModem2 = String.Empty;
                _InitModem3 = String.Empty;
                _InitModem4 = String.Empty;
                _OwnNoCountry = string.Empty;
                _OwnNoCity = string.Empty;
                _OwnNoLocal = string.Empty;
                _PreNoCountry = string.Empty;
                _PreNoCity = string.Empty;
                _PreNoLocal = string.Empty;
                _CallNoCountry = string.Empty;
                _CallNoCity = string.Empty;
                _CallNoLocal = string.Empty;
                _User = string.Empty;
                _Password = string.Empty;
                _CallBackNo = string.Empty;
            }
        }

        /// <summary>
        /// Holds the settings for a TAPI modem connection: phone number parts, user data, dial
        /// behaviour, validity flags and nested project and route objects. Each string setter cuts
        /// its input: 32 characters for number parts, user, password and call-back number, and 128
        /// for the modem name.
        /// </summary>
        public class S7ModemTapi
        {
            /// <summary>
            /// The three validity flags are independent booleans that start false. No setter in
            /// this class changes them, so callers must set them to match the values they fill in.
            /// </summary>
            private bool _LocInterfaceValid;
            private bool _LocCallParasValid;
            private bool _RemCallParasValid;

        
            private Int32 _lTimeOut;                    // 32 Bits
            /// <summary>
            /// A byte, so only values from 0 to 255 fit; the Credits property uses the same type,
            /// so larger values cannot be assigned.
            /// </summary>
            private Byte _bCredits;                     //  8 Bits
            private Int32 _ConnTyp;                     // 32 Bits

        
            private string _ModemName;
            /// <summary>
            /// The constructor does not set this char, so it starts as '\0' until a caller assigns
            /// it.
            /// </summary>
            private char _AutoAnswer;
            private Int32 _DialRetries;
            private Int32 _RetryDelay;
            private Int32 _MinDialUpTimeOut;
            private Int32 _Flags;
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
            private Melrelio.AGLink.AGL4.S7Project _Proj;
            private Melrelio.AGLink.AGL4.S7Route _Route;
            /// <summary>
            /// The ModemName setter checks against this per-instance field. It is not declared
            /// const, so each instance carries its own copy.
            /// </summary>
            private int MAXMODEMNAMELENGTH = 128;
            #region Properties
            //******************************************
            //Property LocInterfaceValid
            //******************************************
            public bool LocInterfaceValid
            {
                get { return _LocInterfaceValid; }
                set { _LocInterfaceValid = value; }
            }
            //******************************************
 
            //******************************************
            //Property LocCallParasValid
            //******************************************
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
            //******************************************

            //******************************************
            //Property RemCallParasValid
            //******************************************
            public bool RemCallParasValid
            {
                get { return _RemCallParasValid; }
                set { _RemCallParasValid = value; }
            }
            //******************************************

            //******************************************
            //Property TimeOut
            //******************************************
            public Int32 TimeOut
            {
                get { return _lTimeOut; }
                set { _lTimeOut = value; }
            }
            //******************************************

            //******************************************
            //Property Credits
            //******************************************
            public Byte Credits
            {
                get { return _bCredits; }
                set { _bCredits = value; }
            }
            //******************************************

            //******************************************
            //Property ConnTyp
            //******************************************
            public Int32 ConnTyp
            {
                get { return _ConnTyp; }
                set { _ConnTyp = value; }
            }
            //******************************************

            //******************************************
            //Property ModemName
            //******************************************
            public string ModemName
            {
                get { return _ModemName; }
                set
                {
                    // Longer names are cut to their first 128 characters, so a 130-character name
                    // loses its last 2. Assigning null throws NullReferenceException when
                    // value.Length is read.
                    if (value.Length > MAXMODEMNAMELENGTH)
                        _ModemName = value.Substring(0, 128);
                    else
                        _ModemName = value;
                }
            }
            //******************************************

            //******************************************
            //Property AutoAnswer
            //******************************************
            public char AutoAnswer
            {
                get { return _AutoAnswer; }
                set { _AutoAnswer = value; }
            }
            //******************************************

            //******************************************
            //Property DialRetries
            //******************************************
            public Int32 DialRetries
            {
                get { return _DialRetries; }
                set { _DialRetries = value; }
            }
            //******************************************

            //******************************************
            //Property RetryDelay
            //******************************************
            public Int32 RetryDelay
            {
                get { return _RetryDelay; }
                set { _RetryDelay = value; }
            }
            //******************************************

            //******************************************
            //Property MinDialUpTimeOut
            //******************************************
            public Int32 MinDialUpTimeOut
            {
                get { return _MinDialUpTimeOut; }
                set { _MinDialUpTimeOut = value; }
            }
            //******************************************

            //******************************************
            //Property Flags
            //******************************************
            public Int32 Flags
            {
                get { return _Flags; }
                set { _Flags = value; }
            }
            //******************************************

            //******************************************
            //Property OwnNoCountry
            //******************************************
            public string OwnNoCountry
            {
                get { return _OwnNoCountry; }
                set
                {
                    // Same 32-character cut as every other number part below: a 35-digit entry
                    // keeps digits 0 to 31. Null throws when value.Length is read.
                    if (value.Length > 32)
                        _OwnNoCountry = value.Substring(0, 32);
                    else
                        _OwnNoCountry = value;
                }
            }
            //******************************************

            //******************************************
            //Property OwnNoCity
            //******************************************
            public string OwnNoCity
            {
                get { return _OwnNoCity; }
                set
                {
                    if (value.Length > 32)
                        _OwnNoCity = value.Substring(0, 32);
                    else
                        _OwnNoCity = value;
                }
            }
            //******************************************

            //******************************************
            //Property OwnNoLocal
            //******************************************
            public string OwnNoLocal
            {
                get { return _OwnNoLocal; }
                set
                {
                    if (value.Length > 32)
                        _OwnNoLocal = value.Substring(0, 32);
                    else
                        _OwnNoLocal = value;
                }
            }
            //******************************************

            //******************************************
            //Property PreNoCountry
            //******************************************
            public string PreNoCountry
            {
                get { return _PreNoCountry; }
                set
                {
                    if (value.Length > 32)
                        _PreNoCountry = value.Substring(0, 32);
                    else
                        _PreNoCountry = value;
                }
            }
            //******************************************

            //******************************************
            //Property PreNoCity
            //******************************************
            public string PreNoCity
            {
                get { return _PreNoCity; }
                set
                {
                    if (value.Length > 32)
                        _PreNoCity = value.Substring(0, 32);
                    else
                        _PreNoCity = value;
                }
            }
            //******************************************

            //******************************************
            //Property PreNoLocal
            //******************************************
            public string PreNoLocal
            {
                get { return _PreNoLocal; }
                set
                {
                    if (value.Length > 32)
                        _PreNoLocal = value.Substring(0, 32);
                    else
                        _PreNoLocal = value;
                }
            }
            //******************************************

            //******************************************
            //Property CallNoCountry
            //******************************************
            public string CallNoCountry
            {
                get { return _CallNoCountry; }
                set
                {
                    if (value.Length > 32)
                        _CallNoCountry = value.Substring(0, 32);
                    else
                        _CallNoCountry = value;
                }
            }
            //******************************************

            //******************************************
            //Property CallNoCity
            //******************************************
            public string CallNoCity
            {
                get { return _CallNoCity; }
                set
                {
                    if (value.Length > 32)
                        _CallNoCity = value.Substring(0, 32);
                    else
                        _CallNoCity = value;
                }
            }
            //******************************************

            //******************************************
            //Property CallNoLocal
            //******************************************
            public string CallNoLocal
            {
                get { return _CallNoLocal; }
                set
                {
                    if (value.Length > 32)
                        _CallNoLocal = value.Substring(0, 32);
                    else
                        _CallNoLocal = value;
                }
            }
            //******************************************

            //******************************************
            //Property User
            //******************************************
            public string User
            {
                get { return _User; }
                set
                {
                    // User and Password follow the same 32-character rule as the number parts.
                    // Because the constructor sets both to "", reading them never returns null
                    // until null is assigned.
                    if (value.Length > 32)
                        _User = value.Substring(0, 32);
                    else
                        _User = value;
                }
            }
            //******************************************

            //******************************************
            //Property Password
            //******************************************
            public string Password
            {
                get { return _Password; }
                set
                {
                    if (value.Length > 32)
                        _Password = value.Substring(0, 32);
                    else
                        _Password = value;
                }
            }
            //******************************************

            //******************************************
            //Property CallBackNo
            //******************************************
            public string CallBackNo
            {
                get { return _CallBackNo; }
                set
                {
                    if (value.Length > 32)
                        _CallBackNo = value.Substring(0, 32);
                    else
                        _CallBackNo = value;
                }
            }

            /// <summary>
            /// Independent of CallBackNo, as in S7ModemAt: neither setter touches the other field.
            /// </summary>
            public bool UseCallBackNo
            {
                get { return _UseCallBackNo; }
                set { _UseCallBackNo = value; }
            }
            //******************************************
            //******************************************
            //Property Proj
            //******************************************
            public Melrelio.AGLink.AGL4.S7Project Proj
            {
                // Created by the constructor, so it is non-null on a new instance. The setter does
                // not check for null.
                get { return _Proj; }
                set { _Proj = value; }

            }
            //******************************************
            //******************************************
            //Property Route
            //******************************************
            public Melrelio.AGLink.AGL4.S7Route Route
            {
                get { return _Route; }
                set { _Route = value; }
            }
            //******************************************
            #endregion


            public S7ModemTapi()
            {

                // Creates the nested objects and then sets each string field to empty text.
                // Numbers, flags and AutoAnswer keep their zero defaults, so a caller that sets
                // only the phone numbers still sends a timeout of 0 and false validity flags.
                _Proj = new S7Project();
                _Route = new S7Route();

                _OwnNoCountry = string.Empty;
                _OwnNoCity = string.Empty;
                _OwnNoLocal = string.Empty;
                _PreNoCountry = string.Empty;
                _PreNoCity = string.Empty;
                _PreNoLocal = string.Empty;
                _CallNoCountry = string.Empty;
                _CallNoCity = string.Empty;
                _CallNoLocal = string.Empty;
                _User = string.Empty;
                _Password = string.Empty;
                _CallBackNo = string.Empty;
                _ModemName = string.Empty;
            }
        }

        /// <summary>
        /// One endpoint of a redundant connection: device, PLC, rack and slot numbers plus
        /// keep-alive and retry times. All are plain ints with no range checks, and all start at 0.
        /// </summary>
        public class S7RedConn2
        {
            private int _DevNr;
            private int _PlcNr;
            private int _RackNr;
            private int _SlotNr;
            private int _KeepAliveTime;
            private int _RetryTime;
            public int DevNr
            {
                get { return _DevNr; }
                set { _DevNr = value; }
            }
            public int PlcNr
            {
                get { return _PlcNr; }
                set { _PlcNr = value; }
            }
            public int RackNr
            {
                get { return _RackNr; }
                set { _RackNr = value; }
            }
            public int SlotNr
            {
                get { return _SlotNr; }
                set { _SlotNr = value; }
            }
            public int KeepAliveTime
            {
                get { return _KeepAliveTime; }
                set { _KeepAliveTime = value; }
            }
            public int RetryTime
            {
                get { return _RetryTime; }
                set { _RetryTime = value; }
            }
        }

        /// <summary>
        /// A pair of endpoints. The constructor fills a two-element array, so Conn[0] and Conn[1]
        /// both exist from the start.
        /// </summary>
        public class S7RedConn1
        {
            private const int CONNSIZE = 2;
            private S7RedConn2[] _Conn;
            private uint _Flags;

            /// <summary>
            /// Conn has no setter, so the array always has CONNSIZE entries. Callers can still
            /// change or replace the elements inside it.
            /// </summary>
            public S7RedConn2[] Conn
            {
                get { return _Conn; }
            }
            public uint Flags
            {
                get { return _Flags; }
                set { _Flags = value; }
            }

            public S7RedConn1()
            {
                _Conn = new S7RedConn2[CONNSIZE];

                // The loop bound and the array size both use CONNSIZE, so every slot gets an
                // object and none is left null.
                for (int i = 0; i < CONNSIZE; i++)
                {
                    _Conn[i] = new S7RedConn2();
                }
            }
        }

        /// <summary>
        /// Top level of the redundancy settings: 16 S7RedConn1 entries, each holding 2 S7RedConn2,
        /// so a new instance builds 32 endpoint objects up front.
        /// </summary>
        public class S7RedConn
        {
            private S7RedConn1[] _Conn;
            private uint _Flags;
            public S7RedConn1[] Conn
            {
                get { return _Conn; }
            }
            public uint Flags
            {
                get { return _Flags; }
                set { _Flags = value; }
            }

            public S7RedConn()
            {
                // The literal 16 appears both here and in the loop below. If one is changed
                // without the other, the loop either throws IndexOutOfRangeException or leaves
                // entries null.
                _Conn = new S7RedConn1[16];

                for (int i = 0; i < 16; i++)
                {
                    _Conn[i] = new S7RedConn1();
                }
            }

        }

        /// <summary>
        /// Settings for an RFC1006 server side. Each TSAP is a 16-byte buffer with a separate
        /// length property. The lengths start at 0 and are never derived from the arrays, so
        /// callers must set them next to the bytes.
        /// </summary>
        public class Rfc1006Server
        {
            public byte[] LocalTsap { get; set; }
            public int LocalTsapLength { get; set; }

            public byte[] RemoteTsap { get; set; }
            public int RemoteTsapLength { get; set; }

            /// <summary>
            /// Starts as empty text, not null.
            /// </summary>
            public string RemoteIpAddress { get; set; }

            public Rfc1006Server()
            {
                LocalTsap = new byte[16];
                RemoteTsap = new byte[16];
                RemoteIpAddress = "";
            }
        }

        /// <summary>
        /// Settings for one RFC1006 connection. TimeOut, PlcNr, both ports and OwnAddress start at
        /// 0, Flags starts at its enum's default value, and the two TSAP buffers are 16 bytes each,
        /// with lengths set by the caller.
        /// </summary>
        public class Rfc1006_1
        {
            public Int32 TimeOut { get; set; }
            public Int32 PlcNr { get; set; }

            public byte[] LocalTsap { get; set; }
            public int LocalTsapLength { get; set; }

            public byte[] RemoteTsap { get; set; }
            public int RemoteTsapLength { get; set; }

            public string IpAddress { get; set; }

            public Rfc1006Flags Flags { get; set; }

            public UInt16 PortNr { get; set; }
            public UInt16 OwnPortNr { get; set; }
            /// <summary>
            /// Held as a 32-bit unsigned number, unlike IpAddress, which is text; nothing here
            /// keeps the two in step.
            /// </summary>
            public UInt32 OwnAddress { get; set; }

            public Rfc1006_1()
            {
                LocalTsap = new byte[16];
                RemoteTsap = new byte[16];
                IpAddress = "";
            }
        }

        /// <summary>
        /// A table of 16 RFC1006 connections, all created in the constructor. Conn has a public
        /// setter, so a caller may replace the whole array with one of another length.
        /// </summary>
        public class Rfc1006
        {
            public Rfc1006_1[] Conn { get; set; }

            public Rfc1006()
            {
                Conn = new Rfc1006_1[16];
                // Bounded by Conn.Length, so the loop fills exactly the slots just allocated.
                for (int i = 0; i < Conn.Length; i++)
                {
                    Conn[i] = new Rfc1006_1();
                }
            }
        }

        public partial class NckDataRW
        {
            /// <summary>
            /// The exact types the conversion methods accept. Contains compares Type objects by
            /// equality, so any unlisted type, such as Int64 or a jagged Single[][], is rejected.
            /// </summary>
            private List<Type> _Types;

            #region Properties
            /// <summary>
            /// Area and Block start as their Unknown members until a caller sets them. No
            /// conversion method in this class reads either one.
            /// </summary>
            private NCK_Area _Area = NCK_Area.eNCK_AreaUnknown;
            public NCK_Area Area
            {
                get { return _Area; }
                set { _Area = value; }
            }

            private byte _Unit;
            public byte Unit
            {
                get { return _Unit; }
                set { _Unit = value; }
            }

            private NCK_Block _Block = NCK_Block.eNCK_BlockUnknown;
            public NCK_Block Block
            {
                get { return _Block; }
                set { _Block = value; }
            }

            /// <summary>
            /// A byte, so 0 to 255. ConvertToCurrentDDeVarType treats 0 and 1 alike as a single
            /// value. The String[] and two-level conversions divide by this count.
            /// </summary>
            private byte _RowCount;
            public byte RowCount
            {
                get { return _RowCount; }
                set { _RowCount = value; }
            }

            private UInt16 _Column;
            public UInt16 Column
            {
                get { return _Column; }
                set { _Column = value; }
            }

            private UInt16 _Row;
            public UInt16 Row
            {
                get { return _Row; }
                set { _Row = value; }
            }

            /// <summary>
            /// Only stored and returned; no method in this class sets or reads it.
            /// </summary>
            private Int32 _Result;
            public Int32 Result
            {
                get { return _Result; }
                set { _Result = value; }
            }

            /// <summary>
            /// The raw bytes that every conversion reads. The setter stores the array reference
            /// given; a null here makes later conversions throw when they read _Buff.Length.
            /// </summary>
            private byte[] _Buff;
            public byte[] Buff
            {
                get { return _Buff; }
                set { _Buff = value; }
            }

            /// <summary>
            /// Kept apart from Buff.Length. Only the String[] conversion and ConvertToDualArray
            /// read it, as a total to divide by RowCount.
            /// </summary>
            private Int32 _BuffLen;
            public Int32 BuffLen
            {
                get { return _BuffLen; }
                set { _BuffLen = value; }
            }

            /// <summary>
            /// Selects the target type in ConvertToCurrentDDeVarType. It has no initializer, so it
            /// starts as the enum's zero value.
            /// </summary>
            private NCK_DDEVarFormat _DDEVarType;
            public NCK_DDEVarFormat DDEVarType
            {
                get { return _DDEVarType; }
                set { _DDEVarType = value; }
            }

            /// <summary>
            /// Starts as its Unknown member. None of the conversion methods here read it.
            /// </summary>
            private NCK_MDBVarFormat _MDBVarType = NCK_MDBVarFormat.eNCK_MDB_Unknown;
            public NCK_MDBVarFormat MDBVarType
            {
                get { return _MDBVarType; }
                set { _MDBVarType = value; }
            }
            #endregion

            #region ctr
            /// <summary>
            /// Starting with an empty buffer means conversions made before any data arrives hit the
            /// length guards: most single values come back null, a single String comes back empty,
            /// and arrays come back empty.
            /// </summary>
            public NckDataRW()
            {
                _Buff = new byte[0];
                _Types = new List<Type>();
                //Allowed Types to convert
                _Types.Add(typeof(Single));
                // Each scalar type is listed with its one-dimensional array type. Order does not
                // matter, because the list is only searched with Contains.
                _Types.Add(typeof(Single[]));
                _Types.Add(typeof(Double));
                _Types.Add(typeof(Double[]));
                _Types.Add(typeof(Boolean));
                _Types.Add(typeof(Boolean[]));
                _Types.Add(typeof(SByte));
                _Types.Add(typeof(SByte[]));
                _Types.Add(typeof(Int16));
                _Types.Add(typeof(Int16[]));
                _Types.Add(typeof(Int32));
                _Types.Add(typeof(Int32[]));
                _Types.Add(typeof(Byte));
                _Types.Add(typeof(Byte[]));
                _Types.Add(typeof(UInt16));
                _Types.Add(typeof(UInt16[]));
                _Types.Add(typeof(UInt32));
                _Types.Add(typeof(UInt32[]));
                _Types.Add(typeof(String));
                _Types.Add(typeof(String[]));
            }
            #endregion

            #region Convert Function
            /// <summary>
            /// CanConvertTo and CanConvertFrom read the same list, so reading and writing accept
            /// exactly the same types.
            /// </summary>
            public bool CanConvertTo(Type type)
            {
                return _Types.Contains(type);
            }

            public bool CanConvertFrom(Type type)
            {
                return _Types.Contains(type);
            }

            /// <summary>
            /// The LE and BE variants of each kind share a case, and RowCount above 1 selects the
            /// array type. Example: an Int16 format with RowCount 3 and a 6-byte buffer gives an
            /// Int16[] of 3 values. Any exception thrown inside is rethrown as a new Exception with
            /// the original as its inner exception.
            /// </summary>
            public Object ConvertToCurrentDDeVarType()
            {
                try
                {
                    switch (_DDEVarType)
                    {
                        case NCK_DDEVarFormat.eNCK_LE_Float32:
                        case NCK_DDEVarFormat.eNCK_BE_Float32:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(Single[]));
                            else
                                return ConvertTo(typeof(Single));
                        case NCK_DDEVarFormat.eNCK_LE_Float64:
                        case NCK_DDEVarFormat.eNCK_BE_Float64:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(Double[]));
                            else
                                return ConvertTo(typeof(Double));
                        case NCK_DDEVarFormat.eNCK_LE_Bit:
                        case NCK_DDEVarFormat.eNCK_BE_Bit:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(Boolean[]));
                            else
                                return ConvertTo(typeof(Boolean));
                        case NCK_DDEVarFormat.eNCK_LE_Int8:
                        case NCK_DDEVarFormat.eNCK_BE_Int8:
                            // The 8-bit formats skip ConvertTo. With more than one row they return
                            // _Buff itself, a byte[] even for the signed format. With one row they
                            // index _Buff[0] directly, so an empty buffer throws
                            // IndexOutOfRangeException, which the catch below wraps.
                            if (_RowCount > 1)
                                return _Buff;
                            else
                                return (SByte)_Buff[0];
                        case NCK_DDEVarFormat.eNCK_LE_Int16:
                        case NCK_DDEVarFormat.eNCK_BE_Int16:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(Int16[]));
                            else
                                return ConvertTo(typeof(Int16));
                        case NCK_DDEVarFormat.eNCK_LE_Int32:
                        case NCK_DDEVarFormat.eNCK_BE_Int32:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(Int32[]));
                            else
                                return ConvertTo(typeof(Int32));
                        case NCK_DDEVarFormat.eNCK_LE_Uint8:
                        case NCK_DDEVarFormat.eNCK_BE_Uint8:
                            if (_RowCount > 1)
                                return _Buff;
                            else
                                return _Buff[0];
                        case NCK_DDEVarFormat.eNCK_LE_Uint16:
                        case NCK_DDEVarFormat.eNCK_BE_Uint16:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(UInt16[]));
                            else
                                return ConvertTo(typeof(UInt16));
                        case NCK_DDEVarFormat.eNCK_LE_Uint32:
                        case NCK_DDEVarFormat.eNCK_BE_Uint32:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(UInt32[]));
                            else
                                return ConvertTo(typeof(UInt32));
                        case NCK_DDEVarFormat.eNCK_LE_String:
                        case NCK_DDEVarFormat.eNCK_BE_String:
                            if (_RowCount > 1)
                                return ConvertTo(typeof(String[]));
                            else
                                return ConvertTo(typeof(String));
                    }
                    // Reached only when no case matched. A negative format value is decoded as a
                    // string; any other value falls through and returns the raw buffer.
                    if ((int)_DDEVarType < 0)
                        return ConvertTo(typeof(string));
                }
                catch (Exception ex)
                {
                    throw new Exception("Die Daten konnten nicht in das angeforderte Format konvertiert werden", ex);
                }

                // Returns the buffer reference itself, not a decoded value, for non-negative
                // formats that no case handles.
                return _Buff;
            }

            /// <summary>
            /// Returns true after the matching ConvertFrom routine has run. Returns false without
            /// touching the buffer when the type is not in _Types. A null argument throws at
            /// GetType, and that failure, like any other inside the try, is rethrown wrapped.
            /// </summary>
            public bool SetData(Object data)
            {
                try
                {
                    if (CanConvertFrom(data.GetType()))
                    {
                        Type type = data.GetType();
                        // Arrays are passed as System.Array to ConvertFromArray; everything else
                        // goes to ConvertFromSingleElement.
                        if (type.IsArray)
                            ConvertFromArray((Array)data);
                        else
                            ConvertFromSingleElement(data);

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Die Umwandlung der übergebenen Daten konnte nicht durchgeführt werden", ex);
                }

                return false;
            }

            /// <summary>
            /// Returns null for types outside _Types instead of throwing. Otherwise Type.IsArray
            /// chooses between array and single-value decoding.
            /// </summary>
            object ConvertTo(Type type)
            {
                if (!CanConvertTo(type))
                    return null;

                if (type.IsArray)
                    return ConvertToArray(type);
                else
                    return ConvertToSingleElement(type);
            }

            /// <summary>
            /// Each branch first checks that the buffer holds enough bytes for the type, so a
            /// too-short buffer gives null instead of an exception; bytes after the first value are
            /// ignored. Buffer.BlockCopy reads the bytes in the process's native byte order, and
            /// this method swaps no bytes.
            /// </summary>
            object ConvertToSingleElement(Type type)
            {
                Object obj = null;
                if (type == typeof(Single) && _Buff.Length >= 4)
                {
                    float[] single = new float[1];
                    Buffer.BlockCopy(_Buff, 0, single, 0, 4);
                    obj = single[0];
                }

                if (type == typeof(Double) && _Buff.Length >= 8)
                {
                    double[] double0 = new double[1];
                    Buffer.BlockCopy(_Buff, 0, double0, 0, 8);
                    obj = double0[0];
                }

                if (type == typeof(Boolean) && _Buff.Length >= 1)
                {
                    // Only a byte equal to 1 gives true; 0, 2, 255 and every other value give
                    // false.
                    obj = _Buff[0] == 1 ? true : false;
                }

                if (type == typeof(SByte) && _Buff.Length >= 1)
                {
                    obj = (sbyte)_Buff[0];
                }

                // Int16 and Int32 form one if/else chain, and UInt16, UInt32 and String form
                // another. Since a Type equals only one of these, each chain behaves like a set of
                // separate ifs.
                if (type == typeof(Int16) && _Buff.Length >= 2)
                {
                    short[] short0 = new short[1];
                    Buffer.BlockCopy(_Buff, 0, short0, 0, 2);
                    obj = short0[0];
                }
                else if (type == typeof(Int32) && _Buff.Length >= 4)
                {
                    int[] int0 = new int[1];
                    Buffer.BlockCopy(_Buff, 0, int0, 0, 4);
                    obj = int0[0];
                }

                if (type == typeof(Byte) && _Buff.Length >= 1)
                {
                    obj = _Buff[0];
                }
                if (type == typeof(UInt16) && _Buff.Length >= 2)
                {
                    ushort[] uint161 = new ushort[1];
                    Buffer.BlockCopy(_Buff, 0, uint161, 0, 2);
                    obj = uint161[0];
                }
                else if (type == typeof(UInt32) && _Buff.Length >= 4)
                {
                    uint[] uint0 = new uint[1];
                    Buffer.BlockCopy(_Buff, 0, uint0, 0, 4);
                    obj = uint0[0];
                }
                else if (type == typeof(String))
                {
                    List<byte> tmp = new List<byte>();
                    foreach (byte value in _Buff)
                    {
                        if (value == 0)
                            break;

                        tmp.Add(value);
                    }

                    obj = Converter.ToString(tmp.ToArray(), MultiPlatformEncoding.Default);
                }

                return obj;
            }

            /// <summary>
            /// The element count is the buffer length divided by the element size, and leftover
            /// bytes are dropped. A 10-byte buffer read as Single[] gives 2 values from bytes 0 to
            /// 7 and ignores bytes 8 and 9. RowCount is used only by the String[] branch.
            /// </summary>
            object ConvertToArray(Type type)
            {
                Object obj = null;
                if (type == typeof(Single[]))
                {
                    int size = _Buff.Length / 4;
                    Single[] single = new Single[size];
                    Buffer.BlockCopy(_Buff, 0, single, 0, _Buff.Length - (_Buff.Length % 4));
                    obj = single;
                }
                else if (type == typeof(Double[]))
                {
                    int size = _Buff.Length / 8;
                    Double[] double0 = new Double[size];
                    Buffer.BlockCopy(_Buff, 0, double0, 0, _Buff.Length - (_Buff.Length % 8));
                    obj = double0;
                }
                else if (type == typeof(Boolean[]))
                {
                    // One Boolean per byte, with the same rule: only the value 1 becomes true.
                    Boolean[] boolean = new Boolean[_Buff.Length];
                    for (int i = 0; i < _Buff.Length; i++)
                    {
                        boolean[i] = _Buff[i] == 1 ? true : false;
                    }
                    obj = boolean;
                }
                if (type == typeof(SByte[]))
                {
                    SByte[] sbyte0 = new SByte[_Buff.Length];
                    // _Buff.Length % 1 is always 0, so the whole buffer is copied into the SByte
                    // array.
                    Buffer.BlockCopy(_Buff, 0, sbyte0, 0, _Buff.Length - (_Buff.Length % 1));
                    obj = sbyte0;
                }
                else if (type == typeof(Int16[]))
                {
                    int size = _Buff.Length / 2;
                    Int16[] int161 = new Int16[size];
                    Buffer.BlockCopy(_Buff, 0, int161, 0, _Buff.Length - (_Buff.Length % 2));
                    obj = int161;
                }
                else if (type == typeof(Int32[]))
                {
                    int size = _Buff.Length / 4;
                    Int32[] int0 = new Int32[size];
                    Buffer.BlockCopy(_Buff, 0, int0, 0, _Buff.Length - (_Buff.Length % 4));
                    obj = int0;
                }
                if (type == typeof(Byte[]))
                {
                    // Returns _Buff itself rather than a new array, so writing into the result
                    // also changes this object's buffer.
                    obj = _Buff;
                }
                else if (type == typeof(UInt16[]))
                {
                    int size = _Buff.Length / 2;
                    UInt16[] uint161 = new UInt16[size];
                    Buffer.BlockCopy(_Buff, 0, uint161, 0, _Buff.Length - (_Buff.Length % 2));
                    obj = uint161;
                }
                else if (type == typeof(UInt32[]))
                {
                    int size = _Buff.Length / 4;
                    UInt32[] uint0 = new UInt32[size];
                    Buffer.BlockCopy(_Buff, 0, uint0, 0, _Buff.Length - (_Buff.Length % 4));
                    obj = uint0;
                }
                else if (type == typeof(String[]))
                {
                    // Each row gets ceil(BuffLen / RowCount) bytes. With BuffLen 10 and RowCount 3
                    // that is 4, so the rows read bytes 0–3, 4–7 and 8–9. The last slice is
                    // shorter because the buffer ends there.
                    int elementSize = (int)Math.Ceiling((double)_BuffLen / (double)_RowCount);
                    int offset = 0;
                    String[] arr = new String[_RowCount];
                    List<byte> tmp = new List<byte>();
                    for (int i = 0; i < _RowCount; i++)
                    {
                        // Despite its name, this value is a byte count measured from offset. If
                        // offset is already past the end of the buffer, the count is negative, the
                        // inner loop does not run, and that row becomes an empty string.
                        int endPosition = offset + elementSize >
                            _Buff.Length ?
                            _Buff.Length - offset :
                            elementSize;
                        tmp.Clear();

                        for (int j = offset; j < offset + endPosition; j++)
                        {
                            if (_Buff[j] == 0)
                                break;
                            tmp.Add(_Buff[j]);
                        }

                        // Only the bytes before the first zero byte of the slice, collected in
                        // tmp, are decoded into the result.
                        arr[i] = Converter.ToString(tmp.ToArray(), MultiPlatformEncoding.Default);
                        // Moves ahead by the full slice size even when a zero byte ended the row
                        // early, so each row starts on its own boundary.
                        offset += elementSize;
                    }
                    obj = arr;
                }
                return obj;
            }

            /// <summary>
            /// Splits the buffer into arrSize outer arrays of RowCount values each, with arrSize =
            /// BuffLen / RowCount in integer division. RowCount 0 throws DivideByZeroException, and
            /// an arrSize of 0 makes the next line throw as well. Example: BuffLen 6 and RowCount 3
            /// give arrSize 2; a 24-byte buffer then gives elementSize 12.
            /// </summary>
            object ConvertToDualArray(Type type)
            {
                Object obj = null;
                Int32 arrSize = _BuffLen / _RowCount;
                Int32 elementSize = _Buff.Length / arrSize;
                if (type == typeof(Single[][]))
                {
                    Single[][] arr = new Single[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Single[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Reads each Single through AGL4.ReadReal at 4-byte steps, passing a
                            // reference to the byte at offset. The buffer must hold arrSize ×
                            // RowCount × 4 bytes, or _Buff[offset] throws
                            // IndexOutOfRangeException.
                            arr[i][j] = AGL4.ReadReal(ref _Buff[offset]);
                            offset += 4;
                        }
                    }
                    obj = arr;
                }
                else if (type == typeof(Double[][]))
                {
                    Double[][] arr = new Double[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Double[_RowCount];
                        // Copies elementSize bytes per row into RowCount doubles. The copy must
                        // fit in RowCount × 8 bytes or BlockCopy throws: a 48-byte buffer with
                        // arrSize 2 copies 24 bytes, which is exactly 3 doubles for RowCount 3.
                        Buffer.BlockCopy(_Buff, offset, arr[i], 0, elementSize);
                        offset += elementSize;
                    }
                    obj = arr;
                }
                else if (type == typeof(Boolean[]))
                {
                    Boolean[][] arr = new Boolean[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Boolean[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // One byte per value, and only 1 counts as true, as in the single and
                            // flat array conversions.
                            arr[i][j] = _Buff[offset] == 1 ? true : false;
                            offset++;
                        }
                    }
                    obj = arr;
                }
                if (type == typeof(SByte[][]))
                {
                    SByte[][] arr = new SByte[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new SByte[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Reads one byte per value and casts it to sbyte, so 255 becomes -1.
                            // The offset runs through the buffer continuously across rows.
                            arr[i][j] = (sbyte)_Buff[offset];
                            offset++;
                        }
                    }
                    obj = arr;
                }
                else if (type == typeof(Int16[][]))
                {
                    Int16[][] arr = new Int16[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Int16[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Steps 2 bytes per value through AGL4.ReadInt16. The buffer needs
                            // arrSize × RowCount × 2 bytes, or the index throws.
                            arr[i][j] = AGL4.ReadInt16(ref _Buff[offset]);
                            offset += 2;
                        }
                    }
                    obj = arr;
                }
                else if (type == typeof(Int32[][]))
                {
                    Int32[][] arr = new Int32[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Int32[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Steps 4 bytes per value through AGL4.ReadInt32, under the same size
                            // rule as the other multi-byte branches.
                            arr[i][j] = AGL4.ReadInt32(ref _Buff[offset]);
                            offset += 4;
                        }
                    }
                    obj = arr;
                }
                if (type == typeof(Byte[][]))
                {
                    Byte[][] arr = new Byte[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new Byte[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Copies byte by byte into new arrays, so unlike the flat Byte[] case,
                            // the result does not share storage with _Buff.
                            arr[i][j] = _Buff[offset];
                            offset++;
                        }
                    }
                    obj = arr;
                }
                else if (type == typeof(UInt16[][]))
                {
                    UInt16[][] arr = new UInt16[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new UInt16[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Steps 2 bytes per value through AGL4.ReadWord; the buffer must hold
                            // arrSize × RowCount × 2 bytes.
                            arr[i][j] = AGL4.ReadWord(ref _Buff[offset]);
                            offset += 2;
                        }
                    }
                    obj = arr;
                }
                else if (type == typeof(UInt32[][]))
                {
                    UInt32[][] arr = new UInt32[arrSize][];
                    int offset = 0;
                    for (int i = 0; i < arrSize; i++)
                    {
                        arr[i] = new UInt32[_RowCount];
                        for (int j = 0; j < _RowCount; j++)
                        {
                            // Steps 4 bytes per value through AGL4.ReadDWord; the buffer must hold
                            // arrSize × RowCount × 4 bytes.
                            arr[i][j] = AGL4.ReadDWord(ref _Buff[offset]);
                            offset += 4;
                        }
                    }
                    obj = arr;
                }
                
                // Null when the requested type matches none of the branches above.
                return obj;
            }
            #endregion
        }
    }
}
