/*
 * Exposes completion events for asynchronous operations (cyclic reads, scan and alarm messages,
 * message state changes, AR send, NCK reads and writes and NCK PI calls), each backed by its own
 * delegate field. Every add and remove accessor hands that field by reference to AddHandler or
 * RemoveHandler. These helpers update the field with a compare-and-swap retry loop, so threads
 * subscribing at the same time never overwrite each other's change and no lock is taken. Each
 * update stores a new delegate instance rather than altering the old one, so a reader that copies
 * the field gets a stable invocation list.
 */
namespace Melrelio.AGLink
{
    using System;
    using System.Threading;

    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {
        /// <summary>
        /// Builds the combined delegate from a snapshot of the field and stores it only if the
        /// field still holds that snapshot. If another thread got there first, CompareExchange
        /// returns the newer value and the loop rebuilds from it. For example, if threads A and B
        /// both read null and A swaps in its handler first, B's exchange fails and returns A's
        /// handler, so B's retry stores A+B.
        /// </summary>
        private static void AddHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // The casts through object are needed because a generic T cannot convert straight
                // to Delegate. If original is null, Combine returns value, so the first subscriber
                // becomes the whole list.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)original, (Delegate)(object)value);
                // CompareExchange returns what the field held before the call; that result matches
                // original only when our write took place.
                current = Interlocked.CompareExchange(ref field, combined, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Mirrors AddHandler with Delegate.Remove, retrying under the same compare-and-swap rule
        /// until the reduced delegate is stored over an unchanged snapshot.
        /// </summary>
        private static void RemoveHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // If value is not in the list, Remove returns original and the exchange just
                // rewrites the same reference. Removing the only handler yields null, which puts
                // the field back to its no-subscriber state.
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)original, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref field, reduced, original);
            }
            while (current != original);
        }

        /// <summary>
        /// The same handler can be added twice; it then appears twice in the list and needs two
        /// removals to disappear entirely.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadCompleted
        {
            add { AddHandler(ref _InitCyclicRead, value); }
            remove { RemoveHandler(ref _InitCyclicRead, value); }
        }

        public event AsyncInt32EventHandler OnInitCyclicReadExCompleted
        {
            add { AddHandler(ref _InitCyclicReadEx, value); }
            remove { RemoveHandler(ref _InitCyclicReadEx, value); }
        }
        public event AsyncEventHandler OnStartCyclicReadCompleted
        {
            add { AddHandler(ref _StartCyclicRead, value); }
            remove { RemoveHandler(ref _StartCyclicRead, value); }
        }

        public event AsyncEventHandler OnStopCyclicReadCompleted
        {
            add { AddHandler(ref _StopCyclicRead, value); }
            remove { RemoveHandler(ref _StopCyclicRead, value); }
        }

        public event AsyncEventHandler OnExitCyclicReadCompleted
        {
            add { AddHandler(ref _ExitCyclicRead, value); }
            remove { RemoveHandler(ref _ExitCyclicRead, value); }
        }

        public event AsyncCyclicReadEventHandler OnGetCyclicReadCompleted
        {
            add { AddHandler(ref _GetCyclicRead, value); }
            remove { RemoveHandler(ref _GetCyclicRead, value); }
        }

        public event AsyncCyclicReadEventHandler OnGetCyclicReadExCompleted
        {
            add { AddHandler(ref _GetCyclicReadEx, value); }
            remove { RemoveHandler(ref _GetCyclicReadEx, value); }
        }
        public event AsyncInt32EventHandler OnInitScanMsgCompleted
        {
            add { AddHandler(ref _InitScanMsg, value); }
            remove { RemoveHandler(ref _InitScanMsg, value); }
        }

        public event AsyncInt32EventHandler OnExitScanMsgCompleted
        {
            add { AddHandler(ref _ExitScanMsg, value); }
            remove { RemoveHandler(ref _ExitScanMsg, value); }
        }


        /// <summary>
        /// Scan, alarm and message-state events differ only in delegate type and backing field; the
        /// accessors behave the same as the cyclic-read ones above.
        /// </summary>
        public event AsyncScanEventHandler OnGetScanMsgCompleted
        {
            add { AddHandler(ref _GetScanMsg, value); }
            remove { RemoveHandler(ref _GetScanMsg, value); }
        }

        public event AsyncInt32EventHandler OnHasAckTriggeredMsgCompleted
        {
            add { AddHandler(ref _HasAckTriggeredMsg, value); }
            remove { RemoveHandler(ref _HasAckTriggeredMsg, value); }
        }

        public event AsyncInt32EventHandler OnInitAlarmMsgCompleted
        {
            add { AddHandler(ref _InitAlarmMsg, value); }
            remove { RemoveHandler(ref _InitAlarmMsg, value); }
        }

        public event AsyncInt32EventHandler OnExitAlarmMsgCompleted
        {
            add { AddHandler(ref _ExitAlarmMsg, value); }
            remove { RemoveHandler(ref _ExitAlarmMsg, value); }
        }
        public event AsyncAlarmEventHandler OnGetAlarmMsgCompleted
        {
            add { AddHandler(ref _GetAlarmMsg, value); }
            remove { RemoveHandler(ref _GetAlarmMsg, value); }
        }


        public event AsyncOpenMsgEventHandler OnReadOpenMsgCompleted
        {
            add { AddHandler(ref _ReadOpenMsg, value); }
            remove { RemoveHandler(ref _ReadOpenMsg, value); }
        }

        public event AsyncRcvMsgStateEventHandler OnGetMsgStateChangeCompleted
        {
            add { AddHandler(ref _GetMsgStateChange, value); }
            remove { RemoveHandler(ref _GetMsgStateChange, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnAckMsgCompleted
        {
            add { AddHandler(ref _AckMsg, value); }
            remove { RemoveHandler(ref _AckMsg, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnLockMsgCompleted
        {
            add { AddHandler(ref _LockMsg, value); }
            remove { RemoveHandler(ref _LockMsg, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnUnlockMsgCompleted
        {
            add { AddHandler(ref _UnlockMsg, value); }
            remove { RemoveHandler(ref _UnlockMsg, value); }
        }

        /// <summary>
        /// InitARSend and ExitARSend use different delegate types, AsyncARInitEventHandler and
        /// AsyncChangeMsgStateFieldEventHandler, so a handler written for one cannot be subscribed
        /// to the other.
        /// </summary>
        public event AsyncARInitEventHandler OnInitARSendCompleted
        {
            add { AddHandler(ref _InitARSend, value); }
            remove { RemoveHandler(ref _InitARSend, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnExitARSendCompleted
        {
            add { AddHandler(ref _ExitARSend, value); }
            remove { RemoveHandler(ref _ExitARSend, value); }
        }

        public event AsyncARSendEventHandler OnGetARSendCompleted
        {
            add { AddHandler(ref _GetARSend, value); }
            remove { RemoveHandler(ref _GetARSend, value); }
        }

        /// <summary>
        /// The read, write and size-check events share AsyncNckDataRwEventHandler but keep separate
        /// fields, so subscribing to one leaves the other lists unchanged.
        /// </summary>
        public event AsyncNckDataRwEventHandler OnNCKReadMixExCompleted
        {
            add { AddHandler(ref _NCK_ReadMixEx, value); }
            remove { RemoveHandler(ref _NCK_ReadMixEx, value); }
        }

        public event AsyncNckDataRwEventHandler OnNCKWriteMixExCompleted
        {
            add { AddHandler(ref _NCK_WriteMixEx, value); }
            remove { RemoveHandler(ref _NCK_WriteMixEx, value); }
        }


        public event AsyncNckDataRwEventHandler OnNCKCheckVarSizeCompleted
        {
            add { AddHandler(ref _NCK_CheckVarSize, value); }
            remove { RemoveHandler(ref _NCK_CheckVarSize, value); }
        }

        public event AsyncInt32EventHandler OnNCKInitCyclicReadExCompleted
        {
            add { AddHandler(ref _NCK_InitCyclicReadEx, value); }
            remove { RemoveHandler(ref _NCK_InitCyclicReadEx, value); }
        }

        public event AsyncEventHandler OnNCKStartCyclicReadCompleted
        {
            add { AddHandler(ref _NCK_StartCyclicRead, value); }
            remove { RemoveHandler(ref _NCK_StartCyclicRead, value); }
        }

        public event AsyncEventHandler OnNCKStopCyclicReadCompleted
        {
            add { AddHandler(ref _NCK_StopCyclicRead, value); }
            remove { RemoveHandler(ref _NCK_StopCyclicRead, value); }
        }

        public event AsyncEventHandler OnNCKExitCyclicReadCompleted
        {
            add { AddHandler(ref _NCK_ExitCyclicRead, value); }
            remove { RemoveHandler(ref _NCK_ExitCyclicRead, value); }
        }

        /// <summary>
        /// Uses AsyncNCKCyclicReadEventHandler rather than the AsyncCyclicReadEventHandler of
        /// OnGetCyclicReadExCompleted, so handlers are not interchangeable between the two.
        /// </summary>
        public event AsyncNCKCyclicReadEventHandler OnNCKGetCyclicReadExCompleted
        {
            add { AddHandler(ref _NCK_GetCyclicReadEx, value); }
            remove { RemoveHandler(ref _NCK_GetCyclicReadEx, value); }
        }
        public event AsyncEventHandler OnNCKPIStartAllCompleted
        {
            add { AddHandler(ref _NCK_PI_StartAll, value); }
            remove { RemoveHandler(ref _NCK_PI_StartAll, value); }
        }

        /// <summary>
        /// Like every accessor here, add and remove take no lock, so calling them from any thread,
        /// even while another thread is subscribing, cannot deadlock.
        /// </summary>
        public event AsyncEventHandler OnNCKPIExternCompleted
        {
            add { AddHandler(ref _NCK_PI_EXTERN, value); }
            remove { RemoveHandler(ref _NCK_PI_EXTERN, value); }
        }
    }
}
