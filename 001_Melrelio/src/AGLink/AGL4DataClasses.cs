using System;
using System.Collections.Generic;

namespace Melrelio.AGLink
{
  #region Data classes

  /// <summary>
  /// Structur for the data read with <code>ReadDataWords</code> or <code>ReadDataBits</code>.
  /// </summary>
  public struct DataWords
  {
    /// <summary>
    /// Contains the read data words.
    /// </summary>
    public ushort[] Data;
    /// <summary>
    /// Contains the corresponding data block number. -1 indicates <code>MK_FLAG|MK_OB</code>.
    /// </summary>
    public int DBNr;

    /// <summary>
    /// Stores the array reference as given, so the caller and this struct share the same buffer. A
    /// DBNr of -1 marks a flag or OB area rather than a data block.
    /// </summary>
    public DataWords(ushort[] data, int dbnr) {
      Data = data;
      DBNr = dbnr;
    }
  }

  /// <summary>
  /// Structur for the data read with <code>ReadDataBytes</code> or as object
  /// returned by <code>FBGetDiagBufferEx</code>.
  /// </summary>
  public struct DiagBuffer
  {
    /// <summary>
    /// Contains the retrieved data of the read buffer of diagnostic messages.
    /// </summary>
    public byte[] Buffer;
    /// <summary>
    /// Number of diagnostic entries. In difference to the <code>FBGetDiagBufferInfoEx</code>
    /// function this number cannot be higher than 64.
    /// </summary>
    public int Entries;

    /// <summary>
    /// Entries is taken as passed and is not checked against Buffer's length, so a reader must
    /// bound any loop by both values.
    /// </summary>
    public DiagBuffer(byte[]buffer, int entries) {
      Buffer = buffer;
      Entries = entries;
    }
  }

  /// <summary>
  /// Structur for the operation state. Numeric and string values are available.
  /// </summary>
  public struct OpState
  {
    /// <summary>
    /// Contains the numeric state.
    /// </summary>
    public int State;
    /// <summary>
    /// Contains the readable state given as string ("STOP", "START", "RUN", "UNKNOWN")
    /// </summary>
    public string StateText {
      get {
        string erg = "";
        switch (State){
          case 0:
            erg = "STOP";
            break;
          case 1:
            erg = "START";
            break;
          case 2:
            erg = "RUN";
            break;
          default:
            erg = "UNKNOWN";
            break;
        }
        return erg;
      }
    }

    public OpState(int state) { State = state; }

  }

  /// <summary>
  /// Structur for the extended operation state. Numeric and string values are available.
  /// </summary>
  public struct OpStateEx
  {
    /// <summary>
    /// Contains the numeric state.
    /// </summary>
    public int State;
    /// <summary>
    /// Contains the readable state given as string ("STOP UPDATE", "STOP INIT", "STOP INTERNAL", 
    /// "STOP CLEARALL", "UNKOWN", "START COLD", "START WARM", "START RESUME", "RUN SOLO", "RUN RED", 
    /// "HALT", "CONNECTING","UPDATING","DEFECT","SELFTEST","NO POWER")
    /// </summary>
    public string StateText {
      get {
        string erg = "";
        // The cases are not in numeric order; each code 0..15 appears exactly once, so reordering
        // them changes nothing, but a new code must not reuse one of them.
        switch (State) {
          case 10:
            erg = "HALT";
            break;
          case 5:
            erg = "START COLD";
            break;
          case 6:
            erg = "START WARM";
            break;
          case 7:
            erg = "START RESUME";
            break;
          case 8:
            erg = "RUN SOLO";
            break;
          case 9:
            erg = "RUN RED";
            break;
          case 1:
            erg = "STOP UPDATE";
            break;
          case 3:
            erg = "STOP INIT";
            break;
          case 4:
            erg = "STOP INTERNAL";
            break;
          case 2:
            erg = "STOP CLEARALL";
            break;
          case 0:
            erg = "UNKNOWN";
            break;
          case 11:
            erg = "CONNECTING";
            break;
          case 12:
            erg = "UPDATING";
            break;
          case 13:
            erg = "DEFECT";
            break;
          case 14:
            erg = "SELFTEST";
            break;
          case 15:
            erg = "NO POWER";
            break;
          default:
            erg = "UNKNOWN";
            break;
        }
        return erg;
      }
    }

    /// <summary>
    /// State 0 and every value outside 0..15 both yield "UNKNOWN", so the text alone cannot tell an
    /// explicit unknown state from an unmapped code; compare State when that matters.
    /// </summary>
    public OpStateEx(int state) { State = state; }

  }

  /// <summary>
  /// Structur for the diagnostic data given in SZL. See also <code>AGL4.GetDiagSZL</code>.
  /// </summary>
  public struct SzlData
  {
    /// <summary>
    /// Buffer for the retrieved data.
    /// </summary>
    public byte[] Szl;
    /// <summary>
    /// Length of the SZL data.
    /// </summary>
    public int SzlLength;

    /// <summary>
    /// SzlLength is stored separately because the buffer may be larger than the valid data; read
    /// only the first SzlLength bytes of Szl.
    /// </summary>
    public SzlData(byte[] szl, int szlLength) { Szl = szl; SzlLength = szlLength; }
  }

  /// <summary>
  /// Structur for the data block list used in <code>AGL4.GetDBList</code>.
  /// </summary>
  public struct DBList
  {
    /// <summary>
    /// List of the data block numbers.
    /// </summary>
    public ushort[] List;
    /// <summary>
    /// Number of recognized data blocks.
    /// </summary>
    public int Count;
    
    /// <summary>
    /// Count can be less than List.Length when the buffer was sized larger than the number of
    /// blocks found; iterate up to Count.
    /// </summary>
    public DBList(ushort[] dblist, int count) { List = dblist; Count = count; }
  }

  /// <summary>
  /// Structur for the data block arguments (DBNr and DBLen)
  /// </summary>
  public struct DBInfo
  {
    /// <summary>
    /// Number of the data block.
    /// </summary>
    public int DBNr;
    /// <summary>
    /// Length of the data block = number of byte.
    /// </summary>
    public int DBLen;

    public DBInfo(int dbnr, int dblen) { DBNr = dbnr; DBLen = dblen; }
  }

  /// <summary>
  /// Structur to hold the read data and the option handle. Used in <code>BReadDataEx</code>.
  /// </summary>
  public struct OptMix
  {
    /// <summary>
    /// Handle to internal AGLink40 read cache.
    /// </summary>
    public IntPtr Opt;
    /// <summary>
    /// The requested data.
    /// </summary>
    public AGL4.DATA_RW40[] DataRw;

    /// <summary>
    /// The option handle is a native pointer kept alongside the data so a later call can pick up
    /// the same read cache; copying this struct copies only the pointer, not the cache.
    /// </summary>
    public OptMix(AGL4.DATA_RW40[] dataRw, IntPtr opt) { DataRw = dataRw; Opt = opt; }
  }

  /// <summary>
  /// Structur to hold the read data and the option handle. Used in <code>BReadDataEx</code>.
  /// </summary>
  public struct NckOptMix
  {
    /// <summary>
    /// Handle to internal AGLink40 read cache.
    /// </summary>
    public IntPtr Opt;
    /// <summary>
    /// The requested data.
    /// </summary>
    public AGL4.NckDataRW[] DataRw;

    /// <summary>
    /// Same pairing as OptMix, but for NCK read/write entries; the handle is a native pointer and
    /// copies of the struct share it.
    /// </summary>
    public NckOptMix(AGL4.NckDataRW[] dataRw, IntPtr opt) { DataRw = dataRw; Opt = opt; }
  }

  /// <summary>
  /// Structure with all values to restart the asynchronous reading request of data from the server. 
  /// The concept AGLink for .NET uses for asynchronous commands the BeginInvoke/EndInvoke (APM).
  /// </summary>
  public struct BReceiveEx
  {
    /// <summary>
    /// Buffer for returning the requested data. The corresponding destruct <code>BReceiveEna</code> has 
    /// an additional parameter to force a malloc operation
    /// </summary>
    public byte[] Buff;
    /// <summary>
    /// Read/write handle of connection between client and AGLink server.
    /// </summary>
    public int R_ID;
    /// <summary>
    /// Number of used bytes within the buffer.
    /// </summary>
    public int UsedLen;

    /// <summary>
    /// UsedLen, not Buff.Length, marks how much of the buffer holds received data.
    /// </summary>
    public BReceiveEx(byte[] buff, int rid, int usedlen) { Buff = buff; R_ID = rid; UsedLen = usedlen; }
  }

  /// <summary>
  /// Structur to hold the extended informations of the PLC online extension (see <code>AGL4.MLFB_PLC_INFO</code>).
  /// </summary>
  public struct MLFBExData
  {
    public string MLFB;
    public int PLCVer;
    public int PGASVer;

    public MLFBExData(string mlfb, int plcver, int pgasver) { MLFB = mlfb; PLCVer = plcver; PGASVer = pgasver; }
  }

  /// <summary>
  /// Structure to hold the list of blocks in the PLC (see <code>AGL4.GetBlockList</code>).
  /// </summary>
  public struct BlockList
  {
    public int BlockCount;
    public ushort[] Blocks;

    /// <summary>
    /// BlockCount is stored independently of Blocks.Length and is not checked against it.
    /// </summary>
    public BlockList(ushort[] blocks, int blockCount) { BlockCount = blockCount; Blocks = blocks; }
  }


  /// <summary>
  /// Soecial structure for the block/message service retrieving the open messages.
  /// </summary>
  public struct OpenMsg
  {
    public AGL4.S7_OPEN_MSG_STATE[] OpenMsgs;
    public int MsgCount;

    /// <summary>
    /// MsgCount is taken as given; callers should not read past it even if OpenMsgs is longer.
    /// </summary>
    public OpenMsg(AGL4.S7_OPEN_MSG_STATE[] openmsgs, int msgcount) { OpenMsgs = openmsgs; MsgCount = msgcount; }
  }

  /// <summary>
  /// Structur to hold the data for an own prepared archive allocation.
  /// </summary>
  public struct ARData
  {
    /// <summary>
    /// Contains the archive ID given by the server.
    /// </summary>
    public int AR_ID;
    /// <summary>
    /// Contains the previous prepared archive data.
    /// </summary>
    public byte[] Data;

    /// <summary>
    /// Parameter order is data first, then ID, the reverse of the field order.
    /// </summary>
    public ARData(byte[] data, int arid) { AR_ID = arid; Data = data; }
  }

  /// <summary>
  /// Holds the values for a cyclic read.
  /// </summary>
  public struct CyclicRead
  {
    public AGL4.DATA_RW40[] DataRW;
    public int Handle;

    public CyclicRead(AGL4.DATA_RW40[] datarw, int handle) { DataRW = datarw; Handle = handle; }
  }

  /// <summary>
  /// Holds the values for a cyclic read.
  /// </summary>
  public struct NCKCyclicRead
  {
    public AGL4.NckDataRW[] DataRW;
    public int Handle;

    public NCKCyclicRead(AGL4.NckDataRW[] datarw, int handle) { DataRW = datarw; Handle = handle; }
  }

  /// <summary>
  /// Holds the values for a initialization of a short archive.
  /// </summary>
  public struct ARInit
  {
    public AGL4.S7_CHANGE_MSG_STATE[] Msgs;
    public int Handle;

    public ARInit(AGL4.S7_CHANGE_MSG_STATE[] msgs, int handle) { Msgs = msgs; Handle = handle; }
  }

  public struct NCKFileData
  {
    public string Filename;
    public byte[] Buff;
    public int UsedSize;

    /// <summary>
    /// UsedSize gives the valid portion of Buff, which may be larger than the file contents.
    /// </summary>
    public NCKFileData(string filename, byte[] buff, int usedsize) {Filename = filename; Buff = buff; UsedSize = usedsize;}
  }

  public struct AsyncProgress
  {
    public int ActualValue;
    public int MaximumValue;

    /// <summary>
    /// Progress as a pair of counts; no check keeps ActualValue at or below MaximumValue, and a
    /// maximum of 0 must be handled before computing a ratio.
    /// </summary>
    public AsyncProgress(int actual, int maximum) { ActualValue = actual; MaximumValue = maximum; }
  }

  #region private/internal helper classes

  /// <summary>
  /// Private/internal class for the 3 Consumer objects of the AGLink40Event class.
  /// </summary>
  internal class ConsumerData
  {
    /// <summary>
    /// Result variable for retrieving the AGLink asynchronous operations.
    /// </summary>
    public AGL4.RESULT40? Result { get; set; }
    /// <summary>
    /// Progress variable for getting feedback by AGLink during processing
    /// asynchronous operations (only ReadDataEx at the moment).
    /// </summary>
    public AGL4.PROGRESS? Progress { get; set; }
    /// <summary>
    /// Number of the job. Needed by the asynchronous receive callback to
    /// identify the originator.
    /// </summary>
    public int JobNr { get; set; }
    /// <summary>
    /// Retry counter.
    /// </summary>
    public int ProcessRetries { get; set; }
    /// <summary>
    /// Number of associated consumer as single connection.
    /// </summary>
    public int ConnNr { get; set; }
  }

  #endregion

#endregion
}
