using System;
using System.Text;

namespace SymbolInterop
{
  internal abstract class SymbolMarshaler
  {
    /// <summary>
    /// Copies one native data-block symbol into its managed form. Every text field is decoded with
    /// the system ANSI code page (Encoding.Default), so text only reads back as written when both
    /// sides use the same code page.
    /// </summary>
    public static void FillDbSymbolData( Melrelio.Symbolik.AGL4Sym.NativeDbSymbol source
                                       , ref Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40 target )
    {
      // Decoding drops every NUL byte and trims the result, so a zero-padded buffer gives just its
      // text. For example, "DB1.DBX0.0" padded with zeros to 40 bytes becomes "DB1.DBX0.0".
      target.AbsOpd = SymbolMarshaler.BytesToString( source.HeSDa1XCBZx, System.Text.Encoding.Default );
      target.Size = source.G7uDazRtSAF;
      target.DataType = SymbolMarshaler.BytesToString( source.lbqDaHimYVL, System.Text.Encoding.Default );
      target.DBNr = source.bwQDa89j3aZ;
      target.Offset = source.TjyDaRecBWC;
      target.BitNr = source.GH5DaNKrS1e;
      target.Format = source.arBDab0Mn0W;
      target.Symbol = SymbolMarshaler.BytesToString( source.lDvDaVmde2f, System.Text.Encoding.Default );
      target.Comment = SymbolMarshaler.BytesToString( source.XfwDaEuxec5, System.Text.Encoding.Default );
    }

    /// <summary>
    /// This is the reverse of FillDbSymbolData. The byte sizes 40, 16, 256 and 84 set the length of
    /// each native buffer and must match the field sizes of the native layout.
    /// </summary>
    public static void FillNativeDbSymbol( Melrelio.Symbolik.AGL4Sym.DATA_DBSYM40 source
                                         , ref Melrelio.Symbolik.AGL4Sym.NativeDbSymbol target )
    {
      // A null string becomes an all-zero buffer of the full size. It is never left as a null
      // array.
      target.HeSDa1XCBZx = SymbolMarshaler.StringToFixedBytes( source.AbsOpd, 40, System.Text.Encoding.Default );
      target.G7uDazRtSAF = source.Size;
      target.lbqDaHimYVL = SymbolMarshaler.StringToFixedBytes( source.DataType, 16, System.Text.Encoding.Default );
      target.bwQDa89j3aZ = source.DBNr;
      target.TjyDaRecBWC = source.Offset;
      target.GH5DaNKrS1e = source.BitNr;
      target.arBDab0Mn0W = source.Format;
      target.lDvDaVmde2f = SymbolMarshaler.StringToFixedBytes( source.Symbol, 256, System.Text.Encoding.Default );
      target.XfwDaEuxec5 = SymbolMarshaler.StringToFixedBytes( source.Comment, 84, System.Text.Encoding.Default );
    }

    /// <summary>
    /// The source must be a NativeDataDeclaration array. The loop runs over the source's length, so
    /// target must hold at least that many entries, or indexing throws.
    /// </summary>
    public static void ToDataDeclarations( object source
                                         , ref Melrelio.Symbolik.AGL4Sym.DataDeclaration[] target )
    {
      for( int index = 0; index < ((Array)source).Length; index++ )
      {
        SymbolMarshaler.FillDataDeclaration( ((Melrelio.Symbolik.AGL4Sym.NativeDataDeclaration[])source)[index], ref target[index] );
      }
    }

    /// <summary>
    /// Copies one native declaration into its managed form. The two int casts depend on the numeric
    /// values of DeclarationDataType and MemClass matching the native codes.
    /// </summary>
    public static void FillDataDeclaration( Melrelio.Symbolik.AGL4Sym.NativeDataDeclaration source
                                          , ref Melrelio.Symbolik.AGL4Sym.DataDeclaration target )
    {
      target.NameTxt = SymbolMarshaler.BytesToString( source.qUlDBsimmCn, System.Text.Encoding.Default );
      target.AddressTxt = SymbolMarshaler.BytesToString( source.U6gDB6UNMpq, System.Text.Encoding.Default );
      target.TypeTxt = SymbolMarshaler.BytesToString( source.gqqDBhcCgFt, System.Text.Encoding.Default );
      target.DepthTxt = SymbolMarshaler.BytesToString( source.TcGDBqev8g0, System.Text.Encoding.Default );
      target.InitialValueLength = source.nd0DBFSt4Xi;
      target.InitialValueTxt = SymbolMarshaler.BytesToString( source.isDDBLnTLH4, System.Text.Encoding.Default );
      target.Type = (Melrelio.Symbolik.AGL4Sym.DeclarationDataType)source.eZfDBa6pejy;
      target.MemoryClass = (Melrelio.Symbolik.AGL4Sym.MemClass)source.F9EDBPr73sW;
      target.MemoryClassTxt = SymbolMarshaler.BytesToString( source.AuMDBpLGGTq, System.Text.Encoding.Default );
      target.Comment = SymbolMarshaler.BytesToString( source.SVPDBJaEoMf, System.Text.Encoding.Default );
      target.Depth = source.wXRDBujRTEq;
      // The copy runs over the native array's length. target.AdditionalInfo must already be
      // allocated with at least that many elements, because it is written here and never created.
      for( int index = 0; index < source.vlJDBBJAZXf.Length; index++ )
      {
        target.AdditionalInfo[index] = source.vlJDBBJAZXf[index];
      }
    }

    /// <summary>
    /// The loop runs over target's length, so source must be an object array with at least that
    /// many elements. Each element must be a DataDeclaration, or the cast in FillNativeDeclaration
    /// throws.
    /// </summary>
    public static void ToNativeDeclarations( object source
                                           , ref Melrelio.Symbolik.AGL4Sym.NativeDataDeclaration[] target )
    {
      for( int index = 0; index < target.Length; index++ )
      {
        SymbolMarshaler.FillNativeDeclaration( ((object[])source)[index], ref target[index] );
      }
    }

    /// <summary>
    /// The source is passed as object and cast to DataDeclaration on every access, so a source of
    /// any other type throws InvalidCastException.
    /// </summary>
    public static void FillNativeDeclaration( object source
                                            , ref Melrelio.Symbolik.AGL4Sym.NativeDataDeclaration target )
    {
      // The size field gets the marshalled size of the whole struct. The value is taken by boxing
      // target, so it reflects the struct layout, not the data held in it.
      target.kgpDBGAEC3A = System.Runtime.InteropServices.Marshal.SizeOf( (object)target );
      target.qUlDBsimmCn = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).NameTxt, 32, System.Text.Encoding.Default );
      target.U6gDB6UNMpq = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).AddressTxt, 12, System.Text.Encoding.Default );
      target.gqqDBhcCgFt = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).TypeTxt, 96, System.Text.Encoding.Default );
      target.TcGDBqev8g0 = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).DepthTxt, 12, System.Text.Encoding.Default );
      target.nd0DBFSt4Xi = ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).InitialValueLength;
      target.isDDBLnTLH4 = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).InitialValueTxt, 32, System.Text.Encoding.Default );
      target.eZfDBa6pejy = (int)((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).Type;
      target.F9EDBPr73sW = (int)((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).MemoryClass;
      target.AuMDBpLGGTq = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).MemoryClassTxt, 16, System.Text.Encoding.Default );
      target.SVPDBJaEoMf = SymbolMarshaler.StringToFixedBytes( ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).Comment, 84, System.Text.Encoding.Default );
      target.wXRDBujRTEq = ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).Depth;
      // A new 14-element array is allocated on every call. An AdditionalInfo longer than 14 throws
      // IndexOutOfRangeException in the loop below, and a shorter one leaves the remaining
      // elements zero.
      target.vlJDBBJAZXf = new int[14];
      for( int index = 0; index < ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).AdditionalInfo.Length; index++ )
      {
        target.vlJDBBJAZXf[index] = ((Melrelio.Symbolik.AGL4Sym.DataDeclaration)source).AdditionalInfo[index];
      }
    }

    /// <summary>
    /// The whole buffer is decoded, not just up to the first NUL. NULs inside the text are removed
    /// as well, and leading and trailing whitespace is lost, so spaces at either end do not survive
    /// a round trip.
    /// </summary>
    public static string BytesToString( object bytes
                                      , object encoding )
    {
      return ((System.Text.Encoding)encoding).GetString( (byte[])bytes, 0, ((Array)bytes).Length ).Replace( "\0", "" )
                                                                                                 .Trim();
    }

    public static byte[] StringToBytes( object text
                                      , object encoding )
    {
      return ((System.Text.Encoding)encoding).GetBytes( (string)text );
    }

    /// <summary>
    /// Always returns exactly size bytes, with any bytes after the encoded text left zero. For
    /// example, "ABC" with size 16 gives those 3 encoded characters followed by 13 zero bytes.
    /// </summary>
    public static byte[] StringToFixedBytes( object text
                                           , int size
                                           , object encoding )
    {
      byte[] result;
      int length;
      if( text == null )
      {
        result = new byte[size];
        return result;
      }
      // The limit counts characters, not bytes. A text longer than size is cut to its first size
      // characters.
      if( ((string)text).Length > size )
      {
        length = size;
      }
      else
      {
        length = ((string)text).Length;
      }
      result = new byte[size];
      if( text != null )
      {
        ((System.Text.Encoding)encoding).GetBytes( (string)text, 0, length, result, 0 );
      }
      return result;
    }
  }
}
