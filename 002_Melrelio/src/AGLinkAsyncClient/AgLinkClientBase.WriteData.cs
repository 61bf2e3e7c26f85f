using System;
using Melrelio.AGLink;

namespace AGLinkAsyncClient
{
    /// <summary>
    /// Base class for PLC connection objects
    /// </summary>
    internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, IDisposable, Contracts.IPlcSession
    {
        #region Datenaustausch zu überwachten Bereichen mit Flag-Semaphoren

        /// <summary>
        /// Write bytes into a specified PLC memory with 
        /// semaphore monitoring (Flags). 
        /// </summary>
        /// <param name="memoryType">memory type</param>
        /// <param name="address">address</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteFlagBytes(int memoryType, int address, byte[] buffer, int timeout)
        {
            // The native call gets the connection number of this object's handle, so the write
            // goes to the PLC this instance is connected to. The result is reported before it is
            // returned, so central handling sees the code even if the caller ignores it.
            int result = Melrelio.AGLink.AGL4.WriteFlagBytes(connectionHandle.ConnNr, memoryType, address, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteFlagBytes, true), timeout);
            return result;
        }
        /// <summary>
        /// Write bytes into a specified PLC memory with semaphore monitoring.<br/>
        /// Wrapper for <see cref="WriteSFlagBytes(int,int,byte[],int)"/>
        /// </summary>
        /// <param name="memoryType">memory type</param>
        /// <param name="address">address</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteSFlagBytes(int memoryType, int address, byte[] buffer) => WriteSFlagBytes(memoryType, address, buffer, Timeout);
        /// <summary>
        /// Write bytes into a specified PLC memory with semaphore monitoring.
        /// </summary>
        /// <param name="memoryType">memory type</param>
        /// <param name="address">address</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteSFlagBytes(int memoryType, int address, byte[] buffer, int timeout)
        {
            // This is the semaphore-monitored variant of WriteFlagBytes. The result is reported
            // through the same central path, together with the timeout that was used.
            int result = Melrelio.AGLink.AGL4.WriteSFlagBytes(connectionHandle.ConnNr, memoryType, address, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteSFlagBytes, true), timeout);
            return result;
        }
        #endregion

        // WRITE

        /// <summary>
        /// Write bytes to PLC-memory.<br/>
        /// Wrapper for <see cref="WriteVarBytes(int,int,byte[],int)"/>
        /// </summary>
        /// <param name="area">memory area</param>
        /// <param name="address">address</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteVarBytes(int area, int address, byte[] buffer) => WriteVarBytes(area, address, buffer, Timeout);
        /// <summary>
        /// Write bytes to PLC-memory.
        /// </summary>
        /// <param name="area">memory area</param>
        /// <param name="address">address</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteVarBytes(int area, int address, byte[] buffer, int timeout)
        {
            // Area selects the memory area, and the whole buffer is the data written starting at
            // the address.
            int result = Melrelio.AGLink.AGL4.WriteVarBytes(connectionHandle.ConnNr, area, address, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteVarBytes, true), timeout);
            return result;
        }
        /// <summary>
        /// Write bytes to a data block.<br/>
        /// Wrapper for <see cref="WriteDataBytes(int,int,int,byte[],int)"/>
        /// </summary>
        /// <param name="number">data block number</param>
        /// <param name="address">address</param>
        /// <param name="length">length of the memory block</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteDataBytes(int number, int address, int length, byte[] buffer) => WriteDataBytes(number, address, length, buffer, Timeout);
        /// <summary>
        /// Write bytes to a data block.
        /// </summary>
        /// <param name="number">data block number</param>
        /// <param name="address">address</param>
        /// <param name="length">length of the memory block</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteDataBytes(int number, int address, int length, byte[] buffer, int timeout)
        {
            // Length is passed separately from the buffer, so the buffer must hold at least length
            // bytes. The two are not checked against each other here.
            int result = Melrelio.AGLink.AGL4.WriteDataBytes(connectionHandle.ConnNr, number, address, length, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteDataBytes, true), timeout);
            return result;
        }
        /// <summary>
        /// Write data words to a data block.<br/>
        /// Wrapper for <see cref="WriteDataWords(int,int,int,ushort[],int)"/>
        /// </summary>
        /// <param name="number">data block number</param>
        /// <param name="address">address</param>
        /// <param name="length">length of the memory block</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteDataWords(int number, int address, int length, ushort[] buffer) => WriteDataWords(number, address, length, buffer, Timeout);
        /// <summary>
        /// Write data words to a data block.
        /// </summary>
        /// <param name="number">data block number</param>
        /// <param name="address">address</param>
        /// <param name="length">length of the memory block</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteDataWords(int number, int address, int length, ushort[] buffer, int timeout)
        {
            // Length is given apart from the buffer, so the ushort buffer must cover at least
            // length words.
            int result = Melrelio.AGLink.AGL4.WriteDataWords(connectionHandle.ConnNr, number, address, length, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteDataWords, true), timeout);
            return result;
        }
        /// <summary>
        /// Write timer words to PLC-memory.<br/>
        /// Wrapper for <see cref="WriteTimerWords(int,int,ushort[],int)"/>
        /// </summary>
        /// <param name="address">address</param>
        /// <param name="length">number of timers</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteTimerWords(int address, int length, ushort[] buffer) => WriteTimerWords(address, length, buffer, Timeout);
        /// <summary>
        /// Write timer words to PLC-memory.
        /// </summary>
        /// <param name="address">address</param>
        /// <param name="length">number of timers</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteTimerWords(int address, int length, ushort[] buffer, int timeout)
        {
            // Length counts timers, and the buffer needs one ushort per timer starting at the
            // address. For example, a length of 4 needs a buffer of at least 4 elements.
            int result = Melrelio.AGLink.AGL4.WriteTimerWords(connectionHandle.ConnNr, address, length, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteTimerWords, true), timeout);
            return result;
        }
        /// <summary>
        /// Write counter words to PLC-memory.<br/>
        /// Wrapper for <see cref="WriteCounterWords(int,int,ushort[],int)"/>
        /// </summary>
        /// <param name="address">address</param>
        /// <param name="length">number of counters</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <returns>Return code of the API call</returns>
        public int WriteCounterWords(int address, int length, ushort[] buffer) => WriteCounterWords(address, length, buffer, Timeout);
        /// <summary>
        /// Write counter words to PLC-memory.
        /// </summary>
        /// <param name="address">address</param>
        /// <param name="length">number of counters</param>
        /// <param name="buffer">source buffer with the data to write</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteCounterWords(int address, int length, ushort[] buffer, int timeout)
        {
            // Length counts counters, and the buffer must hold one ushort for each counter.
            int result = Melrelio.AGLink.AGL4.WriteCounterWords(connectionHandle.ConnNr, address, length, buffer, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteCounterWords, true), timeout);
            return result;
        }

        #region Self-defined data structures
        /// <summary>
        /// Write values of different types and sizes given in a data array.<br/>
        /// Wrapper for <see cref="WriteMix(Melrelio.AGLink.AGL4.DATA_RW40[],int,int)"/> 
        /// </summary>
        /// <param name="items">array of length-values</param>
        /// <param name="count">number of array elements to handle</param>
        /// <returns>Return code of the API call</returns>
        public int WriteMix(Melrelio.AGLink.AGL4.DATA_RW40[] items, int count) => WriteMix(items, count, Timeout);
        /// <summary>
        /// Write values of different types and sizes given in a data array.
        /// </summary>
        /// <param name="items">array of length-values</param>
        /// <param name="count">number of array elements to handle</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteMix(Melrelio.AGLink.AGL4.DATA_RW40[] items, int count, int timeout)
        {
            // Count limits how many items are written, so it must not exceed items.Length. Items
            // beyond count are ignored.
            int result = Melrelio.AGLink.AGL4.WriteMix(connectionHandle.ConnNr, items, count, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteMix, true), timeout);
            return result;
        }

        /// <summary>
        /// Write values of different types and sizes given in a data array.<br/>
        /// Wrapper for <see cref="WriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40[],int,int)"/>
        /// </summary>
        /// <param name="items">array of length-values</param>
        /// <param name="count">number of array elements to handle</param>
        /// <returns>Return code of the API call</returns>
        public int WriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40[] items, int count) => WriteMixEx(items, count, Timeout);
        /// <summary>
        /// Write values of different types and sizes given in a data array.
        /// </summary>
        /// <param name="items">array of length-values</param>
        /// <param name="count">number of array elements to handle</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40[] items, int count, int timeout)
        {
            // The Ex variant takes the same arguments as WriteMix but is reported under its own
            // function type, so errors can be told apart.
            int result = Melrelio.AGLink.AGL4.WriteMixEx(connectionHandle.ConnNr, items, count, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteMixEx, true), timeout);
            return result;
        }
        #endregion

        #region Daten-Übergabe ohne E/A-Auftrag
        /// <summary>
        /// Initialize non-order-variant reading of different types and sizes in a data array.
        /// </summary>
        /// <param name="items">array of length-values</param>
        /// <param name="tag">receives the tag of the read session</param>
        /// <returns>Return code of the API call</returns>
        public int InitOptReadMix(Melrelio.AGLink.AGL4.DATA_RW40[] items, ref nint tag)
        {
            int result = Melrelio.AGLink.AGL4.InitOptReadMix(connectionHandle.ConnNr, items, ref tag);
            // Init calls pass only negative codes to ReportError, with no timeout, because no
            // transfer with a timeout takes place here. Zero means the session was set up, and a
            // positive code is returned untouched.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.InitOptReadMix, true));
            }
            else if (result == 0)
            {
                // The state-change callback is attached to the session only when the call returns
                // exactly zero. A negative result is reported and gets no callback, and a positive
                // result gets neither a report nor a callback. The caller must check the return
                // value before relying on notifications for this tag.
                Melrelio.AGLink.AGL4.PlcNotification notification = plcConnection.CreatePLCNotification();
                // The notification is registered against the tag that the native call has just
                // filled in. This call must stay after InitOptReadMix, because the tag is not
                // valid until that call succeeds. Registering before it would bind the callback to
                // whatever value the caller passed in.
                Melrelio.AGLink.AGL4.RegisterNotification(tag, ref notification);
            }
            return result;
        }
        /// <summary>
        /// Read different types and sizes in a data array with current values.<br/>
        /// Wrapper for <see cref="ReadOptReadMix(nint,Melrelio.AGLink.AGL4.DATA_RW40[],int)"/> 
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <param name="items">array of length-values</param>
        /// <returns>Return code of the API call</returns>
        public int ReadOptReadMix(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items) => ReadOptReadMix(tag, items, Timeout);

        /// <summary>
        /// Read different types and sizes in a data array with current values.
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <param name="items">array of length-values</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int ReadOptReadMix(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items, int timeout)
        {
            // A read inside a prepared session needs both the connection number and the tag. The
            // tag must belong to a session on this same connection, one that was set up and not
            // yet ended.
            int result = Melrelio.AGLink.AGL4.ReadOptReadMix(connectionHandle.ConnNr, tag, items, timeout);
            // Transfer calls always go through ReportResult with the timeout they used. Every
            // code, including success, reaches central handling together with the time limit it
            // applies to.
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.ReadOptReadMix, true), timeout);
            return result;
        }

        /// <summary>
        /// End of non-order-variant reading of different types and sizes in a data array.
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <returns>Return code of the API call</returns>
        public int EndOptReadMix(nint tag)
        {
            // Ending a session takes only the tag and not the connection number, so the tag alone
            // identifies the session. Call this only with a tag that the matching Init call
            // returned with zero, and call it once per session.
            int result = Melrelio.AGLink.AGL4.EndOptReadMix(tag);
            // A negative code from End is reported but not thrown, so a failed end still returns
            // normally. The caller has to inspect the result to learn whether the session was
            // released.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.EndOptReadMix, true));
            }
            return result;
        }
        /// <summary>
        /// Initialize non-order-variant reading of different types and sizes in a data array.
        /// </summary>
        /// <param name="items">array of length-values <see cref="Melrelio.AGLink.AGL4.DATA_RW40"/></param>
        /// <param name="tag">receives the tag of the read session</param>
        /// <returns>Return code of the API call</returns>
        public int InitOptReadMixEx(Melrelio.AGLink.AGL4.DATA_RW40[] items, ref nint tag)
        {
            int result = Melrelio.AGLink.AGL4.InitOptReadMixEx(connectionHandle.ConnNr, items, ref tag);
            // Only negative codes reach central error handling here. A positive result skips both
            // the report and the callback registration.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.InitOptReadMixEx, true));
            }
            else if (result == 0)
            {
                // This has the same ordering rule as the plain read session: the tag is only
                // usable after InitOptReadMixEx returned zero, so the callback is registered
                // afterwards and only on success.
                Melrelio.AGLink.AGL4.PlcNotification notification = plcConnection.CreatePLCNotification();
                Melrelio.AGLink.AGL4.RegisterNotification(tag, ref notification);
            }
            return result;
        }
        /// <summary>
        /// Read different types and sizes in a data array with current values.<br/>
        /// Wrapper for <see cref="ReadOptReadMixEx(nint,Melrelio.AGLink.AGL4.DATA_RW40[],int)"/> 
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <param name="items">array of length-values</param>
        /// <returns>Return code of the API call</returns>
        public int ReadOptReadMixEx(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items) => ReadOptReadMixEx(tag, items, Timeout);
        /// <summary>
        /// Read different types and sizes in a data array with current values.
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <param name="items">array of length-values</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int ReadOptReadMixEx(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items, int timeout)
        {
            // The Ex read must use a tag from InitOptReadMixEx on this connection, and the items
            // must match the list the session was prepared with.
            int result = Melrelio.AGLink.AGL4.ReadOptReadMixEx(connectionHandle.ConnNr, tag, items, timeout);
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.ReadOptReadMixEx, true), timeout);
            return result;
        }

        /// <summary>
        /// End of non-order-variant reading of different types and sizes in a data array.
        /// </summary>
        /// <param name="tag">tag of the read session</param>
        /// <returns>Return code of the API call</returns>
        public int EndOptReadMixEx(nint tag)
        {
            // This ends a session opened with InitOptReadMixEx. Use the Ex end call for Ex
            // sessions, so that each session is ended by the function family that created it.
            int result = Melrelio.AGLink.AGL4.EndOptReadMixEx(tag);
            // Failure is reported centrally and is also returned, so the caller sees the same code
            // that was logged.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.EndOptReadMixEx, true));
            }
            return result;
        }

        /// <summary>
        /// Initialize non-order-variant writing of different types and sizes in a data array.
        /// </summary>
        /// <param name="items">array of length values</param>
        /// <param name="tag">receives the tag of the write session</param>
        /// <returns>Return code of the API call</returns>
        public int InitOptWriteMix(Melrelio.AGLink.AGL4.DATA_RW40[] items, ref nint tag)
        {
            int result = Melrelio.AGLink.AGL4.InitOptWriteMix(connectionHandle.ConnNr, items, ref tag);
            // Negative codes are reported without a timeout, since setting up the write session
            // transfers no data.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.InitOptWriteMix, true));
            }
            else if (result == 0)
            {
                // A write session gets the same state-change callback as a read session, and only
                // when Init returned zero. A session opened with a positive result runs without
                // notifications.
                Melrelio.AGLink.AGL4.PlcNotification notification = plcConnection.CreatePLCNotification();
                Melrelio.AGLink.AGL4.RegisterNotification(tag, ref notification);
            }
            return result;
        }

        /// <summary>
        /// Write different types and sizes in a data array with current values.<br/>
        /// Wrapper for <see cref="WriteOptWriteMix(nint,Melrelio.AGLink.AGL4.DATA_RW40[],int)"/>.
        /// </summary>
        /// <param name="tag">tag of the write session</param>
        /// <param name="items">array of length-values</param>
        /// <returns>Return code of the API call</returns>
        public int WriteOptWriteMix(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items) => WriteOptWriteMix(tag, items, Timeout);

        /// <summary>
        /// Write different types and sizes in a data array with current values.
        /// </summary>
        /// <param name="tag">tag of the write session</param>
        /// <param name="items">array of length-values</param>
        /// <param name="timeout">specific timeout for this call</param>
        /// <returns>Return code of the API call</returns>
        public int WriteOptWriteMix(nint tag, Melrelio.AGLink.AGL4.DATA_RW40[] items, int timeout)
        {
            // The write uses the values currently held in the items. Fill them before this call,
            // because the session only fixes which items are written, not their contents.
            int result = Melrelio.AGLink.AGL4.WriteOptWriteMix(connectionHandle.ConnNr, tag, items, timeout);
            // The result is reported with its timeout, as for the other transfers, and is then
            // returned unchanged.
            ReportResult(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteOptWriteMix, true), timeout);
            return result;
        }

        /// <summary>
        /// End of non-order-variant writing to a PLC.
        /// </summary>
        /// <param name="tag">tag set by InitOptWriteMix()</param>
        /// <returns>Return code of the API call</returns>
        public int EndOptWriteMix(nint tag)
        {
            // The write session is ended by tag alone, and the tag must come from InitOptWriteMix.
            // Using a tag from a read session mixes the session kinds.
            int result = Melrelio.AGLink.AGL4.EndOptWriteMix(tag);
            // Only negative results are reported. Zero and positive codes are passed back
            // unchanged.
            if (result < 0)
            {
                ReportError(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.EndOptWriteMix, true));
            }
            return result;
        }
        #endregion
    }
}
