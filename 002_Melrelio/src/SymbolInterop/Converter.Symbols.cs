/*
 * Converts symbol records and declarations between native structs, which hold text in fixed-size
 * byte arrays, and managed forms that hold strings. Decoding goes through BytesToString, which
 * drops NUL bytes and trims, while encoding goes through StringToFixedBytes, which cuts or
 * zero-pads text to each field's fixed size. All text uses Encoding.Default. The array helpers
 * only loop and hand each element to the per-record converters, and their lengths come from
 * different sides.
 */
using System;
using System.Text;

namespace Melrelio.AGLink
{
  internal static partial class Converter
  {
    /// <summary>
    /// Numeric fields are copied unchanged. Each text field loses its NUL padding and its
    /// surrounding whitespace, so a value sent through ToUnmanaged and back can come out shorter
    /// than it went in.
    /// </summary>
    public static void ToManagedDataSbSym( Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40_ source
                                       , ref Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40 target )
    {
      target.AbsOpd = Converter.BytesToString( source.AbsOpd, System.Text.Encoding.Default );
      target.Size = source.Size;
      target.DataType = Converter.BytesToString( source.DataType, System.Text.Encoding.Default );
      target.DBNr = source.DBNr;
      target.Offset = source.Offset;
      target.BitNr = source.BitNr;
      target.Format = source.Format;
      target.Symbol = Converter.BytesToString( source.Symbol, System.Text.Encoding.Default );
      target.Comment = Converter.BytesToString( source.Comment, System.Text.Encoding.Default );
    }

    /// <summary>
    /// This is the reverse of ToManagedDataSbSym. The byte sizes 40, 16, 256 and 84 set the length of
    /// each native buffer and must match the field sizes of the native layout.
    /// </summary>
    public static void ToUnmanagedDataSbSym( Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40 source
                                         , ref Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40_ target )
    {
      // A null managed string becomes a zero-filled buffer of the given size, not an exception.
      target.AbsOpd = Converter.StringToFixedBytes( source.AbsOpd, 40, System.Text.Encoding.Default );
      target.Size = source.Size;
      target.DataType = Converter.StringToFixedBytes( source.DataType, 16, System.Text.Encoding.Default );
      target.DBNr = source.DBNr;
      target.Offset = source.Offset;
      target.BitNr = source.BitNr;
      target.Format = source.Format;
      target.Symbol = Converter.StringToFixedBytes( source.Symbol, 256, System.Text.Encoding.Default );
      target.Comment = Converter.StringToFixedBytes( source.Comment, 84, System.Text.Encoding.Default );
    }

    /// <summary>
    /// The loop runs over the source's length, so target must hold at least that many entries, or
    /// indexing throws.
    /// </summary>
    public static void ToDataDeclarations( Melrelio.Symbolik.AGL4Sym.DATA_DECLARATION[] source
                                         , ref Melrelio.Symbolik.AGL4Sym.DataDeclaration[] target )
    {
      for( int index = 0; index < source.Length; index++ )
      {
        Converter.ToManagedDataDeclaration( source[index], ref target[index] );
      }
    }

    /// <summary>
    /// The integer Type and MemoryClass are cast to their enums without a range check, so a native
    /// value with no named member still passes through.
    /// </summary>
    public static void ToManagedDataDeclaration( Melrelio.Symbolik.AGL4Sym.DATA_DECLARATION source
                                          , ref Melrelio.Symbolik.AGL4Sym.DataDeclaration target )
    {
      target.NameTxt = Converter.BytesToString( source.NameTxt, System.Text.Encoding.Default );
      target.AddressTxt = Converter.BytesToString( source.AddressTxt, System.Text.Encoding.Default );
      target.TypeTxt = Converter.BytesToString( source.TypeTxt, System.Text.Encoding.Default );
      target.DepthTxt = Converter.BytesToString( source.DepthTxt, System.Text.Encoding.Default );
      target.InitialValueLength = source.InitialValueLength;
      target.InitialValueTxt = Converter.BytesToString( source.InitialValueTxt, System.Text.Encoding.Default );
      target.Type = (Melrelio.Symbolik.AGL4Sym.DeclarationDataType)source.Type;
      target.MemoryClass = (Melrelio.Symbolik.AGL4Sym.MemClass)source.MemoryClass;
      target.MemoryClassTxt = Converter.BytesToString( source.MemoryClassTxt, System.Text.Encoding.Default );
      target.Comment = Converter.BytesToString( source.Comment, System.Text.Encoding.Default );
      target.Depth = source.Depth;
      // The loop runs over the source's length, and target.AdditionalInfo is not allocated here.
      // It must already exist and hold at least that many entries.
      for( int index = 0; index < source.AdditionalInfo.Length; index++ )
      {
        target.AdditionalInfo[index] = source.AdditionalInfo[index];
      }
    }

    /// <summary>
    /// The loop runs over target's length, so source must be an object array with at least that
    /// many elements. Each element must be a DataDeclaration, or the cast below throws.
    /// </summary>
    public static void ToNativeDeclarations( object source
                                           , ref Melrelio.Symbolik.AGL4Sym.DATA_DECLARATION[] target )
    {
      for( int index = 0; index < target.Length; index++ )
      {
        Converter.ToUnmanagedDataDeclaration( (Melrelio.Symbolik.AGL4Sym.DataDeclaration)((object[])source)[index], ref target[index] );
      }
    }

    /// <summary>
    /// This is the reverse of ToManagedDataDeclaration.
    /// </summary>
    public static void ToUnmanagedDataDeclaration( Melrelio.Symbolik.AGL4Sym.DataDeclaration source
                                            , ref Melrelio.Symbolik.AGL4Sym.DATA_DECLARATION target )
    {
      // The struct's own marshalled byte size is written into its Size field before the text
      // fields are filled.
      target.Size = System.Runtime.InteropServices.Marshal.SizeOf( (object)target );
      target.NameTxt = Converter.StringToFixedBytes( source.NameTxt, 32, System.Text.Encoding.Default );
      target.AddressTxt = Converter.StringToFixedBytes( source.AddressTxt, 12, System.Text.Encoding.Default );
      target.TypeTxt = Converter.StringToFixedBytes( source.TypeTxt, 96, System.Text.Encoding.Default );
      target.DepthTxt = Converter.StringToFixedBytes( source.DepthTxt, 12, System.Text.Encoding.Default );
      target.InitialValueLength = source.InitialValueLength;
      target.InitialValueTxt = Converter.StringToFixedBytes( source.InitialValueTxt, 32, System.Text.Encoding.Default );
      target.Type = (int)source.Type;
      target.MemoryClass = (int)source.MemoryClass;
      target.MemoryClassTxt = Converter.StringToFixedBytes( source.MemoryClassTxt, 16, System.Text.Encoding.Default );
      target.Comment = Converter.StringToFixedBytes( source.Comment, 84, System.Text.Encoding.Default );
      target.Depth = source.Depth;
      // A fresh 14-element array replaces any existing one, so a source AdditionalInfo longer than
      // 14 makes the loop below throw.
      target.AdditionalInfo = new int[14];
      for( int index = 0; index < source.AdditionalInfo.Length; index++ )
      {
        target.AdditionalInfo[index] = source.AdditionalInfo[index];
      }
    }

    /// <summary>
    /// Every NUL is removed, embedded ones included, and then whitespace is trimmed. With a
    /// single-byte encoding, the bytes 'A','B',0,0 give "AB" and 'A',0,'B' gives "AB" too.
    /// </summary>
    public static string BytesToString( byte[] bytes
                                      , Encoding encoding )
    {
      return encoding.GetString( bytes, 0, bytes.Length ).Replace( "\0", "" )
                                                                                                 .Trim();
    }

    /// <summary>
    /// No padding or truncation is done, so the result's length depends on the text and the
    /// encoding.
    /// </summary>
    public static byte[] ToBytes( string text
                                      , Encoding encoding )
    {
      return encoding.GetBytes( text );
    }

    /// <summary>
    /// The result is always exactly size bytes, with zero padding after the encoded text. No byte
    /// is kept back for a terminator, so a text that fills all size bytes has no trailing NUL.
    /// </summary>
    public static byte[] StringToFixedBytes( string text
                                           , int size
                                           , Encoding encoding )
    {
      byte[] result;
      int length;
      if( text == null )
      {
        result = new byte[size];
        return result;
      }
      // A text longer than size is cut to its first size characters, and then shortened further
      // until its encoded bytes fit in size.
      if( text.Length > size )
      {
        length = size;
      }
      else
      {
        length = text.Length;
      }
      // The character count drops one at a time until the encoded prefix fits, so no character is
      // ever written in part. Example with two bytes per character, text "ABCDE" and size 3: the
      // count starts at 3 (6 bytes), then drops to 2 (4 bytes) and to 1 (2 bytes), so only "A" is
      // written. If not even one character fits, the count reaches 0 and the buffer stays all
      // zero.
      while( length > 0 && encoding.GetByteCount( text.Substring( 0, length ) ) > size )
      {
        length--;
      }
      result = new byte[size];
      if( text != null )
      {
        encoding.GetBytes( text, 0, length, result, 0 );
      }
      return result;
    }
  }
}
