using System;

namespace Melrelio.AGLink.AGL4
{
  /// <summary>
  /// Value access descriptor
  /// </summary>
  public class DATA_RW40
  {
    /// <summary>Parameter block range; Parameter block range identifier</summary>
    public ParameterType par_type;
    /// <summary>R_ID (resource number); Starting offset in characters for operations with byte, char, STL and DB expressions and for the operations on string elements, string parts</summary>
    public uint nr_start;
    /// <summary>Repetition factor (1 for operations with byte, char, STL and DB expressions and for the operations on string elements, string parts)</summary>
    public int rep_fact;
    /// <summary>1st KOF for multi-dimensional variables; Starting character index for operations with string characters</summary>
    public uint col_start;
    /// <summary>2nd KOF for multi-dimensional variables; Maximum string character count for operations in the variable string operations</summary>
    public uint col_count;
    /// <summary>3rd KOF for 3-or-more-dimensional variables (1 for 1- or 2-dimensional variables); Maximum number of possible Char result elements</summary>
    public uint col_count2;
    /// <summary>Repetition range; Repetition range identifier</summary>
    public RepRange rep_range;
    /// <summary>Deactivate the address generation for the memory cell (DB STL); Zero</summary>
    public int lib_address;
    /// <summary>The value of a memory reference; Memory reference base value</summary>
    public AddresArea area;
    /// <summary>Data source; System base</summary>
    public SystemType source;
    /// <summary>Value type; Value base</summary>
    public ValueType val_type;
    /// <summary>Array indication; A Boolean 0/non-zero value indicates an array</summary>
    public int array;
    /// <summary>Current string length; Maximum possible number of EADDR gaps</summary>
    public int strAlloc;
    /// <summary>Length of the buff_text buffer; Length of the buff_text buffer</summary>
    public uint symb_buf_len;
    /// <summary>4 for BCD tasks; 0 otherwise</summary>
    public int buf_add_prec;
    /// <summary>Byte array buffer of string type entries</summary>
    public char[] str_val;
    /// <summary>Pointer to a CST buffer for exchanging the ATTR_ACCES_VAL_TEXT_BUFF service; The buffer field is Sign-Magnitude-converted for fixed-point values in the DEFAULT_DOMAIN domain</summary>
    public char[] buff_text;
  }
}
