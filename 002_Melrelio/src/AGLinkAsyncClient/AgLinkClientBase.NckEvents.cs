using System;
using System.Collections.Generic;
using Melrelio.AGLink;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase,
                                                         IAGLink4,
                                                         IDisposable, Contracts.IPlcSession
    {
        /// <summary>
        /// Custom accessors keep the delegate in a private field instead of a compiler-generated
        /// one; every event below follows the same pattern, so a change to one accessor should be
        /// copied to all of them to keep the locking rule uniform.
        /// </summary>
        public event Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler OnLockMsgCompleted
        {
            // MethodImplOptions.Synchronized locks on this instance, so add and remove for every
            // event here share one lock and never interleave; a caller that also locks this object
            // can block or be blocked by subscriptions.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { SODAKE9uvf4 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)SODAKE9uvf4, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { SODAKE9uvf4 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)SODAKE9uvf4, value); }
        }

        /// <summary>
        /// Shares the delegate type of OnLockMsgCompleted but keeps its own field, so lock and
        /// unlock completions reach separate subscribers.
        /// </summary>
        public event Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler OnUnlockMsgCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue110 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)cachedValue110, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue110 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)cachedValue110, value); }
        }

        public event Melrelio.AGLink.AsyncARInitEventHandler OnInitARSendCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue111 = (Melrelio.AGLink.AsyncARInitEventHandler)Delegate.Combine((Delegate)cachedValue111, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue111 = (Melrelio.AGLink.AsyncARInitEventHandler)Delegate.Remove((Delegate)cachedValue111, value); }
        }

        /// <summary>
        /// Uses the message-state handler type rather than the AR handler types of the neighbouring
        /// send events, so subscribers here receive the same event arguments as the lock and unlock
        /// events.
        /// </summary>
        public event Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler OnExitARSendCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue112 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)cachedValue112, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue112 = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)cachedValue112, value); }
        }

        public event Melrelio.AGLink.AsyncARSendEventHandler OnGetARSendCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue113 = (Melrelio.AGLink.AsyncARSendEventHandler)Delegate.Combine((Delegate)cachedValue113, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue113 = (Melrelio.AGLink.AsyncARSendEventHandler)Delegate.Remove((Delegate)cachedValue113, value); }
        }

        /// <summary>
        /// Reads, writes and the variable-size check share one handler type but each has its own
        /// field, so a handler attached to one of them is never called for the others.
        /// </summary>
        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKReadMixExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue114 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)cachedValue114, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue114 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)cachedValue114, value); }
        }

        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKWriteMixExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue115 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)cachedValue115, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue115 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)cachedValue115, value); }
        }

        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKCheckVarSizeCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue116 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)cachedValue116, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue116 = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)cachedValue116, value); }
        }

        /// <summary>
        /// The cyclic-read events are separate per step (init, start, stop, exit, get); subscribing
        /// to one never delivers completions of the other steps.
        /// </summary>
        public event Melrelio.AGLink.AsyncInt32EventHandler OnNCKInitCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue117 = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Combine((Delegate)cachedValue117, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue117 = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Remove((Delegate)cachedValue117, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKStartCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue118 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue118, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue118 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue118, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKStopCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue119 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue119, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue119 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue119, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKExitCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue120 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue120, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue120 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue120, value); }
        }

        public event Melrelio.AGLink.AsyncNCKCyclicReadEventHandler OnNCKGetCyclicReadExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue121 = (Melrelio.AGLink.AsyncNCKCyclicReadEventHandler)Delegate.Combine((Delegate)cachedValue121, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue121 = (Melrelio.AGLink.AsyncNCKCyclicReadEventHandler)Delegate.Remove((Delegate)cachedValue121, value); }
        }

        /// <summary>
        /// The program-instance events all use the plain async handler type, each with its own
        /// backing field.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIStartAllCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue122 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue122, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue122 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue122, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIExternCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue123 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue123, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue123 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue123, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIExtModCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue124 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue124, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue124 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue124, value); }
        }

        public event Melrelio.AGLink.AsyncEventHandler OnNCKPISelectCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue125 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)cachedValue125, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue125 = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)cachedValue125, value); }
        }
    }
}
