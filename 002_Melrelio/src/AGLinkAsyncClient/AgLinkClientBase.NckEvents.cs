/*
 * Declares the NCK-side completion events of the client: message lock and unlock, the AR send
 * steps, NCK mixed read, write and size check, the NCK cyclic-read steps and the program-instance
 * services. Each event keeps its invocation list in its own private field, and its add and remove
 * accessors rebuild that list with Delegate.Combine or Delegate.Remove and assign it back. Every
 * accessor runs under the same instance lock, so subscriptions to different events are also
 * serialized against each other. Whatever raises an event has to read its matching field, which is
 * null again once its last handler is removed.
 */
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
            add { lockMsgCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)lockMsgCompletedHandler, value); }
            // Remove drops only the last matching entry: with A, B, A subscribed, one removal of A
            // leaves A, B, so a handler added twice must be removed twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { lockMsgCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)lockMsgCompletedHandler, value); }
        }

        /// <summary>
        /// Shares the delegate type of OnLockMsgCompleted but keeps its own field, so lock and
        /// unlock completions reach separate subscribers.
        /// </summary>
        public event Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler OnUnlockMsgCompleted
        {
            // The cast of the combined result back to the event type cannot fail here, because
            // both operands already have that delegate type.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { unlockMsgCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)unlockMsgCompletedHandler, value); }
            // When the removed handler was the only one, Delegate.Remove returns null and the
            // field goes back to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { unlockMsgCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)unlockMsgCompletedHandler, value); }
        }

        /// <summary>
        /// The AR init step has its own handler type, so its subscribers get different arguments
        /// from the exit and get steps below.
        /// </summary>
        public event Melrelio.AGLink.AsyncARInitEventHandler OnInitARSendCompleted
        {
            // The (Delegate) cast on the field only selects the Delegate overload of Combine; the
            // reference itself is unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { initARSendCompletedHandler = (Melrelio.AGLink.AsyncARInitEventHandler)Delegate.Combine((Delegate)initARSendCompletedHandler, value); }
            // Removing a handler that is not in the list leaves the field as it was.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { initARSendCompletedHandler = (Melrelio.AGLink.AsyncARInitEventHandler)Delegate.Remove((Delegate)initARSendCompletedHandler, value); }
        }

        /// <summary>
        /// Uses the message-state handler type rather than the AR handler types of the neighbouring
        /// send events, so subscribers here receive the same event arguments as the lock and unlock
        /// events.
        /// </summary>
        public event Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler OnExitARSendCompleted
        {
            // Handlers attached here receive message-state arguments, so a method written for
            // OnLockMsgCompleted also fits this event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exitARSendCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Combine((Delegate)exitARSendCompletedHandler, value); }
            // Removing from an empty field passes null to Delegate.Remove, which returns null, so
            // the field stays null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exitARSendCompletedHandler = (Melrelio.AGLink.AsyncChangeMsgStateFieldEventHandler)Delegate.Remove((Delegate)exitARSendCompletedHandler, value); }
        }

        /// <summary>
        /// AsyncARSendEventHandler belongs only to this event, so the get step's handlers cannot be
        /// swapped with the init or exit ones.
        /// </summary>
        public event Melrelio.AGLink.AsyncARSendEventHandler OnGetARSendCompleted
        {
            // Combine appends, so handlers run in subscription order when the list is invoked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getARSendCompletedHandler = (Melrelio.AGLink.AsyncARSendEventHandler)Delegate.Combine((Delegate)getARSendCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getARSendCompletedHandler = (Melrelio.AGLink.AsyncARSendEventHandler)Delegate.Remove((Delegate)getARSendCompletedHandler, value); }
        }

        /// <summary>
        /// Reads, writes and the variable-size check share one handler type but each has its own
        /// field, so a handler attached to one of them is never called for the others.
        /// </summary>
        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKReadMixExCompleted
        {
            // A handler attached here is not called when a write or a size check completes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckReadMixExCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)nckReadMixExCompletedHandler, value); }
            // Since every accessor locks the same instance, a remove here waits for any add or
            // remove on another event of this client.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckReadMixExCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)nckReadMixExCompletedHandler, value); }
        }

        /// <summary>
        /// Write completions get their own field, even though the arguments match the read event.
        /// </summary>
        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKWriteMixExCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckWriteMixExCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)nckWriteMixExCompletedHandler, value); }
            // Removing this event's handler does not touch the read or size-check lists, even when
            // the same method is subscribed to all three.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckWriteMixExCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)nckWriteMixExCompletedHandler, value); }
        }

        /// <summary>
        /// The size check reports through the same argument type as reads and writes, so one
        /// handler method can serve all three if it is attached to each.
        /// </summary>
        public event Melrelio.AGLink.AsyncNckDataRwEventHandler OnNCKCheckVarSizeCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCheckVarSizeCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Combine((Delegate)nckCheckVarSizeCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCheckVarSizeCompletedHandler = (Melrelio.AGLink.AsyncNckDataRwEventHandler)Delegate.Remove((Delegate)nckCheckVarSizeCompletedHandler, value); }
        }

        /// <summary>
        /// The cyclic-read events are separate per step (init, start, stop, exit, get); subscribing
        /// to one never delivers completions of the other steps.
        /// </summary>
        public event Melrelio.AGLink.AsyncInt32EventHandler OnNCKInitCyclicReadExCompleted
        {
            // This is the only cyclic-read step here whose handler receives an Int32 result;
            // start, stop and exit use the plain handler type.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckInitCyclicReadExCompletedHandler = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Combine((Delegate)nckInitCyclicReadExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckInitCyclicReadExCompletedHandler = (Melrelio.AGLink.AsyncInt32EventHandler)Delegate.Remove((Delegate)nckInitCyclicReadExCompletedHandler, value); }
        }

        /// <summary>
        /// Start, stop and exit share AsyncEventHandler, but each keeps its own list, so one method
        /// can be attached to several steps and be removed from them one at a time.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKStartCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckStartCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckStartCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckStartCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckStartCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// The stop step's list is separate from start's, so unsubscribing from start leaves stop
        /// subscribers in place.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKStopCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckStopCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckStopCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckStopCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckStopCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// The exit step's handlers stay attached after they run; only an explicit remove takes
        /// them out.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKExitCyclicReadCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckExitCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckExitCyclicReadCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckExitCyclicReadCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckExitCyclicReadCompletedHandler, value); }
        }

        /// <summary>
        /// The get step uses the NCK cyclic-read handler type, so only handlers shaped for read
        /// results can be attached.
        /// </summary>
        public event Melrelio.AGLink.AsyncNCKCyclicReadEventHandler OnNCKGetCyclicReadExCompleted
        {
            // Subscribing null changes nothing, since Combine returns the existing list when the
            // added delegate is null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckGetCyclicReadExCompletedHandler = (Melrelio.AGLink.AsyncNCKCyclicReadEventHandler)Delegate.Combine((Delegate)nckGetCyclicReadExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckGetCyclicReadExCompletedHandler = (Melrelio.AGLink.AsyncNCKCyclicReadEventHandler)Delegate.Remove((Delegate)nckGetCyclicReadExCompletedHandler, value); }
        }

        /// <summary>
        /// The program-instance events all use the plain async handler type, each with its own
        /// backing field.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIStartAllCompleted
        {
            // Start-all completions reach only this field's handlers, not those of the other
            // program-instance events.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPIStartAllCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckPIStartAllCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPIStartAllCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckPIStartAllCompletedHandler, value); }
        }

        /// <summary>
        /// Uses the same handler type as start-all, and the field is kept apart, so subscribers see
        /// only their own completions.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIExternCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPIExternCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckPIExternCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPIExternCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckPIExternCompletedHandler, value); }
        }

        /// <summary>
        /// Removing a handler here leaves any copy of it attached to another program-instance
        /// event.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKPIExtModCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPIExtModCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckPIExtModCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPIExtModCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckPIExtModCompletedHandler, value); }
        }

        /// <summary>
        /// As with the other program-instance events, the select step's handlers run only for
        /// select completions.
        /// </summary>
        public event Melrelio.AGLink.AsyncEventHandler OnNCKPISelectCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPISelectCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Combine((Delegate)nckPISelectCompletedHandler, value); }
            // The lock is released when the accessor returns, even if the cast or the Remove
            // throws.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPISelectCompletedHandler = (Melrelio.AGLink.AsyncEventHandler)Delegate.Remove((Delegate)nckPISelectCompletedHandler, value); }
        }
    }
}
