/*
 * Declares the completion events for the password, diagnostic buffer, block and DB listing jobs
 * and for the byte, word, timer and counter reads and writes of AGLink4. Each event sends add and
 * remove to AddHandler and RemoveHandler on a same-named underscore field in the events part, so
 * subscription is lock-free and each job keeps one subscriber list. The delegate type of each
 * event fixes what a completion hands to subscribers: a count, a byte field, a word field, a mixed
 * read/write result, or nothing.
 */
using System.IO.Ports;
using System.Net.Sockets;

namespace Melrelio.AGLink
{
    internal abstract partial class AGLink4:InternalBase,IAGLink4
    {
        #region event declare
        /// <summary>
        /// Completion events for the asynchronous calls of this partial class. Each fires when its
        /// matching operation finishes, and the handler type sets the shape of the result passed to
        /// subscribers. An event with no subscribers is null until a handler is added.
        /// </summary>
        public event AsyncSzlDataEventHandler OnReadSzlCompleted { add { AddHandler(ref _ReadSzl, value); } remove { RemoveHandler(ref _ReadSzl, value); } }
        /// <summary>
        /// The Int32 handlers here and below carry a single numeric result, such as a count or a
        /// length, not a data buffer.
        /// </summary>
        public event AsyncInt32EventHandler OnIsPasswordReqCompleted { add { AddHandler(ref _IsPasswordReq, value); } remove { RemoveHandler(ref _IsPasswordReq, value); } }
        /// <summary>
        /// The plain AsyncEventHandler carries no result payload, so subscribers learn only that
        /// the operation completed.
        /// </summary>
        public event AsyncEventHandler OnSetPasswordCompleted { add { AddHandler(ref _SetPassword, value); } remove { RemoveHandler(ref _SetPassword, value); } }
        public event AsyncEventHandler OnUnSetPasswordCompleted { add { AddHandler(ref _UnSetPassword, value); } remove { RemoveHandler(ref _UnSetPassword, value); } }
        /// <summary>
        /// The entry count and the buffer contents complete on separate events, so a count read
        /// does not call OnReadDiagBufferCompleted subscribers.
        /// </summary>
        public event AsyncInt32EventHandler OnReadDiagBufferEntrysCompleted { add { AddHandler(ref _ReadDiagBufferEntrys, value); } remove { RemoveHandler(ref _ReadDiagBufferEntrys, value); } }
        public event AsyncDiagBufferEventHandler OnReadDiagBufferCompleted { add { AddHandler(ref _ReadDiagBuffer, value); } remove { RemoveHandler(ref _ReadDiagBuffer, value); } }
        /// <summary>
        /// The DB count arrives as an Int32, but the DB list and DB length have their own handler
        /// types; the DB length event carries a DB info payload, while OnReadBlockLenCompleted
        /// reports a bare Int32.
        /// </summary>
        public event AsyncInt32EventHandler OnReadDBCountCompleted { add { AddHandler(ref _ReadDBCount, value); } remove { RemoveHandler(ref _ReadDBCount, value); } }
        public event AsyncDBListEventHandler OnReadDBListCompleted { add { AddHandler(ref _ReadDBList, value); } remove { RemoveHandler(ref _ReadDBList, value); } }
        public event AsyncDBInfoEventHandler OnReadDBLenCompleted { add { AddHandler(ref _ReadDBLen, value); } remove { RemoveHandler(ref _ReadDBLen, value); } }
        public event AsyncAllBlockCountEventHandler OnReadAllBlockCountCompleted { add { AddHandler(ref _ReadAllBlockCount, value); } remove { RemoveHandler(ref _ReadAllBlockCount, value); } }
        public event AsyncInt32EventHandler OnReadBlockCountCompleted { add { AddHandler(ref _ReadBlockCount, value); } remove { RemoveHandler(ref _ReadBlockCount, value); } }
        public event AsyncBlockListEventHandler OnReadBlockListCompleted { add { AddHandler(ref _ReadBlockList, value); } remove { RemoveHandler(ref _ReadBlockList, value); } }
        public event AsyncInt32EventHandler OnReadBlockLenCompleted { add { AddHandler(ref _ReadBlockLen, value); } remove { RemoveHandler(ref _ReadBlockLen, value); } }
        /// <summary>
        /// The six byte-area reads share one handler type and differ only in their field, so a
        /// handler written for one area can be attached to any other without a compile error.
        /// </summary>
        public event AsyncByteFieldEventHandler OnReadInBytesCompleted { add { AddHandler(ref _ReadInBytes, value); } remove { RemoveHandler(ref _ReadInBytes, value); } }
        public event AsyncByteFieldEventHandler OnReadPInBytesCompleted { add { AddHandler(ref _ReadPInBytes, value); } remove { RemoveHandler(ref _ReadPInBytes, value); } }
        public event AsyncByteFieldEventHandler OnReadOutBytesCompleted { add { AddHandler(ref _ReadOutBytes, value); } remove { RemoveHandler(ref _ReadOutBytes, value); } }
        public event AsyncByteFieldEventHandler OnReadFlagBytesCompleted { add { AddHandler(ref _ReadFlagBytes, value); } remove { RemoveHandler(ref _ReadFlagBytes, value); } }
        public event AsyncByteFieldEventHandler OnReadSFlagBytesCompleted { add { AddHandler(ref _ReadSFlagBytes, value); } remove { RemoveHandler(ref _ReadSFlagBytes, value); } }
        public event AsyncByteFieldEventHandler OnReadVarBytesCompleted { add { AddHandler(ref _ReadVarBytes, value); } remove { RemoveHandler(ref _ReadVarBytes, value); } }
        /// <summary>
        /// Data block reads use AsyncDataBytesEventHandler, not the byte-field type of the area
        /// reads above, so a byte-field handler cannot subscribe here.
        /// </summary>
        public event AsyncDataBytesEventHandler OnReadDataBytesCompleted { add { AddHandler(ref _ReadDataBytes, value); } remove { RemoveHandler(ref _ReadDataBytes, value); } }
        public event AsyncDataWordsEventHandler OnReadDataWordsCompleted { add { AddHandler(ref _ReadDataWords, value); } remove { RemoveHandler(ref _ReadDataWords, value); } }
        /// <summary>
        /// Timer and counter reads share AsyncUInt16FieldEventHandler, which is separate from the
        /// data word handler on the previous line.
        /// </summary>
        public event AsyncUInt16FieldEventHandler OnReadTimerWordsCompleted { add { AddHandler(ref _ReadTimerWords, value); } remove { RemoveHandler(ref _ReadTimerWords, value); } }
        public event AsyncUInt16FieldEventHandler OnReadCounterWordsCompleted { add { AddHandler(ref _ReadCounterWords, value); } remove { RemoveHandler(ref _ReadCounterWords, value); } }
        /// <summary>
        /// ReadMix and ReadMixEx share a handler type but keep separate fields, so a subscriber to
        /// one is not called when the other variant completes.
        /// </summary>
        public event AsyncDataRWEventHandler OnReadMixCompleted { add { AddHandler(ref _ReadMix, value); } remove { RemoveHandler(ref _ReadMix, value); } }
        public event AsyncDataRWEventHandler OnReadMixExCompleted { add { AddHandler(ref _ReadMixEx, value); } remove { RemoveHandler(ref _ReadMixEx, value); } }
        /// <summary>
        /// Write completions reuse the byte-field handler type used by the reads.
        /// </summary>
        public event AsyncByteFieldEventHandler OnWriteInBytesCompleted { add { AddHandler(ref _WriteInBytes, value); } remove { RemoveHandler(ref _WriteInBytes, value); } }
        public event AsyncByteFieldEventHandler OnWriteOutBytesCompleted { add { AddHandler(ref _WriteOutBytes, value); } remove { RemoveHandler(ref _WriteOutBytes, value); } }
        public event AsyncByteFieldEventHandler OnWritePOutBytesCompleted { add { AddHandler(ref _WritePOutBytes, value); } remove { RemoveHandler(ref _WritePOutBytes, value); } }
        public event AsyncByteFieldEventHandler OnWriteFlagBytesCompleted { add { AddHandler(ref _WriteFlagBytes, value); } remove { RemoveHandler(ref _WriteFlagBytes, value); } }
        public event AsyncByteFieldEventHandler OnWriteSFlagBytesCompleted { add { AddHandler(ref _WriteSFlagBytes, value); } remove { RemoveHandler(ref _WriteSFlagBytes, value); } }
        public event AsyncByteFieldEventHandler OnWriteVarBytesCompleted { add { AddHandler(ref _WriteVarBytes, value); } remove { RemoveHandler(ref _WriteVarBytes, value); } }
        /// <summary>
        /// Unlike the other writes, the data block write uses AsyncDataBytesEventHandler, the same
        /// type as OnReadDataBytesCompleted, so one handler method fits both its read and write
        /// completions.
        /// </summary>
        public event AsyncDataBytesEventHandler OnWriteDataBytesCompleted { add { AddHandler(ref _WriteDataBytes, value); } remove { RemoveHandler(ref _WriteDataBytes, value); } }
        #endregion
    }
}
