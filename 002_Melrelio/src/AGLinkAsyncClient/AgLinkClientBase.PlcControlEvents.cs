/*
 * Declares the completion events the client exposes for PLC and HPLC run-state control, the
 * GetRedConnStateMsg and operating-state reads, start options, the PLC clock and MLFB reads, each
 * with hand-written add and remove accessors. Every accessor replaces the event's private backing
 * field with the result of Delegate.Combine or Delegate.Remove while holding a lock on the client
 * instance. That result is stored without a cast, so these fields hold plain Delegate values
 * rather than typed handlers. Since delegates are immutable, each change installs a new list
 * instead of editing the one already stored.
 */
using System;
using System.Runtime.CompilerServices;

using Contracts;
using ClientCore;
using Melrelio.AGLink;

namespace AGLinkAsyncClient
{
    abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
    {
		/// <summary>
		/// Each event keeps its handlers in its own backing field. Two events sharing one field
		/// would fire each other's handlers.
		/// </summary>
		public event AsyncRedConnStateMsgEventHandler OnGetRedConnStateMsgCompleted
		{
			// Synchronized on an instance accessor locks on this object. Adds and removes from
			// different threads cannot lose a handler, but any outside code that locks this client
			// waits on the same lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { getRedConnStateMsgCompletedHandler = Delegate.Combine((Delegate)getRedConnStateMsgCompletedHandler, value); }
			// Remove deletes the last occurrence of value's invocation list from the field; a null
			// or never-added value writes the field back unchanged, and taking away the only
			// handler leaves the field null.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { getRedConnStateMsgCompletedHandler = Delegate.Remove((Delegate)getRedConnStateMsgCompletedHandler, value); }
		}
		public event AsyncOpStateEventHandler OnReadOpStateCompleted
		{
			// Adding null is a no-op because Combine returns the other argument; adding one
			// handler twice makes it run twice per completion until it is removed twice.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { readOpStateCompletedHandler = Delegate.Combine((Delegate)readOpStateCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { readOpStateCompletedHandler = Delegate.Remove((Delegate)readOpStateCompletedHandler, value); }
		}
		/// <summary>
		/// OnReadOpStateCompleted and OnReadOpStateExCompleted have separate fields and handler
		/// types, so a subscriber to one hears nothing from the other.
		/// </summary>
		public event AsyncOpStateExEventHandler OnReadOpStateExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { readOpStateExCompletedHandler = Delegate.Combine((Delegate)readOpStateExCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { readOpStateExCompletedHandler = Delegate.Remove((Delegate)readOpStateExCompletedHandler, value); }
		}
		/// <summary>
		/// Combine throws ArgumentException if the stored delegate and value are of different
		/// delegate types, so this untyped field must only ever receive handlers of this event's
		/// type.
		/// </summary>
		public event AsyncInt32EventHandler OnGetPLCStartOptionsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { getPLCStartOptionsCompletedHandler = Delegate.Combine((Delegate)getPLCStartOptionsCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { getPLCStartOptionsCompletedHandler = Delegate.Remove((Delegate)getPLCStartOptionsCompletedHandler, value); }
		}
		/// <summary>
		/// Stop, start, resume and cold start share AsyncEventHandler but each keeps its own field;
		/// one method subscribed to all four runs once for each event that is raised.
		/// </summary>
		public event AsyncEventHandler OnPLCStopCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { plcStopCompletedHandler = Delegate.Combine((Delegate)plcStopCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { plcStopCompletedHandler = Delegate.Remove((Delegate)plcStopCompletedHandler, value); }
		}
		public event AsyncEventHandler OnPLCStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { plcStartCompletedHandler = Delegate.Combine((Delegate)plcStartCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { plcStartCompletedHandler = Delegate.Remove((Delegate)plcStartCompletedHandler, value); }
		}
		public event AsyncEventHandler OnPLCResumeCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { plcResumeCompletedHandler = Delegate.Combine((Delegate)plcResumeCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { plcResumeCompletedHandler = Delegate.Remove((Delegate)plcResumeCompletedHandler, value); }
		}
		public event AsyncEventHandler OnPLCColdStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { plcColdStartCompletedHandler = Delegate.Combine((Delegate)plcColdStartCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { plcColdStartCompletedHandler = Delegate.Remove((Delegate)plcColdStartCompletedHandler, value); }
		}

		/// <summary>
		/// The HPLC events have their own handler lists, separate from the PLC events above.
		/// Subscribing to OnPLCStopCompleted does not report completions that go to
		/// OnHPLCStopCompleted.
		/// </summary>
		public event AsyncInt32EventHandler OnIsHPLCCompleted
		{
			// Because the stored value is read back through a (Delegate) cast, code raising this
			// event must convert it to AsyncInt32EventHandler or call it dynamically before
			// passing arguments.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { isHPLCCompletedHandler = Delegate.Combine((Delegate)isHPLCCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { isHPLCCompletedHandler = Delegate.Remove((Delegate)isHPLCCompletedHandler, value); }
		}
		public event AsyncEventHandler OnHPLCStopCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { hplcStopCompletedHandler = Delegate.Combine((Delegate)hplcStopCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { hplcStopCompletedHandler = Delegate.Remove((Delegate)hplcStopCompletedHandler, value); }
		}
		public event AsyncEventHandler OnHPLCStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { hplcStartCompletedHandler = Delegate.Combine((Delegate)hplcStartCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { hplcStartCompletedHandler = Delegate.Remove((Delegate)hplcStartCompletedHandler, value); }
		}
		public event AsyncEventHandler OnHPLCColdStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { hplcColdStartCompletedHandler = Delegate.Combine((Delegate)hplcColdStartCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { hplcColdStartCompletedHandler = Delegate.Remove((Delegate)hplcColdStartCompletedHandler, value); }
		}

		/// <summary>
		/// Clock reads report through a TOD handler type. The set and sync operations use the plain
		/// AsyncEventHandler, which has no result value.
		/// </summary>
		public event AsyncTODEventHandler OnGetPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { getPLCClockCompletedHandler = Delegate.Combine((Delegate)getPLCClockCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { getPLCClockCompletedHandler = Delegate.Remove((Delegate)getPLCClockCompletedHandler, value); }
		}
		/// <summary>
		/// Set and sync share AsyncEventHandler but keep separate fields, so subscribing to
		/// OnSetPLCClockCompleted reports nothing when a sync completes.
		/// </summary>
		public event AsyncEventHandler OnSetPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { setPLCClockCompletedHandler = Delegate.Combine((Delegate)setPLCClockCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { setPLCClockCompletedHandler = Delegate.Remove((Delegate)setPLCClockCompletedHandler, value); }
		}
		public event AsyncEventHandler OnSyncPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { syncPLCClockCompletedHandler = Delegate.Combine((Delegate)syncPLCClockCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { syncPLCClockCompletedHandler = Delegate.Remove((Delegate)syncPLCClockCompletedHandler, value); }
		}

		/// <summary>
		/// OnReadMLFBCompleted and OnReadMLFBExCompleted have separate handler lists. Subscribing
		/// to one does not report completions that go to the other.
		/// </summary>
		public event AsyncStringEventHandler OnReadMLFBCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { readMLFBCompletedHandler = Delegate.Combine((Delegate)readMLFBCompletedHandler, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { readMLFBCompletedHandler = Delegate.Remove((Delegate)readMLFBCompletedHandler, value); }
		}
		public event AsyncMLFBExDataEventHandler OnReadMLFBExCompleted
		{
			// Every accessor here locks the same client instance, so subscribing to this event
			// waits while any other accessor, or any outside lock on the client, is held.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { readMLFBExCompletedHandler = Delegate.Combine((Delegate)readMLFBExCompletedHandler, value); }
			// Removing a handler does not affect a raise that has already read the field, since
			// that raise keeps the earlier, unchanged delegate list.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { readMLFBExCompletedHandler = Delegate.Remove((Delegate)readMLFBExCompletedHandler, value); }
		}
	}
}
