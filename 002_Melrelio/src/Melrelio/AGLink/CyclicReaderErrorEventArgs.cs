using System;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Event data for CyclicReader failures, carrying the negative status and the API call that
    /// produced it.
    /// </summary>
    public class CyclicReaderErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the errorcode.
        /// </summary>
        /// <value>The errorcode.</value>
        public Int32 ErrorCode { get; private set; }

        /// <summary>
        /// Gets the function.
        /// </summary>
        /// <value>The function.</value>
        public FunctionType Function { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CyclicReaderErrorEventArgs"/> class.
        /// </summary>
        /// <param name="errorCode">The errorCode.</param>
        /// <param name="function">The function, the errorCode refers to.</param>
        public CyclicReaderErrorEventArgs(Int32 errorCode, FunctionType function)
        {
            ErrorCode = errorCode;
            Function = function;
        }
    }
}
