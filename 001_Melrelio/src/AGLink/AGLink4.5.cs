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
        public event AsyncSzlDataEventHandler OnReadSzlCompleted;
        /// <summary>
        /// The Int32 handlers here and below carry a single numeric result, such as a count or a
        /// length, not a data buffer.
        /// </summary>
        public event AsyncInt32EventHandler OnIsPasswordReqCompleted;
        /// <summary>
        /// The plain AsyncEventHandler carries no result payload, so subscribers learn only that
        /// the operation completed.
        /// </summary>
        public event AsyncEventHandler OnSetPasswordCompleted;
        public event AsyncEventHandler OnUnSetPasswordCompleted;
        public event AsyncInt32EventHandler OnReadDiagBufferEntrysCompleted;
        public event AsyncDiagBufferEventHandler OnReadDiagBufferCompleted;
        public event AsyncInt32EventHandler OnReadDBCountCompleted;
        public event AsyncDBListEventHandler OnReadDBListCompleted;
        public event AsyncDBInfoEventHandler OnReadDBLenCompleted;
        public event AsyncAllBlockCountEventHandler OnReadAllBlockCountCompleted;
        public event AsyncInt32EventHandler OnReadBlockCountCompleted;
        public event AsyncBlockListEventHandler OnReadBlockListCompleted;
        public event AsyncInt32EventHandler OnReadBlockLenCompleted;
        public event AsyncByteFieldEventHandler OnReadInBytesCompleted;
        public event AsyncByteFieldEventHandler OnReadPInBytesCompleted;
        public event AsyncByteFieldEventHandler OnReadOutBytesCompleted;
        public event AsyncByteFieldEventHandler OnReadFlagBytesCompleted;
        public event AsyncByteFieldEventHandler OnReadSFlagBytesCompleted;
        public event AsyncByteFieldEventHandler OnReadVarBytesCompleted;
        public event AsyncDataBytesEventHandler OnReadDataBytesCompleted;
        public event AsyncDataWordsEventHandler OnReadDataWordsCompleted;
        public event AsyncUInt16FieldEventHandler OnReadTimerWordsCompleted;
        public event AsyncUInt16FieldEventHandler OnReadCounterWordsCompleted;
        public event AsyncDataRWEventHandler OnReadMixCompleted;
        public event AsyncDataRWEventHandler OnReadMixExCompleted;
        /// <summary>
        /// Write completions reuse the byte-field handler type used by the reads.
        /// </summary>
        public event AsyncByteFieldEventHandler OnWriteInBytesCompleted;
        public event AsyncByteFieldEventHandler OnWriteOutBytesCompleted;
        public event AsyncByteFieldEventHandler OnWritePOutBytesCompleted;
        public event AsyncByteFieldEventHandler OnWriteFlagBytesCompleted;
        public event AsyncByteFieldEventHandler OnWriteSFlagBytesCompleted;
        public event AsyncByteFieldEventHandler OnWriteVarBytesCompleted;
        public event AsyncDataBytesEventHandler OnWriteDataBytesCompleted;
        #endregion
    }
}
