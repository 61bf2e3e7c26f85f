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
		/// Each event keeps its handlers in its own cachedValue field. Two events sharing one field
		/// would fire each other's handlers.
		/// </summary>
		public event AsyncRedConnStateMsgEventHandler OnGetRedConnStateMsgCompleted
		{
			// Synchronized on an instance accessor locks on this object. Adds and removes from
			// different threads cannot lose a handler, but any outside code that locks this client
			// waits on the same lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue007 = Delegate.Combine((Delegate)cachedValue007, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue007 = Delegate.Remove((Delegate)cachedValue007, value); }
		}
		public event AsyncOpStateEventHandler OnReadOpStateCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue008 = Delegate.Combine((Delegate)cachedValue008, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue008 = Delegate.Remove((Delegate)cachedValue008, value); }
		}
		public event AsyncOpStateExEventHandler OnReadOpStateExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue009 = Delegate.Combine((Delegate)cachedValue009, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue009 = Delegate.Remove((Delegate)cachedValue009, value); }
		}
		public event AsyncInt32EventHandler OnGetPLCStartOptionsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue010 = Delegate.Combine((Delegate)cachedValue010, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue010 = Delegate.Remove((Delegate)cachedValue010, value); }
		}
		public event AsyncEventHandler OnPLCStopCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue011 = Delegate.Combine((Delegate)cachedValue011, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue011 = Delegate.Remove((Delegate)cachedValue011, value); }
		}
		public event AsyncEventHandler OnPLCStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue012 = Delegate.Combine((Delegate)cachedValue012, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue012 = Delegate.Remove((Delegate)cachedValue012, value); }
		}
		public event AsyncEventHandler OnPLCResumeCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue013 = Delegate.Combine((Delegate)cachedValue013, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue013 = Delegate.Remove((Delegate)cachedValue013, value); }
		}
		public event AsyncEventHandler OnPLCColdStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue014 = Delegate.Combine((Delegate)cachedValue014, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue014 = Delegate.Remove((Delegate)cachedValue014, value); }
		}

		/// <summary>
		/// The HPLC events have their own handler lists, separate from the PLC events above.
		/// Subscribing to OnPLCStopCompleted does not report completions that go to
		/// OnHPLCStopCompleted.
		/// </summary>
		public event AsyncInt32EventHandler OnIsHPLCCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue015 = Delegate.Combine((Delegate)cachedValue015, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue015 = Delegate.Remove((Delegate)cachedValue015, value); }
		}
		public event AsyncEventHandler OnHPLCStopCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue016 = Delegate.Combine((Delegate)cachedValue016, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue016 = Delegate.Remove((Delegate)cachedValue016, value); }
		}
		public event AsyncEventHandler OnHPLCStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue017 = Delegate.Combine((Delegate)cachedValue017, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue017 = Delegate.Remove((Delegate)cachedValue017, value); }
		}
		public event AsyncEventHandler OnHPLCColdStartCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue018 = Delegate.Combine((Delegate)cachedValue018, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue018 = Delegate.Remove((Delegate)cachedValue018, value); }
		}

		/// <summary>
		/// Clock reads report through a TOD handler type. The set and sync operations use the plain
		/// AsyncEventHandler, which has no result value.
		/// </summary>
		public event AsyncTODEventHandler OnGetPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue019 = Delegate.Combine((Delegate)cachedValue019, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue019 = Delegate.Remove((Delegate)cachedValue019, value); }
		}
		public event AsyncEventHandler OnSetPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue020 = Delegate.Combine((Delegate)cachedValue020, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue020 = Delegate.Remove((Delegate)cachedValue020, value); }
		}
		public event AsyncEventHandler OnSyncPLCClockCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue021 = Delegate.Combine((Delegate)cachedValue021, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue021 = Delegate.Remove((Delegate)cachedValue021, value); }
		}

		/// <summary>
		/// OnReadMLFBCompleted and OnReadMLFBExCompleted have separate handler lists. Subscribing
		/// to one does not report completions that go to the other.
		/// </summary>
		public event AsyncStringEventHandler OnReadMLFBCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue022 = Delegate.Combine((Delegate)cachedValue022, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue022 = Delegate.Remove((Delegate)cachedValue022, value); }
		}
		public event AsyncMLFBExDataEventHandler OnReadMLFBExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cachedValue023 = Delegate.Combine((Delegate)cachedValue023, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cachedValue023 = Delegate.Remove((Delegate)cachedValue023, value); }
		}
	}
}
