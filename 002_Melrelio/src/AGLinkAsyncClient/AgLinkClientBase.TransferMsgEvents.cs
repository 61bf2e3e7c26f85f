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
		/// This is an explicit accessor pair instead of a field-like event, so the handler lives in
		/// a named backing field. That field can be read directly when the completion is raised.
		/// Every event below follows the same add and remove pattern.
		/// </summary>
		public event AsyncDataRwRKEventHandler OnSendRKFetchCompleted
		{
			// MethodImplOptions.Synchronized on an instance accessor locks on this object, so all
			// add and remove accessors in this class share one lock. Code elsewhere that locks on
			// the same instance will contend with subscription changes.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new delegate and never mutates the stored one. An
				// invocation list that a raiser has already copied stays unchanged while handlers
				// are added.
				cachedValue075 = (AsyncDataRwRKEventHandler)Delegate.Combine(cachedValue075, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last matching entry in the invocation list. Removing a
				// handler that was never added leaves the field unchanged and does not throw.
				// Removing the only handler sets the field to null, so a raiser must check for
				// null first.
				cachedValue075 = (AsyncDataRwRKEventHandler)Delegate.Remove(cachedValue075, value);
			}
		}

		public event AsyncDataRwRKEventHandler OnRecvRKSendCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue076 = (AsyncDataRwRKEventHandler)Delegate.Combine(cachedValue076, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue076 = (AsyncDataRwRKEventHandler)Delegate.Remove(cachedValue076, value);
			}
		}

		public event AsyncDataRwRKEventHandler OnRecvRKFetchCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue077 = (AsyncDataRwRKEventHandler)Delegate.Combine(cachedValue077, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue077 = (AsyncDataRwRKEventHandler)Delegate.Remove(cachedValue077, value);
			}
		}

		/// <summary>
		/// The event name is spelled as it stands. Renaming it changes the public member that
		/// callers subscribe to.
		/// </summary>
		public event AsyncByteFieldEventHandler OnSend3964ompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue078 = (AsyncByteFieldEventHandler)Delegate.Combine(cachedValue078, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue078 = (AsyncByteFieldEventHandler)Delegate.Remove(cachedValue078, value);
			}
		}

		public event AsyncByteFieldEventHandler OnRecv3964Completed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue079 = (AsyncByteFieldEventHandler)Delegate.Combine(cachedValue079, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue079 = (AsyncByteFieldEventHandler)Delegate.Remove(cachedValue079, value);
			}
		}

		/// <summary>
		/// The block receive, extended block receive, block send and extended block send events
		/// each keep their own backing field. Subscribing to one variant does not deliver
		/// completions of the other.
		/// </summary>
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
		/// AsyncEventHandler events carry no payload type beyond the handler's own signature. The
		/// receive events use typed handlers for the returned data.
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
				cachedValue084 = (AsyncEventHandler)Delegate.Combine(cachedValue084, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue084 = (AsyncEventHandler)Delegate.Remove(cachedValue084, value);
			}
		}

		public event AsyncUSendReceiveEventHandler OnUReceiveCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue085 = (AsyncUSendReceiveEventHandler)Delegate.Combine(cachedValue085, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue085 = (AsyncUSendReceiveEventHandler)Delegate.Remove(cachedValue085, value);
			}
		}

		/// <summary>
		/// The operating-state and diagnostic init, exit and get events share
		/// AsyncInt32EventHandler, so one handler method can be attached to several of them. It
		/// cannot tell which operation completed unless the arguments say so.
		/// </summary>
		public event AsyncInt32EventHandler OnInitOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue086 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue086, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue086 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue086, value);
			}
		}

		public event AsyncInt32EventHandler OnExitOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue087 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue087, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue087 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue087, value);
			}
		}

		public event AsyncInt32EventHandler OnGetOpStateMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue088 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue088, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue088 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue088, value);
			}
		}

		public event AsyncInt32EventHandler OnInitDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue089 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue089, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue089 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue089, value);
			}
		}

		public event AsyncInt32EventHandler OnExitDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue090 = (AsyncInt32EventHandler)Delegate.Combine(cachedValue090, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue090 = (AsyncInt32EventHandler)Delegate.Remove(cachedValue090, value);
			}
		}

		/// <summary>
		/// Only the get-diagnostic-message completion uses a dedicated handler type. Swapping it
		/// for AsyncInt32EventHandler would change the public signature.
		/// </summary>
		public event AsyncDiagMsgEventHandler OnGetDiagMsgCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cachedValue091 = (AsyncDiagMsgEventHandler)Delegate.Combine(cachedValue091, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cachedValue091 = (AsyncDiagMsgEventHandler)Delegate.Remove(cachedValue091, value);
			}
		}
	}
}
