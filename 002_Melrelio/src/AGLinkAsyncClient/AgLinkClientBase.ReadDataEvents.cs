/*
 * Exposes the completion notifications of the asynchronous read and write operations as public
 * events, each stored in its own delegate field. Every add and remove accessor rebuilds its field
 * with Delegate.Combine or Delegate.Remove inside a lock on the client instance, so subscriptions
 * from several threads cannot overwrite one another. Each event has a separate field even where
 * the handler type is shared, so a subscriber hears only the operation it chose.
 */
#region

using System;
using System.Runtime.CompilerServices;

#endregion

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, IDisposable, Contracts.IPlcSession
    {
        /// <summary>
        /// The accessors are written out by hand instead of using field-like events, so each
        /// subscription change takes the instance lock described below.
        /// </summary>
        public event Melrelio.AGLink.AsyncBlockListEventHandler OnReadBlockListCompleted
        {
            // Synchronized takes the lock on this instance, because reading the field, combining
            // and storing back are three steps. Without the lock, two threads adding at once could
            // both read the same old list and one subscription would be lost. Other code that
            // locks the same instance will wait on this accessor.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readBlockListCompletedHandler = (Melrelio.AGLink.AsyncBlockListEventHandler)Delegate.Combine((Delegate)readBlockListCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readBlockListCompletedHandler = (Melrelio.AGLink.AsyncBlockListEventHandler)Delegate.Remove((Delegate)readBlockListCompletedHandler, value); }
        }

        /// <summary>
        /// The handler type differs from the block-list event, so it uses its own field.
        /// </summary>
        public event Melrelio.AGLink.AsyncInt32EventHandler OnReadBlockLenCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readBlockLenCompletedHandler = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Combine((Delegate)readBlockLenCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readBlockLenCompletedHandler = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Remove((Delegate)readBlockLenCompletedHandler, value); }
        }

        /// <summary>
        /// The six byte-field read events below share one handler type but keep separate fields, so
        /// subscribing here does not subscribe to the others.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readInBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readInBytesCompletedHandler, value); }
        }

        /// <summary>
        /// Same pattern and locking as the input-byte event, on its own field.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadPInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readPInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readPInBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readPInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readPInBytesCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readOutBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readOutBytesCompletedHandler, value); }
        }

        /// <summary>
        /// Shares the byte-field handler type with the neighbouring events but stores its
        /// subscribers separately.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadFlagBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readFlagBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readFlagBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readFlagBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readFlagBytesCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadSFlagBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readSFlagBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readSFlagBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readSFlagBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readSFlagBytesCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnReadVarBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readVarBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)readVarBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readVarBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)readVarBytesCompletedHandler, value); }
        }

        /// <summary>
        /// Uses a distinct handler type from the byte-field events, so the casts after Combine and
        /// Remove name that type.
        /// </summary>
        public event Melrelio.AGLink.AsyncDataBytesEventHandler OnReadDataBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readDataBytesCompletedHandler = (Melrelio.AGLink.AsyncDataBytesEventHandler)Delegate.Combine((Delegate)readDataBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readDataBytesCompletedHandler = (Melrelio.AGLink.AsyncDataBytesEventHandler)Delegate.Remove((Delegate)readDataBytesCompletedHandler, value); }
        }

        /// <summary>
        /// The cast back to the event's delegate type is needed because Combine and Remove return
        /// the base Delegate type.
        /// </summary>
        public event Melrelio.AGLink.AsyncDataWordsEventHandler OnReadDataWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readDataWordsCompletedHandler = (Melrelio.AGLink.AsyncDataWordsEventHandler)Delegate.Combine((Delegate)readDataWordsCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readDataWordsCompletedHandler = (Melrelio.AGLink.AsyncDataWordsEventHandler)Delegate.Remove((Delegate)readDataWordsCompletedHandler, value); }
        }

        /// <summary>
        /// The timer and counter events share a UInt16 field handler type, each with its own field.
        /// </summary>
        public event Melrelio.AGLink.AsyncUInt16FieldEventHandler OnReadTimerWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readTimerWordsCompletedHandler = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Combine((Delegate)readTimerWordsCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readTimerWordsCompletedHandler = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Remove((Delegate)readTimerWordsCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncUInt16FieldEventHandler OnReadCounterWordsCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readCounterWordsCompletedHandler = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Combine((Delegate)readCounterWordsCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readCounterWordsCompletedHandler = (Melrelio.AGLink.AsyncUInt16FieldEventHandler)Delegate.Remove((Delegate)readCounterWordsCompletedHandler, value); }
        }

        /// <summary>
        /// This event and OnReadMixExCompleted share a handler type but keep separate fields, so
        /// each only ever reaches its own subscribers.
        /// </summary>
        public event Melrelio.AGLink.AsyncDataRWEventHandler OnReadMixCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readMixCompletedHandler = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Combine((Delegate)readMixCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readMixCompletedHandler = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Remove((Delegate)readMixCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncDataRWEventHandler OnReadMixExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readMixExCompletedHandler = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Combine((Delegate)readMixExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readMixExCompletedHandler = (Melrelio.AGLink.AsyncDataRWEventHandler)Delegate.Remove((Delegate)readMixExCompletedHandler, value); }
        }

        /// <summary>
        /// The write-completion events reuse the byte-field handler type from the read events.
        /// Their fields stay separate from those of the read events.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWriteInBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { writeInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)writeInBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { writeInBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)writeInBytesCompletedHandler, value); }
        }

        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWriteOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { writeOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)writeOutBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { writeOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)writeOutBytesCompletedHandler, value); }
        }

        /// <summary>
        /// As with every accessor here, the add and remove lock the same instance, so a
        /// subscription change to this event waits while another thread is changing any other
        /// event.
        /// </summary>
        public event Melrelio.AGLink.AsyncByteFieldEventHandler OnWritePOutBytesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { writePOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Combine((Delegate)writePOutBytesCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { writePOutBytesCompletedHandler = (Melrelio.AGLink.AsyncByteFieldEventHandler)Delegate.Remove((Delegate)writePOutBytesCompletedHandler, value); }
        }
    }
}
