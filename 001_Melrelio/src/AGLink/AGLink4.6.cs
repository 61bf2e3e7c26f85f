using System;
using System.Collections.Generic;
using System.Threading;
using System.Security.Permissions;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Base class for the .NET4 AGLink object AGLinkT.
    /// </summary>
	internal abstract partial class AGLink4 : InternalBase, IAGLink4, System.IDisposable, IDataConsumer
	{
        #region Events
        /// <summary>
        /// The delegate for AsyncWriteDataWords notification.
        /// </summary>
        private AsyncDataWordsEventHandler dataWordsEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteDataWords method has succeeded or failed.
        /// </summary>
		public event AsyncDataWordsEventHandler OnWriteDataWordsCompleted {
            // Explicit accessors route every subscription change through the retry loop on
            // dataWordsEventHandler. The initial read, the ref target and the comparand in the
            // loop must all name this same field; otherwise the swap compares against one list
            // while writing another.
            add {
                // interlocked holds the candidate list. It is discarded on a failed swap because
                // it was built from a stale snapshot.
                AsyncDataWordsEventHandler original, interlocked;
                // Lock-free compare-and-swap loop. The field is read once into original, and a new
                // list is built from that snapshot. CompareExchange stores the new list only if
                // the field still holds the snapshot, and it returns whatever it found there. If
                // another thread added or removed a handler in between, the returned value differs
                // and the loop rebuilds from the fresh list. No concurrent subscription is lost
                // and no lock is taken.
                do { original = this.dataWordsEventHandler;
                     // Delegates are immutable, so Combine leaves original untouched and returns a
                     // new list with value appended at the end. The cast is needed because Combine
                     // returns Delegate. With no subscribers yet (original is null) the result is
                     // value itself. Adding null returns original, so the swap stores the same
                     // list again. Adding a handler that is already present appends it a second
                     // time, so it runs twice per notification.
                     interlocked = (AsyncDataWordsEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataWordsEventHandler>(ref this.dataWordsEventHandler, interlocked, original));
            }
            // A thread that copied the field before this removal keeps the old list, so a removed
            // handler can still be invoked once through that copy.
            remove {
                AsyncDataWordsEventHandler original, interlocked;
                // Same retry pattern as add, so an add and a remove racing on different threads
                // both take effect, in some order.
                do { original = this.dataWordsEventHandler;
                     // Remove takes out the last occurrence of value's invocation list and returns
                     // a new list. If value is not subscribed, or is null, original comes back
                     // unchanged and the swap changes nothing. Removing the only handler leaves
                     // null, so code reading this field must allow for no subscribers. A handler
                     // added twice keeps one copy after a single removal.
                     interlocked = (AsyncDataWordsEventHandler)System.Delegate.Remove(original, value);
				} while (original != System.Threading.Interlocked.CompareExchange<AsyncDataWordsEventHandler>(ref this.dataWordsEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteCounterWords notification.
        /// </summary>
        private AsyncUInt16FieldEventHandler counterWordsEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteCounterWords method has succeeded or failed.
        /// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteCounterWordsCompleted {
            // Same retry scheme as OnWriteDataWordsCompleted, here over counterWordsEventHandler.
            // timerWordsEventHandler has the same delegate type, so swapping the two field names
            // still compiles and would route handlers to the other event.
            add {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this.counterWordsEventHandler;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this.counterWordsEventHandler, interlocked, original));
            }
            remove {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this.counterWordsEventHandler;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this.counterWordsEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteTimerWords notification.
        /// </summary>
        private AsyncUInt16FieldEventHandler timerWordsEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteTimerWords method has succeeded or failed.
        /// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteTimerWordsCompleted {
            // Works on timerWordsEventHandler only. It shares AsyncUInt16FieldEventHandler with
            // the counter-words event, so a mistyped field name here is not caught by the
            // compiler.
            add {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this.timerWordsEventHandler;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this.timerWordsEventHandler, interlocked, original));
            }
            remove {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this.timerWordsEventHandler;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this.timerWordsEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteMix notification.
        /// </summary>
        private AsyncDataRWEventHandler writeMixEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteMix method has succeeded or failed.
        /// </summary>
		public event AsyncDataRWEventHandler OnWriteMixCompleted {
            // writeMixEventHandler and writeMixExEventHandler share AsyncDataRWEventHandler, so
            // every reference in both accessors below must use the non-Ex field.
            add {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this.writeMixEventHandler;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this.writeMixEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this.writeMixEventHandler;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this.writeMixEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteMixEx notification.
        /// </summary>
        private AsyncDataRWEventHandler writeMixExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteMixEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRWEventHandler OnWriteMixExCompleted {
            // The Ex variant keeps its own list in writeMixExEventHandler. Subscribing here does
            // not notify handlers of OnWriteMixCompleted, and the reverse holds too.
            add {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this.writeMixExEventHandler;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this.writeMixExEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this.writeMixExEventHandler;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this.writeMixExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWords notification.
        /// </summary>
        private AsyncOptMixEventHandler optReadMixEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWords method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixCompleted {
            // Four events use AsyncOptMixEventHandler, each with its own field. This one updates
            // optReadMixEventHandler through the same compare-and-swap retry.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optReadMixEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optReadMixEventHandler, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optReadMixEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optReadMixEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWordsEx notification.
        /// </summary>
        private AsyncOptMixEventHandler optReadMixExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWordsEx method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixExCompleted {
            // optReadMixExEventHandler is separate from optReadMixEventHandler, even though one
            // handler instance may be attached to both. Removing it from one list leaves it on the
            // other.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optReadMixExEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optReadMixExEventHandler, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optReadMixExEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optReadMixExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteOptMix notification.
        /// </summary>
        private AsyncOptMixEventHandler optWriteMixEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteOptMix method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixCompleted {
            // optWriteMixEventHandler uses the same loop. A null value leaves the list unchanged
            // in both accessors.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optWriteMixEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optWriteMixEventHandler, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optWriteMixEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optWriteMixEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteOptMixEx notification.
        /// </summary>
        private AsyncOptMixEventHandler optWriteMixExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteOptMixEx method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixExCompleted {
            // optWriteMixExEventHandler is the last of the four AsyncOptMixEventHandler lists, and
            // its accessors must touch no other.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optWriteMixExEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optWriteMixExEventHandler, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this.optWriteMixExEventHandler;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this.optWriteMixExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWordsClr notification.
        /// </summary>
        private AsyncNckOptMixEventHandler nckOptReadMixExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWordsClr method has succeeded or failed.
        /// </summary>
		public event AsyncNckOptMixEventHandler OnNckOptReadMixExCompleted {
            // nckOptReadMixExEventHandler and nckOptWriteMixExEventHandler share
            // AsyncNckOptMixEventHandler. Keep the read and write lists apart in all three places
            // of each loop.
            add {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this.nckOptReadMixExEventHandler;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this.nckOptReadMixExEventHandler, interlocked, original));
            }
            remove {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this.nckOptReadMixExEventHandler;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this.nckOptReadMixExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteWordsClr notification.
        /// </summary>
        private AsyncNckOptMixEventHandler nckOptWriteMixExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteWordsClr method has succeeded or failed.
        /// </summary>
		public event AsyncNckOptMixEventHandler OnNckOptWriteMixExCompleted {
            // Only nckOptWriteMixExEventHandler is read, compared and replaced here.
            add {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this.nckOptWriteMixExEventHandler;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this.nckOptWriteMixExEventHandler, interlocked, original));
            }
            remove {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this.nckOptWriteMixExEventHandler;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this.nckOptWriteMixExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSend notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkSendEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSend method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendCompleted {
            // Seven events share AsyncDataRwRKEventHandler, each with a separate field. This pair
            // of accessors must only touch rkSendEventHandler.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSendEx notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkSendExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSendEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendExCompleted {
            // rkSendExEventHandler is independent of rkSendEventHandler. One handler subscribed to
            // both send events runs once for each.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendExEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendExEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendExEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkFetchEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchCompleted {
            // rkFetchEventHandler is updated by the same retry loop, with the same null and
            // duplicate behaviour.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkFetchEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkFetchEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKFetchEx notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkFetchExEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKFetchEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchExCompleted {
            // rkFetchExEventHandler is independent of rkFetchEventHandler.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkFetchExEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkFetchExEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkFetchExEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkFetchExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSendFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkSendFetchEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSendFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnSendRKFetchCompleted {
            // OnSendRKFetchCompleted maps to rkSendFetchEventHandler. Keep that pairing when
            // editing, since the event and field names are ordered differently.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendFetchEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkSendFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkSendFetchEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKRecvSend notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkRecvSendEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKRecvSend method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRecvRKSendCompleted {
            // OnRecvRKSendCompleted maps to rkRecvSendEventHandler, again with the words in a
            // different order from the field.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkRecvSendEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkRecvSendEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkRecvSendEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkRecvSendEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKRecvFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler rkRecvFetchEventHandler;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKRecvFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRecvRKFetchCompleted {
            // OnRecvRKFetchCompleted maps to rkRecvFetchEventHandler, the last of the
            // AsyncDataRwRKEventHandler lists.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkRecvFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkRecvFetchEventHandler, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this.rkRecvFetchEventHandler;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this.rkRecvFetchEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncSend3964 notification.
        /// </summary>
        private AsyncByteFieldEventHandler send3964EventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncSend3964 method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnSend3964ompleted {
            // OnSend3964ompleted updates send3964EventHandler. Three events share
            // AsyncByteFieldEventHandler, so the field name is the only thing keeping their lists
            // apart.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.send3964EventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.send3964EventHandler, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.send3964EventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.send3964EventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRecv3964 notification.
        /// </summary>
        private AsyncByteFieldEventHandler recv3964EventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRecv3964 method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnRecv3964Completed {
            // recv3964EventHandler is separate from the send list, although both hold the same
            // delegate type.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.recv3964EventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.recv3964EventHandler, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.recv3964EventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.recv3964EventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBReceive notification.
        /// </summary>
        private AsyncByteFieldEventHandler bReceiveEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBReceive method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnBReceiveCompleted {
            // bReceiveEventHandler holds AsyncByteFieldEventHandler, while the Ex receive uses
            // AsyncBReceiveExEventHandler. A handler written for one cannot be attached to the
            // other.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.bReceiveEventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.bReceiveEventHandler, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this.bReceiveEventHandler;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this.bReceiveEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBReceiveEx notification.
        /// </summary>
        private AsyncBReceiveExEventHandler bReceiveExEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBReceiveEx method has succeeded or failed.
        /// </summary>
		public event AsyncBReceiveExEventHandler OnBReceiveExCompleted {
            // This is the only AsyncBReceiveExEventHandler list. Combine and Remove still need the
            // cast because they return Delegate.
            add {
                AsyncBReceiveExEventHandler original, interlocked;
                do { original = this.bReceiveExEventHandler;
                     interlocked = (AsyncBReceiveExEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncBReceiveExEventHandler>(ref this.bReceiveExEventHandler, interlocked, original));
            }
            remove {
                AsyncBReceiveExEventHandler original, interlocked;
                do { original = this.bReceiveExEventHandler;
                     interlocked = (AsyncBReceiveExEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncBReceiveExEventHandler>(ref this.bReceiveExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBSend notification.
        /// </summary>
        private AsyncEventHandler bSendEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBSend method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnBSendCompleted {
            // bSendEventHandler, bSendExEventHandler and uSendEventHandler all hold
            // AsyncEventHandler lists, so each accessor pair must stay on its own field.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this.bSendEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.bSendEventHandler, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this.bSendEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.bSendEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBSendEx notification.
        /// </summary>
        private AsyncEventHandler bSendExEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBSendEx method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnBSendExCompleted {
            // bSendExEventHandler is independent of bSendEventHandler.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this.bSendExEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.bSendExEventHandler, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this.bSendExEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.bSendExEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncUSend notification.
        /// </summary>
        private AsyncEventHandler uSendEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncUSend method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnUsendCompleted {
            // OnUsendCompleted updates uSendEventHandler.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this.uSendEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.uSendEventHandler, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this.uSendEventHandler;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this.uSendEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncUReceive notification.
        /// </summary>
        private AsyncUSendReceiveEventHandler uReceiveEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncUReceive method has succeeded or failed.
        /// </summary>
		public event AsyncUSendReceiveEventHandler OnUReceiveCompleted {
            // uReceiveEventHandler is the only AsyncUSendReceiveEventHandler list.
            add {
                AsyncUSendReceiveEventHandler original, interlocked;
                do { original = this.uReceiveEventHandler;
                     interlocked = (AsyncUSendReceiveEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUSendReceiveEventHandler>(ref this.uReceiveEventHandler, interlocked, original));
            }
            remove {
                AsyncUSendReceiveEventHandler original, interlocked;
                do { original = this.uReceiveEventHandler;
                     interlocked = (AsyncUSendReceiveEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUSendReceiveEventHandler>(ref this.uReceiveEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncInitOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler initOpStateMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncInitOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnInitOpStateMsgCompleted {
            // Five events use AsyncInt32EventHandler: the three OpStateMsg events plus InitDiagMsg
            // and ExitDiagMsg. This one owns initOpStateMsgEventHandler.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.initOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.initOpStateMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.initOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.initOpStateMsgEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncExitOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler exitOpStateMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncExitOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnExitOpStateMsgCompleted {
            // exitOpStateMsgEventHandler is touched here and nowhere else in these accessors.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.exitOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.exitOpStateMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.exitOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.exitOpStateMsgEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncGetOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler getOpStateMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncGetOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnGetOpStateMsgCompleted {
            // getOpStateMsgEventHandler is the last of the OpStateMsg lists.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.getOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.getOpStateMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.getOpStateMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.getOpStateMsgEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncInitDiagMsg notification.
        /// </summary>
        private AsyncInt32EventHandler initDiagMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncInitDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnInitDiagMsgCompleted {
            // initDiagMsgEventHandler shares its delegate type with the OpStateMsg events, so a
            // wrong field name would still compile.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.initDiagMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.initDiagMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.initDiagMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.initDiagMsgEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncExitDiagMsg notification.
        /// </summary>
        private AsyncInt32EventHandler exitDiagMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncExitDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnExitDiagMsgCompleted {
            // exitDiagMsgEventHandler is the last AsyncInt32EventHandler list. The get variant
            // below uses a different delegate type.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.exitDiagMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.exitDiagMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this.exitDiagMsgEventHandler;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this.exitDiagMsgEventHandler, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncGetDiagMsg notification.
        /// </summary>
        private AsyncDiagMsgEventHandler getDiagMsgEventHandler; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncGetDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncDiagMsgEventHandler OnGetDiagMsgCompleted {
            // getDiagMsgEventHandler is the only AsyncDiagMsgEventHandler list, and it uses the
            // same compare-and-swap retry as every event above.
            add {
                AsyncDiagMsgEventHandler original, interlocked;
                do { original = this.getDiagMsgEventHandler;
                     interlocked = (AsyncDiagMsgEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDiagMsgEventHandler>(ref this.getDiagMsgEventHandler, interlocked, original));
            }
            remove {
                AsyncDiagMsgEventHandler original, interlocked;
                do { original = this.getDiagMsgEventHandler;
                     interlocked = (AsyncDiagMsgEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDiagMsgEventHandler>(ref this.getDiagMsgEventHandler, interlocked, original));
			}
		}
        #endregion
	}
}
