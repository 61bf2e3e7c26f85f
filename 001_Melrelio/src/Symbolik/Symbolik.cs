using System;
using System.Collections.Generic;
using Melrelio.AGLink;

namespace Melrelio.Symbolik
{
  /// <summary>
  /// Public class to access data block symbols including all their properties.
  /// </summary>
  public class DBSymbol: IComparable
  {
    #region private vars
    /// <summary>
    /// Backing field that the DataRW getter overwrites on every access; it holds only the last
    /// generated value.
    /// </summary>
    AGL4.DATA_RW40 m_DataRW;
    #endregion

    #region public properties

    /// <summary>
    /// Contains the name of the symbol.
    /// </summary>
    public string Symbolname { get; private set; }

    /// <summary>
    /// Contains the absolute address description of the symbol.
    /// </summary>
    public string AbsOpd { get; private set; }

    /// <summary>
    /// Contains the comment of the symbol.
    /// </summary>
    public string Comment { get; private set; }

    /// <summary>
    /// Contains the extended comment of the symbol (if available).
    /// </summary>
    public string ExComment { get; private set; }

    /// <summary>
    /// Contains the format of the data as defined in the DataFormats object.
    /// </summary>
    public int Format { get; private set; }

    /// <summary>
    /// Contains a bit number (0-7) if the symbol refers to a bit, else 0.
    /// </summary>
    public ushort BitNr { get; private set; }

    /// <summary>
    /// Contains the datatype of the symbol (e.g.: "BOOL").
    /// </summary>
    public string DataType { get; private set; }

    /// <summary>
    /// Contains the data block number which includes the symbol.
    /// </summary>
    public ushort DBNr { get; private set; }

    /// <summary>
    /// Contains the offset within the data block of the symbol.
    /// </summary>
    public ushort Offset { get; private set; }

    /// <summary>
    /// Contains the size of the symbol given in number of byte.
    /// </summary>
    public ushort Size { get; private set; }

    /// <summary>
    /// Returns a combined AGL4.DATA_RW40 structure, which could be used immediately with BReadData
    /// or BWriteData
    /// </summary>
    public Melrelio.AGLink.AGL4.DATA_RW40 DataRW {
      // Each read rebuilds the structure through the native lookup and may also change Format as a
      // side effect, so avoid reading it in tight loops or from several threads at once.
      get {
        // Initialize (generate) DataRW
        m_DataRW = new Melrelio.AGLink.AGL4.DATA_RW40();

        // format has to be a reference, so make a local copy of the property
        int tmpFormat = Format;

        // Calculate DataRW as combination of symbolic information to the timesaving variant
        // using AbsOpd
        AGL4Sym.GetReadMixFromText(PrjHandle, AbsOpd, ref m_DataRW, ref tmpFormat);

        // fill Format
        Format = tmpFormat;

        // return genereated reference
        return m_DataRW;
      }
    }

    /// <summary>
    /// Contains a handle to the internal object used by the underlying AGLink DLLs.
    /// </summary>
    public int PrjHandle { get; internal set; }

    #endregion

    /// <summary>
    /// Constructor without extended comment.
    /// </summary>
    /// <param name="symbol">Name of the symbol.</param>
    /// <param name="comment">Comment of the symbol.</param>
    /// <param name="format">Format of the data as defined in the DataFormats object.</param>
    /// <param name="bitNr">Bit number if symbol refers to a bit, else 
    /// supply a 0</param>
    /// <param name="dataType">Datatype of the symbol (e.g.: "BOOL").</param>
    /// <param name="dbnr">Data block number which includes the symbol.</param>
    /// <param name="offset">Offset within the data block of the symbol.</param>
    /// <param name="size">Size of the symbol given in number of byte.</param>
    /// <param name="absOpd">Absolute address description of the symbol.</param>
    /// <param name="prjHandle">A handle to the underlying Symboltable.</param>
    public DBSymbol(string absOpd, string symbol, string comment, int format,
      ushort bitNr, string dataType, ushort dbnr, ushort offset, ushort size, int prjHandle) {
      // ExComment is set to an empty string rather than left null so callers can use it without a
      // null check.
      AbsOpd = absOpd;
      Symbolname = symbol;
      Comment = comment;
      ExComment = "";
      Format = format;
      BitNr = bitNr;
      DataType = dataType;
      DBNr = dbnr;
      Offset = offset;
      Size = size;
      PrjHandle = prjHandle;
    }
    /// <summary>
    /// Constructor with extended comment.
    /// </summary>
    /// <param name="symbol">Name of the symbol.</param>
    /// <param name="comment">Comment of the symbol.</param>
    /// <param name="exComment">Extended comment of the symbol (if available).</param>
    /// <param name="format">Format of the data as defined in the DataFormats object.</param>
    /// <param name="bitNr">Bit number if symbol refers to a bit, else 
    /// supply a 0</param>
    /// <param name="dataType">Datatype of the symbol (e.g.: "BOOL").</param>
    /// <param name="dbnr">Data block number which includes the symbol.</param>
    /// <param name="offset">Offset within the data block of the symbol.</param>
    /// <param name="size">Size of the symbol given in number of byte.</param>
    /// <param name="absOpd">Absolute address description of the symbol.</param>
    /// <param name="prjHandle">A handle to the underlying Symboltable.</param>
    public DBSymbol(string absOpd, string symbol, string comment, string exComment,
      int format, ushort bitNr, string dataType, ushort dbnr, ushort offset, ushort size,
      int prjHandle) {
      AbsOpd = absOpd;
      Symbolname = symbol;
      Comment = comment;
      ExComment = exComment;
      Format = format;
      BitNr = bitNr;
      DataType = dataType;
      DBNr = dbnr;
      Offset = offset;
      Size = size;
      PrjHandle = prjHandle;
    }
    /// <summary>
    /// Constructor without extended comment, simplified by using a structure.
    /// </summary>
    /// <param name="data">The <code>AGLink.AGL4Sym.DATA_DBSYM40</code> structur.</param>
    /// <param name="prjHandle">A handle to the underlying Symboltable.</param>
    public DBSymbol(AGL4Sym.DATA_DBSYM40 data, int prjHandle)
      : this(data.AbsOpd, data.Symbol, data.Comment, data.Format, data.BitNr,
        data.DataType, data.DBNr, data.Offset, data.Size, prjHandle) {
    }
    /// <summary>
    /// Constructor with extended comment, simplified by using a structure.
    /// </summary>
    /// <param name="data">The <code>AGLink.AGL4Sym.DATA_DBSYM40</code> structur.</param>
    /// <param name="exComment">Extended comment of the symbol (if available).</param>
    /// <param name="prjHandle">A handle to the underlying Symboltable.</param>
    public DBSymbol(AGL4Sym.DATA_DBSYM40 data, string exComment, int prjHandle):
      this(data.AbsOpd, data.Symbol, data.Comment, exComment, data.Format, data.BitNr, 
        data.DataType, data.DBNr, data.Offset, data.Size, prjHandle) {
    }
    /// <summary>
    /// Merely for internal use.
    /// </summary>
    internal void Closing() {
      // Marks the symbol as detached from its symbol table; -1 makes later native calls through
      // this handle fail instead of using a stale project.
      PrjHandle = -1;
    }

    #region IComparable Members
    /// <summary>
    /// Implements the IComparable interface e.g. to enable the list sorting.
    /// </summary>
    /// <param name="obj">Object to compare with.</param>
    /// <returns></returns>
    public int CompareTo(object obj) {
      // Throws InvalidCastException for a non-DBSymbol argument and NullReferenceException for
      // null; the sort is ordinal-by-culture on Symbolname, per string.CompareTo.
      DBSymbol t = (DBSymbol)obj;
      return Symbolname.CompareTo(t.Symbolname);
    }
    
    #endregion
  }

  /// <summary>
  /// Public class to access data blocks including all symbols of this block.
  /// </summary>
  public class DB: IComparable 
  {
    #region public properties
    /// <summary>
    /// Contains the data block number.
    /// </summary>
    public int DBNr { get; private set; }

    /// <summary>
    /// Contains a list of all symbols which are defined within this block
    /// </summary>
    public List<DBSymbol> DBSymbole { get; private set; }

    /// <summary>
    /// Contains the number of the symbols defined within this block.
    /// </summary>
    public int DBSymbolCount { get; private set; }

    /// <summary>
    /// Returns the DBSymbol with the corresponding name
    /// </summary>
    public DBSymbol this[string name] {
      get {
        return getDBSymbol(name);
      }
    }

    /// <summary>
    /// Contains a handle to the internal object used by the underlying AGLink DLLs.
    /// </summary>
    public int PrjHandle { get; internal set; }

    /// <summary>
    /// Contains the block type of its address dependency given in the assigment list
    /// </summary>
    public AGL4Sym.BlockType DependencyBlockType { get; private set; }

    /// <summary>
    /// Contains the block number of its address dependency given in the assigment list
    /// </summary>
    public int DependencyBlockNumber { get; private set; }
    #endregion

    /// <summary>
    /// The dependency fields start as Undefined and -1 until loadDbDependency succeeds. The symbol
    /// count comes from the native table here, while DBSymbole stays empty until a load call fills
    /// it.
    /// </summary>
    public DB(int dbnr, int prjHandle) {
      DependencyBlockType = AGL4Sym.BlockType.Undefined;
      DependencyBlockNumber = -1;
      DBNr = dbnr;
      PrjHandle = prjHandle;
      DBSymbole = new List<DBSymbol>();
      int tmpSymboleCount = 0;
      // The return code is ignored; on failure the count stays 0.
      AGL4Sym.GetDbSymbolCount(prjHandle, DBNr, ref tmpSymboleCount);
      DBSymbolCount = tmpSymboleCount;
    }
    /// <summary>
    /// Loads all symbols of the block to the symbollist.
    /// </summary>
    /// <returns>AGL40 state value (e.g.: 0 means OK)</returns>
    public int loadDBSymbols() {
      // Error return value of underlying DLL.
      int erg = -1;
      // Clear previously loaded symbollist.
      if(DBSymbole.Count > 0)
        DBSymbole.Clear();
      // Create an empty "ulta" structur.
      AGL4Sym.DATA_DBSYM40 tmpDBSym = new AGL4Sym.DATA_DBSYM40();
      // Find the first symbol in this DB (no filter is given by an empty string).
      erg = AGL4Sym.FindFirstDbSymbolEx(PrjHandle, DBNr, ref tmpDBSym,  "");
      // If error occurs don't add the symbol to DBSymbols
      if(erg==0) {
        string firstExc="";
        AGL4Sym.GetDbSymbolExComment(PrjHandle, ref firstExc);
        DBSymbole.Add(new DBSymbol(tmpDBSym, firstExc, PrjHandle));
        // Get all other symbols.
        while((erg=AGL4Sym.FindNextDbSymbolEx(PrjHandle, ref tmpDBSym))>=0) {
          // Reset per iteration so a failed lookup leaves an empty comment instead of the previous
          // symbol's text.
          string exc="";
          // get extended comment of the symbol
          AGL4Sym.GetDbSymbolExComment(PrjHandle, ref exc);
          // Add the symbol with extended comment (empty if not avail).
          DBSymbole.Add(new DBSymbol(tmpDBSym, exc, PrjHandle));
        }
        // Close, if last symbol wasn't found previously.
        if(erg!=-524280) erg = AGL4Sym.FindCloseDbSymbol(PrjHandle);
      }
      // After a load, DBSymbolCount reflects the loaded list, not the native count read in the
      // constructor; on a failed first lookup it becomes 0.
      DBSymbolCount = DBSymbole.Count;
      return erg;
    }

    /// <summary>
    /// Loads a filtered list of symbols of the block to the symbollist.
    /// </summary>
    /// <param name="filter">String containing the wanted filter.</param>
    /// <returns>AGL40 state value (e.g.: 0 means OK)</returns>
    public int loadFilteredDBSymbols(string filter) {
      // Error return value of underlying DLL.
      int erg=-1;
      // Clear previously loaded symbollist.
      if(DBSymbole.Count>0)
        DBSymbole.Clear();
      // Create an empty "ulta" structur.
      AGL4Sym.DATA_DBSYM40 tmpDBSym = new AGL4Sym.DATA_DBSYM40();
      // Find the first symbol in this DB with given filter expression.
      erg = AGL4Sym.FindFirstDbSymbolEx(PrjHandle, DBNr, ref tmpDBSym,  filter);
      // if error occurs don't add the symbol to DBSymbols
      if(erg==0) {
        // In the filtered load no extended comments are fetched, so every symbol here has an empty
        // ExComment.
        DBSymbole.Add(new DBSymbol(tmpDBSym, PrjHandle));
        // Get all other symbols corresponding to the given filter expression.
        while((erg=AGL4Sym.FindNextDbSymbolEx(PrjHandle, ref tmpDBSym))>=0) {
          // Add symbol.
          DBSymbole.Add(new DBSymbol(tmpDBSym, PrjHandle));
        }
        // Close, if last symbol wasn't found previously.
        if(erg!=-524280) erg = AGL4Sym.FindCloseDbSymbol(PrjHandle);
      }
      // With a filter, DBSymbolCount becomes the number of matches, not the number of symbols in
      // the block.
      DBSymbolCount = DBSymbole.Count;
      return erg;
    }
    /// <summary>
    /// Returns the DBSymbol corresponding to the given symbol name.
    /// If the given symbol could not be found null will returned.
    /// </summary>
    /// <param name="name">Name of symbol in properly case.</param>
    /// <returns></returns>
    public DBSymbol getDBSymbol(string name) {
      // Linear search with case-sensitive ordinal equality; the first match wins if names repeat,
      // and null comes back when nothing matches or the list was never loaded.
      DBSymbol erg = null;
      foreach(DBSymbol dbsym in DBSymbole) {
        if(dbsym.Symbolname == name) {
          erg = dbsym;
          break;
        }
      }
      return erg;
    }
    /// <summary>
    /// Loads the block dependency value from assigment list
    /// </summary>
    /// <returns>AGL40 state value (e.g.: 0 means OK)</returns>
    public int loadDbDependency() {
      AGL4Sym.BlockType tmpType = AGL4Sym.BlockType.Undefined;
      int tmpNr = -1;
      // The properties are updated only when the call returns 0, so a failed call keeps the
      // previous values.
      int erg = AGL4Sym.GetDbDependency(PrjHandle, DBNr, ref tmpType, ref tmpNr);
      if(erg == 0) {
        DependencyBlockType = tmpType;
        DependencyBlockNumber = tmpNr;
      }
      return erg;
    }
    /// <summary>
    /// Merely for internal use.
    /// </summary>
    internal void Closing() {
      // Invalidates the block's handle; the symbols already loaded keep their own PrjHandle and
      // are not changed here.
      PrjHandle = -1;
    }
    #region IComparable Members
    /// <summary>
    /// Implements the IComparable interface e.g. to enable the list sorting.
    /// </summary>
    /// <param name="obj">Object to compare with.</param>
    /// <returns></returns>
    public int CompareTo(object obj) {
      // Orders blocks by number; a non-DB argument throws on the cast.
      DB t = (DB)obj;
      return DBNr.CompareTo(t.DBNr);
    }
    #endregion
  }
}
