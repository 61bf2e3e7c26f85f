/*
 * Exposes the completion events for cyclic-read operations and for message operations (scan,
 * alarm, open-message, state-change and acknowledge), each stored in its own handler field. The
 * accessors rebuild that field with Delegate.Combine on subscribe and Delegate.Remove on
 * unsubscribe. Every accessor here is marked Synchronized, so on one instance all of them take the
 * same lock on the object itself and run one at a time. This keeps two threads that subscribe at
 * once from losing each other's read-modify-write of a field. Nothing in these accessors invokes a
 * handler; they only maintain the subscriber lists.
 */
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
        /// Completion event for starting a cyclic read; its handlers use the Int32-carrying
        /// delegate type, like the other init and exit events below.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadCompleted
        {
            // Synchronized on an instance accessor locks on this object, so any other code that
            // locks the same instance will also block subscription until it releases.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { initCyclicReadCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initCyclicReadCompletedHandler, value); }
            // Delegate.Remove drops only the last matching entry: a handler added twice gives a
            // list of [A, A], and one removal leaves [A]. Removing a handler that was never added
            // returns the field unchanged. Removing the only handler sets the field to null, so
            // code raising the event must check for null first.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { initCyclicReadCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// Extended variant of the init completion. It has its own field, so subscribing here does
        /// not receive the plain init completion, and subscribing there does not receive this one.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { initCyclicReadExCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initCyclicReadExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { initCyclicReadExCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initCyclicReadExCompletedHandler, value); }
        }

        /// <summary>
        /// Start, stop and exit use the plain AsyncEventHandler instead of the Int32 variant, so
        /// their subscribers have a different signature from the init events.
        /// </summary>
        public event AsyncEventHandler OnStartCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { startCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Combine(startCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { startCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Remove(startCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// Combine builds a new delegate instead of changing the old one, so a caller already
        /// holding the previous list keeps invoking the handlers it had.
        /// </summary>
        public event AsyncEventHandler OnStopCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { stopCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Combine(stopCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { stopCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Remove(stopCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// Completion of leaving cyclic read mode; its accessors follow the same lock-and-rebuild
        /// pattern as the start and stop events.
        /// </summary>
        public event AsyncEventHandler OnExitCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exitCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Combine(exitCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exitCyclicReadCompletedHandler = (AsyncEventHandler)Delegate.Remove(exitCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// The cast is needed because Combine and Remove return the base Delegate type. Since value
        /// is already typed, the combined list always has the AsyncCyclicReadEventHandler type.
        /// </summary>
        public event AsyncCyclicReadEventHandler OnGetCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getCyclicReadCompletedHandler = (AsyncCyclicReadEventHandler)Delegate.Combine(getCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getCyclicReadCompletedHandler = (AsyncCyclicReadEventHandler)Delegate.Remove(getCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// Shares the AsyncCyclicReadEventHandler signature with OnGetCyclicReadCompleted but is
        /// backed by a separate field, so each completion reaches only its own subscribers.
        /// </summary>
        public event AsyncCyclicReadEventHandler OnGetCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getCyclicReadExCompletedHandler = (AsyncCyclicReadEventHandler)Delegate.Combine(getCyclicReadExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getCyclicReadExCompletedHandler = (AsyncCyclicReadEventHandler)Delegate.Remove(getCyclicReadExCompletedHandler, value); }
        }

        /// <summary>
        /// Message scanning begins here: init, exit and get each have their own event and field.
        /// </summary>
        public event AsyncInt32EventHandler OnInitScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { initScanMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initScanMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { initScanMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initScanMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Exit of message scanning reports through the Int32 delegate type, unlike the cyclic-read
        /// exit, which uses the plain handler.
        /// </summary>
        public event AsyncInt32EventHandler OnExitScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exitScanMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(exitScanMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exitScanMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(exitScanMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Carries its own AsyncScanEventHandler type, distinct from every other event in this
        /// class.
        /// </summary>
        public event AsyncScanEventHandler OnGetScanMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getScanMsgCompletedHandler = (AsyncScanEventHandler)Delegate.Combine(getScanMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getScanMsgCompletedHandler = (AsyncScanEventHandler)Delegate.Remove(getScanMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Subscribing with a null value leaves the field unchanged, because Combine ignores a null
        /// argument.
        /// </summary>
        public event AsyncInt32EventHandler OnHasAckTriggeredMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { hasAckTriggeredMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(hasAckTriggeredMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { hasAckTriggeredMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(hasAckTriggeredMsgCompletedHandler, value); }
        }

        /// <summary>
        /// The alarm-message events mirror the scan-message trio: Int32 results for init and exit,
        /// and a dedicated handler type for get.
        /// </summary>
        public event AsyncInt32EventHandler OnInitAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { initAlarmMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initAlarmMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { initAlarmMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initAlarmMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Serialized with every other accessor here through the same instance lock, so an
        /// unsubscribe cannot interleave with a subscribe on a different event.
        /// </summary>
        public event AsyncInt32EventHandler OnExitAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exitAlarmMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(exitAlarmMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exitAlarmMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(exitAlarmMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Uses the AsyncAlarmEventHandler type, which is separate from the scan handler type even
        /// though the two flows are shaped alike.
        /// </summary>
        public event AsyncAlarmEventHandler OnGetAlarmMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getAlarmMsgCompletedHandler = (AsyncAlarmEventHandler)Delegate.Combine(getAlarmMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getAlarmMsgCompletedHandler = (AsyncAlarmEventHandler)Delegate.Remove(getAlarmMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Completion of reading an open message, reported through AsyncOpenMsgEventHandler.
        /// </summary>
        public event AsyncOpenMsgEventHandler OnReadOpenMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { readOpenMsgCompletedHandler = (AsyncOpenMsgEventHandler)Delegate.Combine(readOpenMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { readOpenMsgCompletedHandler = (AsyncOpenMsgEventHandler)Delegate.Remove(readOpenMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Completion of a message state-change query, reported through
        /// AsyncRcvMsgStateEventHandler.
        /// </summary>
        public event AsyncRcvMsgStateEventHandler OnGetMsgStateChangeCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getMsgStateChangeCompletedHandler = (AsyncRcvMsgStateEventHandler)Delegate.Combine(getMsgStateChangeCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getMsgStateChangeCompletedHandler = (AsyncRcvMsgStateEventHandler)Delegate.Remove(getMsgStateChangeCompletedHandler, value); }
        }

        /// <summary>
        /// Acknowledge completion uses AsyncChangeMsgStateFieldEventHandler. It shares no field or
        /// handler type with OnHasAckTriggeredMsgCompleted, so each event must be subscribed
        /// separately.
        /// </summary>
        public event AsyncChangeMsgStateFieldEventHandler OnAckMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ackMsgCompletedHandler = (AsyncChangeMsgStateFieldEventHandler)Delegate.Combine(ackMsgCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ackMsgCompletedHandler = (AsyncChangeMsgStateFieldEventHandler)Delegate.Remove(ackMsgCompletedHandler, value); }
        }

        #endregion
    }
}
