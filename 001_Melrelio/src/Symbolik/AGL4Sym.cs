using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Melrelio.AGLink;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.Symbolik
{
    /// <summary>
    /// A class wrapping access to AGLink 4.0 Native Symbolik DLLs and providing helper functions for the marshalling of data
    /// and the dll import.
    /// </summary>
    public sealed class AGL4Sym
    {
        /// <summary>
        /// Used internally
        /// </summary>
        private static Boolean m_AGLink40_Sym_dll_Found;

        /// <summary>
        /// Used internally
        /// </summary>
        public static Boolean IsAGLink40_Sym_dll_Found
        { get { return m_AGLink40_Sym_dll_Found; } }

        #region constants

        /// <summary>
        /// No format, or not valid
        /// </summary>
        public const int AGLSYM_FORMAT_NONE = -1;
        /// <summary>
        /// BOOL Format
        /// </summary>
        public const int AGLSYM_FORMAT_BOOL = 1;
        /// <summary>
        /// BYTE Format
        /// </summary>
        public const int AGLSYM_FORMAT_BYTE = 2;
        /// <summary>
        /// CHAR Format
        /// </summary>
        public const int AGLSYM_FORMAT_CHAR = 3;
        /// <summary>
        /// WORD Format
        /// </summary>
        public const int AGLSYM_FORMAT_WORD = 4;
        /// <summary>
        /// Integer Format
        /// </summary>
        public const int AGLSYM_FORMAT_INT = 5;
        /// <summary>
        /// DWORD Format
        /// </summary>
        public const int AGLSYM_FORMAT_DWORD = 6;
        /// <summary>
        /// DINT Format
        /// </summary>
        public const int AGLSYM_FORMAT_DINT = 7;
        /// <summary>
        /// REAL Format
        /// </summary>
        public const int AGLSYM_FORMAT_REAL = 8;
        /// <summary>
        /// DATE Format
        /// </summary>
        public const int AGLSYM_FORMAT_DATE = 9;
        /// <summary>
        /// TIMEOFDAY Format
        /// </summary>
        public const int AGLSYM_FORMAT_TIMEOFDAY = 10;
        /// <summary>
        /// TIME Format
        /// </summary>
        public const int AGLSYM_FORMAT_TIME = 11;
        /// <summary>
        /// S5TIME Format
        /// </summary>
        public const int AGLSYM_FORMAT_S5TIME = 12;
        /// <summary>
        /// COUNTER Format
        /// </summary>
        public const int AGLSYM_FORMAT_COUNTER = 28;
        /// <summary>
        /// TIMER Format
        /// </summary>
        public const int AGLSYM_FORMAT_TIMER = 29;

        // OpenPCS typedata formats
        /// <summary>
        /// DT Format
        /// </summary>
        public const int AGLDBSYM_FORMAT_DATEANDTIME = 14;
        /// <summary>
        /// STRING Format
        /// </summary>
        public const int AGLDBSYM_FORMAT_STRING = 19;
        /// <summary>
        /// POINTER Format
        /// </summary>
        public const int AGLDBSYM_FORMAT_POINTER = 20;
        /// <summary>
        /// ANY Format
        /// </summary>
        public const int AGLDBSYM_FORMAT_ANY = 22;
        /// <summary>
        /// Maxmimum program name length
        /// </summary>
        public const int AGLSYM_PROG_LEN = 128;
        /// <summary>
        /// Maximum length of an absolute operand
        /// </summary>
        public const int AGLSYM_ABSOP_LEN = 40;
        /// <summary>
        /// Maximum length of a symbol
        /// </summary>
        public const int AGLSYM_SYMB_LEN = 256;
        /// <summary>
        /// Maximum length of a comment
        /// </summary>
        public const int AGLSYM_COMMENT_LEN = 84;
        /// <summary>
        /// Maximum length of an extended comment
        /// </summary>
        public const int AGLSYM_EXCOMMENT_LEN = 1024;
        /// <summary>
        /// Maximum length of a data type
        /// </summary>
        public const int AGLSYM_DTYPE_LEN = 16; /* In case of automatic generation of DByon   */
                                                /* formatted text this maybe increased to */
                                                /* support 'STRUCT xy OF xy'              */

        /// <summary>
        /// Length of the palcae holder for a value
        /// </summary>
        public const int AGL_VALUE_LEN = 64;

        /// <summary>
        /// The default value format
        /// </summary>
        public const int AGL_VALUEFMT_DEFAULT = -1;
        /// <summary>
        /// Decimal value format
        /// </summary>
        public const int AGL_VALUEFMT_DEC = 0;
        /// <summary>
        /// Binary value forat
        /// </summary>
        public const int AGL_VALUEFMT_BIN = 1;
        /// <summary>
        /// Hex Value format
        /// </summary>
        public const int AGL_VALUEFMT_HEX = 2;
        /// <summary>
        /// Char value format
        /// </summary>
        public const int AGL_VALUEFMT_CHAR = 3;
        /// <summary>
        /// Bool value format
        /// </summary>
        public const int AGL_VALUEFMT_BOOL = 4;
        /// <summary>
        /// S5Time value format
        /// </summary>
        public const int AGL_VALUEFMT_S5TIME = 5;
        /// <summary>
        /// Counter value format
        /// </summary>
        public const int AGL_VALUEFMT_COUNTER = 6;
        /// <summary>
        /// Date Value format
        /// </summary>
        public const int AGL_VALUEFMT_DATE = 7;
        /// <summary>
        /// Real Value format
        /// </summary>
        public const int AGL_VALUEFMT_REAL = 8;
        /// <summary>
        /// Time Value format
        /// </summary>
        public const int AGL_VALUEFMT_TIME = 9;
        /// <summary>
        /// Time Of Day value format
        /// </summary>
        public const int AGL_VALUEFMT_TIMEOFDAY = 10;
        /// <summary>
        /// Pointer Value format
        /// </summary>
        public const int AGL_VALUEFMT_POINTER = 11;

        /// <summary>
        /// Symbolik error base
        /// </summary>
        public const int ERROR_CLASS_SYMBOLIK = -0x00080000; // 0xFFF80000

        /// <summary>
        /// Success return value
        /// </summary>
        public const int AGLSYM_SUCCESS = 0;
        /// <summary>
        /// Function not allowed
        /// </summary>
        public const int AGLSYM_FUNC_NOT_ALLOWED = ERROR_CLASS_SYMBOLIK + 0;
        /// <summary>
        /// Invalid handle
        /// </summary>
        public const int AGLSYM_INVALID_HANDLE = ERROR_CLASS_SYMBOLIK + 1;
        /// <summary>
        /// Open error with '*.zip'
        /// </summary>
        public const int AGLSYM_OPEN_FAILURE_PRJ = ERROR_CLASS_SYMBOLIK + 2;
        /// <summary>
        /// Open error with '*.sdf'
        /// </summary>
        public const int AGLSYM_OPEN_FAILURE_PRG = ERROR_CLASS_SYMBOLIK + 3;
        /// <summary>
        /// Error while closing
        /// </summary>
        public const int AGLSYM_CLOSE_FAILURE = ERROR_CLASS_SYMBOLIK + 4;
        /// <summary>
        /// No program
        /// </summary>
        public const int AGLSYM_NO_PROGRAM = ERROR_CLASS_SYMBOLIK + 5;
        /// <summary>
        /// Program '*.sdf' not found
        /// </summary>
        public const int AGLSYM_PROGRAM_NOTFOUND = ERROR_CLASS_SYMBOLIK + 6;
        /// <summary>
        /// Parameter is invalid
        /// </summary>
        public const int AGLSYM_PARA_ERR = ERROR_CLASS_SYMBOLIK + 7;
        /// <summary>
        /// Demo version expired
        /// </summary>
        public const int AGLSYM_EXPIRED = ERROR_CLASS_SYMBOLIK + 8;
        /// <summary>
        /// Access to invalid data
        /// </summary>
        public const int AGLSYM_INVALID_DATA = ERROR_CLASS_SYMBOLIK + 10;
        /// <summary>
        /// No symboltable defined in current program
        /// </summary>
        public const int AGLSYM_NO_SYMBOLTABLE = ERROR_CLASS_SYMBOLIK + 11; /* "SYMBOL.TBL" does not exist */
        /// <summary>
        /// Symboltable open error
        /// </summary>
        public const int AGLSYM_SYMBOLTABLE_OPEN = ERROR_CLASS_SYMBOLIK + 12; /* "SYMBOL.TBL" is open */
        /// <summary>
        /// No symbol found
        /// </summary>
        public const int AGLSYM_NO_SYMBOL = ERROR_CLASS_SYMBOLIK + 13;
        /// <summary>
        /// Symbol read error
        /// </summary>
        public const int AGLSYM_SYMBOL_READ_ERROR = ERROR_CLASS_SYMBOLIK + 14;
        /// <summary>
        /// Symbol not found in symboltable
        /// </summary>
        public const int AGLSYM_SYMBOL_NOT_FOUND = ERROR_CLASS_SYMBOLIK + 15;
        /// <summary>
        /// Absolute operand not found
        /// </summary>
        public const int AGLSYM_OPERAND_NOT_FOUND = ERROR_CLASS_SYMBOLIK + 16;
        /// <summary>
        /// Invalid symbol
        /// </summary>
        public const int AGLSYM_SYMBOL_INVALID = ERROR_CLASS_SYMBOLIK + 17;
        /// <summary>
        /// Invalid operand
        /// </summary>
        public const int AGLSYM_OPERAND_INVALID = ERROR_CLASS_SYMBOLIK + 18;
        /// <summary>
        /// The applied filter is invalid
        /// </summary>
        public const int AGLSYM_INVALID_FILTER = ERROR_CLASS_SYMBOLIK + 19;
        /// <summary>
        /// No data block found
        /// </summary>
        public const int AGLSYM_NO_DB = ERROR_CLASS_SYMBOLIK + 20; /* "SYMBOL.DB" does not exist */
        /// <summary>
        /// Read error of data block found
        /// </summary>
        public const int AGLSYM_READ_DB_FAILURE = ERROR_CLASS_SYMBOLIK + 21;
        /// <summary>
        /// Error while parsing data block
        /// </summary>
        public const int AGLSYM_PARSE_DB_FAILURE = ERROR_CLASS_SYMBOLIK + 22;
        /// <summary>
        /// Could not open data block
        /// </summary>
        public const int AGLSYM_SYMBOLDB_OPEN = ERROR_CLASS_SYMBOLIK + 23;
        /// <summary>
        /// No data block found in pragram
        /// </summary>
        public const int AGLSYM_NO_SYMBOLDB = ERROR_CLASS_SYMBOLIK + 24;
        /// <summary>
        /// Could not find any Symbol
        /// </summary>
        public const int AGLSYM_NO_DBSYMBOL = ERROR_CLASS_SYMBOLIK + 25;
        /// <summary>
        /// Could not find specified Symbol
        /// </summary>
        public const int AGLSYM_DBSYMBOL_NOT_FOUND = ERROR_CLASS_SYMBOLIK + 26;
        /// <summary>
        /// Invalid Symbol
        /// </summary>
        public const int AGLSYM_DBSYMBOL_INVALID = ERROR_CLASS_SYMBOLIK + 27;
        /// <summary>
        /// Symbol adrress does not match specified one
        /// </summary>
        public const int AGLSYM_DBSYMBOL_NOT_MATCH = ERROR_CLASS_SYMBOLIK + 28;
        /// <summary>
        /// Invalid constant
        /// Only XXXX#YYY (real#100) is allowed
        /// </summary>
        public const int AGLSYM_CONSTANT_INVALID = ERROR_CLASS_SYMBOLIK + 30;
        /// <summary>
        /// Invalid constant format
        /// </summary>
        public const int AGLSYM_CONSTANT_FMT_INVALID = ERROR_CLASS_SYMBOLIK + 31;

        /// <summary>
        /// Init function for internal use
        /// </summary>
        public const int AGLSYM_INTERNAL_INIT_FAILED = ERROR_CLASS_SYMBOLIK + 32;

        /// <summary>
        /// Version of the aml file is invalid
        /// </summary>
        public const int AGLSYM_INVALID_ALM_VERSION = ERROR_CLASS_SYMBOLIK + 33;
        /// <summary>
        /// Open error with '*.alm'
        /// </summary>
        public const int AGLSYM_OPEN_FAILURE_ALM = ERROR_CLASS_SYMBOLIK + 34;
        /// <summary>
        /// Error while closing
        /// </summary>
        public const int AGLSYM_CLOSE_FAILURE_ALM = ERROR_CLASS_SYMBOLIK + 35;
        /// <summary>
        /// No alarms found
        /// </summary>
        public const int AGLSYM_NO_ALM_DATA = ERROR_CLASS_SYMBOLIK + 36;
        /// <summary>
        /// Language is 0 (Simatic/IEC)
        /// </summary>
        public const int AGLSYM_NO_LANGUAGE = ERROR_CLASS_SYMBOLIK + 37;
        /// <summary>
        /// alarm database includes invalid data
        /// </summary>
        public const int AGLSYM_DBERR_ALM_DATA = ERROR_CLASS_SYMBOLIK + 38;
        /// <summary>
        /// Invalid signal number
        /// </summary>
        public const int AGLSYM_INVALID_SIGNAL_NO = ERROR_CLASS_SYMBOLIK + 39;
        /// <summary>
        /// Invalid AddVal
        /// </summary>
        public const int AGLSYM_INVALID_ADDVAL = ERROR_CLASS_SYMBOLIK + 40;
        /// <summary>
        /// Invalid AddVal number
        /// </summary>
        public const int AGLSYM_INVALID_ADDVAL_NO = ERROR_CLASS_SYMBOLIK + 41;
        /// <summary>
        /// Invalid element type
        /// </summary>
        public const int AGLSYM_INVALID_ELEM_TYPE = ERROR_CLASS_SYMBOLIK + 42;
        /// <summary>
        /// Invalid AddVal data
        /// </summary>
        public const int AGLSYM_ADDVAL_DATA_INVALID = ERROR_CLASS_SYMBOLIK + 43;
        /// <summary>
        /// No addtional format handling
        /// </summary>
        public const int AGLSYM_NO_ADDVAL_FORMAT = ERROR_CLASS_SYMBOLIK + 44;
        /// <summary>
        /// Invalid additional value format
        /// </summary>
        public const int AGLSYM_ADDVAL_FORMAT_INVALID = ERROR_CLASS_SYMBOLIK + 45;
        /// <summary>
        /// No library file
        /// </summary>
        public const int AGLSYM_NO_TEXTLIB = ERROR_CLASS_SYMBOLIK + 46;
        /// <summary>
        /// No textlibary entry
        /// </summary>
        public const int AGLSYM_NO_TEXTENTRY = ERROR_CLASS_SYMBOLIK + 47;
        /// <summary>
        /// Not enough memory
        /// </summary>
        public const int AGLSYM_NOT_ENOUGH_MEMORY = ERROR_CLASS_SYMBOLIK + 48;

        /// <summary>
        /// Invalid list
        /// </summary>
        public const int AGLSYM_INVALID_BLKTYPE = ERROR_CLASS_SYMBOLIK + 49;
        /// <summary>
        /// Invalid list handle
        /// </summary>
        public const int AGLSYM_INVALID_LIST_HANDLE = ERROR_CLASS_SYMBOLIK + 50;
        /// <summary>
        /// No data block found
        /// </summary>
        public const int AGLSYM_NO_BLK = ERROR_CLASS_SYMBOLIK + 51;
        /// <summary>
        /// Read error of data block found
        /// </summary>
        public const int AGLSYM_READ_BLK_FAILURE = ERROR_CLASS_SYMBOLIK + 52;
        /// <summary>
        /// Error while parsing data block
        /// </summary>
        public const int AGLSYM_PARSE_BLK_FAILURE = ERROR_CLASS_SYMBOLIK + 53;
        /// <summary>
        /// No data found in block
        /// </summary>
        public const int AGLSYM_NO_DECLARATION = ERROR_CLASS_SYMBOLIK + 54;
        /// <summary>
        /// No attributes
        /// </summary>
        public const int AGLSYM_NO_ATTRIBUTES = ERROR_CLASS_SYMBOLIK + 55;

        /// <summary>
        /// Write file failed
        /// </summary>
        public const int AGLSYM_WRITECPULIST_FAILED = ERROR_CLASS_SYMBOLIK + 56;

        // Alarm definitions
        /// <summary>
        /// Language is Simatic notation
        /// </summary>
        public const int AGLSYM_LANGUAGE_SIMATIC = 0;
        /// <summary>
        /// Language is IEC notation
        /// </summary>
        public const int AGLSYM_LANGUAGE_IEC = 1;
        /// <summary>
        /// Length of an alarm text
        /// </summary>
        public const int AGLSYM_ALARM_TEXT_LEN = 256;
        /// <summary>
        /// Maximum number of added values by an alarm
        /// </summary>
        public const int AGLSYM_ALARM_ADDTEXT_NUM = 9;
        /// <summary>
        /// Max alarm name length
        /// </summary>
        public const int AGLSYM_ALARM_NAME_LEN = 28;
        /// <summary>
        /// Maximum number of Alarm signals
        /// </summary>
        public const int AGLSYM_ALARM_SIGNAL_NUM = 8;
        /// <summary>
        /// Maximum number of Alarm Add values
        /// </summary>
        public const int AGLSYM_ALARM_ADDVALUE_NUM = 10;
        /// <summary>
        /// Size of an additional value
        /// </summary>
        internal const int AGLSYM_DATA_SIG40_LEN = 2832;
        /// <summary>
        /// Maximum length of an TIA8 Address text
        /// </summary>
        public const int AGLSYM_ADDRESS_LEN = 12;
        /// <summary>
        /// Maximum length of an TIA8 MemCalss Text
        /// </summary>
        public const int AGLSYM_MEMCLASS_LEN = 16;
        /// <summary>
        /// Maximum length of an TIA8 Identation text
        /// </summary>
        public const int AGLSYM_DEPTH_LEN = 12;
        /// <summary>
        /// Maximum length of an TIA8 name text
        /// </summary>
        public const int AGLSYM_NAME_LEN = 32;
        /// <summary>
        /// Maximum length of an TIA8 type text
        /// </summary>
        public const int AGLSYM_TYPE_LEN = 96;
        /// <summary>
        /// Maximum length of an TIA8 initial value text
        /// </summary>
        public const int AGLSYM_INITVAL_LEN = 32;
        /// <summary>
        /// Maximum length of an TIA additional info array
        /// </summary>
        public const int AGLSYM_ADDITIONAL_INFO_LEN = 14;

        // Alarm message classes
        /// <summary>
        /// Identifier for NoMessage
        /// </summary>
        public const int AGLSYM_MSGCLS_NO_MESSAGE = 0;
        /// <summary>
        /// Identifier for Alarm above
        /// </summary>
        public const int AGLSYM_MSGCLS_ALARM_ABOVE = 1;
        /// <summary>
        /// Identifier for Alarm below
        /// </summary>
        public const int AGLSYM_MSGCLS_ALARM_BELOW = 2;
        /// <summary>
        /// Identifier for warning above
        /// </summary>
        public const int AGLSYM_MSGCLS_WARNING_ABOVE = 3;
        /// <summary>
        /// Identifier for warning below
        /// </summary>
        public const int AGLSYM_MSGCLS_WARNING_BELOW = 4;
        /// <summary>
        /// Identifier for tolerance above
        /// </summary>
        public const int AGLSYM_MSGCLS_TOLERANCE_ABOVE = 5;
        /// <summary>
        /// Identifier for tolerance below
        /// </summary>
        public const int AGLSYM_MSGCLS_TOLERANCE_BELOW = 6;
        /// <summary>
        /// Identifier for PLC process control message failure
        /// </summary>
        public const int AGLSYM_MSGCLS_PLC_PROCESS_CONTROL_MESSAGE_FAILURE = 7;
        /// <summary>
        /// Identifier for PLC process control message error
        /// </summary>
        public const int AGLSYM_MSGCLS_PLC_PROCESS_CONTROL_MESSAGE_ERROR = 8;
        /// <summary>
        /// Identifier for OS process control message failure
        /// </summary>
        public const int AGLSYM_MSGCLS_OS_PROCESS_CONTROL_MESSAGE_FAILURE = 9;
        /// <summary>
        /// Identifier for preventative maintainance standard
        /// </summary>
        public const int AGLSYM_MSGCLS_PREVENTATIVE_MAINTAINANCE_STANDARD = 10;
        /// <summary>
        /// Identifier for process message with acknowledgement
        /// </summary>
        public const int AGLSYM_MSGCLS_PROCESS_MESSAGE_WITH_ACKNOWLEDGEMENT = 11;
        /// <summary>
        /// Identifier for event message without acknowledgement
        /// </summary>
        public const int AGLSYM_MSGCLS_EVENT_MESSAGE_WITHOUT_ACKNOWLEDGEMENT = 12;
        /// <summary>
        /// Identifier for operator prompt standard message
        /// </summary>
        public const int AGLSYM_MSGCLS_OPERATOR_PROMPT_STANDARD = 13;
        /// <summary>
        /// Identifier for operating message standard
        /// </summary>
        public const int AGLSYM_MSGCLS_OPERATING_MESSAGE_STANDARD = 14;
        /// <summary>
        /// Identifier for status message PLC
        /// </summary>
        public const int AGLSYM_MSGCLS_STATUS_MESSAGE_PLC = 15;
        /// <summary>
        /// Identifier for status message OS
        /// </summary>
        public const int AGLSYM_MSGCLS_STATUS_MESSAGE_OS = 16;

        // Acknowledge groups
        /// <summary>
        /// Single acknowledgement group
        /// </summary>
        public const int AGLSYM_ACKGRP_SINGLE_ACKNOWLEDGEMENT = (0);
        /// <summary>
        /// Acknowledgement group 1
        /// </summary>
        public const int AGLSYM_ACKGRP_1 = (1);
        /// <summary>
        /// Acknowledgement group 2
        /// </summary>
        public const int AGLSYM_ACKGRP_2 = (2);
        /// <summary>
        /// Acknowledgement group 3
        /// </summary>
        public const int AGLSYM_ACKGRP_3 = (3);
        /// <summary>
        /// Acknowledgement group 4
        /// </summary>
        public const int AGLSYM_ACKGRP_4 = (4);
        /// <summary>
        /// Acknowledgement group 5
        /// </summary>
        public const int AGLSYM_ACKGRP_5 = (5);
        /// <summary>
        /// Acknowledgement group 6
        /// </summary>
        public const int AGLSYM_ACKGRP_6 = (6);
        /// <summary>
        /// Acknowledgement group 7
        /// </summary>
        public const int AGLSYM_ACKGRP_7 = (7);
        /// <summary>
        /// Acknowledgement group 8
        /// </summary>
        public const int AGLSYM_ACKGRP_8 = (8);
        /// <summary>
        /// Acknowledgement group 9
        /// </summary>
        public const int AGLSYM_ACKGRP_9 = (9);
        /// <summary>
        /// Acknowledgement group 10
        /// </summary>
        public const int AGLSYM_ACKGRP_10 = (10);
        /// <summary>
        /// Acknowledgement group 11
        /// </summary>
        public const int AGLSYM_ACKGRP_11 = (11);
        /// <summary>
        /// Acknowledgement group 12
        /// </summary>
        public const int AGLSYM_ACKGRP_12 = (12);
        /// <summary>
        /// Acknowledgement group 13
        /// </summary>
        public const int AGLSYM_ACKGRP_13 = (13);
        /// <summary>
        /// Acknowledgement group 14
        /// </summary>
        public const int AGLSYM_ACKGRP_14 = (14);
        /// <summary>
        /// Acknowledgement group 15
        /// </summary>
        public const int AGLSYM_ACKGRP_15 = (15);
        /// <summary>
        /// Acknowledgement group 16
        /// </summary>
        public const int AGLSYM_ACKGRP_16 = (16);

        #endregion


        /// <summary>
        /// Native entry points for this process bitness; chosen once in the static constructor and
        /// used by every wrapper method, so all calls go to the 32-bit or 64-bit native binding and
        /// never a mix.
        /// </summary>
        internal static AGL4Sym_Class.IAGLSym _Native;

        /// <summary>
        /// Maps the int project handles given to callers onto native pointer handles. It is only
        /// used in 64-bit processes, where a native handle may not fit in an int. Keys start at 1
        /// and are reused once freed.
        /// </summary>
        internal static Dictionary<int, IntPtr> m_Handles;

        /// <summary>
        /// Runs once before the first member access. It picks the native binding from IntPtr.Size:
        /// 4 bytes means a 32-bit process, anything else uses the 64-bit binding.
        /// </summary>
        static AGL4Sym()
        {
            // The flag is set unconditionally here, so OpenProject's guard always passes; a load
            // failure would surface from the native call itself.
            m_AGLink40_Sym_dll_Found = true;
            if (IntPtr.Size == 4)
            {
                _Native = new AGL4Sym_Class.AGLSym32();
            }
            else
            {
                _Native = new AGL4Sym_Class.AGLSym64();
            }
            // Created here so that AddHandle, GetHandle and ClearHandle never see a null map, even
            // in 32-bit processes where it stays empty.
            m_Handles = new Dictionary<int, IntPtr>();
        }

        /// <summary>
        /// Converts a string to a null terminated byte array
        /// </summary>
        private static byte[] CreateNormalizedStringBytes(string input)
        {
            // The native side expects a C string. The string is terminated here rather than by the
            // caller. A null input throws NullReferenceException at EndsWith.
            string normalizedString = input;
            // A terminator is appended only when missing, so a string already ending in '\0' is
            // not given a second one. A string with an embedded '\0' is still cut there by the
            // native reader.
            if (!normalizedString.EndsWith("\0"))
            {
                normalizedString = normalizedString + '\0';
            } // if: ensure string is null terminated
            // The byte length depends on MultiPlatformEncoding.Default. With a multi-byte
            // encoding, one character may take several bytes, so the native length limits apply to
            // bytes, not characters.
            return MultiPlatformEncoding.Default.GetBytes(normalizedString);
        }

        /// <summary>
        /// Converts a null terminated byte array to a string
        /// </summary>
        /// <param name="data">Null terminated bytes</param>
        private static string CreateStringFromNative(byte[] data)
        {
            // The whole buffer is decoded first and cut at the first '\0'. Bytes the native side
            // left after the terminator are dropped. An all-zero buffer gives an empty string.
            string result = MultiPlatformEncoding.Default.GetString(data, 0, data.Length);
            int index = result.IndexOf('\0');
            // If no terminator is found, the full decoded buffer is returned, trailing bytes
            // included.
            if (index >= 0)
            {
                result = result.Substring(0, index);
            } // if: cut string
            return result;
        }
        /// <summary>
        /// Turns a caller's int handle back into the native handle. In 32-bit processes the int is
        /// the native handle itself. In 64-bit processes an unknown or already closed handle maps
        /// to IntPtr.Zero, and the native call then decides the error.
        /// </summary>
        private static IntPtr GetHandle(int PrjHandle)
        {
            if (IntPtr.Size == 4)
            {
                return new IntPtr(PrjHandle);
            }
            // The lookup is not locked, unlike AddHandle and ClearHandle. A lookup that races with
            // an add or remove on another thread can see an inconsistent Dictionary.
            if (m_Handles.ContainsKey(PrjHandle))
            {
                return m_Handles[PrjHandle];
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Drops the mapping after CloseProject so the int key can be handed out again by
        /// AddHandle. In 32-bit processes nothing was stored, so there is nothing to remove.
        /// </summary>
        private static void ClearHandle(int PrjHandle)
        {
            if (IntPtr.Size == 4)
            {
                return;
            }
            lock (m_Handles)
            {
                // Removing an unknown key is a no-op, so closing the same handle twice does not
                // throw here.
                if (m_Handles.ContainsKey(PrjHandle))
                {
                    m_Handles.Remove(PrjHandle);
                }//if
            }//lock
        }
        /// <summary>
        /// Returns the int handle given to callers. In 32-bit processes the pointer value itself is
        /// cast, which fits because IntPtr is 4 bytes there. In 64-bit processes a fresh small key
        /// stands in for the pointer.
        /// </summary>
        private static int AddHandle(IntPtr PrjHandle)
        {
            if (IntPtr.Size == 4)
            {
                return (int)PrjHandle;
            }
            else
            {
                // Starts at 1 so a returned handle is never 0. The first free key is taken: with
                // keys 1 and 3 in use, the next project gets 2.
                int i = 1;
                // The search and the Add share one lock so two concurrent opens cannot both pick
                // the same free key.
                lock (m_Handles)
                {
                    while (m_Handles.ContainsKey(i))
                    {
                        i++;
                    }//while
                    m_Handles.Add(i, PrjHandle);
                }//lock
                return i;
            }
        }

        /// <summary>
        /// Opens the symbol file
        /// </summary>
        /// <param name="Project">The project file</param>
        /// <param name="PrjHandle">The project handle</param>
        public static int OpenProject(String Project, ref int PrjHandle)
        {
            // Returned unchanged if the native library is marked as not found and no call is made.
            int errorcode = AGL40_DYN_DLL_ERROR;

            if (m_AGLink40_Sym_dll_Found)
            {
                byte[] projBytes = CreateNormalizedStringBytes(Project);
                // The path bytes are pinned so the GC cannot move them while native code reads the
                // pointer. The pin is released by DebugFree after the call.
                GCHandle projHandle = NativeMemoryFunctions.DebugAlloc(projBytes, GCHandleType.Pinned);

                IntPtr handle;
                unsafe
                {
                    // The native side writes the new project handle through this pointer. handle
                    // is a local on the stack, so its address stays stable without fixed.
                    IntPtr* h = &handle;
                    errorcode = _Native.IAGLSym_OpenProject(projHandle.AddrOfPinnedObject(), h);
                    // A handle is registered only on success. On failure PrjHandle keeps the
                    // caller's value and no map entry is created.
                    if (errorcode == AGLSYM_SUCCESS)
                    {
                        PrjHandle = AddHandle(handle);
                    }//if
                }//unsafe
                // The pin is freed whether or not the open succeeded. An exception thrown by the
                // native call would skip this, because there is no try/finally.
                NativeMemoryFunctions.DebugFree(projHandle);
            }//if

            return errorcode;
        }


        /// <summary>
        /// Closes the symbol file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int CloseProject(int PrjHandle)
        {
            // The native close runs before the mapping is removed, so GetHandle can still resolve
            // the int key. The mapping is dropped even when the native close reports an error.
            int result = _Native.IAGLSym_CloseProject(GetHandle(PrjHandle));
            ClearHandle(PrjHandle);
            return result;
        }


        /// <summary>
        /// Writes the cpu list of the current project to the specified file
        /// </summary>
        /// <param name="fileName">Name of the file the cpu list shall be stored in</param>
        /// <returns>Success value</returns>
        public static int WriteCpuListToFile(string fileName)
        {
            // Unlike the other string inputs, the name is converted by Converter.ToBytes and not
            // by CreateNormalizedStringBytes. Any null terminator comes from that conversion. No
            // project handle is passed, so the native side works on whatever project is current
            // for it.
            byte[] converted = Converter.ToBytes(fileName, MultiPlatformEncoding.Default);
            return _Native.IAGLSym_WriteCpuListToFile(converted);
        }


        /// <summary>
        /// Returns the number of available programs in a PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="ProgCount">Returns the program count</param>
        public static int GetProgramCount(int PrjHandle, ref int ProgCount)
        {
            int result;
            unsafe
            {
                // ProgCount is pinned so the native side can write the count straight into the
                // caller's variable.
                fixed (int* count = &ProgCount)
                {
                    result = _Native.IAGLSym_GetProgramCount(GetHandle(PrjHandle), count);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the first program in a PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Program">Returns the program name</param>
        public static int FindFirstProgram(int PrjHandle, ref string Program)
        {
            // Fixed 256-byte output buffer, and no length is passed to the native call, so the
            // native side must not write more than 256 bytes, including the terminator. That is
            // more than AGLSYM_PROG_LEN (128).
            byte[] prog = new byte[256];
            GCHandle progHandle = NativeMemoryFunctions.DebugAlloc(prog, GCHandleType.Pinned);

            // The program name is read back whatever the result is. On failure Program holds
            // whatever the native side left in the zeroed buffer, which is usually empty.
            int result = _Native.IAGLSym_FindFirstProgram(GetHandle(PrjHandle), progHandle.AddrOfPinnedObject());
            // convert zero terminated c-String to managed c#-string
            Program = CreateStringFromNative(prog);
            NativeMemoryFunctions.DebugFree(progHandle);
            return result;
        }


        /// <summary>
        /// Returns the next program of a PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Program">Returns the program name</param>
        public static int FindNextProgram(int PrjHandle, ref string Program)
        {
            // Same 256-byte unsized buffer contract as FindFirstProgram. Call FindFirstProgram
            // first, then repeat this until the result is no longer AGLSYM_SUCCESS, then call
            // FindCloseProgram.
            byte[] prog = new byte[256];
            GCHandle progHandle = NativeMemoryFunctions.DebugAlloc(prog, GCHandleType.Pinned);

            int result = _Native.IAGLSym_FindNextProgram(GetHandle(PrjHandle), progHandle.AddrOfPinnedObject());
            // convert zero terminated c-String to managed c#-string
            Program = CreateStringFromNative(prog);
            NativeMemoryFunctions.DebugFree(progHandle);
            return result;
        }


        /// <summary>
        /// Finishes the search for PCS7 programs
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseProgram(int PrjHandle)
        {
            // Ends the FindFirstProgram/FindNextProgram enumeration on this project handle.
            int result = _Native.IAGLSym_FindCloseProgram(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Selects the current PCS7 program
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Program">The selected program</param>
        public static int SelectProgram(int PrjHandle, string Program)
        {
            // The program name must match a name returned by the program enumeration. Symbol, data
            // block and alarm queries that follow work on the program selected here.
            byte[] prgBytes = CreateNormalizedStringBytes(Program);
            GCHandle prgHandle = NativeMemoryFunctions.DebugAlloc(prgBytes, GCHandleType.Pinned);

            int result = _Native.IAGLSym_SelectProgram(GetHandle(PrjHandle), prgHandle.AddrOfPinnedObject());
            NativeMemoryFunctions.DebugFree(prgHandle);
            return result;
        }


        /// <summary>
        /// Selects output language for STEP7 symbolic language 
        /// </summary>
        /// <param name="Language">Language</param>
        public static int SetLanguage(int Language)
        {
            // This setting is not tied to a project handle. AGLSYM_LANGUAGE_SIMATIC (0) and
            // AGLSYM_LANGUAGE_IEC (1) are the defined values.
            return _Native.IAGLSym_SetLanguage(Language);
        }


        /// <summary>
        /// Returns the number of symbols defined for the current PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="SymCount">Stores the symbol count</param>
        public static int GetSymbolCount(int PrjHandle, ref int SymCount)
        {
            int result;
            unsafe
            {
                fixed (int* count = &SymCount)
                {
                    result = _Native.IAGLSym_GetSymbolCount(GetHandle(PrjHandle), count);
                }
            }
            return result;
        }


        /// <summary>
        /// Starts a symbol search for the current PCS7 project and returns the first found symbol from the symbol file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AbsOpd">Absolutoperand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Kommentar</param>
        /// <param name="Format">Given by AGLSYM_FORMAT_*</param>
        public static int FindFirstSymbol(int PrjHandle, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format)
        {
            // Each output buffer is 256 bytes. That covers AGLSYM_ABSOP_LEN (40) and
            // AGLSYM_COMMENT_LEN (84) and equals AGLSYM_SYMB_LEN (256). No sizes are passed, so
            // the native side relies on these sizes.
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            // All three buffers stay pinned until after the strings are decoded. Freeing them
            // earlier would let the GC move memory that native code has just written.
            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);

            int result;
            unsafe
            {
                // Format is pinned in place so the native side writes the AGLSYM_FORMAT_* value
                // directly into the caller's variable.
                fixed (int* fmt = &Format)
                {
                    result = _Native.IAGLSym_FindFirstSymbol(GetHandle(PrjHandle), absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmt);
                }
            }
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            // The strings are decoded even when the result is an error code, so on a failed search
            // the caller gets empty or stale text. Check the return value first.
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);
            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);

            return result;
        }


        /// <summary>
        /// Returns the next symbol of the current PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AbsOpd">Absolutoperand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Kommentar</param>
        /// <param name="Format">Given by AGLSYM_FORMAT_*</param>
        public static int FindNextSymbol(int PrjHandle, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format)
        {
            // Continues the search started by FindFirstSymbol on the same handle. Calling it
            // without a prior FindFirstSymbol is left to the native side to reject.
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);

            int result;
            unsafe
            {
                fixed (int* fmt = &Format)
                {
                    result = _Native.IAGLSym_FindNextSymbol(GetHandle(PrjHandle), absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmt);
                }
            }
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);

            return result;
        }


        /// <summary>
        /// Finishes the search for symbols.
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseSymbol(int PrjHandle)
        {
            // Ends a FindFirstSymbol, FindNextSymbol or FindFirstSymbolFilter search.
            int result = _Native.IAGLSym_FindCloseSymbol(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Returns the number of symbols that match with the given filter in the current PCS7 project.
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="SymCount">Returns the symbol count</param>
        /// <param name="Filter">Filter e.g. "I1.*,M2.*", see also USERMANUAL</param>
        public static int GetSymbolCountFilter(int PrjHandle, ref int SymCount, string Filter)
        {
            // The filter is a comma-separated pattern list such as "I1.*,M2.*". A null filter
            // throws before any native call.
            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            int result;

            unsafe
            {
                fixed (int* count = &SymCount)
                {
                    result = _Native.IAGLSym_GetSymbolCountFilter(GetHandle(PrjHandle), count, filterHandle.AddrOfPinnedObject());
                }
            }

            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Starts a symbol search for the current PCS7 project with a fiter and returns the first symbol from the symbol file that matches with the filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AbsOpd">Absolutoperand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Kommentar</param>
        /// <param name="Format">Given by AGLSYM_FORMAT_*</param>
        /// <param name="Filter">Filter e.g. "I1.*,M2.*", see also USERMANUAL</param>
        public static int FindFirstSymbolFilter(int PrjHandle, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format, string Filter)
        {
            // Same 256-byte output buffers as FindFirstSymbol, plus a null-terminated filter
            // input. Continue the search with FindNextSymbol.
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];
            byte[] filter = CreateNormalizedStringBytes(Filter);

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filter, GCHandleType.Pinned);

            int result;
            unsafe
            {
                fixed (int* fmt = &Format)
                {
                    result = _Native.IAGLSym_FindFirstSymbolFilter(GetHandle(PrjHandle), absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmt, filterHandle.AddrOfPinnedObject());
                }
            }
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            // Every pin taken in this method is released, the filter included, so each call
            // releases its own four handles.
            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Returns the number of data blocks defined for the current PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBCount">Returns the data block count</param>
        public static int ReadPrjDBCount(int PrjHandle, ref int DBCount)
        {
            int result;
            unsafe
            {
                fixed (int* count = &DBCount)
                {
                    // The count tells the caller how large an array to allocate for ReadPrjDBList.
                    result = _Native.IAGLSym_ReadPrjDBCount(GetHandle(PrjHandle), count);
                }
            }
            return result;
        }


        /// <summary>
        /// Reads the data block numbers of the current PCS7 project.
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBList">A 2 Byte array that will be filled with the data block numbers</param>
        /// <param name="DBCount">The size of the DBList array</param>
        public static int ReadPrjDBList(int PrjHandle, ref UInt16[] DBList, int DBCount)
        {
            // DBCount is passed as the capacity, but it is not checked against DBList.Length. A
            // DBCount larger than the array lets native code write past the end. Pass
            // DBList.Length or less.
            int result;
            unsafe
            {
                // fixed pins the array itself and not a copy, so the native side fills the
                // caller's array in place. The ref on DBList is never reassigned.
                fixed (UInt16* dbl = DBList)
                {
                    // A null DBList gives a null pointer inside fixed. What the native side does
                    // with it is up to the native code.
                    result = _Native.IAGLSym_ReadPrjDBList(GetHandle(PrjHandle), dbl, DBCount);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the number of data block numbers defined for the current PCS7 project and filters already for a symbol filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBCount">The size of the DBList array</param>
        /// <param name="Filter">Filter e.g. "DB1,DB2", see also USERMANUAL</param>
        public static int ReadPrjDBCountFilter(int PrjHandle, ref int DBCount, String Filter)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            int result;
            unsafe
            {
                fixed (int* count = &DBCount)
                {
                    // Use the count returned here to size the array for ReadPrjDBListFilter, with
                    // the same filter string.
                    result = _Native.IAGLSym_ReadPrjDBCountFilter(GetHandle(PrjHandle), count, filterHandle.AddrOfPinnedObject());
                }
            }
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Reads the data block numbers of the current PCS7 project that match with the given filter.
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBList">A 2 Byte array that will be filled with the data block numbers</param>
        /// <param name="DBCount">The size of the DBList array</param>
        /// <param name="Filter">Filter e.g. "DB1,DB2", see also USERMANUAL</param>
        public static int ReadPrjDBListFilter(int PrjHandle, ref UInt16[] DBList, int DBCount, String Filter)
        {
            int result;
            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            unsafe
            {
                // Same capacity rule as ReadPrjDBList: DBCount must not exceed DBList.Length.
                fixed (UInt16* dbl = DBList)
                {
                    result = _Native.IAGLSym_ReadPrjDBListFilter(GetHandle(PrjHandle), dbl, DBCount, filterHandle.AddrOfPinnedObject());
                }
            }
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Returns the number of symbols defined for a certain data blocks of the current PCS7 project
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBNr"></param>
        /// <param name="DBSymCount"></param>
        public static int GetDbSymbolCount(int PrjHandle, int DBNr, ref int DBSymCount)
        {
            int result;
            // Allocating a handle on the int boxes it, so the native side writes into the boxed
            // copy and not into DBSymCount. The value is copied back from Target after the call.
            GCHandle dbsymCountHandle = NativeMemoryFunctions.DebugAlloc(DBSymCount, GCHandleType.Pinned);
            unsafe
            { result = _Native.IAGLSym_GetDbSymbolCount(GetHandle(PrjHandle), DBNr, (int*)dbsymCountHandle.AddrOfPinnedObject()); }
            // Reading back is required because of the boxing. Without it DBSymCount would keep its
            // input value.
            DBSymCount = (int)dbsymCountHandle.Target;
            NativeMemoryFunctions.DebugFree(dbsymCountHandle);
            return result;
        }


        /// <summary>
        /// Returns the first symbol of a certain data block
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBNr">Data block number</param>
        /// <param name="AbsOpd">Absolutoperand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Kommentar</param>
        /// <param name="Format">Given by PCS7DB_FORMAT_*</param>
        public static int FindFirstDbSymbol(int PrjHandle, int DBNr, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format)
        {
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);
            // Format is boxed into its own pinned object. The native side writes there, and the
            // result is copied back to Format after the call.
            GCHandle fmtHandle = NativeMemoryFunctions.DebugAlloc(Format, GCHandleType.Pinned);
            int result;
            unsafe
            {
                // DBNr picks the data block. Later FindNextDbSymbol calls continue in that block
                // without passing the number again.
                result = _Native.IAGLSym_FindFirstDbSymbol(GetHandle(PrjHandle), DBNr, absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), (int*)fmtHandle.AddrOfPinnedObject());
            }

            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);

            // Needed because the native call wrote into the boxed copy. Without this line Format
            // would stay unchanged.
            Format = (int)fmtHandle.Target;
            NativeMemoryFunctions.DebugFree(fmtHandle);
            return result;
        }


        /// <summary>
        /// Returns the next symbol of a certain data block
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AbsOpd">Absolutoperand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Kommentar</param>
        /// <param name="Format">Given by PCS7DB_FORMAT_*( 8 Bit length)</param>
        public static int FindNextDbSymbol(int PrjHandle, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format)
        {
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);
            int result;
            unsafe
            {
                // Unlike FindFirstDbSymbol, this method pins Format in place with fixed, so no
                // read-back from a box is needed.
                fixed (int* fmt = &Format)
                {
                    result = _Native.IAGLSym_FindNextDbSymbol(GetHandle(PrjHandle), absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmt);
                }
            }
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);
            return result;
        }


        /// <summary>
        /// Finishes the search for data block symbols
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseDbSymbol(int PrjHandle)
        {
            // Ends the FindFirstDbSymbol/FindNextDbSymbol or
            // FindFirstDbSymbolEx/FindNextDbSymbolEx search.
            return _Native.IAGLSym_FindCloseDbSymbol(GetHandle(PrjHandle));
        }


        /// <summary>
        /// Returns the number of symbols defined for a certain data blocks of the current PCS7 project that match with the filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBNr">A data block number</param>
        /// <param name="DBSymCount">Returnsthe symbol count</param>
        /// <param name="Filter">Filter e.g. "I1.*,M2.*", see also USERMANUAL</param>
        public static int GetDbSymbolCountFilter(int PrjHandle, int DBNr, ref int DBSymCount, String Filter)
        {
            int result;
            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            unsafe
            {
                // DBSymCount is pinned in place, so the native side writes the filtered count
                // straight into the caller's variable.
                fixed (int* count = &DBSymCount)
                {
                    result = _Native.IAGLSym_GetDbSymbolCountFilter(GetHandle(PrjHandle), DBNr, count, filterHandle.AddrOfPinnedObject());
                }
            }
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Returns the first symbol of a certain data block with considerung a filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBNr">Data block number</param>
        /// <param name="AbsOpd">The adbsolut operand</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Comment">Comment</param>
        /// <param name="Format">Given by PCS7DB_FORMAT_*</param>
        /// <param name="Filter">Filter e.g. "I1.*,M2.*", see also USERMANUAL</param>
        public static int FindFirstDbSymbolFilter(int PrjHandle, int DBNr, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format, string Filter)
        {
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);

            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);

            int result;
            unsafe
            {
                fixed (int* fmt = &Format)
                {
                    // The filter handle stays pinned across the call. This search is continued by
                    // FindNextDbSymbol and ended with FindCloseDbSymbol.
                    result = _Native.IAGLSym_FindFirstDbSymbolFilter(GetHandle(PrjHandle), DBNr, absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmt, filterHandle.AddrOfPinnedObject());
                }
            }
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Returns the first symbol of a certain data block with considerung a filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="DBNr">Data block number</param>
        /// <param name="Buff">Absolut operand struc, also the name/comment are included</param>
        /// <param name="Filter">Filter e.g. "I1.*,M2.*"</param>
        public static int FindFirstDbSymbolEx(int PrjHandle, int DBNr, ref DATA_DBSYM40 Buff, String Filter)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(Filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);

            // A blank marshalling struct is sent in, and the caller's Buff contents are not copied
            // into it. Buff is output only here, unlike GetSymbolFromTextEx.
            DATA_DBSYM40_ data = new DATA_DBSYM40_();
            // The size comes from the Pack=1 layout: 40+256+84+16 bytes of text, a 4-byte Int32
            // and four 2-byte UInt16 fields, so 404 bytes.
            int size = Marshal.SizeOf(data);
            // Unmanaged memory is used because the struct holds ByValArray fields that must be
            // laid out inline. It is freed after PtrToStructure has copied the result out.
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            // fDeleteOld is false because the freshly allocated block holds nothing that needs
            // releasing.
            Marshal.StructureToPtr(data, buff, false);

            int result = _Native.IAGLSym_FindFirstDbSymbolEx(GetHandle(PrjHandle), DBNr, buff, filterHandle.AddrOfPinnedObject());
            // The struct is read back whatever the result is, so on failure Buff holds the blank
            // or partly filled data the native side left.
            data = (DATA_DBSYM40_)Marshal.PtrToStructure(buff, typeof(DATA_DBSYM40_));
            Converter.ToManagedDataSbSym(data, ref Buff);

            NativeMemoryFunctions.FreeHGlobal(buff);
            NativeMemoryFunctions.DebugFree(filterHandle);
            return result;
        }


        /// <summary>
        /// Returns the following symbol of a certain data block with considerung a filter
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Buff">Absolut operand struc, also the name/comment are included</param>
        public static int FindNextDbSymbolEx(int PrjHandle, ref DATA_DBSYM40 Buff)
        {
            // Continues FindFirstDbSymbolEx on the same handle. The search filter and DB number
            // are held on the native side.
            DATA_DBSYM40_ data = new DATA_DBSYM40_();
            int size = Marshal.SizeOf(data);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(data, buff, false);

            int result = _Native.IAGLSym_FindNextDbSymbolEx(GetHandle(PrjHandle), buff);
            data = (DATA_DBSYM40_)Marshal.PtrToStructure(buff, typeof(DATA_DBSYM40_));
            Converter.ToManagedDataSbSym(data, ref Buff);
            NativeMemoryFunctions.FreeHGlobal(buff);
            return result;
        }


        /// <summary>
        /// Returns extended Comment
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="ExComment">The exteded comment</param>
        public static int GetDbSymbolExComment(int PrjHandle, ref String ExComment)
        {
            // Twice AGLSYM_EXCOMMENT_LEN, so 2048 bytes. No length is passed to the native call,
            // so the extended comment must fit in that size.
            byte[] exComment = new byte[AGLSYM_EXCOMMENT_LEN * 2];
            GCHandle exCommentHandle = NativeMemoryFunctions.DebugAlloc(exComment, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetDbSymbolExComment(GetHandle(PrjHandle), exCommentHandle.AddrOfPinnedObject());
            // convert zero terminated c-String to managed c#-string
            ExComment = CreateStringFromNative(exComment);
            NativeMemoryFunctions.DebugFree(exCommentHandle);
            return result;
        }


        /// <summary>
        /// Returns data block info from a text. DB12.STRUCT1.FLAG1 -> DB12 42.0
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Text">Textinput; e.g. "DB12.STRUCT1.FLAG1"</param>
        /// <param name="AbsOpd">Absolute Operand e.g. "DB12 42.0"</param>
        /// <param name="Symbol">Symbol e.g Struct1.FLAG1</param>
        /// <param name="Comment">The comment</param>
        /// <param name="Format">Given by PCS7DB_FORMAT_*, e.g. PCS7DB_FORMAT_BIT </param>
        public static int GetSymbolFromText(int PrjHandle, String Text, ref string AbsOpd, ref string Symbol, ref string Comment, ref int Format)
        {
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];
            byte[] txt = CreateNormalizedStringBytes(Text);

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);
            GCHandle txtHandle = NativeMemoryFunctions.DebugAlloc(txt, GCHandleType.Pinned);
            // Format is boxed. The native value is copied back from Target after the call, not
            // written into the caller's variable directly.
            GCHandle fmtHandle = NativeMemoryFunctions.DebugAlloc(Format, GCHandleType.Pinned);


            // The format pointer is passed as an IntPtr here, where other calls take an int
            // pointer. The native call is expected to write one 32-bit value.
            int result = _Native.IAGLSym_GetSymbolFromText(GetHandle(PrjHandle), txtHandle.AddrOfPinnedObject(), absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmtHandle.AddrOfPinnedObject());
            // convert zero terminated c-String to managed c#-string
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);

            // Needed to carry the native result out of the boxed copy into the caller's Format.
            Format = (int)fmtHandle.Target;
            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);
            NativeMemoryFunctions.DebugFree(txtHandle);
            NativeMemoryFunctions.DebugFree(fmtHandle);
            return result;
        }


        /// <summary>
        /// Returns symbolic data from a text. DB12.STRUCT1.FLAG1 -> DB12 42.0
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Text">Textinput; e.g. "DB12.STRUCT1.FLAG1"</param>
        /// <param name="Buff">A DATA_RW40 struct that will be filled with the symbol location
        /// This method will not work if the symbol is a DB-Symbol
        /// The following operand values must be valid for STEP 7:
        /// Integer values: Opertype = 0, opAnz = 1  &lt;-&gt; byte
        /// Integer values: Opertype = 1, opAnz = 1  &lt;-&gt; char
        /// Integer values: Opertype = 2, opAnz = 1  &lt;-&gt; word
        /// Integer values: Opertype = 3, opAnz = 1  &lt;-&gt; dword
        /// Integer values: Opertype = 3, opAnz = 3  &lt;-&gt; date
        /// Integer values: Opertype = 3, opAnz = 4  &lt;-&gt; timeOfDay
        /// Float values: Opertype = 3, opAnz = 1
        /// Bit: Opertype = 0, opAnz = 1, bitnr = valid
        /// Bit Array: Opertype = 2, opAnz &lt;&gt; 1, bitnr = valid
        /// Counter or Timer: Opertype = 2, opAnz = 1
        /// </param> 
        /// <param name="Format">Given by PCS7DB_FORMAT_*, e.g. PCS7DB_FORMAT_BIT </param>
        public static int GetReadMixFromText(int PrjHandle, string Text, ref DATA_RW40 Buff, ref int Format)
        {
            byte[] txt = CreateNormalizedStringBytes(Text);
            GCHandle txtHandle = NativeMemoryFunctions.DebugAlloc(txt, GCHandleType.Pinned);
            GCHandle fmtHandle = NativeMemoryFunctions.DebugAlloc(Format, GCHandleType.Pinned);

            // Only the addressing fields are copied in. Data arrays in Buff are not sent, and only
            // addressing and Result come back.
            DATA_RW40_ info = new DATA_RW40_();
            info.OpArea = Buff.OpArea;
            info.OpType = Buff.OpType;
            info.OpAnz = Buff.OpAnz;
            info.DBNr = Buff.DBNr;
            info.Offset = Buff.Offset;
            info.BitNr = Buff.BitNr;
            // The block is sized from the marshalling struct type, not the managed DATA_RW40,
            // because that is the layout the native side reads and writes.
            int size = Marshal.SizeOf(typeof(DATA_RW40_));
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(info, buff, false);
            int result = _Native.IAGLSym_GetReadMixFromText(GetHandle(PrjHandle), txtHandle.AddrOfPinnedObject(), buff, fmtHandle.AddrOfPinnedObject());
            // Format is read back before its pin is freed. After DebugFree, Target can no longer
            // be used.
            Format = (int)fmtHandle.Target;
            NativeMemoryFunctions.DebugFree(fmtHandle);
            NativeMemoryFunctions.DebugFree(txtHandle);
            // The struct is read back from unmanaged memory before FreeHGlobal. Reversing the
            // order would read freed memory.
            info = (DATA_RW40_)Marshal.PtrToStructure(buff, typeof(DATA_RW40_));
            NativeMemoryFunctions.FreeHGlobal(buff);

            Buff.BitNr = info.BitNr;
            Buff.DBNr = info.DBNr;
            Buff.Offset = info.Offset;
            Buff.OpAnz = info.OpAnz;
            Buff.OpArea = info.OpArea;
            Buff.OpType = info.OpType;
            Buff.Result = info.Result;
            // The data array is sized from the returned OpType and OpAnz so the caller can read
            // with Buff directly. OpType 0 and 1 use bytes, 2 uses 16-bit words, 3 uses 32-bit
            // values. With OpType 2 and OpAnz 4, W becomes a 4-element UInt16 array. Any other
            // OpType leaves the arrays as they were. A negative OpAnz throws OverflowException.
            switch (Buff.OpType)
            {
                case 0: Buff.B = new byte[Buff.OpAnz]; break;
                case 1: Buff.B = new byte[Buff.OpAnz]; break;
                case 2: Buff.W = new UInt16[Buff.OpAnz]; break;
                case 3: Buff.Value = new UInt32[Buff.OpAnz]; break;
            }
            return result;
        }


        /// <summary>
        /// Returns symbolic data from a text. DB12.STRUCT1.FLAG1 -> DB12 42.0
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Text">Textinput; e.g. "DB12.STRUCT1.FLAG1"</param>
        /// <param name="AbsOpd">Absolute Operand e.g. "DB12 42.0"</param>
        /// <param name="Buff">A DATA_RW40 struct that will be filled with the symbol location
        /// This method will not work if the symbol is a DB-Symbol
        /// The following operand values must be valid for STEP 7:
        /// Integer values: Opertype = 0, opAnz = 1  &lt;-&gt; byte
        /// Integer values: Opertype = 1, opAnz = 1  &lt;-&gt; char
        /// Integer values: Opertype = 2, opAnz = 1  &lt;-&gt; word
        /// Integer values: Opertype = 3, opAnz = 1  &lt;-&gt; dword
        /// Integer values: Opertype = 3, opAnz = 3  &lt;-&gt; date
        /// Integer values: Opertype = 3, opAnz = 4  &lt;-&gt; timeOfDay
        /// Float values: Opertype = 3, opAnz = 1
        /// Bit: Opertype = 0, opAnz = 1, bitnr = valid
        /// Bit Array: Opertype = 2, opAnz &lt;&gt; 1, bitnr = valid
        /// Counter or Timer: Opertype = 2, opAnz = 1
        /// </param> 
        /// <param name="Format">Given by PCS7DB_FORMAT_*, e.g. PCS7DB_FORMAT_BIT </param>
        public static int GetReadMixFromTextEx(int PrjHandle, string Text, ref string AbsOpd, ref DATA_RW40 Buff, ref int Format)
        {
            DATA_RW40_ info = new DATA_RW40_();
            info.OpArea = Buff.OpArea;
            info.OpType = Buff.OpType;
            info.OpAnz = Buff.OpAnz;
            info.DBNr = Buff.DBNr;
            info.Offset = Buff.Offset;
            info.BitNr = Buff.BitNr;
            byte[] txt = CreateNormalizedStringBytes(Text);

            GCHandle txtHandle = NativeMemoryFunctions.DebugAlloc(txt, GCHandleType.Pinned);
            byte[] absOpd = new byte[256];
            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle fmtHandle = NativeMemoryFunctions.DebugAlloc(Format, GCHandleType.Pinned);
            int size = Marshal.SizeOf(typeof(DATA_RW40_));
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(info, buff, false);
            // Same as GetReadMixFromText, with the absolute operand text also returned in a
            // 256-byte buffer whose length is not passed to the native side.
            int result = _Native.IAGLSym_GetReadMixFromTextEx(GetHandle(PrjHandle), txtHandle.AddrOfPinnedObject(), absOpdHandle.AddrOfPinnedObject(), buff, fmtHandle.AddrOfPinnedObject());
            Format = (int)fmtHandle.Target;
            NativeMemoryFunctions.DebugFree(fmtHandle);
            NativeMemoryFunctions.DebugFree(txtHandle);
            // AbsOpd is decoded while its buffer is still pinned, then the pin is released.
            AbsOpd = CreateStringFromNative(absOpd);
            NativeMemoryFunctions.DebugFree(absOpdHandle);
            info = (DATA_RW40_)Marshal.PtrToStructure(buff, typeof(DATA_RW40_));
            NativeMemoryFunctions.FreeHGlobal(buff);

            Buff.BitNr = info.BitNr;
            Buff.DBNr = info.DBNr;
            Buff.Offset = info.Offset;
            Buff.OpAnz = info.OpAnz;
            Buff.OpArea = info.OpArea;
            Buff.OpType = info.OpType;
            Buff.Result = info.Result;
            // Same sizing rule as GetReadMixFromText: OpType selects B, W or Value, and OpAnz
            // gives the element count.
            switch (Buff.OpType)
            {
                case 0: Buff.B = new byte[Buff.OpAnz]; break;
                case 1: Buff.B = new byte[Buff.OpAnz]; break;
                case 2: Buff.W = new UInt16[Buff.OpAnz]; break;
                case 3: Buff.Value = new UInt32[Buff.OpAnz]; break;
            }
            return result;
        }


        /// <summary>
        /// Returns data block info from a text in a DB12.STRUCT1.FLAG1 -> DB12 42.0 way (TIA8)
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Text">Textinput; e.g. "DB12.STRUCT1.FLAG1"</param>
        /// <param name="Buff">A Absolut operand Structure to fill with the data</param>
        public static int GetSymbolFromTextEx(int PrjHandle, String Text, ref DATA_DBSYM40 Buff)
        {
            DATA_DBSYM40_ data = new DATA_DBSYM40_();
            // Unlike FindFirstDbSymbolEx, the caller's Buff is converted and passed in, so any
            // input fields it holds reach the native side.
            Converter.ToUnmanagedDataSbSym(Buff, ref data);
            int size = Marshal.SizeOf(data);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(data, buff, false);

            byte[] txt = CreateNormalizedStringBytes(Text);
            GCHandle txtHandle = NativeMemoryFunctions.DebugAlloc(txt, GCHandleType.Pinned);
            // The buffer is used for both input and output. The native side overwrites it with the
            // resolved symbol, which is then converted back into Buff.
            int result = _Native.IAGLSym_GetSymbolFromTextEx(GetHandle(PrjHandle), txtHandle.AddrOfPinnedObject(), buff);
            data = (DATA_DBSYM40_)Marshal.PtrToStructure(buff, typeof(DATA_DBSYM40_));
            Converter.ToManagedDataSbSym(data, ref Buff);
            NativeMemoryFunctions.FreeHGlobal(buff);

            NativeMemoryFunctions.DebugFree(txtHandle);
            return result;
        }


        /// <summary>
        /// Returns symbol Info from a given opernad
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Buff">content Operand struc,see <see cref="GetReadMixFromText"/> or <see cref="GetReadMixFromTextEx"/></param>
        /// <param name="AbsOpd">Absolute Operand e.g. "DB12 42.0"</param>
        /// <param name="Symbol">Symbol e.g "MyDB.Struct1.FLAG1"</param>
        /// <param name="Comment">Comment e.g "My Comment"</param>
        /// <param name="Format">Given by PCS7DB_FORMAT_*</param>
        public static int GetSymbol(int PrjHandle, DATA_RW40 Buff, ref String AbsOpd, ref String Symbol, ref String Comment, ref int Format)
        {
            byte[] absOpd = new byte[256];
            byte[] symbol = new byte[256];
            byte[] comment = new byte[256];

            GCHandle absOpdHandle = NativeMemoryFunctions.DebugAlloc(absOpd, GCHandleType.Pinned);
            GCHandle symbolHandle = NativeMemoryFunctions.DebugAlloc(symbol, GCHandleType.Pinned);
            GCHandle commentHandle = NativeMemoryFunctions.DebugAlloc(comment, GCHandleType.Pinned);
            GCHandle fmtHandle = NativeMemoryFunctions.DebugAlloc(Format, GCHandleType.Pinned);

            // Only addressing is sent. Buff is taken by value, so the data arrays and Result in
            // the caller's struct are neither used nor changed.
            DATA_RW40_ info = new DATA_RW40_();
            info.OpArea = Buff.OpArea;
            info.OpType = Buff.OpType;
            info.OpAnz = Buff.OpAnz;
            info.DBNr = Buff.DBNr;
            info.Offset = Buff.Offset;
            info.BitNr = Buff.BitNr;
            int size = Marshal.SizeOf(info);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(info, buff, false);
            // The operand is resolved to its absolute text, symbol name, comment and format. The
            // three text outputs use 256-byte buffers whose lengths are not passed to the native
            // side.
            int result = _Native.IAGLSym_GetSymbol(GetHandle(PrjHandle), buff, absOpdHandle.AddrOfPinnedObject(), symbolHandle.AddrOfPinnedObject(), commentHandle.AddrOfPinnedObject(), fmtHandle.AddrOfPinnedObject());
            AbsOpd = CreateStringFromNative(absOpd);
            Symbol = CreateStringFromNative(symbol);
            Comment = CreateStringFromNative(comment);
            // Format is copied back from the boxed pin, since the native side wrote into that
            // copy.
            Format = (int)fmtHandle.Target;
            NativeMemoryFunctions.FreeHGlobal(buff);
            NativeMemoryFunctions.DebugFree(absOpdHandle);
            NativeMemoryFunctions.DebugFree(symbolHandle);
            NativeMemoryFunctions.DebugFree(commentHandle);
            NativeMemoryFunctions.DebugFree(fmtHandle);
            return result;
        }


        /// <summary>
        /// Returns symbol Info from a given opernad
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Buff">content Operand struc,see <see cref="GetReadMixFromText"/> or <see cref="GetReadMixFromTextEx"/></param>
        /// <param name="Symbol">Symbol e.g "MyDB.Struct1.FLAG1"</param>
        public static int GetSymbolEx(int PrjHandle, DATA_RW40 Buff, ref DATA_DBSYM40 Symbol)
        {
            DATA_RW40_ info = new DATA_RW40_();
            info.OpArea = Buff.OpArea;
            info.OpType = Buff.OpType;
            info.OpAnz = Buff.OpAnz;
            info.DBNr = Buff.DBNr;
            info.Offset = Buff.Offset;
            info.BitNr = Buff.BitNr;
            
            DATA_DBSYM40_ data = new DATA_DBSYM40_();
            // The caller's Symbol goes in as the initial content of the output struct. The native
            // result then replaces it through ToManagedDataSbSym.
            Converter.ToUnmanagedDataSbSym(Symbol, ref data);
            int dsize = Marshal.SizeOf(data);
            IntPtr dbuff = NativeMemoryFunctions.AllocHGlobal(dsize);
            Marshal.StructureToPtr(data, dbuff, false);

            int size = Marshal.SizeOf(info);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(info, buff, false);
            int result = _Native.IAGLSym_GetSymbolEx(GetHandle(PrjHandle), buff, dbuff);
            // Read back before either block is freed. Both unmanaged blocks are released only
            // after the result has been copied out.
            data = (DATA_DBSYM40_)Marshal.PtrToStructure(dbuff, typeof(DATA_DBSYM40_));
            Converter.ToManagedDataSbSym(data, ref Symbol);
            NativeMemoryFunctions.FreeHGlobal(dbuff);
            NativeMemoryFunctions.FreeHGlobal(buff);
            return result;
        }


        /// <summary>
        /// Converts a value to a string that can be used in the STEP 7 control program
        /// </summary>
        /// <param name="Value">The value. This may be bool, real, e.g. 10.3 or int, e.g. INT#789</param>
        /// <param name="Format">Format of the given value</param>
        /// <param name="ValueFmt">Destination Text Format</param>
        /// <param name="Text">Returns the converted string</param>
        public static int GetTextFromValue(object Value, int Format, int ValueFmt, out string Text)
        {
            // alloc internal unmanaged memory
            byte[] Txt = new byte[256];
            GCHandle TxtHandle = NativeMemoryFunctions.DebugAlloc(Txt, GCHandleType.Pinned);

            int res;
            // alloc internal unmanaged memory
            GCHandle valueHandle = NativeMemoryFunctions.DebugAlloc(Value, GCHandleType.Pinned);
            // The text is written into a 256-byte buffer with no length passed. ValueFmt picks the
            // AGL_VALUEFMT_* style, and AGL_VALUEFMT_DEFAULT is -1.
            res = _Native.IAGLSym_GetTextFromValue(valueHandle.AddrOfPinnedObject(), Format, ValueFmt, TxtHandle.AddrOfPinnedObject());
            NativeMemoryFunctions.DebugFree(valueHandle);

            Text = CreateStringFromNative(Txt);
            NativeMemoryFunctions.DebugFree(TxtHandle);
            return res;
        }


        /// <summary>
        /// Converts a float value to a string that can be used in the STEP 7 control program
        /// </summary>
        /// <param name="Value">Real value</param>
        /// <param name="Text">Returns the value text</param>
        public static int GetTextFromReal(Single Value, out string Text)
        {
            // alloc internal unmanaged memory
            byte[] Txt = new byte[256];
            GCHandle TxtHandle = NativeMemoryFunctions.DebugAlloc(Txt, GCHandleType.Pinned);

            int res;
            // alloc internal unmanaged memory
            GCHandle valueHandle = NativeMemoryFunctions.DebugAlloc(Value, GCHandleType.Pinned);
            res = _Native.IAGLSym_GetTextFromReal(valueHandle.AddrOfPinnedObject(), TxtHandle.AddrOfPinnedObject());
            NativeMemoryFunctions.DebugFree(valueHandle);

            Text = CreateStringFromNative(Txt);
            NativeMemoryFunctions.DebugFree(TxtHandle);
            return res;
        }


        /// <summary>
        /// Converts a string to output data that can be used in the AGLink DLL
        /// </summary>
        /// <param name="Text">Value Text, e.g. "TRUE"</param>
        /// <param name="Value">Storage place to store the value. The class that is returned dependes on the Format</param>
        /// <param name="Format">Destination Text Format</param>
        /// <param name="ValueFmt">Source Text Format</param>
        public static int GetValueFromText(string Text, ref object Value, int Format, int ValueFmt)
        {
            int res = 0;
            byte[] cText = CreateNormalizedStringBytes(Text);
            GCHandle tHandle = NativeMemoryFunctions.DebugAlloc(cText, GCHandleType.Pinned);
            // Value must already hold a blittable boxed value large enough for the result. The
            // native side writes into that box's storage and does not allocate a new object.
            GCHandle vHandle = NativeMemoryFunctions.DebugAlloc(Value, GCHandleType.Pinned);
            // Format and ValueFmt go by ref to the native side. Any change it makes affects only
            // the local parameters, not the caller's variables.
            res = _Native.IAGLSym_GetValueFromText(tHandle.AddrOfPinnedObject(), vHandle.AddrOfPinnedObject(), ref Format, ref ValueFmt);
            // Target returns the same box that was written, so the caller gets the converted value
            // back in Value.
            Value = vHandle.Target;
            NativeMemoryFunctions.DebugFree(vHandle);
            NativeMemoryFunctions.DebugFree(tHandle);
            return res;
        }


        /// <summary>
        /// Converts a string to a real value that can be used in the AGLink DLL
        /// </summary>
        /// <param name="Text">Value Text, e.g. e.g. "143.54"</param>
        /// <param name="Value">Real value</param>
        public static int GetRealFromText(string Text, ref Single Value)
        {
            int result;
            byte[] cText = CreateNormalizedStringBytes(Text);
            GCHandle tHandle = NativeMemoryFunctions.DebugAlloc(cText, GCHandleType.Pinned);
            unsafe
            {
                // Value is pinned in place, so the parsed real is written straight into the
                // caller's variable.
                fixed (float* val = &Value)
                {
                    result = _Native.IAGLSym_GetRealFromText(tHandle.AddrOfPinnedObject(), val);
                }
            }
            NativeMemoryFunctions.DebugFree(tHandle);
            return result;
        }


        /// <summary>
        /// Opens the alarm file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int OpenAlarms(int PrjHandle)
        {
            // Alarm queries on this handle (FindFirstAlarmData and the GetAlarm* methods) need the
            // alarm file open. Pair this with CloseAlarms.
            int result = _Native.IAGLSym_OpenAlarms(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Closes the alarm file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int CloseAlarms(int PrjHandle)
        {
            int result = _Native.IAGLSym_CloseAlarms(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Returns the number of the first alarm found in the alarm file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">Returns the number of the alarm</param>
        public static int FindFirstAlarmData(int PrjHandle, ref int AlmNr)
        {
            int result;
            unsafe
            {
                fixed (int* id = &AlmNr)
                {
                    // Writes the first alarm number into AlmNr. Continue with FindNextAlarmData
                    // and finish with FindCloseAlarmData.
                    result = _Native.IAGLSym_FindFirstAlarmData(GetHandle(PrjHandle), id);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the number of the next alarm found in the alarm file
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">Returns the number of the alarm</param>
        public static int FindNextAlarmData(int PrjHandle, ref int AlmNr)
        {
            int result;
            unsafe
            {
                fixed (int* id = &AlmNr)
                {
                    result = _Native.IAGLSym_FindNextAlarmData(GetHandle(PrjHandle), id);
                }
            }
            return result;
        }


        /// <summary>
        /// Finishes the search for alarm id
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseAlarmData(int PrjHandle)
        {
            int result = _Native.IAGLSym_FindCloseAlarmData(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Returns the name of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Name">The name of the alarm</param>
        public static int GetAlarmName(int PrjHandle, int AlmNr, ref string Name)
        {
            byte[] tmpName = new byte[256];
            GCHandle tmpHandle = NativeMemoryFunctions.DebugAlloc(tmpName, GCHandleType.Pinned);

            // Unlike the symbol calls, the alarm text calls pass the buffer length, so the native
            // side can limit its write to 256 bytes.
            int result = _Native.IAGLSym_GetAlarmName(GetHandle(PrjHandle), AlmNr, tmpHandle.AddrOfPinnedObject(), tmpName.Length);
            Name = CreateStringFromNative(tmpName);
            NativeMemoryFunctions.DebugFree(tmpHandle);
            return result;
        }


        /// <summary>
        /// Returns the alarm name of a specific alarm identtifier
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Type">Returns the temaplement name of the alarm</param>
        public static int GetAlarmType(int PrjHandle, int AlmNr, ref string Type)
        {
            byte[] Typ = new byte[256];
            GCHandle TypHandle = NativeMemoryFunctions.DebugAlloc(Typ, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetAlarmType(GetHandle(PrjHandle), AlmNr, TypHandle.AddrOfPinnedObject(), Typ.Length);
            Type = CreateStringFromNative(Typ);
            NativeMemoryFunctions.DebugFree(TypHandle);
            return result;
        }


        /// <summary>
        /// Returns the base alarm name of a specific alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Name">Returns the base alarm name</param>
        public static int GetAlarmBaseName(int PrjHandle, int AlmNr, ref string Name)
        {
            byte[] _name = new byte[256];
            GCHandle nameHandle = NativeMemoryFunctions.DebugAlloc(_name, GCHandleType.Pinned);

            int result = _Native.IAGLSym_GetAlarmBaseName(GetHandle(PrjHandle), AlmNr, nameHandle.AddrOfPinnedObject(), _name.Length);
            Name = CreateStringFromNative(_name);
            NativeMemoryFunctions.DebugFree(nameHandle);
            return result;
        }


        /// <summary>
        /// Returns the alarm type name of a specific alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Name">Returns the alarm type name</param>
        public static int GetAlarmTypeName(int PrjHandle, int AlmNr, ref string Name)
        {
            byte[] _name = new byte[256];
            GCHandle nameHandle = NativeMemoryFunctions.DebugAlloc(_name, GCHandleType.Pinned);

            int result = _Native.IAGLSym_GetAlarmTypeName(GetHandle(PrjHandle), AlmNr, nameHandle.AddrOfPinnedObject(), _name.Length);
            Name = CreateStringFromNative(_name);
            NativeMemoryFunctions.DebugFree(nameHandle);
            return result;
        }


        /// <summary>
        /// Returns the number of signals supported by an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="SignalCount">Returns the number of signals</param>
        public static int GetAlarmSignalCount(int PrjHandle, int AlmNr, ref int SignalCount)
        {
            int result;
            unsafe
            {
                fixed (int* count = &SignalCount)
                {
                    result = _Native.IAGLSym_GetAlarmSignalCount(GetHandle(PrjHandle), AlmNr, count);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="MsgClass">Returns the message class</param>
        public static int GetAlarmMsgClass(int PrjHandle, int AlmNr, int Signal, ref int MsgClass)
        {
            int result;
            unsafe
            {
                fixed (int* cls = &MsgClass)
                {
                    // Signal is numbered from 1 up to the count from GetAlarmSignalCount, at most
                    // AGLSYM_ALARM_SIGNAL_NUM (8).
                    result = _Native.IAGLSym_GetAlarmMsgClass(GetHandle(PrjHandle), AlmNr, Signal, cls);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="Priority">Returns the message priority</param>
        public static int GetAlarmPriority(int PrjHandle, int AlmNr, int Signal, ref int Priority)
        {
            int result;
            unsafe
            {
                fixed (int* prio = &Priority)
                {
                    result = _Native.IAGLSym_GetAlarmPriority(GetHandle(PrjHandle), AlmNr, Signal, prio);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="AckGroup">Returns the acknowledge ack-group</param>
        public static int GetAlarmAckGroup(int PrjHandle, int AlmNr, int Signal, ref int AckGroup)
        {
            int result;
            unsafe
            {
                fixed (int* ackgr = &AckGroup)
                {
                    // The result is one of the AGLSYM_ACKGRP_* values: 0 for single
                    // acknowledgement, 1 to 16 for a group.
                    result = _Native.IAGLSym_GetAlarmAckGroup(GetHandle(PrjHandle), AlmNr, Signal, ackgr);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="Acknowledge">Returns the message acknowledge attribute</param>
        public static int GetAlarmAcknowledge(int PrjHandle, int AlmNr, int Signal, ref int Acknowledge)
        {
            int result;
            unsafe
            {
                fixed (int* ack = &Acknowledge)
                {
                    result = _Native.IAGLSym_GetAlarmAcknowledge(GetHandle(PrjHandle), AlmNr, Signal, ack);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Protocol">Returns the alarm's appearance attribute</param>
        public static int GetAlarmProtocol(int PrjHandle, int AlmNr, ref int Protocol)
        {
            int result;
            unsafe
            {
                fixed (int* pro = &Protocol)
                {
                    result = _Native.IAGLSym_GetAlarmProtocol(GetHandle(PrjHandle), AlmNr, pro);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the interpretation of an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="DispGroup">Returns the zone id</param>
        public static int GetAlarmDispGroup(int PrjHandle, int AlmNr, ref int DispGroup)
        {
            int result;
            unsafe
            {
                fixed (int* grp = &DispGroup)
                {
                    result = _Native.IAGLSym_GetAlarmDispGroup(GetHandle(PrjHandle), AlmNr, grp);
                }
            }
            return result;
        }


        /// <summary>
        /// Starts the enumeration of the available alarm languages
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Language">Returns the number of the which language of the language array is the default language</param>
        /// <param name="IsDefault">Returns the value indicating whether or not the specified language is the default language</param>
        public static int FindFirstAlarmTextLanguage(int PrjHandle, ref int Language, ref int IsDefault)
        {
            int result;
            unsafe
            {
                // Both outputs are pinned in nested fixed blocks, so both stay fixed for the whole
                // native call.
                fixed (int* idLng = &Language)
                {
                    fixed (int* blRet = &IsDefault)
                    {
                        result = _Native.IAGLSym_FindFirstAlarmTextLanguage(GetHandle(PrjHandle), idLng, blRet);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Continues the enumeration of the available alarm languages
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Language">The id of the selected language</param>
        /// <param name="IsDefault">Returns the value indicating whether or not the specified language is the default language</param>
        public static int FindNextAlarmTextLanguage(int PrjHandle, ref int Language, ref int IsDefault)
        {
            int result;
            unsafe
            {
                fixed (int* idLng = &Language)
                {
                    fixed (int* blRet = &IsDefault)
                    {
                        result = _Native.IAGLSym_FindNextAlarmTextLanguage(GetHandle(PrjHandle), idLng, blRet);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Finishes the enumeration of the available alarm languages
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseAlarmTextLanguage(int PrjHandle)
        {
            int result = _Native.IAGLSym_FindCloseAlarmTextLanguage(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Sets the default language for the usage of alarm texts
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="Language">Returns the number of the which language of the language array is the default language</param>
        public static int SetAlarmTextDefaultLanguage(int PrjHandle, int Language)
        {
            int result = _Native.IAGLSym_SetAlarmTextDefaultLanguage(GetHandle(PrjHandle), Language);
            return result;
        }


        /// <summary>
        /// Returns the alarm text
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="Language">The language id</param>
        /// <param name="Text">Returns the alarm text</param>
        public static int GetAlarmText(int PrjHandle, int AlmNr, int Signal, int Language, ref string Text)
        {
            // Sized to AGLSYM_ALARM_TEXT_LEN (256), and that length is passed, so longer texts are
            // limited by the native side.
            byte[] txt = new byte[AGLSYM_ALARM_TEXT_LEN];
            GCHandle tmpHandle = NativeMemoryFunctions.DebugAlloc(txt, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetAlarmText(GetHandle(PrjHandle), AlmNr, Signal, Language, tmpHandle.AddrOfPinnedObject(), txt.Length);
            Text = CreateStringFromNative(txt);
            NativeMemoryFunctions.DebugFree(tmpHandle);
            return result;
        }


        /// <summary>
        /// Returns the alarm state text
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="Language">The language id</param>
        /// <param name="Info">Returns the state text</param>
        public static int GetAlarmInfo(int PrjHandle, int AlmNr, int Signal, int Language, ref string Info)
        {
            byte[] tmpInfo = new byte[AGLSYM_ALARM_TEXT_LEN];
            GCHandle infoHandle = NativeMemoryFunctions.DebugAlloc(tmpInfo, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetAlarmInfo(GetHandle(PrjHandle), AlmNr, Signal, Language, infoHandle.AddrOfPinnedObject(), tmpInfo.Length);
            Info = CreateStringFromNative(tmpInfo);
            NativeMemoryFunctions.DebugFree(infoHandle);
            return result;
        }


        /// <summary>
        /// Returns the alarm add text
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Signal">The number of the signal 1 - Anzahl of Signals</param>
        /// <param name="Language">he language id</param>
        /// <param name="Index">Index of the additional value, 0 ... AGLSYM_ALARM_ADDVALUE_NUM - 1</param>
        /// <param name="AddText">Returns the add text</param>
        public static int GetAlarmAddText(int PrjHandle, int AlmNr, int Signal, int Index, int Language, ref string AddText)
        {
            // The parameter order here is Signal, Index, Language, while the XML docs list
            // Language before Index. Index runs from 0 to AGLSYM_ALARM_ADDVALUE_NUM - 1.
            byte[] addtxt = new byte[AGLSYM_ALARM_TEXT_LEN];
            GCHandle addtxtHandle = NativeMemoryFunctions.DebugAlloc(addtxt, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetAlarmAddText(GetHandle(PrjHandle), AlmNr, Signal, Index, Language, addtxtHandle.AddrOfPinnedObject(), addtxt.Length);
            AddText = CreateStringFromNative(addtxt);
            NativeMemoryFunctions.DebugFree(addtxtHandle);
            return result;
        }


        /// <summary>
        /// Formats the alarm text using the current alarm data block
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlarmText">alarm text</param>
        /// <param name="AlarmData">alarm structure</param>
        /// <param name="Text">The resulting string</param>
        public static int FormatMessage(int PrjHandle, String AlarmText, S7_ALARM AlarmData, ref String Text)
        {
            int result;
            byte[] tmpTxt = new byte[256];

            byte[] alarmTxtBytes = CreateNormalizedStringBytes(AlarmText);

            GCHandle alarmTextHandle = NativeMemoryFunctions.DebugAlloc(alarmTxtBytes, GCHandleType.Pinned);
            GCHandle tmpHandle = NativeMemoryFunctions.DebugAlloc(tmpTxt, GCHandleType.Pinned);
            // The managed alarm is converted to its marshalling layout before copying into
            // unmanaged memory.
            S7_ALARM_ us7 = Melrelio.AGLink.Converter.ToUnManagedS7Alarm(AlarmData);

            IntPtr dataptr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(us7));
            // fDeleteOld is true on a freshly allocated, uninitialised block. For structs with
            // reference-type fields this asks the marshaller to free whatever pointers that random
            // memory appears to hold.
            Marshal.StructureToPtr(us7, dataptr, true);
            // The formatted text is limited to the passed length of 256 bytes.
            result = _Native.IAGLSym_FormatMessage(GetHandle(PrjHandle), alarmTextHandle.AddrOfPinnedObject(), dataptr, tmpHandle.AddrOfPinnedObject(), tmpTxt.Length);
            // The alarm block is freed right after the call. The output text sits in a separate
            // pinned buffer, so it can still be decoded afterwards.
            NativeMemoryFunctions.FreeHGlobal(dataptr);
            Text = CreateStringFromNative(tmpTxt);
            NativeMemoryFunctions.DebugFree(tmpHandle);
            NativeMemoryFunctions.DebugFree(alarmTextHandle);

            return result;
        }


        /// <summary>
        /// Returns the access location to an alarm message
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="OpArea">Returns the operand type</param>
        /// <param name="OpType">Returns the operand type</param>
        /// <param name="Offset">Returns the operand address</param>
        /// <param name="BitNr">Returns the bit address or 0 for 8,16,32-bit access</param>
        public static int GetAlarmSCANOperand(int PrjHandle, int AlmNr, ref int OpArea, ref int OpType, ref int Offset, ref int BitNr)
        {
            int result;
            unsafe
            {
                // Four outputs in nested fixed blocks, so all four pointers stay valid for the
                // whole native call.
                fixed (int* area = &OpArea)
                {
                    fixed (int* type = &OpType)
                    {
                        fixed (int* os = &Offset)
                        {
                            fixed (int* bit = &BitNr)
                            {
                                result = _Native.IAGLSym_GetAlarmSCANOperand(GetHandle(PrjHandle), AlmNr, area, type, os, bit);
                            }
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the scan interval to an alarm
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Interval">Returns the scan interval. Modules which do have an interval from Hardware configuration will return -1</param>
        public static int GetAlarmSCANInterval(int PrjHandle, int AlmNr, ref int Interval)
        {
            int result;
            unsafe
            {
                fixed (int* id = &Interval)
                {
                    result = _Native.IAGLSym_GetAlarmSCANInterval(GetHandle(PrjHandle), AlmNr, id);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the additional alarm values
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Index">Additional value index 0 ... AGLSYM_ALARM_ADDVALUE_NUM - 1</param>
        /// <param name="OpArea">Returns the operand type</param>
        /// <param name="OpType">Returns the operand type</param>
        /// <param name="Offset">Returns the operand address</param>
        /// <param name="BitNr">Returns the bit address or 0 for 8,16,32-bit access</param>
        public static int GetAlarmSCANAddValue(int PrjHandle, int AlmNr, int Index, ref int OpArea, ref int OpType, ref int Offset, ref int BitNr)
        {
            int result;
            unsafe
            {
                fixed (int* area = &OpArea)
                {
                    fixed (int* type = &OpType)
                    {
                        fixed (int* os = &Offset)
                        {
                            fixed (int* bit = &BitNr)
                            {
                                // Index selects the additional value, from 0 to
                                // AGLSYM_ALARM_ADDVALUE_NUM - 1.
                                result = _Native.IAGLSym_GetAlarmSCANAddValue(GetHandle(PrjHandle), AlmNr, Index, area, type, os, bit);
                            }
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the access location to an alarm message
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Buff">Returns the operand structure</param>
        public static int GetAlarmSCANOperandEx(int PrjHandle, int AlmNr, ref DATA_RW40 Buff)
        {
            int result;
            // A one-element array is used so that fixed can pin a struct and pass its address. The
            // native side writes directly into tmp[0].
            DATA_RW40_[] tmp = new DATA_RW40_[1];
            unsafe
            {
                fixed (DATA_RW40_* buff = tmp)
                {
                    result = _Native.IAGLSym_GetAlarmSCANOperandEx(GetHandle(PrjHandle), AlmNr, buff);
                }
            }
            // Buff is replaced with a new struct, so any arrays the caller had in it are dropped
            // before the fields are filled in.
            Buff = new DATA_RW40();
            Buff.BitNr = tmp[0].BitNr;
            Buff.DBNr = tmp[0].DBNr;
            Buff.Offset = tmp[0].Offset;
            Buff.OpAnz = tmp[0].OpAnz;
            Buff.OpArea = tmp[0].OpArea;
            Buff.OpType = tmp[0].OpType;
            Buff.Result = tmp[0].Result;
            // Same OpType/OpAnz sizing rule as GetReadMixFromText.
            switch (Buff.OpType)
            {
                case 0: Buff.B = new byte[Buff.OpAnz]; break;
                case 1: Buff.B = new byte[Buff.OpAnz]; break;
                case 2: Buff.W = new UInt16[Buff.OpAnz]; break;
                case 3: Buff.Value = new UInt32[Buff.OpAnz]; break;
            }
            return result;
        }


        /// <summary>
        /// Returns the additional alarm values
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="AlmNr">The alarm id</param>
        /// <param name="Index">Additional value index 0 ... AnzAddVal - 1</param>
        /// <param name="Buff">Returns the operand structure</param>
        public static int GetAlarmSCANAddValueEx(int PrjHandle, int AlmNr, int Index, ref DATA_RW40 Buff)
        {
            int result;
            DATA_RW40_[] tmp = new DATA_RW40_[1];
            unsafe
            {
                fixed (DATA_RW40_* buff = tmp)
                {
                    result = _Native.IAGLSym_GetAlarmSCANAddValueEx(GetHandle(PrjHandle), AlmNr, Index, buff);
                }
            }
            Buff = new DATA_RW40();
            Buff.BitNr = tmp[0].BitNr;
            Buff.DBNr = tmp[0].DBNr;
            Buff.Offset = tmp[0].Offset;
            Buff.OpAnz = tmp[0].OpAnz;
            Buff.OpArea = tmp[0].OpArea;
            Buff.OpType = tmp[0].OpType;
            Buff.Result = tmp[0].Result;
            // Same OpType/OpAnz sizing rule as GetReadMixFromText.
            switch (Buff.OpType)
            {
                case 0: Buff.B = new byte[Buff.OpAnz]; break;
                case 1: Buff.B = new byte[Buff.OpAnz]; break;
                case 2: Buff.W = new UInt16[Buff.OpAnz]; break;
                case 3: Buff.Value = new UInt32[Buff.OpAnz]; break;
            }
            return result;
        }


        /// <summary>
        /// Find First Textlib
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextLib">Returns the file name</param>
        /// <param name="System">Returns the system type</param>
        public static int FindFirstTextlib(int PrjHandle, ref string TextLib, ref int System)
        {
            int result;
            byte[] text = new byte[256];
            GCHandle textHandle = NativeMemoryFunctions.DebugAlloc(text, GCHandleType.Pinned);
            unsafe
            {
                fixed (int* sys = &System)
                {
                    // 256-byte name buffer with no length passed. System receives the system type
                    // through a fixed pointer.
                    result = _Native.IAGLSym_FindFirstTextlib(GetHandle(PrjHandle), textHandle.AddrOfPinnedObject(), sys);
                }
            }

            TextLib = CreateStringFromNative(text);
            NativeMemoryFunctions.DebugFree(textHandle);
            return result;
        }


        /// <summary>
        /// Find Next Textlib
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextLib">Returns the file name</param>
        /// <param name="System">Returns the system type</param>
        public static int FindNextTextlib(int PrjHandle, ref String TextLib, ref int System)
        {
            int result;
            byte[] text = new byte[256];
            GCHandle hText = NativeMemoryFunctions.DebugAlloc(text, GCHandleType.Pinned);
            unsafe
            {
                fixed (int* sys = &System)
                {
                    result = _Native.IAGLSym_FindNextTextlib(GetHandle(PrjHandle), hText.AddrOfPinnedObject(), sys);
                }
            }

            TextLib = CreateStringFromNative(text);
            NativeMemoryFunctions.DebugFree(hText);
            return result;
        }


        /// <summary>
        /// Find close textlib
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseTextlib(int PrjHandle)
        {
            int result = _Native.IAGLSym_FindCloseTextlib(GetHandle(PrjHandle));
            return result;
        }


        /// <summary>
        /// Select textlib
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextLib">textlib to be selected</param>
        public static int SelectTextlib(int PrjHandle, String TextLib)
        {
            int result;
            byte[] cTxtLib = CreateNormalizedStringBytes(TextLib);

            GCHandle hTxtLib = NativeMemoryFunctions.DebugAlloc(cTxtLib, GCHandleType.Pinned);
            // Later FindFirstTextlibText and GetTextlibText calls on this handle read from the
            // text library selected here.
            result = _Native.IAGLSym_SelectTextlib(GetHandle(PrjHandle), hTxtLib.AddrOfPinnedObject());
            NativeMemoryFunctions.DebugFree(hTxtLib);

            return result;
        }


        /// <summary>
        /// FindFirstTextlibText
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextId">Contains a ID of a Textlibary entry</param>
        /// <param name="TextLib">Returns the textlib name</param>
        public static int FindFirstTextlibText(int PrjHandle, ref int TextId, ref string TextLib)
        {
            int result;
            byte[] text = new byte[256];
            GCHandle textHandle = NativeMemoryFunctions.DebugAlloc(text, GCHandleType.Pinned);
            unsafe
            {
                fixed (int* id = &TextId)
                {
                    // TextId receives the id of the first entry, and the buffer length is passed.
                    // Continue with FindNextTextlibText and finish with FindCloseTextlibText.
                    result = _Native.IAGLSym_FindFirstTextlibText(GetHandle(PrjHandle), id, textHandle.AddrOfPinnedObject(), text.Length);
                }
            }

            TextLib = CreateStringFromNative(text);
            NativeMemoryFunctions.DebugFree(textHandle);
            return result;
        }


        /// <summary>
        /// FindNextTextlibText
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextId">Contains a ID of a Textlibary entry</param>
        /// <param name="TextLib">Returns the textlib name</param>
        public static int FindNextTextlibText(int PrjHandle, ref int TextId, ref String TextLib)
        {
            int result;
            byte[] text = new byte[256];
            GCHandle textHandle = NativeMemoryFunctions.DebugAlloc(text, GCHandleType.Pinned);
            unsafe
            {
                fixed (int* id = &TextId)
                {
                    result = _Native.IAGLSym_FindNextTextlibText(GetHandle(PrjHandle), id, textHandle.AddrOfPinnedObject(), text.Length);
                }
            }

            TextLib = CreateStringFromNative(text);
            NativeMemoryFunctions.DebugFree(textHandle);
            return result;
        }


        /// <summary>
        /// FindCloseTextlibText
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        public static int FindCloseTextlibText(int PrjHandle)
        {
            return _Native.IAGLSym_FindCloseTextlibText(GetHandle(PrjHandle));
        }


        /// <summary>
        /// GetTextlibText
        /// </summary>
        /// <param name="PrjHandle">The project handle</param>
        /// <param name="TextId">Contains a ID of a Textlibary entry</param>
        /// <param name="Text">Returns the textlib text</param>
        public static int GetTextlibText(int PrjHandle, int TextId, ref string Text)
        {
            int result;
            // takes max a Siemens alarm text
            byte[] text = new byte[AGLSYM_ALARM_TEXT_LEN];
            GCHandle textHandle = NativeMemoryFunctions.DebugAlloc(text, GCHandleType.Pinned);
            // The buffer is limited to AGLSYM_ALARM_TEXT_LEN. Longer entries are cut by the native
            // side, which is given that length.
            result = _Native.IAGLSym_GetTextlibText(GetHandle(PrjHandle), TextId, textHandle.AddrOfPinnedObject(), text.Length);
            Text = CreateStringFromNative(text);
            NativeMemoryFunctions.DebugFree(textHandle);
            return result;
        }


        /// <summary>
        /// Returns the number of data block definitions defined for the current project and filters already for a symbol filter
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="blockType">A block type identifier</param>
        /// <param name="blockCount">The variable that will hold the count of managed blocks</param>
        /// <param name="filter">Filter e.g. "DB1,DB2", see also USERMANUAL</param>
        public static int ReadPrjBlkCountFilter(int prjHandle, BlockType blockType, ref int blockCount, String filter)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            // blockCount is boxed for pinning. The native result is copied back from Target below.
            GCHandle countHandle = NativeMemoryFunctions.DebugAlloc(blockCount, GCHandleType.Pinned);
            // The enum is passed as its int value. Undefined (-1) is passed through as is and left
            // to the native side.
            int result = _Native.IAGLSym_ReadPrjBlkCountFilter(GetHandle(prjHandle), (int)blockType, countHandle.AddrOfPinnedObject(), filterHandle.AddrOfPinnedObject());
            blockCount = (int)countHandle.Target;
            NativeMemoryFunctions.DebugFree(filterHandle);
            NativeMemoryFunctions.DebugFree(countHandle);
            return result;
        }


        /// <summary>
        /// Reads the block numbers of the current project that match with the given filter.
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="blockType">A block type identifier</param>
        /// <param name="blockList">A UInt16 array that will be filled with the block numbers</param>
        /// <param name="filter">Filter e.g. "DB1,DB2", see also USERMANUAL</param>
        public static int ReadPrjBlkListFilter(int prjHandle, BlockType blockType, ref UInt16[] blockList, String filter)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            // Pinning the array itself does not copy it, so the native side fills the caller's
            // array. Its Length is passed as capacity, so size it from ReadPrjBlkCountFilter.
            GCHandle listHandle = NativeMemoryFunctions.DebugAlloc(blockList, GCHandleType.Pinned);
            int result = _Native.IAGLSym_ReadPrjBlkListFilter(GetHandle(prjHandle), (int)blockType, listHandle.AddrOfPinnedObject(), blockList.Length, filterHandle.AddrOfPinnedObject());
            // Target is the same array object, so this assignment does not change which array the
            // caller holds.
            blockList = (UInt16[])listHandle.Target;
            NativeMemoryFunctions.DebugFree(filterHandle);
            NativeMemoryFunctions.DebugFree(listHandle);
            return result;
        }


        /// <summary>
        /// Retrieves block type and block number of the block, that references the Specified DB
        /// Does not work on references inside of UDTs
        /// </summary>
        /// <param name="prjHandle">Porject handle</param>
        /// <param name="dbNr">The DB number for which the dependency shall be found</param>
        /// <param name="blockType">The type of the block the DB is referenced from</param>
        /// <param name="blockNr">The number of the block the DB is referenced from </param>
        public static int GetDbDependency(int prjHandle, int dbNr, ref BlockType blockType, ref int blockNr)
        {
            // The native type is received as an int and then cast to BlockType. A value outside
            // the enum is kept as a plain number.
            int type = 0;
            GCHandle typeHandle = NativeMemoryFunctions.DebugAlloc(type, GCHandleType.Pinned);
            GCHandle nrHandle = NativeMemoryFunctions.DebugAlloc(blockNr, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetDbDependency(GetHandle(prjHandle), dbNr, typeHandle.AddrOfPinnedObject(), nrHandle.AddrOfPinnedObject());
            // Both outputs are read from their boxed pins before those pins are freed.
            blockType = (BlockType)typeHandle.Target;
            blockNr = (int)nrHandle.Target;
            NativeMemoryFunctions.DebugFree(typeHandle);
            NativeMemoryFunctions.DebugFree(nrHandle);
            return result;
        }


        /// <summary>
        /// Returns the number of definitions defined for a certain block of the current project with considering a filter
        /// </summary>
        /// <param name="prjHandle">The project handle. 0 for block reading mode, &gt; 0 for online access</param>
        /// <param name="blockType">Type of the block</param>
        /// <param name="blockNr">Block number</param>
        /// <param name="filter">A filter to be applied while counting</param>
        /// <param name="declarationCount">The variable that will hold the declaration amount</param>
        public static int GetDeclarationCountFilter(int prjHandle, BlockType blockType, int blockNr, string filter, ref int declarationCount)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            // declarationCount is boxed. The value written by the native side reaches the caller
            // only through the read-back below.
            GCHandle countHandle = NativeMemoryFunctions.DebugAlloc((int)declarationCount, GCHandleType.Pinned);
            int result = _Native.IAGLSym_GetDeclarationCountFilter(GetHandle(prjHandle), (int)blockType, blockNr, filterHandle.AddrOfPinnedObject(), countHandle.AddrOfPinnedObject());
            declarationCount = (int)countHandle.Target;
            NativeMemoryFunctions.DebugFree(filterHandle);
            NativeMemoryFunctions.DebugFree(countHandle);
            return result;
        }


        /// <summary>
        /// Returns the first declaration of a certain block that matches with the filter
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="blockType">The type  of the block that is to be searched</param>
        /// <param name="blockNr">Block number</param>
        /// <param name="filter">A filter to be applied while counting</param>
        /// <param name="findHandle">The search handle</param>
        /// <param name="dataDeclaration">Returns the first declaration matching the filter</param>
        public static int FindFirstDeclarationFilter(int prjHandle, BlockType blockType, int blockNr, string filter, ref int findHandle, DataDeclaration dataDeclaration)
        {
            byte[] filterBytes = CreateNormalizedStringBytes(filter);
            GCHandle filterHandle = NativeMemoryFunctions.DebugAlloc(filterBytes, GCHandleType.Pinned);
            // findHandle is boxed for pinning. The native side writes the new search handle into
            // that box.
            GCHandle findHandleHandle = NativeMemoryFunctions.DebugAlloc(findHandle, GCHandleType.Pinned);

            DATA_DECLARATION data = new DATA_DECLARATION();
            // The caller's declaration goes in as the initial struct content. dataDeclaration is a
            // class, so the conversion back writes into the same object the caller passed.
            Converter.ToUnmanagedDataDeclaration(dataDeclaration, ref data);
            int dsize = Marshal.SizeOf(data);
            IntPtr dbuff = NativeMemoryFunctions.AllocHGlobal(dsize);
            Marshal.StructureToPtr(data, dbuff, false);
            int result = _Native.IAGLSym_FindFirstDeclarationFilter(GetHandle(prjHandle), (int)blockType, blockNr, filterHandle.AddrOfPinnedObject(), findHandleHandle.AddrOfPinnedObject(), dbuff);
            // The search handle must be read back from the box. Pass it to FindNextDeclaration,
            // GetDeclarationInitialValue and FindCloseDeclaration.
            findHandle = (int)findHandleHandle.Target;
            // The declaration is read back before the unmanaged block is freed.
            data = (DATA_DECLARATION)Marshal.PtrToStructure(dbuff, data.GetType());
            Converter.ToManagedDataDeclaration(data, ref dataDeclaration);
            NativeMemoryFunctions.FreeHGlobal(dbuff);
            NativeMemoryFunctions.DebugFree(filterHandle);
            NativeMemoryFunctions.DebugFree(findHandleHandle);
            return result;
        }


        /// <summary>
        /// Returns the following declaration of a certain block that matches the search filter
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="findHandle">The search handle</param>
        /// <param name="dataDeclaration">Returns the next declaration matching the filter</param>
        public static int FindNextDeclaration(int prjHandle, int findHandle, DataDeclaration dataDeclaration)
        {
            DATA_DECLARATION data = new DATA_DECLARATION();
            Converter.ToUnmanagedDataDeclaration(dataDeclaration, ref data);
            int size = Marshal.SizeOf(data);
            IntPtr buff = NativeMemoryFunctions.AllocHGlobal(size);
            Marshal.StructureToPtr(data, buff, false);
            // findHandle goes by value: it comes from FindFirstDeclarationFilter and selects the
            // search. The declaration comes back through the reference-type argument.
            int result = _Native.IAGLSym_FindNextDeclaration(GetHandle(prjHandle), findHandle, buff);
            data = (DATA_DECLARATION)Marshal.PtrToStructure(buff, data.GetType());
            Converter.ToManagedDataDeclaration(data, ref dataDeclaration);
            NativeMemoryFunctions.FreeHGlobal(buff);
            return result;
        }


        /// <summary>
        /// Closes a specific search handle and releases all associated resources
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="findHandle">The search handle</param>
        public static int FindCloseDeclaration(int prjHandle, int findHandle)
        {
            // Closes only the given search handle, so several declaration searches on one project
            // can be closed one at a time.
            int result = _Native.IAGLSym_FindCloseDeclaration(GetHandle(prjHandle), findHandle);
            return result;
        }


        /// <summary>
        /// Gets the initial value of the declaration belonging to a specific search handle
        /// As TIA v12 has introduced UTF16 chars intial values must be obtained as a byte array instead of a string
        /// </summary>
        /// <param name="prjHandle">The project handle</param>
        /// <param name="findHandle">The search handle</param>
        public static int GetDeclarationInitialValue(int prjHandle, int findHandle, ref int byteCountToAskFor, out string initialValue)
        {
            // The caller chooses the buffer size through byteCountToAskFor. A negative value
            // throws OverflowException here, before any native call.
            byte[] initialValueBytes = new byte[byteCountToAskFor];
            GCHandle initialValueHandle = NativeMemoryFunctions.DebugAlloc(initialValueBytes, GCHandleType.Pinned);
            GCHandle byteCountHandle = NativeMemoryFunctions.DebugAlloc(byteCountToAskFor, GCHandleType.Pinned);
            // The byte count pointer is used both ways: it passes the buffer size in and receives
            // a byte count back, which the caller can use to retry with a larger buffer.
            int result = _Native.IAGLSym_GetDeclarationInitialValue(GetHandle(prjHandle), findHandle, byteCountHandle.AddrOfPinnedObject(), initialValueHandle.AddrOfPinnedObject());
            // The whole buffer is decoded with MultiPlatformEncoding.Default, whatever length came
            // back. Whether trailing zero bytes are trimmed depends on Converter.ToString.
            initialValue = Converter.ToString((byte[])initialValueHandle.Target, MultiPlatformEncoding.Default);
            // Read back after decoding, so the caller gets the native byte count even when the
            // text was cut to fit the buffer.
            byteCountToAskFor = (int)byteCountHandle.Target;
            NativeMemoryFunctions.DebugFree(initialValueHandle);
            NativeMemoryFunctions.DebugFree(byteCountHandle);
            return result;
        }

        #region SymbolikStructs

        /// <summary>
        /// Operand Struct
        /// Returns informations of a given operand
        /// </summary>
        public struct DATA_DBSYM40
        {
            /// <summary>
            /// Absolute operand pictogram e.g. M20.3
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = AGLSYM_ABSOP_LEN)]
            public string AbsOpd;

            /// <summary>
            /// Symbol e.g. Struct1.FLAG1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = AGLSYM_SYMB_LEN)]
            public string Symbol;

            /// <summary>
            /// Comment e.g. My flag1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = AGLSYM_COMMENT_LEN)]
            public string Comment;

            /// <summary>
            /// Symbol type e.g. BOOL
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = AGLSYM_DTYPE_LEN)]
            public string DataType;

            /// <summary>
            /// Given by PCS7DB_FORMAT_*
            /// </summary>
            public Int32 Format;

            /// <summary>
            /// Datablock number
            /// </summary>
            public UInt16 DBNr;

            /// <summary>
            /// Operand Offset
            /// </summary>
            public UInt16 Offset;

            /// <summary>
            /// Operand BitNr
            /// </summary>
            public UInt16 BitNr;

            /// <summary>
            /// Operand Size in Bytes
            /// </summary>
            public UInt16 Size;
        }

        /// <summary>
        /// Same as <see cref="DATA_DBSYM40"/> but for marshalling only
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DATA_DBSYM40_
        {
            /// <summary>
            /// Absolute operand pictogram e.g. M20.3
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_ABSOP_LEN)]
            public byte[] AbsOpd;

            /// <summary>
            /// Symbol e.g. Struct1.FLAG1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_SYMB_LEN)]
            public byte[] Symbol;

            /// <summary>
            /// Comment e.g. My flag1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_COMMENT_LEN)]
            public byte[] Comment;

            /// <summary>
            /// Symbol type e.g. BOOL
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_DTYPE_LEN)]
            public byte[] DataType;

            /// <summary>
            /// Given by PCS7DB_FORMAT_*
            /// </summary>
            public Int32 Format;

            /// <summary>
            /// Datablock number
            /// </summary>
            public UInt16 DBNr;

            /// <summary>
            /// Operand Offset
            /// </summary>
            public UInt16 Offset;

            /// <summary>
            /// Operand BitNr
            /// </summary>
            public UInt16 BitNr;

            /// <summary>
            /// Operand Size in Bytes
            /// </summary>
            public UInt16 Size;
        }

        #endregion

        #region Declaration types

        /// <summary>
        /// TIA8 MemoryClasses
        /// </summary>
        public enum MemClass
        {
            /// <summary>
            /// Undefined
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Input memory class
            /// </summary>
            IN = 1,
            /// <summary>
            /// Output memory class
            /// </summary>
            OUT = 2,
            /// <summary>
            /// InOut memory class
            /// </summary>
            IN_OUT = 3,
            /// <summary>
            /// Stat memory class
            /// </summary>
            STAT = 4,
            /// <summary>
            /// Temp memory class
            /// </summary>
            TEMP = 5,
            /// <summary>
            /// Return value memory class
            /// </summary>
            RET_VAL = 6,
            /// <summary>
            /// Statin memory class
            /// </summary>
            STAT_IN = 9,
            /// <summary>
            /// StatOut memory class
            /// </summary>
            STAT_OUT = 10,
            /// <summary>
            /// StatInOut memory class
            /// </summary>
            STAT_IN_OUT = 11,
            /// <summary>
            /// StatStat memory class
            /// </summary>
            STAT_STAT = 12
        };

        /// <summary>
        /// TIA8 Data Types
        /// </summary>
        public enum DeclarationDataType
        {
            /// <summary>
            /// None symbol type
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Boolean type
            /// </summary>
            BOOL = 1,
            /// <summary>
            /// Byte type
            /// </summary>
            BYTE = 2,
            /// <summary>
            /// Char type
            /// </summary>
            CHAR = 3,
            /// <summary>
            /// Word type
            /// </summary>
            WORD = 4,
            /// <summary>
            /// Int type
            /// </summary>
            INT = 5,
            /// <summary>
            /// Dword type
            /// </summary>
            DWORD = 6,
            /// <summary>
            /// DInt type
            /// </summary>
            DINT = 7,
            /// <summary>
            /// Real type
            /// </summary>
            REAL = 8,
            /// <summary>
            /// Date type
            /// </summary>
            DATE = 9,
            /// <summary>
            /// TimeofDay type
            /// </summary>
            TIMEOFDAY = 10,
            /// <summary>
            /// Time type
            /// </summary>
            TIME = 11,
            /// <summary>
            /// S5Time type
            /// </summary>
            S5TIME = 12,
            /// <summary>
            /// DateAndTime type
            /// </summary>
            DATEANDTIME = 14,
            /// <summary>
            /// Struct type
            /// </summary>
            STRUCT = 17,
            /// <summary>
            /// Udt type
            /// </summary>
            UDT = 18,
            /// <summary>
            /// String type
            /// </summary>
            STRING = 19,
            /// <summary>
            /// Array type
            /// </summary>
            ARRAY = 16,
            /// <summary>
            /// FB type
            /// </summary>
            FB = 21,
            /// <summary>
            /// SFB type
            /// </summary>
            SFB = 27,
            /// <summary>
            /// Timer type
            /// </summary>
            TIMER = 29,
            /// <summary>
            /// Counter type
            /// </summary>
            COUNTER = 28,
            /// <summary>
            /// FB block type
            /// </summary>
            BLOCKFB = 23,
            /// <summary>
            /// FC block type
            /// </summary>
            BLOCKFC = 24,
            /// <summary>
            /// DB block type
            /// </summary>
            BLOCKDB = 25,
            /// <summary>
            /// SDB block type
            /// </summary>
            BLOCKSDB = 26,
            /// <summary>
            /// Pointer type
            /// </summary>
            POINTER = 20,
            /// <summary>
            /// Any type
            /// </summary>
            ANY = 22,
            /// <summary>
            /// Values 41 and 42 sit outside the AGLSYM_FORMAT_* range. They appear only as
            /// declaration entry types.
            /// </summary>
            EMPTY = 41,
            END_STRUCT = 42
        };

        /// <summary>
        /// TIA8 types of blocks
        /// </summary>
        public enum BlockType
        {
            /// <summary>
            /// -1 marks "no block type". The other values are consecutive from DB = 0, so
            /// reordering these members changes the ints sent to the native side.
            /// </summary>
            Undefined = -1,
            DB = 0,
            FB,
            FC,
            OB,
            UDT,
            SFB,
            SFC
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DATA_DECLARATION
        {
            /// <summary>
            /// Pack=1 with inline fixed-size arrays must match the native declaration record byte
            /// for byte. Every SizeConst here is a length the native side relies on, so changing
            /// one shifts every field after it.
            /// </summary>
            public Int32 Size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_ADDRESS_LEN)]
            public byte[] AddressTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_MEMCLASS_LEN)]
            public byte[] MemoryClassTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_DEPTH_LEN)]
            public byte[] DepthTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_NAME_LEN)]
            public byte[] NameTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_TYPE_LEN)]
            public byte[] TypeTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_INITVAL_LEN)]
            public byte[] InitialValueTxt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_COMMENT_LEN)]
            public byte[] Comment;
            /// <summary>
            /// These Int32 fields follow the text arrays with no padding because of Pack=1.
            /// </summary>
            public Int32 MemoryClass;
            public Int32 Depth;
            public Int32 Type;
            /// <summary>
            /// Always 14 elements on the native side. Converting from DataDeclaration relies on the
            /// managed array matching that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AGLSYM_ADDITIONAL_INFO_LEN)]
            public Int32[] AdditionalInfo;
            public Int32 InitialValueLength;
        }

        #endregion
        /// <summary>
        /// TIA8 Data declaration
        /// </summary>
        public class DataDeclaration
        {
            /// <summary>
            /// Address of the element (e.g. "0.0")
            /// </summary>
            public string AddressTxt { get; set; }
            /// <summary>
            /// The memory class of the element (e.g. In, Out, Temp, ...)
            /// </summary>
            public string MemoryClassTxt { get; set; }
            /// <summary>
            /// A text to present a "tree like" ordering of the found elements
            /// </summary>
            public string DepthTxt { get; set; }
            /// <summary>
            /// The name of this element (e.g. "my_struct")
            /// </summary>
            public string NameTxt { get; set; }
            /// <summary>
            /// The type of this element (e.g. "WORD")
            /// </summary>
            public string TypeTxt { get; set; }
            /// <summary>
            /// The initial value of this element (if any)
            /// </summary>
            public string InitialValueTxt { get; set; }
            /// <summary>
            /// My comment if any
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// The memory class of the element (e.g. In, Out, Temp, ...)
            /// </summary>
            public MemClass MemoryClass { get; set; }
            /// <summary>
            /// Element tree like depth (usefull if nested elements should be printed)
            /// </summary>
            public int Depth { get; set; }
            /// <summary>
            /// The type of this element (e.g. "WORD")
            /// </summary>
            public DeclarationDataType Type { get; set; }
            /// <summary>
            /// Additional Info (CoDeSys only)
            /// </summary>
            public Int32[] AdditionalInfo { get; set; }
            /// <summary>
            /// Variable Length of a String data type (CoDeSys only)
            /// </summary>
            public Int32 InitialValueLength { get; set; }

            /// <summary>
            /// Constructor for <see cref="DataDeclaration"/>
            /// </summary>
            public DataDeclaration()
            {
                // Matches AGLSYM_ADDITIONAL_INFO_LEN (14), so the default instance converts into
                // the fixed-size native array without a length mismatch.
                AdditionalInfo = new int[14];
            }
        };
    }
}
