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
				cachedValue024 = (AsyncPLCInfoEventHandler)Delegate.Combine(cachedValue024, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove drops only the last matching subscription; removing an absent or null
				// handler leaves the field unchanged.
				cachedValue024 = (AsyncPLCInfoEventHandler)Delegate.Remove(cachedValue024, value);
			}
		}

		public event AsyncCycleTimeEventHandler OnReadCycleTimeCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue025 = (AsyncCycleTimeEventHandler)Delegate.Combine(cachedValue025, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue025 = (AsyncCycleTimeEventHandler)Delegate.Remove(cachedValue025, value);
			}
		}

		public event AsyncProtLevelEventHandler OnReadProtLevelCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue026 = (AsyncProtLevelEventHandler)Delegate.Combine(cachedValue026, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue026 = (AsyncProtLevelEventHandler)Delegate.Remove(cachedValue026, value);
			}
		}

		public event AsyncStringFieldEventHandler OnReadS7IdentCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue027 = (AsyncStringFieldEventHandler)Delegate.Combine(cachedValue027, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue027 = (AsyncStringFieldEventHandler)Delegate.Remove(cachedValue027, value);
			}
		}

		public event AsyncS7LEDEventHandler OnReadS7LEDCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue028 = (AsyncS7LEDEventHandler)Delegate.Combine(cachedValue028, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue028 = (AsyncS7LEDEventHandler)Delegate.Remove(cachedValue028, value);
			}
		}

		public event AsyncExtModuleInfoEventHandler OnGetExtModuleInfoCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue029 = (AsyncExtModuleInfoEventHandler)Delegate.Combine(cachedValue029, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue029 = (AsyncExtModuleInfoEventHandler)Delegate.Remove(cachedValue029, value);
			}
		}

		public event AsyncSzlDataEventHandler OnReadSzlCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue030 = (AsyncSzlDataEventHandler)Delegate.Combine(cachedValue030, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue030 = (AsyncSzlDataEventHandler)Delegate.Remove(cachedValue030, value);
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
				cachedValue031 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue031, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue031 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue031, value);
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
				cachedValue032 = (AsyncEventHandler)Delegate.Combine(cachedValue032, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue032 = (AsyncEventHandler)Delegate.Remove(cachedValue032, value);
			}
		}

		public event AsyncEventHandler OnUnSetPasswordCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue033 = (AsyncEventHandler)Delegate.Combine(cachedValue033, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue033 = (AsyncEventHandler)Delegate.Remove(cachedValue033, value);
			}
		}

		public event AsyncInt32EventHandler OnReadDiagBufferEntrysCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue034 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue034, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue034 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue034, value);
			}
		}

		public event AsyncDiagBufferEventHandler OnReadDiagBufferCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue035 = (AsyncDiagBufferEventHandler)Delegate.Combine(cachedValue035, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue035 = (AsyncDiagBufferEventHandler)Delegate.Remove(cachedValue035, value);
			}
		}

		public event AsyncInt32EventHandler OnReadDBCountCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue036 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue036, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue036 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue036, value);
			}
		}

		public event AsyncDBListEventHandler OnReadDBListCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue037 = (AsyncDBListEventHandler)Delegate.Combine(cachedValue037, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue037 = (AsyncDBListEventHandler)Delegate.Remove(cachedValue037, value);
			}
		}

		public event AsyncDBInfoEventHandler OnReadDBLenCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue038 = (AsyncDBInfoEventHandler)Delegate.Combine(cachedValue038, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue038 = (AsyncDBInfoEventHandler)Delegate.Remove(cachedValue038, value);
			}
		}

		/// <summary>
		/// From here the backing fields have descriptive names instead of the numbered series, but
		/// the locking and combine rules are the same.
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
				blockCountHandler = (AsyncInt32EventHandler)Delegate.Remove(blockCountHandler, value);
			}
		}
	}
}
