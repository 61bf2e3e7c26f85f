using System;
using System.Collections.Generic;
using Melrelio.AGLink;
using ClientCore;
using Contracts;

namespace AGLinkAsyncClient
{
    /// <summary>
    /// Abstracte klasse voor alle services vanuit het AGL4DotNET object.
    /// </summary>
    internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
    {
        #region IAGLink4 Members

        #region Speciale functions

        #region DB functions

        /// <summary>
        /// Retourneert de volledige lijst met datablok nummers.
        /// </summary>
        /// <param name="numberDB">numberDB bevat het aantal DB nummers dat in l is geplaatst
        /// </param>
        /// <param name="l">retourneert een lijst met data block nummers
        /// </param>
        /// <param name="maxLen">Aantal elementenin l
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDBList(ref int numberDB, ushort[] l, int maxLen)
        {
            // Every wrapper follows the same order: call the library, log, then return the raw
            // code. The code is never turned into an exception, so the caller must check it.
            int RetVal;

            // Only this call passes no timeout to the library, so it has no overload taking
            // timeoutMs. Its second log argument is maxLen where every other method passes
            // timeoutMs. The caller allocates l, and numberDB comes back by ref with how many
            // entries were filled.
            RetVal = AGL4.ReadDBList(((ConnectionHandle)connectionHandle).ConnNr, ref numberDB, l, maxLen);
            // Logging always comes after the call, so the record carries the real return code. A
            // failure code is logged the same way as success.
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadDBList, true), maxLen);
            return RetVal;
        }

        /// <summary>
        /// Retourneert het aantal bytes van het opgegeven Datablok.
        /// </summary>
        /// <param name="DB">nummer van het gewenste Datablok
        /// </param>
        /// <param name="length">Parameter om de grootte van het Datablok te retourneren.
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDBLen(int DB, out int length)
        {
            // this.Timeout is read when the call is made. Changing the property therefore affects
            // later calls that use this overload.
            return ReadDBLen(DB, out length, this.Timeout);
        }


        /// <summary>
        /// Retourneert het aantal bytes van het opgegeven Datablok.
        /// </summary>
        /// <param name="DB">nummer van het gewenste Datablok
        /// </param>
        /// <param name="length">Parameter om de grootte van het Datablok te retourneren.
        /// </param>
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDBLen(int DB, out int length, int timeoutMs)
        {
            int RetVal;

            // The cast of connectionHandle to ConnectionHandle is done again on every call. It
            // throws if the handle holds another type, and no library call or log entry happens
            // then.
            RetVal = AGL4.ReadDBLen(((ConnectionHandle)connectionHandle).ConnNr, DB, out length, timeoutMs);
            // The timeout used for the call is also passed to the log, so each entry shows the
            // time budget that call had.
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadDBLen, true), timeoutMs);
            return RetVal;
        }

        #endregion

        #region Block functions

        /// <summary>
        /// Retourneert het aantal ingeladen PLC OBs en DBs. Het aantal
        /// SDBs wordt ook geretourneerd.
        /// </summary>
        /// <param name="blockCount">Struct waarin de informatie wordt geretourneerd
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadAllBlockCount(ref AGL4.ALL_BLOCK_COUNT blockCount)
        {
            // This uses the instance default timeout and otherwise does the same as the overload
            // that takes timeoutMs.
            return ReadAllBlockCount(ref blockCount, this.Timeout);
        }

        /// <summary>
        /// Retourneert het aantal ingeladen PLC OBs en DBs. Het aantal
        /// SDBs wordt ook geretourneerd.
        /// </summary>
        /// <param name="blockCount">Struct waarin de informatie wordt geretourneerd
        /// </param>
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadAllBlockCount(ref AGL4.ALL_BLOCK_COUNT blockCount, int timeoutMs)
        {
            int RetVal;

            // blockCount is passed by ref. Whatever the library writes back is what the caller
            // sees, with no check here on the return code.
            RetVal = AGL4.ReadAllBlockCount(((ConnectionHandle)connectionHandle).ConnNr, ref blockCount, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadAllBlockCount, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Retourneert het aantal ingeladen blokken van een bepaald blok type.
        /// </summary>
        /// <param name="blockType">Blok type waarvan het aantal moet worden opgevraagd.
        /// </param>
        /// <param name="blockCount">Retourneert het aantal.
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockCount(int blockType, out int blockCount)
        {
            // This uses this.Timeout and forwards to the overload below.
            return ReadBlockCount(blockType, out blockCount, this.Timeout);
        }

        /// <summary>
        /// Retourneert het aantal ingeladen blokken van een bepaald blok type.
        /// </summary>
        /// <param name="blockType">Blok type waarvan het aantal moet worden opgevraagd.
        /// </param>
        /// <param name="blockCount">Retourneert het aantal.
        /// </param>
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockCount(int blockType, out int blockCount, int timeoutMs)
        {
            int RetVal;

            // blockType is passed through unchecked. Any validation of it is left to the library's
            // return code.
            RetVal = AGL4.ReadBlockCount(((ConnectionHandle)connectionHandle).ConnNr, blockType, out blockCount, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadBlockCount, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Retourneert de lijst met ingeladen blok nummers.
        /// </summary>
        /// <param name="blockType">Blok type waarvan het aantal moet worden opgevraagd.
        /// </param>
        /// <param name="numberBlocks">aantallen blokken die in l zijn geretourneerd.
        /// </param>
        /// <param name="l">Data met blok nummers.
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockList(int blockType, ref int numberBlocks, out ushort[] l)
        {
            // This uses this.Timeout and forwards. The array still comes from the library through
            // the out parameter.
            return ReadBlockList(blockType, ref numberBlocks, out l, this.Timeout);
        }

        /// <summary>
        /// Retourneert de lijst met ingeladen blok nummers.
        /// </summary>
        /// <param name="blockType">Blok type waarvan het aantal moet worden opgevraagd.
        /// </param>
        /// <param name="numberBlocks">aantallen blokken die in l zijn geretourneerd.
        /// </param>
        /// <param name="l">Data met blok nummers.
        /// </param>
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockList(int blockType, ref int numberBlocks, out ushort[] l, int timeoutMs)
        {
            int RetVal;

            // Here l is an out parameter, so the library supplies the array and the caller does
            // not allocate one. Any array the caller passed in beforehand is replaced.
            // numberBlocks is passed by ref, so whatever the library writes back is what the
            // caller sees.
            RetVal = AGL4.ReadBlockList(((ConnectionHandle)connectionHandle).ConnNr, blockType, ref numberBlocks, out l, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadBlockList, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Retourneert het aantal bytes van het opgegeven blok.
        /// </summary>
        /// <param name="blockType">Blok type waarvan de grootte moet worden opgevraagd.
        /// </param>
        /// <param name="blockNr">nummer van het gewenste blok.
        /// </param>
        /// <param name="length">De grootte van het blok.
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockLen(int blockType, int blockNr, out int length)
        {
            // This forwards with the instance default timeout.
            return ReadBlockLen(blockType, blockNr, out length, this.Timeout);
        }

        /// <summary>
        /// Retourneert het aantal bytes van het opgegeven blok.
        /// </summary>
        /// <param name="blockType">Blok type waarvan de grootte moet worden opgevraagd.
        /// </param>
        /// <param name="blockNr">nummer van het gewenste blok.
        /// </param>
        /// <param name="length">De grootte van het blok.
        /// </param>
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadBlockLen(int blockType, int blockNr, out int length, int timeoutMs)
        {
            int RetVal;

            // blockType and blockNr are passed through unchecked. The value in length comes back
            // from the library whatever the return code.
            RetVal = AGL4.ReadBlockLen(((ConnectionHandle)connectionHandle).ConnNr, blockType, blockNr, out length, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadBlockLen, true), timeoutMs);
            return RetVal;
        }

        #endregion

        #region functions in bytes

        /// <summary>
        /// Leest data uit een data blok
        /// </summary>
        /// <param name="DB">Nummer van het data blok.
        /// </param>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="length">Aantal bytes
        /// </param>
        /// <param name="bytes">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDataBytes(int DB, int Start, int length, byte[] bytes)
        {
            // This forwards with this.Timeout. The caller owns bytes and must size it for length.
            return ReadDataBytes(DB, Start, length, bytes, this.Timeout);
        }

        /// <summary>
        /// Leest data uit een data blok
        /// </summary>
        /// <param name="DB">Nummer van het data blok.
        /// </param>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="length">Aantal bytes
        /// </param>
        /// <param name="bytes">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDataBytes(int DB, int Start, int length, byte[] bytes, int timeoutMs)
        {
            int RetVal;

            // The caller's buffer is passed straight to the library. Any check that length fits
            // inside bytes is left to the library.
            RetVal = AGL4.ReadDataBytes(((ConnectionHandle)connectionHandle).ConnNr, DB, Start, length, bytes, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadDataBytes, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest woorden uit een data blok
        /// </summary>
        /// <param name="DB">Nummer van het data blok.
        /// </param>
        /// <param name="Start">First byte to read from
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDataWords(int DB, int Start, int NumberOfWords, ushort[] words)
        {
            // This forwards with the instance default timeout.
            return ReadDataWords(DB, Start, NumberOfWords, words, this.Timeout);
        }

        /// <summary>
        /// Leest woorden uit een data blok
        /// </summary>
        /// <param name="DB">Nummer van het data blok.
        /// </param>
        /// <param name="Start">First byte to read from
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadDataWords(int DB, int Start, int NumberOfWords, ushort[] words, int timeoutMs)
        {
            int RetVal;

            // NumberOfWords counts words, not bytes. The words buffer must hold at least that many
            // ushort values.
            RetVal = AGL4.ReadDataWords(((ConnectionHandle)connectionHandle).ConnNr, DB, Start, NumberOfWords, words, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadDataWords, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest data uit het Timer blok.
        /// </summary>
        /// <param name="Start">Eerste woord dat gelezen moet worden
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadTimerWords(int Start, int NumberOfWords, ushort[] words)
        {
            // This forwards with this.Timeout.
            return ReadTimerWords(Start, NumberOfWords, words, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het Timer blok.
        /// </summary>
        /// <param name="Start">Eerste woord dat gelezen moet worden
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadTimerWords(int Start, int NumberOfWords, ushort[] words, int timeoutMs)
        {
            int RetVal;

            // This reads the timer area, so no block number is passed. Only a start and a count
            // are given.
            RetVal = AGL4.ReadTimerWords(((ConnectionHandle)connectionHandle).ConnNr, Start, NumberOfWords, words, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadTimerWords, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest data uit het Counter blok.
        /// </summary>
        /// <param name="Start">Eerste woord dat gelezen moet worden
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadCounterWords(int Start, int NumberOfWords, ushort[] words)
        {
            // This forwards with this.Timeout.
            return ReadCounterWords(Start, NumberOfWords, words, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het Counter blok.
        /// </summary>
        /// <param name="Start">Eerste woord dat gelezen moet worden
        /// </param>
        /// <param name="NumberOfWords">Aantal woorden
        /// </param>
        /// <param name="words">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadCounterWords(int Start, int NumberOfWords, ushort[] words, int timeoutMs)
        {
            int RetVal;

            // Like the timer read, this has no block number. Start and NumberOfWords select the
            // words to read.
            RetVal = AGL4.ReadCounterWords(((ConnectionHandle)connectionHandle).ConnNr, Start, NumberOfWords, words, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadCounterWords, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest een mix van data van verschillende data type.
        /// </summary>
        /// <param name="dataArray">De DATA_RW40 array met de aanvragen.
        /// </param>
        /// <param name="NumberOfParams">Het aantal aanvragen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadMix(AGL4.DATA_RW40[] dataArray, int NumberOfParams)
        {
            // This forwards with the instance default timeout.
            return ReadMix(dataArray, NumberOfParams, this.Timeout);
        }

        /// <summary>
        /// Leest een mix van data van verschillende data type.
        /// </summary>
        /// <param name="dataArray">De DATA_RW40 array met de aanvragen.
        /// </param>
        /// <param name="NumberOfParams">Het aantal aanvragen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden.
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadMix(AGL4.DATA_RW40[] dataArray, int NumberOfParams, int timeoutMs)
        {
            int RetVal;

            // One call carries all NumberOfParams requests from dataArray. The library reports
            // results through the array entries and the single return code.
            RetVal = AGL4.ReadMix(((ConnectionHandle)connectionHandle).ConnNr, dataArray, NumberOfParams, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadMix, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Uitgebreide versie van de ReadMix functie.
        /// </summary>
        /// <param name="dataArray">De DATA_RW40 array met de aanvragen.
        /// </param>
        /// <param name="NumberOfParams">Het aantal aanvragen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadMixEx(AGL4.DATA_RW40[] dataArray, int NumberOfParams)
        {
            // This forwards with this.Timeout.
            return ReadMixEx(dataArray, NumberOfParams, this.Timeout);
        }

        /// <summary>
        /// Uitgebreide versie van de ReadMix functie.
        /// </summary>
        /// <param name="dataArray">De DATA_RW40 array met de aanvragen.
        /// </param>
        /// <param name="NumberOfParams">Het aantal aanvragen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadMixEx(AGL4.DATA_RW40[] dataArray, int NumberOfParams, int timeoutMs)
        {
            int RetVal;

            // Same shape as ReadMix but calls the library's ReadMixEx. The log record uses
            // FunctionType.ReadMixEx, so the two can be told apart.
            RetVal = AGL4.ReadMixEx(((ConnectionHandle)connectionHandle).ConnNr, dataArray, NumberOfParams, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadMixEx, true), timeoutMs);
            return RetVal;
        }
        #endregion

        #region Input bytes

        /// <summary>
        /// Leest data uit het Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadInBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout. Here the parameter named bytes is the count, and b
            // is the buffer.
            return ReadInBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadInBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;
            // Unlike most wrappers, this one declares and assigns without a blank line between.
            // The call order is the same: call, log, return.
            RetVal = AGL4.ReadInBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadInBytes, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest data uit het peripheral Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadPInBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return ReadPInBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het peripheral Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadPInBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;
            // This reads the peripheral input area, which is a separate library call from
            // ReadInBytes. The parameter layout is the same.
            RetVal = AGL4.ReadPInBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadPInBytes, true), timeoutMs);
            return RetVal;
        }


        #endregion

        #region Output bytes

        /// <summary>
        /// Leest data uit het Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadOutBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return ReadOutBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadOutBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;
            // The parameters are passed through unchanged. bytes is the count, and b receives the
            // data.
            RetVal = AGL4.ReadOutBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadOutBytes, true), timeoutMs);
            return RetVal;
        }

        #endregion

        #region Flags bytes

        /// <summary>
        /// Leest data uit het Flag geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadFlagBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return ReadFlagBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het Flag geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadFlagBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;

            // bytes is the count and b is the caller's buffer, which must hold at least that many
            // bytes.
            RetVal = AGL4.ReadFlagBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadFlagBytes, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Leest data uit het system Flag geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadSFlagBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return ReadSFlagBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Leest data uit het system Flag geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadSFlagBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;

            // This reads the system flag area, which is a separate library call from
            // ReadFlagBytes.
            RetVal = AGL4.ReadSFlagBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadSFlagBytes, true), timeoutMs);
            return RetVal;
        }

        #endregion

        #endregion


        #region Variable bytes

        /// <summary>
        /// Leest data uit een willekeurige geheugen gebied van een PLC.
        /// </summary>
        /// <param name="AreaCode">Het geheugen gebied
        /// </param>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Array met data die moet worden gelezen.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadVarBytes(int AreaCode, int Start, byte[] bytes)
        {
            // No length is passed here, so the library takes the extent from the bytes array
            // itself.
            return ReadVarBytes(AreaCode, Start, bytes, this.Timeout);
        }

        /// <summary>
        /// Leest data uit een willekeurige geheugen gebied van een PLC.
        /// </summary>
        /// <param name="AreaCode">Het geheugen gebied
        /// </param>
        /// <param name="Start">Eerste byte dat gelezen moet worden
        /// </param>
        /// <param name="bytes">Array met data die moet worden gelezen.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int ReadVarBytes(int AreaCode, int Start, byte[] bytes, int timeoutMs)
        {
            int RetVal;

            // AreaCode picks the memory area and is passed through unchecked. An unknown code only
            // shows up in the return value.
            RetVal = AGL4.ReadVarBytes(((ConnectionHandle)connectionHandle).ConnNr, AreaCode, Start, bytes, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.ReadVarBytes, true), timeoutMs);
            return RetVal;
        }


        #endregion

        #region Write functions
        /*-------------------------------- Write Functions --------------------------------*/

        #region Input and output bytes

        /// <summary>
        /// Schrijft data naar het Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int WriteInBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout. The caller must fill b before the call.
            return WriteInBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Schrijft data naar het Input geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int WriteInBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;

            // Writes go through the same LogReadAction path as reads. Only the FunctionType in the
            // record marks the entry as a write.
            RetVal = AGL4.WriteInBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.WriteInBytes, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Schrijft data naar het Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int WriteOutBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return WriteOutBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Schrijft data naar het Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int WriteOutBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;

            // As with WriteInBytes, this write is logged through LogReadAction with its own
            // FunctionType.
            RetVal = AGL4.WriteOutBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.WriteOutBytes, true), timeoutMs);
            return RetVal;
        }

        /// <summary>
        /// Schrijft data naar het peripheral Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int WritePOutBytes(int Start, int bytes, byte[] b)
        {
            // This forwards with this.Timeout.
            return WritePOutBytes(Start, bytes, b, this.Timeout);
        }

        /// <summary>
        /// Schrijft data naar het peripheral Output geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <param name="timeoutMs">timeout in milliseconden
        /// </param>
        /// <returns>Waarde volgens Error Code List</returns>
        public int WritePOutBytes(int Start, int bytes, byte[] b, int timeoutMs)
        {
            int RetVal;

            // Logged through LogReadAction like the other writes. The record carries
            // FunctionType.WritePOutBytes, which tells it apart from the reads.
            RetVal = AGL4.WritePOutBytes(((ConnectionHandle)connectionHandle).ConnNr, Start, bytes, b, timeoutMs);
            LogReadAction(new ApiCallRecord(RetVal, FunctionType.WritePOutBytes, true), timeoutMs);
            return RetVal;
        }
        #endregion

        #region Flags bytes

        /// <summary>
        /// Schrijft data naar het Flag geheugen gebied van een PLC.
        /// </summary>
        /// <param name="Start">Eerste byte dat geschreven moet worden
        /// </param>
        /// <param name="bytes">Aantal bytes
        /// </param>
        /// <param name="b">Array met data die moet worden weggeschreven.
        /// </param>        
        /// <returns>Waarde volgens Error Code List</returns>
        public int WriteFlagBytes(int Start, int bytes, byte[] b)
        {
            // Only a short overload is shown here, and it forwards this.Timeout. The overload that
            // takes timeoutMs does the library call and the logging.
            return WriteFlagBytes(Start, bytes, b, this.Timeout);
        }
        #endregion
        #endregion

        #endregion
    }
}
