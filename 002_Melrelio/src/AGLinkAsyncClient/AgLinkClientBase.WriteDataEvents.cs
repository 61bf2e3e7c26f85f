/*
 * Declares seventeen public completion events for write, optional mix and RK operations, each with
 * hand-written add and remove accessors over its own private delegate field. Every accessor is
 * marked Synchronized, so all subscription changes on one client instance run under a single lock
 * on the instance itself. That lock is shared across every event here and any other Synchronized
 * instance member of the class. Subscribing rebuilds a field's immutable invocation list with
 * Delegate.Combine, and unsubscribing rebuilds it with Delegate.Remove, so code that copies a
 * field before invoking it works on a stable snapshot.
 */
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
		/// Flag, SFlag and Var byte writes share the AsyncByteFieldEventHandler signature, but each
		/// keeps its own field, so a subscriber to one event is never called for the other two.
		/// </summary>
		public event AsyncByteFieldEventHandler OnWriteFlagBytesCompleted
		{
			// Synchronized on an instance accessor locks on this object, so outside code holding
			// lock(client) blocks subscription to every event on that client until it releases.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine with a null field returns value itself, so the first subscriber needs no
				// special case; adding the same handler twice makes it run twice per raise.
				this.writeFlagBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(this.writeFlagBytesCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove drops only the last occurrence of value and leaves the field unchanged if
				// value was never added. When the list empties, the field goes back to null, so
				// any code invoking it must check for null first.
				this.writeFlagBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(this.writeFlagBytesCompletedHandler, value);
			}
		}

		#endregion OnWriteFlagBytesCompleted

		#region OnWriteSFlagBytesCompleted

		/// <summary>
		/// Same accessor pattern as the flag event, on a separate field and under the same instance
		/// lock.
		/// </summary>
		public event AsyncByteFieldEventHandler OnWriteSFlagBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine with a null value returns the existing list, so subscribing null changes
				// nothing.
				this.writeSFlagBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(this.writeSFlagBytesCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was added twice needs two removals before it stops
				// firing.
				this.writeSFlagBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(this.writeSFlagBytesCompletedHandler, value);
			}
		}

		#endregion OnWriteSFlagBytesCompleted

		#region OnWriteVarBytesCompleted

		/// <summary>
		/// Var byte write completion, on its own field.
		/// </summary>
		public event AsyncByteFieldEventHandler OnWriteVarBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.writeVarBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(this.writeVarBytesCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeVarBytesCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(this.writeVarBytesCompletedHandler, value);
			}
		}

		#endregion OnWriteVarBytesCompleted

		#region OnWriteDataBytesCompleted

		/// <summary>
		/// Data byte writes use their own delegate type, AsyncDataBytesEventHandler, rather than
		/// the byte field signature of the three events above.
		/// </summary>
		public event AsyncDataBytesEventHandler OnWriteDataBytesCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The cast back is required because Delegate.Combine returns the Delegate base
				// type; it cannot fail, since both operands are AsyncDataBytesEventHandler or
				// null.
				this.writeDataBytesCompletedHandler = (AsyncDataBytesEventHandler)Delegate.Combine(this.writeDataBytesCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeDataBytesCompletedHandler = (AsyncDataBytesEventHandler)Delegate.Remove(this.writeDataBytesCompletedHandler, value);
			}
		}

		#endregion OnWriteDataBytesCompleted

		#region OnWriteDataWordsCompleted

		/// <summary>
		/// Word-sized data writes report through AsyncDataWordsEventHandler, kept apart from the
		/// byte variant.
		/// </summary>
		public event AsyncDataWordsEventHandler OnWriteDataWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.writeDataWordsCompletedHandler = (AsyncDataWordsEventHandler)Delegate.Combine(this.writeDataWordsCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeDataWordsCompletedHandler = (AsyncDataWordsEventHandler)Delegate.Remove(this.writeDataWordsCompletedHandler, value);
			}
		}

		#endregion OnWriteDataWordsCompleted

		#region OnWriteCounterWordsCompleted

		/// <summary>
		/// Counter and timer writes share AsyncUInt16FieldEventHandler but keep separate fields.
		/// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteCounterWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Each add replaces the field with a new combined delegate instead of mutating the
				// old one.
				this.writeCounterWordsCompletedHandler = (AsyncUInt16FieldEventHandler)Delegate.Combine(this.writeCounterWordsCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeCounterWordsCompletedHandler = (AsyncUInt16FieldEventHandler)Delegate.Remove(this.writeCounterWordsCompletedHandler, value);
			}
		}

		#endregion OnWriteCounterWordsCompleted

		#region OnWriteTimerWordsCompleted

		/// <summary>
		/// Timer word write completion, paired with the counter event above.
		/// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteTimerWordsCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.writeTimerWordsCompletedHandler = (AsyncUInt16FieldEventHandler)Delegate.Combine(this.writeTimerWordsCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeTimerWordsCompletedHandler = (AsyncUInt16FieldEventHandler)Delegate.Remove(this.writeTimerWordsCompletedHandler, value);
			}
		}

		#endregion OnWriteTimerWordsCompleted

		#region OnWriteMixCompleted

		/// <summary>
		/// Mix and MixEx share AsyncDataRWEventHandler; subscribing to one does not cover the
		/// other.
		/// </summary>
		public event AsyncDataRWEventHandler OnWriteMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.writeMixCompletedHandler = (AsyncDataRWEventHandler)Delegate.Combine(this.writeMixCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeMixCompletedHandler = (AsyncDataRWEventHandler)Delegate.Remove(this.writeMixCompletedHandler, value);
			}
		}

		#endregion OnWriteMixCompleted

		#region OnWriteMixExCompleted

		/// <summary>
		/// Ex variant of the mix write event, on its own field.
		/// </summary>
		public event AsyncDataRWEventHandler OnWriteMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.writeMixExCompletedHandler = (AsyncDataRWEventHandler)Delegate.Combine(this.writeMixExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.writeMixExCompletedHandler = (AsyncDataRWEventHandler)Delegate.Remove(this.writeMixExCompletedHandler, value);
			}
		}

		#endregion OnWriteMixExCompleted

		#region OnOptReadMixCompleted

		/// <summary>
		/// The four Opt events share AsyncOptMixEventHandler, split into read and write, each with
		/// an Ex variant.
		/// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.optReadMixCompletedHandler = (AsyncOptMixEventHandler)Delegate.Combine(this.optReadMixCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.optReadMixCompletedHandler = (AsyncOptMixEventHandler)Delegate.Remove(this.optReadMixCompletedHandler, value);
			}
		}

		#endregion OnOptReadMixCompleted

		#region OnOptReadMixExCompleted

		/// <summary>
		/// Ex variant of the optional mix read event.
		/// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.optReadMixExCompletedHandler = (AsyncOptMixEventHandler)Delegate.Combine(this.optReadMixExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.optReadMixExCompletedHandler = (AsyncOptMixEventHandler)Delegate.Remove(this.optReadMixExCompletedHandler, value);
			}
		}

		#endregion OnOptReadMixExCompleted

		#region OnOptWriteMixCompleted

		/// <summary>
		/// Optional mix write completion, separate from the read pair above.
		/// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.optWriteMixCompletedHandler = (AsyncOptMixEventHandler)Delegate.Combine(this.optWriteMixCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.optWriteMixCompletedHandler = (AsyncOptMixEventHandler)Delegate.Remove(this.optWriteMixCompletedHandler, value);
			}
		}

		#endregion OnOptWriteMixCompleted

		#region OnOptWriteMixExCompleted

		/// <summary>
		/// Ex variant of the optional mix write event.
		/// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.optWriteMixExCompletedHandler = (AsyncOptMixEventHandler)Delegate.Combine(this.optWriteMixExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.optWriteMixExCompletedHandler = (AsyncOptMixEventHandler)Delegate.Remove(this.optWriteMixExCompletedHandler, value);
			}
		}

		#endregion OnOptWriteMixExCompleted

		#region OnRKSendCompleted

		/// <summary>
		/// The four RK events share AsyncDataRwRKEventHandler, split into send and fetch, each with
		/// an Ex variant.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.rkSendCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(this.rkSendCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.rkSendCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(this.rkSendCompletedHandler, value);
			}
		}

		#endregion OnRKSendCompleted

		#region OnRKSendExCompleted

		/// <summary>
		/// Ex variant of the RK send event.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.rkSendExCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(this.rkSendExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.rkSendExCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(this.rkSendExCompletedHandler, value);
			}
		}

		#endregion OnRKSendExCompleted

		#region OnRKFetchCompleted

		/// <summary>
		/// RK fetch completion, separate from the send pair.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.rkFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(this.rkFetchCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.rkFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(this.rkFetchCompletedHandler, value);
			}
		}

		#endregion OnRKFetchCompleted

		#region OnRKFetchExCompleted

		/// <summary>
		/// Ex variant of the RK fetch event, the last event in this group.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// As in every accessor here, the field is read and written inside the lock, so two
				// threads subscribing at once cannot lose each other's handler.
				this.rkFetchExCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(this.rkFetchExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove returns null once the final handler is gone, leaving this field in its
				// initial state.
				this.rkFetchExCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(this.rkFetchExCompletedHandler, value);
			}
		}

		#endregion OnRKFetchExCompleted

		#endregion Event Declare
	}
}
