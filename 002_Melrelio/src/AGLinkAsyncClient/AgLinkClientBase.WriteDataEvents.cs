using ClientCore;
using Contracts;
using Melrelio.AGLink;
using System;
using System.Runtime.CompilerServices;

namespace AGLinkAsyncClient
{
	internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
	{
		#region Event Declare

		#region OnWriteFlagBytesCompleted

		/// <summary>
		/// Each event keeps its subscribers in its own delegate field, so adding or removing a
		/// handler here never touches any other completion event.
		/// </summary>
		public event AsyncByteFieldEventHandler OnWriteFlagBytesCompleted
		{
			// Synchronized locks on this instance, so concurrent subscribers cannot lose each
			// other's update to the shared delegate field; any other lock on this object contends
			// with it.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new delegate rather than changing the old one, so a
				// raise already reading the previous field value still sees a complete list.
				this.cachedValue058 = (AsyncByteFieldEventHandler)Delegate.Combine(this.cachedValue058, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the field unchanged, and removing
				// the last handler sets the field to null, so whoever raises the event must check
				// for null first.
				this.cachedValue058 = (AsyncByteFieldEventHandler)Delegate.Remove(this.cachedValue058, value);
			}
		}

		#endregion OnWriteFlagBytesCompleted

		#region OnWriteSFlagBytesCompleted

		/// <summary>
		/// Follows the same pattern as the flag-byte event but uses its own field, so the two
		/// subscriber lists stay separate.
		/// </summary>
		public event AsyncByteFieldEventHandler OnWriteSFlagBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue059 = (AsyncByteFieldEventHandler)Delegate.Combine(this.cachedValue059, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue059 = (AsyncByteFieldEventHandler)Delegate.Remove(this.cachedValue059, value);
			}
		}

		#endregion OnWriteSFlagBytesCompleted

		#region OnWriteVarBytesCompleted

		public event AsyncByteFieldEventHandler OnWriteVarBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue060 = (AsyncByteFieldEventHandler)Delegate.Combine(this.cachedValue060, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue060 = (AsyncByteFieldEventHandler)Delegate.Remove(this.cachedValue060, value);
			}
		}

		#endregion OnWriteVarBytesCompleted

		#region OnWriteDataBytesCompleted

		/// <summary>
		/// Data-block writes report through their own handler type, so byte and word completions
		/// cannot share one subscriber list.
		/// </summary>
		public event AsyncDataBytesEventHandler OnWriteDataBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue061 = (AsyncDataBytesEventHandler)Delegate.Combine(this.cachedValue061, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue061 = (AsyncDataBytesEventHandler)Delegate.Remove(this.cachedValue061, value);
			}
		}

		#endregion OnWriteDataBytesCompleted

		#region OnWriteDataWordsCompleted

		/// <summary>
		/// Kept apart from the data-byte event because the handler type differs and the two cannot
		/// be combined.
		/// </summary>
		public event AsyncDataWordsEventHandler OnWriteDataWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue062 = (AsyncDataWordsEventHandler)Delegate.Combine(this.cachedValue062, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue062 = (AsyncDataWordsEventHandler)Delegate.Remove(this.cachedValue062, value);
			}
		}

		#endregion OnWriteDataWordsCompleted

		#region OnWriteCounterWordsCompleted

		/// <summary>
		/// Counter and timer writes share a handler type but each has its own field, so a handler
		/// gets only the completions it subscribed to.
		/// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteCounterWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue063 = (AsyncUInt16FieldEventHandler)Delegate.Combine(this.cachedValue063, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue063 = (AsyncUInt16FieldEventHandler)Delegate.Remove(this.cachedValue063, value);
			}
		}

		#endregion OnWriteCounterWordsCompleted

		#region OnWriteTimerWordsCompleted

		public event AsyncUInt16FieldEventHandler OnWriteTimerWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue064 = (AsyncUInt16FieldEventHandler)Delegate.Combine(this.cachedValue064, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue064 = (AsyncUInt16FieldEventHandler)Delegate.Remove(this.cachedValue064, value);
			}
		}

		#endregion OnWriteTimerWordsCompleted

		#region OnWriteMixCompleted

		/// <summary>
		/// The plain and Ex mixed-write events share a handler type but are stored separately, so
		/// subscribing to one never brings in notices from the other.
		/// </summary>
		public event AsyncDataRWEventHandler OnWriteMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue065 = (AsyncDataRWEventHandler)Delegate.Combine(this.cachedValue065, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue065 = (AsyncDataRWEventHandler)Delegate.Remove(this.cachedValue065, value);
			}
		}

		#endregion OnWriteMixCompleted

		#region OnWriteMixExCompleted

		public event AsyncDataRWEventHandler OnWriteMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue066 = (AsyncDataRWEventHandler)Delegate.Combine(this.cachedValue066, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue066 = (AsyncDataRWEventHandler)Delegate.Remove(this.cachedValue066, value);
			}
		}

		#endregion OnWriteMixExCompleted

		#region OnOptReadMixCompleted

		/// <summary>
		/// All four optimized mixed read and write events use one handler type; the field chosen
		/// per event decides which completion reaches which handler.
		/// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue067 = (AsyncOptMixEventHandler)Delegate.Combine(this.cachedValue067, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue067 = (AsyncOptMixEventHandler)Delegate.Remove(this.cachedValue067, value);
			}
		}

		#endregion OnOptReadMixCompleted

		#region OnOptReadMixExCompleted

		public event AsyncOptMixEventHandler OnOptReadMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue068 = (AsyncOptMixEventHandler)Delegate.Combine(this.cachedValue068, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue068 = (AsyncOptMixEventHandler)Delegate.Remove(this.cachedValue068, value);
			}
		}

		#endregion OnOptReadMixExCompleted

		#region OnOptWriteMixCompleted

		public event AsyncOptMixEventHandler OnOptWriteMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue069 = (AsyncOptMixEventHandler)Delegate.Combine(this.cachedValue069, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue069 = (AsyncOptMixEventHandler)Delegate.Remove(this.cachedValue069, value);
			}
		}

		#endregion OnOptWriteMixCompleted

		#region OnOptWriteMixExCompleted

		public event AsyncOptMixEventHandler OnOptWriteMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue070 = (AsyncOptMixEventHandler)Delegate.Combine(this.cachedValue070, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue070 = (AsyncOptMixEventHandler)Delegate.Remove(this.cachedValue070, value);
			}
		}

		#endregion OnOptWriteMixExCompleted

		#region OnRKSendCompleted

		/// <summary>
		/// The send and fetch events, plain and Ex, share one handler type and each keeps its own
		/// field, so a handler on one never receives the others' completions.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue071 = (AsyncDataRwRKEventHandler)Delegate.Combine(this.cachedValue071, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue071 = (AsyncDataRwRKEventHandler)Delegate.Remove(this.cachedValue071, value);
			}
		}

		#endregion OnRKSendCompleted

		#region OnRKSendExCompleted

		public event AsyncDataRwRKEventHandler OnRKSendExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue072 = (AsyncDataRwRKEventHandler)Delegate.Combine(this.cachedValue072, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue072 = (AsyncDataRwRKEventHandler)Delegate.Remove(this.cachedValue072, value);
			}
		}

		#endregion OnRKSendExCompleted

		#region OnRKFetchCompleted

		public event AsyncDataRwRKEventHandler OnRKFetchCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue073 = (AsyncDataRwRKEventHandler)Delegate.Combine(this.cachedValue073, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue073 = (AsyncDataRwRKEventHandler)Delegate.Remove(this.cachedValue073, value);
			}
		}

		#endregion OnRKFetchCompleted

		#region OnRKFetchExCompleted

		public event AsyncDataRwRKEventHandler OnRKFetchExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cachedValue074 = (AsyncDataRwRKEventHandler)Delegate.Combine(this.cachedValue074, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cachedValue074 = (AsyncDataRwRKEventHandler)Delegate.Remove(this.cachedValue074, value);
			}
		}

		#endregion OnRKFetchExCompleted

		#endregion Event Declare
	}
}
