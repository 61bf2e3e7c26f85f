namespace Melrelio.AGLink
{
    using System;
    using System.Threading;

    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {
        /// <summary>
        /// Lock-free subscribe: builds a new combined delegate and publishes it only if the field
        /// still holds the delegate it was built from, so concurrent add/remove calls on other
        /// threads never lose a subscription. The loop retries with whatever value won the race.
        /// </summary>
        private static void AddHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // Delegate.Combine returns a new instance and treats a null original as empty, so
                // the first subscriber becomes the field value itself; the casts through object
                // are needed because the generic constraint only says T is a class.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)original, (Delegate)(object)value);
                // CompareExchange returns the value actually found in the field; if that differs
                // from original, another thread changed it in between and combined is discarded.
                current = Interlocked.CompareExchange(ref field, combined, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Lock-free unsubscribe with the same compare-and-retry loop as AddHandler, so a removal
        /// racing with an add or another removal is never undone by a stale write.
        /// </summary>
        private static void RemoveHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // Delegate.Remove drops only the last occurrence of value, leaves the list
                // unchanged when value is absent, and yields null once the last subscriber is
                // gone, so the field returns to its empty state.
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)original, (Delegate)(object)value);
                // Retry until the field still held original at the moment of the swap; otherwise
                // reduced was built from a stale list.
                current = Interlocked.CompareExchange(ref field, reduced, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Every event below uses the same pattern: each owns its own backing field and routes add
        /// and remove through the lock-free helpers, so no field may be shared between two events
        /// or they would fire for each other's completions.
        /// </summary>
        public event AsyncInt32EventHandler OnInitCyclicReadCompleted
        {
            add { AddHandler(ref du, value); }
            remove { RemoveHandler(ref du, value); }
        }

        public event AsyncInt32EventHandler OnInitCyclicReadExCompleted
        {
            add { AddHandler(ref dv, value); }
            remove { RemoveHandler(ref dv, value); }
        }
        public event AsyncEventHandler OnStartCyclicReadCompleted
        {
            add { AddHandler(ref dw, value); }
            remove { RemoveHandler(ref dw, value); }
        }

        public event AsyncEventHandler OnStopCyclicReadCompleted
        {
            add { AddHandler(ref dx, value); }
            remove { RemoveHandler(ref dx, value); }
        }

        public event AsyncEventHandler OnExitCyclicReadCompleted
        {
            add { AddHandler(ref dy, value); }
            remove { RemoveHandler(ref dy, value); }
        }

        public event AsyncCyclicReadEventHandler OnGetCyclicReadCompleted
        {
            add { AddHandler(ref dz, value); }
            remove { RemoveHandler(ref dz, value); }
        }

        public event AsyncCyclicReadEventHandler OnGetCyclicReadExCompleted
        {
            add { AddHandler(ref ea, value); }
            remove { RemoveHandler(ref ea, value); }
        }
        public event AsyncInt32EventHandler OnInitScanMsgCompleted
        {
            add { AddHandler(ref eb, value); }
            remove { RemoveHandler(ref eb, value); }
        }

        public event AsyncInt32EventHandler OnExitScanMsgCompleted
        {
            add { AddHandler(ref ec, value); }
            remove { RemoveHandler(ref ec, value); }
        }


        public event AsyncScanEventHandler OnGetScanMsgCompleted
        {
            add { AddHandler(ref ed, value); }
            remove { RemoveHandler(ref ed, value); }
        }

        public event AsyncInt32EventHandler OnHasAckTriggeredMsgCompleted
        {
            add { AddHandler(ref ee, value); }
            remove { RemoveHandler(ref ee, value); }
        }

        public event AsyncInt32EventHandler OnInitAlarmMsgCompleted
        {
            add { AddHandler(ref ef, value); }
            remove { RemoveHandler(ref ef, value); }
        }

        public event AsyncInt32EventHandler OnExitAlarmMsgCompleted
        {
            add { AddHandler(ref eg, value); }
            remove { RemoveHandler(ref eg, value); }
        }
        public event AsyncAlarmEventHandler OnGetAlarmMsgCompleted
        {
            add { AddHandler(ref eh, value); }
            remove { RemoveHandler(ref eh, value); }
        }


        public event AsyncOpenMsgEventHandler OnReadOpenMsgCompleted
        {
            add { AddHandler(ref ei, value); }
            remove { RemoveHandler(ref ei, value); }
        }

        public event AsyncRcvMsgStateEventHandler OnGetMsgStateChangeCompleted
        {
            add { AddHandler(ref ej, value); }
            remove { RemoveHandler(ref ej, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnAckMsgCompleted
        {
            add { AddHandler(ref ek, value); }
            remove { RemoveHandler(ref ek, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnLockMsgCompleted
        {
            add { AddHandler(ref el, value); }
            remove { RemoveHandler(ref el, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnUnlockMsgCompleted
        {
            add { AddHandler(ref em, value); }
            remove { RemoveHandler(ref em, value); }
        }

        public event AsyncARInitEventHandler OnInitARSendCompleted
        {
            add { AddHandler(ref en, value); }
            remove { RemoveHandler(ref en, value); }
        }

        public event AsyncChangeMsgStateFieldEventHandler OnExitARSendCompleted
        {
            add { AddHandler(ref eo, value); }
            remove { RemoveHandler(ref eo, value); }
        }

        public event AsyncARSendEventHandler OnGetARSendCompleted
        {
            add { AddHandler(ref ep, value); }
            remove { RemoveHandler(ref ep, value); }
        }

        /// <summary>
        /// The read, write and size-check events share one handler type but keep separate fields,
        /// so subscribing to one does not deliver the others' completions.
        /// </summary>
        public event AsyncNckDataRwEventHandler OnNCKReadMixExCompleted
        {
            add { AddHandler(ref eq, value); }
            remove { RemoveHandler(ref eq, value); }
        }

        public event AsyncNckDataRwEventHandler OnNCKWriteMixExCompleted
        {
            add { AddHandler(ref er, value); }
            remove { RemoveHandler(ref er, value); }
        }


        public event AsyncNckDataRwEventHandler OnNCKCheckVarSizeCompleted
        {
            add { AddHandler(ref es, value); }
            remove { RemoveHandler(ref es, value); }
        }

        public event AsyncInt32EventHandler OnNCKInitCyclicReadExCompleted
        {
            add { AddHandler(ref et, value); }
            remove { RemoveHandler(ref et, value); }
        }

        public event AsyncEventHandler OnNCKStartCyclicReadCompleted
        {
            add { AddHandler(ref eu, value); }
            remove { RemoveHandler(ref eu, value); }
        }

        public event AsyncEventHandler OnNCKStopCyclicReadCompleted
        {
            add { AddHandler(ref ev, value); }
            remove { RemoveHandler(ref ev, value); }
        }

        public event AsyncEventHandler OnNCKExitCyclicReadCompleted
        {
            add { AddHandler(ref ew, value); }
            remove { RemoveHandler(ref ew, value); }
        }

        public event AsyncNCKCyclicReadEventHandler OnNCKGetCyclicReadExCompleted
        {
            add { AddHandler(ref ex, value); }
            remove { RemoveHandler(ref ex, value); }
        }
        public event AsyncEventHandler OnNCKPIStartAllCompleted
        {
            add { AddHandler(ref ey, value); }
            remove { RemoveHandler(ref ey, value); }
        }

        public event AsyncEventHandler OnNCKPIExternCompleted
        {
            add { AddHandler(ref ez, value); }
            remove { RemoveHandler(ref ez, value); }
        }
    }
}
