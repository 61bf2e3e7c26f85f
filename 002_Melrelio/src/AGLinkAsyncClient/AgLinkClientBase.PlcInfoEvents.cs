/*
 * Declares the completion events for PLC information reads (PLC info, cycle time, protection
 * level, S7 ident, S7 LED, extended module info, SZL), for password checks and changes, for the
 * diagnostic buffer, and for data block and block counts. Each event keeps its subscribers in a
 * private field declared with the event's own handler type, and its add and remove accessors
 * replace that field with Delegate.Combine or Delegate.Remove, cast back to that type. Both
 * accessors of every event lock the client instance, so subscription changes through these
 * accessors run one at a time per client. Delegates are immutable, so each change installs a new
 * list instead of altering the stored one.
 */
using System;
using System.Runtime.CompilerServices;
using Melrelio.AGLink;

namespace AGLinkAsyncClient
{
	internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, IAGLink4, IDisposable, Contracts.IPlcSession
	{
		/// <summary>
		/// Explicit accessors keep each subscriber list in a private field, so raising code must
		/// read that field, not the event.
		/// </summary>
		public event AsyncPLCInfoEventHandler OnReadPLCInfoCompleted
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a subscriber through a racing Combine.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine returns a new delegate; an instance already subscribed gets added again
				// and is invoked once per subscription.
				readPLCInfoCompletedHandler = (AsyncPLCInfoEventHandler)Delegate.Combine(readPLCInfoCompletedHandler, value);
			}
			// A remove that runs while the event is being raised does not stop that raise from
			// calling the removed handler if the field was read before the swap.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove drops only the last matching subscription; removing an absent or null
				// handler leaves the field unchanged.
				readPLCInfoCompletedHandler = (AsyncPLCInfoEventHandler)Delegate.Remove(readPLCInfoCompletedHandler, value);
			}
		}

		public event AsyncCycleTimeEventHandler OnReadCycleTimeCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The cast cannot fail: field and value share one delegate type, which also keeps
				// Combine from throwing its mismatched-type ArgumentException.
				readCycleTimeCompletedHandler = (AsyncCycleTimeEventHandler)Delegate.Combine(readCycleTimeCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readCycleTimeCompletedHandler = (AsyncCycleTimeEventHandler)Delegate.Remove(readCycleTimeCompletedHandler, value);
			}
		}

		/// <summary>
		/// Subscribers must match AsyncProtLevelEventHandler exactly; the value parameter has that
		/// type, so a handler of another delegate type will not compile here.
		/// </summary>
		public event AsyncProtLevelEventHandler OnReadProtLevelCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readProtLevelCompletedHandler = (AsyncProtLevelEventHandler)Delegate.Combine(readProtLevelCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readProtLevelCompletedHandler = (AsyncProtLevelEventHandler)Delegate.Remove(readProtLevelCompletedHandler, value);
			}
		}

		/// <summary>
		/// Ident completions go only to readS7IdentCompletedHandler; a handler on
		/// OnReadS7LEDCompleted never sees them.
		/// </summary>
		public event AsyncStringFieldEventHandler OnReadS7IdentCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readS7IdentCompletedHandler = (AsyncStringFieldEventHandler)Delegate.Combine(readS7IdentCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readS7IdentCompletedHandler = (AsyncStringFieldEventHandler)Delegate.Remove(readS7IdentCompletedHandler, value);
			}
		}

		public event AsyncS7LEDEventHandler OnReadS7LEDCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readS7LEDCompletedHandler = (AsyncS7LEDEventHandler)Delegate.Combine(readS7LEDCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readS7LEDCompletedHandler = (AsyncS7LEDEventHandler)Delegate.Remove(readS7LEDCompletedHandler, value);
			}
		}

		/// <summary>
		/// Extended module info completions use their own field and handler type, apart from
		/// OnReadPLCInfoCompleted, so subscribing to one does not report the other.
		/// </summary>
		public event AsyncExtModuleInfoEventHandler OnGetExtModuleInfoCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				getExtModuleInfoCompletedHandler = (AsyncExtModuleInfoEventHandler)Delegate.Combine(getExtModuleInfoCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				getExtModuleInfoCompletedHandler = (AsyncExtModuleInfoEventHandler)Delegate.Remove(getExtModuleInfoCompletedHandler, value);
			}
		}

		/// <summary>
		/// SZL completions have one field; any split by index or list number has to happen in the
		/// subscriber, as subscribing takes nothing but the handler.
		/// </summary>
		public event AsyncSzlDataEventHandler OnReadSzlCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readSzlCompletedHandler = (AsyncSzlDataEventHandler)Delegate.Combine(readSzlCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readSzlCompletedHandler = (AsyncSzlDataEventHandler)Delegate.Remove(readSzlCompletedHandler, value);
			}
		}

		/// <summary>
		/// Shares the handler type with three other integer notices, so one method subscribed to
		/// several must tell them apart by the event it joined.
		/// </summary>
		public event AsyncInt32EventHandler OnIsPasswordReqCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding the same method to this and to OnReadDBCountCompleted creates two
				// independent subscriptions; removing it from one leaves the other in place.
				isPasswordReqCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(isPasswordReqCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				isPasswordReqCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(isPasswordReqCompletedHandler, value);
			}
		}

		/// <summary>
		/// Set and unset password use separate fields, so a handler on one never fires for the
		/// other.
		/// </summary>
		public event AsyncEventHandler OnSetPasswordCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				setPasswordCompletedHandler = (AsyncEventHandler)Delegate.Combine(setPasswordCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing from OnSetPasswordCompleted has no effect on
				// unSetPasswordCompletedHandler, even when the same method was added to both.
				setPasswordCompletedHandler = (AsyncEventHandler)Delegate.Remove(setPasswordCompletedHandler, value);
			}
		}

		public event AsyncEventHandler OnUnSetPasswordCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				unSetPasswordCompletedHandler = (AsyncEventHandler)Delegate.Combine(unSetPasswordCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				unSetPasswordCompletedHandler = (AsyncEventHandler)Delegate.Remove(unSetPasswordCompletedHandler, value);
			}
		}

		/// <summary>
		/// Diagnostic entry counts and diagnostic buffer contents are reported through separate
		/// events; the count comes through the shared Int32 handler type, the data through
		/// AsyncDiagBufferEventHandler.
		/// </summary>
		public event AsyncInt32EventHandler OnReadDiagBufferEntrysCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readDiagBufferEntrysCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(readDiagBufferEntrysCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readDiagBufferEntrysCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(readDiagBufferEntrysCompletedHandler, value);
			}
		}

		public event AsyncDiagBufferEventHandler OnReadDiagBufferCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readDiagBufferCompletedHandler = (AsyncDiagBufferEventHandler)Delegate.Combine(readDiagBufferCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readDiagBufferCompletedHandler = (AsyncDiagBufferEventHandler)Delegate.Remove(readDiagBufferCompletedHandler, value);
			}
		}

		/// <summary>
		/// The count and the list of data blocks report separately, so a subscriber wanting both
		/// must join OnReadDBCountCompleted and OnReadDBListCompleted.
		/// </summary>
		public event AsyncInt32EventHandler OnReadDBCountCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readDBCountCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(readDBCountCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readDBCountCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(readDBCountCompletedHandler, value);
			}
		}

		public event AsyncDBListEventHandler OnReadDBListCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readDBListCompletedHandler = (AsyncDBListEventHandler)Delegate.Combine(readDBListCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readDBListCompletedHandler = (AsyncDBListEventHandler)Delegate.Remove(readDBListCompletedHandler, value);
			}
		}

		/// <summary>
		/// The event name says Len but the handler type is AsyncDBInfoEventHandler; subscribers
		/// must match that type.
		/// </summary>
		public event AsyncDBInfoEventHandler OnReadDBLenCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readDBLenCompletedHandler = (AsyncDBInfoEventHandler)Delegate.Combine(readDBLenCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readDBLenCompletedHandler = (AsyncDBInfoEventHandler)Delegate.Remove(readDBLenCompletedHandler, value);
			}
		}

		/// <summary>
		/// The locking and combine rules are the same as for the events above.
		/// </summary>
		public event AsyncAllBlockCountEventHandler OnReadAllBlockCountCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// When the last subscriber is removed the field returns to null, so raising code
				// must check for null before invoking.
				allBlockCountHandler = (AsyncAllBlockCountEventHandler)Delegate.Combine(allBlockCountHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				allBlockCountHandler = (AsyncAllBlockCountEventHandler)Delegate.Remove(allBlockCountHandler, value);
			}
		}

		/// <summary>
		/// This field and allBlockCountHandler drop the Completed suffix the other fields carry, so
		/// code raising OnReadBlockCountCompleted or OnReadAllBlockCountCompleted has to read these
		/// names.
		/// </summary>
		public event AsyncInt32EventHandler OnReadBlockCountCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				blockCountHandler = (AsyncInt32EventHandler)Delegate.Combine(blockCountHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// After the last removal blockCountHandler is null again, and a later add starts a
				// fresh list from that null.
				blockCountHandler = (AsyncInt32EventHandler)Delegate.Remove(blockCountHandler, value);
			}
		}
	}
}
