#region

using System;
using System.Runtime.CompilerServices;

#endregion

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, IDisposable, Contracts.IPlcSession
    {
        /// <summary>
        /// Every completion event here uses the same explicit accessor pattern: the handler lives
        /// in a private delegate field and add/remove rebuild it with Delegate.Combine and
        /// Delegate.Remove. Keep new events in the same shape so subscription stays uniformly
        /// locked.
        /// </summary>
        public event Melrelio.AGLink.AsyncBlockListEventHandler OnReadBlockListCompleted
        {
            // MethodImplOptions.Synchronized locks on this instance for the whole accessor, so a
            // concurrent add and remove cannot both read the old delegate and lose one of the
            // changes. Any other code that locks on this object competes for the same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue041 = (Melrelio.AGLink.AsyncBlockListEventHandler)Delegate.Combine((Delegate)cachedValue041, value); }
            // Delegate.Remove takes out the last matching occurrence only, so a handler added
            // twice must be removed twice. Removing a handler that was never added leaves the
            // field unchanged, and removing the last one sets it to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue041 = (Melrelio.AGLink.AsyncBlockListEventHandler)Delegate.Remove((Delegate)cachedValue041, value); }
        }

        /// <summary>
        /// Reads of a block length report an Int32 result, unlike the byte-field events around it.
        /// </summary>
        public event Melrelio.AGLink.AsyncInt32EventHandler OnReadBlockLenCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue042 = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Combine((Delegate)cachedValue042, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue042 = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Remove((Delegate)cachedValue042, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue043 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue043, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue043 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue043, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadPInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue044 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue044, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue044 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue044, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue045 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue045, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue045 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue045, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadFlagBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue046 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue046, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue046 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue046, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadSFlagBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue047 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue047, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue047 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue047, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadVarBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue048 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue048, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue048 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue048, value); }
        }

        /// <summary>
        /// Data blocks use their own byte and word handler types rather than the byte-field handler
        /// shared by inputs, outputs, flags and variables.
        /// </summary>
        public event Melrelio.AGLink.AsyncDataBytesEventHandler OnReadDataBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue049 = (Melrelio.AGLink.AsyncDataBytesEventHandler)Delegate.Combine((Delegate)cachedValue049, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue049 = (Melrelio.AGLink.AsyncDataBytesEventHandler)Delegate.Remove((Delegate)cachedValue049, value); }
        }

        public event Melrelio.AGLink.AsyncDataWordsEventHandler OnReadDataWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue050 = (Melrelio.AGLink.AsyncDataWordsEventHandler)Delegate.Combine((Delegate)cachedValue050, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue050 = (Melrelio.AGLink.AsyncDataWordsEventHandler)Delegate.Remove((Delegate)cachedValue050, value); }
        }

        /// <summary>
        /// Timers and counters report UInt16 fields and share one handler type, but each keeps its
        /// own backing field so subscribers to one never receive the other.
        /// </summary>
        public event Melrelio.AGLink.AsyncUInt16FieldEventHandler OnReadTimerWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue051 = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Combine((Delegate)cachedValue051, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue051 = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Remove((Delegate)cachedValue051, value); }
        }

        public event Melrelio.AGLink.AsyncUInt16FieldEventHandler OnReadCounterWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue052 = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Combine((Delegate)cachedValue052, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue052 = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Remove((Delegate)cachedValue052, value); }
        }

        /// <summary>
        /// OnReadMixCompleted and OnReadMixExCompleted share a handler type but are stored in
        /// separate fields. A subscription to one does not fire for the other.
        /// </summary>
        public event Melrelio.AGLink.AsyncDataRWEventHandler OnReadMixCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue053 = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Combine((Delegate)cachedValue053, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue053 = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Remove((Delegate)cachedValue053, value); }
        }

        public event Melrelio.AGLink.AsyncDataRWEventHandler OnReadMixExCompleted
        {
            // The backing field here is named differently from the numbered fields of the
            // neighbouring events. Edits to this event must use this field, not the next number in
            // the sequence.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { t31AtbUFVIN = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Combine((Delegate)t31AtbUFVIN, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { t31AtbUFVIN = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Remove((Delegate)t31AtbUFVIN, value); }
        }

        /// <summary>
        /// The write events reuse the byte-field handler type of the read events, yet each
        /// direction and area has its own field. Subscribing to a read event never delivers write
        /// completions.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWriteInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue055 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue055, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue055 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue055, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWriteOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue056 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue056, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue056 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue056, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWritePOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue057 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)cachedValue057, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue057 = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)cachedValue057, value); }
        }
    }
}
