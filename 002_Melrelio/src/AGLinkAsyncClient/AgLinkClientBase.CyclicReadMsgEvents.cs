using System;
using System.Runtime.CompilerServices;
using Melrelio.AGLink;
using ClientCore;
using Contracts;

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
    {
        #region Events

        /// <summary>
        /// Each event keeps its own delegate field; add and remove rebuild the combined delegate
        /// and reassign it, so the field is read and written in one step per accessor.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadCompleted
        {
            // Synchronized locks on this instance for the whole accessor, so two concurrent
            // subscribers cannot both read the old field and lose one of the handlers. Any other
            // code that locks on this object also contends with these accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue092 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue092, value); }
            // Delegate.Remove returns null once the last handler is gone, so the field is null
            // whenever nobody is subscribed; code that raises this event has to allow for that.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue092 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue092, value); }
        }

        /// <summary>
        /// The Ex event uses its own field, separate from OnInitCyclicReadCompleted, so a handler
        /// attached to one is never called for the other.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue093 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue093, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue093 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue093, value); }
        }

        public event AsyncEventHandler OnStartCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue094 = (AsyncEventHandler)Delegate.Combine(cachedValue094, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue094 = (AsyncEventHandler)Delegate.Remove(cachedValue094, value); }
        }

        public event AsyncEventHandler OnStopCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue095 = (AsyncEventHandler)Delegate.Combine(cachedValue095, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue095 = (AsyncEventHandler)Delegate.Remove(cachedValue095, value); }
        }

        public event AsyncEventHandler OnExitCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue096 = (AsyncEventHandler)Delegate.Combine(cachedValue096, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue096 = (AsyncEventHandler)Delegate.Remove(cachedValue096, value); }
        }

        /// <summary>
        /// Adding the same handler twice puts it in the invocation list twice, and it then runs
        /// twice per completion; each Remove takes out only the last matching occurrence.
        /// </summary>
        public event AsyncCyclicReadEventHandler OnGetCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue097 = (AsyncCyclicReadEventHandler)Delegate.Combine(cachedValue097, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue097 = (AsyncCyclicReadEventHandler)Delegate.Remove(cachedValue097, value); }
        }

        public event AsyncCyclicReadEventHandler OnGetCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue098 = (AsyncCyclicReadEventHandler)Delegate.Combine(cachedValue098, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue098 = (AsyncCyclicReadEventHandler)Delegate.Remove(cachedValue098, value); }
        }

        public event AsyncInt32EventHandler OnInitScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue099 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue099, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue099 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue099, value); }
        }

        public event AsyncInt32EventHandler OnExitScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue100 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue100, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue100 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue100, value); }
        }

        public event AsyncScanEventHandler OnGetScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue101 = (AsyncScanEventHandler)Delegate.Combine(cachedValue101, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue101 = (AsyncScanEventHandler)Delegate.Remove(cachedValue101, value); }
        }

        public event AsyncInt32EventHandler OnHasAckTriggeredMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue102 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue102, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue102 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue102, value); }
        }

        public event AsyncInt32EventHandler OnInitAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue103 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue103, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue103 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue103, value); }
        }

        public event AsyncInt32EventHandler OnExitAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue104 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue104, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue104 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue104, value); }
        }

        public event AsyncAlarmEventHandler OnGetAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue105 = (AsyncAlarmEventHandler)Delegate.Combine(cachedValue105, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue105 = (AsyncAlarmEventHandler)Delegate.Remove(cachedValue105, value); }
        }

        public event AsyncOpenMsgEventHandler OnReadOpenMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue106 = (AsyncOpenMsgEventHandler)Delegate.Combine(cachedValue106, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue106 = (AsyncOpenMsgEventHandler)Delegate.Remove(cachedValue106, value); }
        }

        public event AsyncRcvMsgStateEventHandler OnGetMsgStateChangeCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue107 = (AsyncRcvMsgStateEventHandler)Delegate.Combine(cachedValue107, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue107 = (AsyncRcvMsgStateEventHandler)Delegate.Remove(cachedValue107, value); }
        }

        /// <summary>
        /// Unlike the other events, this one stores its handlers in ackMsgCompletedHandler; code
        /// that raises acknowledgement completions must read that field.
        /// </summary>
        public event AsyncChangeMsgStateFieldEventHandler OnAckMsgCompleted
        {
            // Delegate.Combine with a null value returns the existing list unchanged, so
            // subscribing null adds nothing.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ackMsgCompletedHandler = (AsyncChangeMsgStateFieldEventHandler)Delegate.Combine(ackMsgCompletedHandler, value); }
            // Removing a handler that was never added leaves the list unchanged and does not
            // throw.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ackMsgCompletedHandler = (AsyncChangeMsgStateFieldEventHandler)Delegate.Remove(ackMsgCompletedHandler, value); }
        }

        #endregion
    }
}
