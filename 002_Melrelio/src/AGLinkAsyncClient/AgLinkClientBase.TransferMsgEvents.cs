/*
 * Publishes the completion events for the client's RK, 3964, B-send/receive, U-send/receive,
 * operating-state and diagnostic message operations. Each event keeps its subscribers in one
 * private delegate field. Each add and remove accessor replaces that field with a delegate made by
 * Delegate.Combine or Delegate.Remove. The field is null while no handler is attached, so anything
 * reading it must check for null before invoking.
 */
using Melrelio.AGLink;
using ClientCore;
using Contracts;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AGLinkAsyncClient
{
	internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
	{
		/// <summary>
		/// Delegate.Combine builds a new immutable delegate instead of changing the old one, so a
		/// copy of the field taken earlier keeps its own list. Adding the same handler twice puts
		/// it in the list twice, and it then runs twice per invocation.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnSendRKFetchCompleted
		{
			// On an instance method, Synchronized takes a lock on this object. Concurrent
			// subscribers therefore cannot interleave their read, combine and write steps and lose
			// each other's handler. Any other code that locks on the instance waits on these
			// accessors too.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				sendRKFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(sendRKFetchCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops only the last matching occurrence. Removing a handler that
				// was never added returns the list unchanged, and removing the only handler sets
				// the field to null.
				sendRKFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(sendRKFetchCompletedHandler, value);
			}
		}

		public event AsyncDataRwRKEventHandler OnRecvRKSendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combining into a null field returns the added handler itself, so the first
				// subscription needs no special case.
				recvRKSendCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(recvRKSendCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// For example, adding h1 and then h2 gives the list [h1, h2]. Removing h1 leaves
				// [h2], and removing h2 then leaves null.
				recvRKSendCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(recvRKSendCompletedHandler, value);
			}
		}

		public event AsyncDataRwRKEventHandler OnRecvRKFetchCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				recvRKFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Combine(recvRKFetchCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				recvRKFetchCompletedHandler = (AsyncDataRwRKEventHandler)Delegate.Remove(recvRKFetchCompletedHandler, value);
			}
		}

		/// <summary>
		/// This event and the two after it use AsyncByteFieldEventHandler. The accessors follow the
		/// same pattern as the RK events above; only the delegate type differs.
		/// </summary>
		public event AsyncByteFieldEventHandler OnSend3964ompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The cast back to AsyncByteFieldEventHandler holds because both operands of
				// Combine are of that type.
				send3964CompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(send3964CompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				send3964CompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(send3964CompletedHandler, value);
			}
		}

		public event AsyncByteFieldEventHandler OnRecv3964Completed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				recv3964CompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(recv3964CompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				recv3964CompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(recv3964CompletedHandler, value);
			}
		}

		public event AsyncByteFieldEventHandler OnBReceiveCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bReceiveCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Combine(bReceiveCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bReceiveCompletedHandler = (AsyncByteFieldEventHandler)Delegate.Remove(bReceiveCompletedHandler, value);
			}
		}

		/// <summary>
		/// This event uses AsyncBReceiveExEventHandler, so its subscribers have a different
		/// signature from those of OnBReceiveCompleted.
		/// </summary>
		public event AsyncBReceiveExEventHandler OnBReceiveExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bReceiveExCompletedHandler = (AsyncBReceiveExEventHandler)Delegate.Combine(bReceiveExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bReceiveExCompletedHandler = (AsyncBReceiveExEventHandler)Delegate.Remove(bReceiveExCompletedHandler, value);
			}
		}

		/// <summary>
		/// This event and the next two use AsyncEventHandler. Their handlers receive no payload
		/// type of their own.
		/// </summary>
		public event AsyncEventHandler OnBSendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bSendCompletedHandler = (AsyncEventHandler)Delegate.Combine(bSendCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bSendCompletedHandler = (AsyncEventHandler)Delegate.Remove(bSendCompletedHandler, value);
			}
		}

		public event AsyncEventHandler OnBSendExCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bSendExCompletedHandler = (AsyncEventHandler)Delegate.Combine(bSendExCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bSendExCompletedHandler = (AsyncEventHandler)Delegate.Remove(bSendExCompletedHandler, value);
			}
		}

		public event AsyncEventHandler OnUsendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				uSendCompletedHandler = (AsyncEventHandler)Delegate.Combine(uSendCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				uSendCompletedHandler = (AsyncEventHandler)Delegate.Remove(uSendCompletedHandler, value);
			}
		}

		/// <summary>
		/// This event uses AsyncUSendReceiveEventHandler, a different delegate type from
		/// OnUsendCompleted.
		/// </summary>
		public event AsyncUSendReceiveEventHandler OnUReceiveCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				uReceiveCompletedHandler = (AsyncUSendReceiveEventHandler)Delegate.Combine(uReceiveCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				uReceiveCompletedHandler = (AsyncUSendReceiveEventHandler)Delegate.Remove(uReceiveCompletedHandler, value);
			}
		}

		/// <summary>
		/// The operating-state events and the init and exit diagnostic events all use
		/// AsyncInt32EventHandler.
		/// </summary>
		public event AsyncInt32EventHandler OnInitOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				initOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initOpStateMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				initOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initOpStateMsgCompletedHandler, value);
			}
		}

		public event AsyncInt32EventHandler OnExitOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The lock covers only this assignment. Invoking the handlers happens outside
				// these accessors, so a handler added during an invocation does not affect the
				// list already in use.
				exitOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(exitOpStateMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				exitOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(exitOpStateMsgCompletedHandler, value);
			}
		}

		public event AsyncInt32EventHandler OnGetOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				getOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(getOpStateMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				getOpStateMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(getOpStateMsgCompletedHandler, value);
			}
		}

		public event AsyncInt32EventHandler OnInitDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				initDiagMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(initDiagMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				initDiagMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(initDiagMsgCompletedHandler, value);
			}
		}

		public event AsyncInt32EventHandler OnExitDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				exitDiagMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Combine(exitDiagMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				exitDiagMsgCompletedHandler = (AsyncInt32EventHandler)Delegate.Remove(exitDiagMsgCompletedHandler, value);
			}
		}

		/// <summary>
		/// OnGetDiagMsgCompleted uses AsyncDiagMsgEventHandler, unlike the other diagnostic events,
		/// which use AsyncInt32EventHandler.
		/// </summary>
		public event AsyncDiagMsgEventHandler OnGetDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				getDiagMsgCompletedHandler = (AsyncDiagMsgEventHandler)Delegate.Combine(getDiagMsgCompletedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// As with the other events, removing the last subscriber here returns the field to
				// null.
				getDiagMsgCompletedHandler = (AsyncDiagMsgEventHandler)Delegate.Remove(getDiagMsgCompletedHandler, value);
			}
		}
	}
}
