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
        private AsyncDataWordsEventHandler _WriteDataWords;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteDataWords method has succeeded or failed.
        /// </summary>
		public event AsyncDataWordsEventHandler OnWriteDataWordsCompleted {
            // Explicit accessors route every subscription change through the retry loop on
            // _WriteDataWords. The initial read, the ref target and the comparand in the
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
                do { original = this._WriteDataWords;
                     // Delegates are immutable, so Combine leaves original untouched and returns a
                     // new list with value appended at the end. The cast is needed because Combine
                     // returns Delegate. With no subscribers yet (original is null) the result is
                     // value itself. Adding null returns original, so the swap stores the same
                     // list again. Adding a handler that is already present appends it a second
                     // time, so it runs twice per notification.
                     interlocked = (AsyncDataWordsEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataWordsEventHandler>(ref this._WriteDataWords, interlocked, original));
            }
            // A thread that copied the field before this removal keeps the old list, so a removed
            // handler can still be invoked once through that copy.
            remove {
                AsyncDataWordsEventHandler original, interlocked;
                // Same retry pattern as add, so an add and a remove racing on different threads
                // both take effect, in some order.
                do { original = this._WriteDataWords;
                     // Remove takes out the last occurrence of value's invocation list and returns
                     // a new list. If value is not subscribed, or is null, original comes back
                     // unchanged and the swap changes nothing. Removing the only handler leaves
                     // null, so code reading this field must allow for no subscribers. A handler
                     // added twice keeps one copy after a single removal.
                     interlocked = (AsyncDataWordsEventHandler)System.Delegate.Remove(original, value);
				} while (original != System.Threading.Interlocked.CompareExchange<AsyncDataWordsEventHandler>(ref this._WriteDataWords, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteCounterWords notification.
        /// </summary>
        private AsyncUInt16FieldEventHandler _WriteCounterWords; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteCounterWords method has succeeded or failed.
        /// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteCounterWordsCompleted {
            // Same retry scheme as OnWriteDataWordsCompleted, here over _WriteCounterWords.
            // _WriteTimerWords has the same delegate type, so swapping the two field names
            // still compiles and would route handlers to the other event.
            add {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this._WriteCounterWords;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this._WriteCounterWords, interlocked, original));
            }
            remove {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this._WriteCounterWords;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this._WriteCounterWords, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteTimerWords notification.
        /// </summary>
        private AsyncUInt16FieldEventHandler _WriteTimerWords; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteTimerWords method has succeeded or failed.
        /// </summary>
		public event AsyncUInt16FieldEventHandler OnWriteTimerWordsCompleted {
            // Works on _WriteTimerWords only. It shares AsyncUInt16FieldEventHandler with
            // the counter-words event, so a mistyped field name here is not caught by the
            // compiler.
            add {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this._WriteTimerWords;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this._WriteTimerWords, interlocked, original));
            }
            remove {
                AsyncUInt16FieldEventHandler original, interlocked;
                do { original = this._WriteTimerWords;
                     interlocked = (AsyncUInt16FieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUInt16FieldEventHandler>(ref this._WriteTimerWords, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteMix notification.
        /// </summary>
        private AsyncDataRWEventHandler _WriteMix;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteMix method has succeeded or failed.
        /// </summary>
		public event AsyncDataRWEventHandler OnWriteMixCompleted {
            // _WriteMix and _WriteMixEx share AsyncDataRWEventHandler, so
            // every reference in both accessors below must use the non-Ex field.
            add {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this._WriteMix;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this._WriteMix, interlocked, original));
            }
            remove {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this._WriteMix;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this._WriteMix, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteMixEx notification.
        /// </summary>
        private AsyncDataRWEventHandler _WriteMixEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteMixEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRWEventHandler OnWriteMixExCompleted {
            // The Ex variant keeps its own list in _WriteMixEx. Subscribing here does
            // not notify handlers of OnWriteMixCompleted, and the reverse holds too.
            add {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this._WriteMixEx;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this._WriteMixEx, interlocked, original));
            }
            remove {
                AsyncDataRWEventHandler original, interlocked;
                do { original = this._WriteMixEx;
                     interlocked = (AsyncDataRWEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRWEventHandler>(ref this._WriteMixEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWords notification.
        /// </summary>
        private AsyncOptMixEventHandler _ReadOptReadMix;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWords method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixCompleted {
            // Four events use AsyncOptMixEventHandler, each with its own field. This one updates
            // _ReadOptReadMix through the same compare-and-swap retry.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._ReadOptReadMix;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._ReadOptReadMix, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._ReadOptReadMix;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._ReadOptReadMix, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWordsEx notification.
        /// </summary>
        private AsyncOptMixEventHandler _ReadOptReadMixEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWordsEx method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptReadMixExCompleted {
            // _ReadOptReadMixEx is separate from _ReadOptReadMix, even though one
            // handler instance may be attached to both. Removing it from one list leaves it on the
            // other.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._ReadOptReadMixEx;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._ReadOptReadMixEx, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._ReadOptReadMixEx;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._ReadOptReadMixEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteOptMix notification.
        /// </summary>
        private AsyncOptMixEventHandler _WriteOptWriteMix;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteOptMix method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixCompleted {
            // _WriteOptWriteMix uses the same loop. A null value leaves the list unchanged
            // in both accessors.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._WriteOptWriteMix;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._WriteOptWriteMix, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._WriteOptWriteMix;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._WriteOptWriteMix, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteOptMixEx notification.
        /// </summary>
        private AsyncOptMixEventHandler _WriteOptWriteMixEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteOptMixEx method has succeeded or failed.
        /// </summary>
		public event AsyncOptMixEventHandler OnOptWriteMixExCompleted {
            // _WriteOptWriteMixEx is the last of the four AsyncOptMixEventHandler lists, and
            // its accessors must touch no other.
            add {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._WriteOptWriteMixEx;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._WriteOptWriteMixEx, interlocked, original));
            }
            remove {
                AsyncOptMixEventHandler original, interlocked;
                do { original = this._WriteOptWriteMixEx;
                     interlocked = (AsyncOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncOptMixEventHandler>(ref this._WriteOptWriteMixEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncReadWordsClr notification.
        /// </summary>
        private AsyncNckOptMixEventHandler _NCK_ReadOptReadMixEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncReadWordsClr method has succeeded or failed.
        /// </summary>
		public event AsyncNckOptMixEventHandler OnNckOptReadMixExCompleted {
            // _NCK_ReadOptReadMixEx and _NCK_WriteOptWriteMixEx share
            // AsyncNckOptMixEventHandler. Keep the read and write lists apart in all three places
            // of each loop.
            add {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this._NCK_ReadOptReadMixEx;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this._NCK_ReadOptReadMixEx, interlocked, original));
            }
            remove {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this._NCK_ReadOptReadMixEx;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this._NCK_ReadOptReadMixEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncWriteWordsClr notification.
        /// </summary>
        private AsyncNckOptMixEventHandler _NCK_WriteOptWriteMixEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncWriteWordsClr method has succeeded or failed.
        /// </summary>
		public event AsyncNckOptMixEventHandler OnNckOptWriteMixExCompleted {
            // Only _NCK_WriteOptWriteMixEx is read, compared and replaced here.
            add {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this._NCK_WriteOptWriteMixEx;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this._NCK_WriteOptWriteMixEx, interlocked, original));
            }
            remove {
                AsyncNckOptMixEventHandler original, interlocked;
                do { original = this._NCK_WriteOptWriteMixEx;
                     interlocked = (AsyncNckOptMixEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncNckOptMixEventHandler>(ref this._NCK_WriteOptWriteMixEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSend notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _RKSend;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSend method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendCompleted {
            // Seven events share AsyncDataRwRKEventHandler, each with a separate field. This pair
            // of accessors must only touch _RKSend.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKSend;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKSend, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKSend;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKSend, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSendEx notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _RKSendEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSendEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKSendExCompleted {
            // _RKSendEx is independent of _RKSend. One handler subscribed to
            // both send events runs once for each.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKSendEx;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKSendEx, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKSendEx;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKSendEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _RKFetch;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchCompleted {
            // _RKFetch is updated by the same retry loop, with the same null and
            // duplicate behaviour.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKFetch, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKFetch, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKFetchEx notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _RKFetchEx;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKFetchEx method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRKFetchExCompleted {
            // _RKFetchEx is independent of _RKFetch.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKFetchEx;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKFetchEx, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._RKFetchEx;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._RKFetchEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKSendFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _Send_RKFetch;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKSendFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnSendRKFetchCompleted {
            // OnSendRKFetchCompleted maps to _Send_RKFetch. Keep that pairing when
            // editing, since the event and field names are ordered differently.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Send_RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Send_RKFetch, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Send_RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Send_RKFetch, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKRecvSend notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _Recv_RKSend;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKRecvSend method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRecvRKSendCompleted {
            // OnRecvRKSendCompleted maps to _Recv_RKSend, again with the words in a
            // different order from the field.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Recv_RKSend;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Recv_RKSend, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Recv_RKSend;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Recv_RKSend, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRKRecvFetch notification.
        /// </summary>
        private AsyncDataRwRKEventHandler _Recv_RKFetch;
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRKRecvFetch method has succeeded or failed.
        /// </summary>
		public event AsyncDataRwRKEventHandler OnRecvRKFetchCompleted {
            // OnRecvRKFetchCompleted maps to _Recv_RKFetch, the last of the
            // AsyncDataRwRKEventHandler lists.
            add {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Recv_RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Recv_RKFetch, interlocked, original));
            }
            remove {
                AsyncDataRwRKEventHandler original, interlocked;
                do { original = this._Recv_RKFetch;
                     interlocked = (AsyncDataRwRKEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDataRwRKEventHandler>(ref this._Recv_RKFetch, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncSend3964 notification.
        /// </summary>
        private AsyncByteFieldEventHandler _Send_3964; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncSend3964 method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnSend3964ompleted {
            // OnSend3964ompleted updates _Send_3964. Three events share
            // AsyncByteFieldEventHandler, so the field name is the only thing keeping their lists
            // apart.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._Send_3964;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._Send_3964, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._Send_3964;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._Send_3964, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncRecv3964 notification.
        /// </summary>
        private AsyncByteFieldEventHandler _Recv_3964; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncRecv3964 method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnRecv3964Completed {
            // _Recv_3964 is separate from the send list, although both hold the same
            // delegate type.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._Recv_3964;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._Recv_3964, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._Recv_3964;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._Recv_3964, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBReceive notification.
        /// </summary>
        private AsyncByteFieldEventHandler _BReceive; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBReceive method has succeeded or failed.
        /// </summary>
		public event AsyncByteFieldEventHandler OnBReceiveCompleted {
            // _BReceive holds AsyncByteFieldEventHandler, while the Ex receive uses
            // AsyncBReceiveExEventHandler. A handler written for one cannot be attached to the
            // other.
            add {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._BReceive;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._BReceive, interlocked, original));
            }
            remove {
                AsyncByteFieldEventHandler original, interlocked;
                do { original = this._BReceive;
                     interlocked = (AsyncByteFieldEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncByteFieldEventHandler>(ref this._BReceive, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBReceiveEx notification.
        /// </summary>
        private AsyncBReceiveExEventHandler _BReceiveEx; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBReceiveEx method has succeeded or failed.
        /// </summary>
		public event AsyncBReceiveExEventHandler OnBReceiveExCompleted {
            // This is the only AsyncBReceiveExEventHandler list. Combine and Remove still need the
            // cast because they return Delegate.
            add {
                AsyncBReceiveExEventHandler original, interlocked;
                do { original = this._BReceiveEx;
                     interlocked = (AsyncBReceiveExEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncBReceiveExEventHandler>(ref this._BReceiveEx, interlocked, original));
            }
            remove {
                AsyncBReceiveExEventHandler original, interlocked;
                do { original = this._BReceiveEx;
                     interlocked = (AsyncBReceiveExEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncBReceiveExEventHandler>(ref this._BReceiveEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBSend notification.
        /// </summary>
        private AsyncEventHandler _BSend; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBSend method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnBSendCompleted {
            // _BSend, _BSendEx and _USend all hold
            // AsyncEventHandler lists, so each accessor pair must stay on its own field.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this._BSend;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._BSend, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this._BSend;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._BSend, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncBSendEx notification.
        /// </summary>
        private AsyncEventHandler _BSendEx; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncBSendEx method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnBSendExCompleted {
            // _BSendEx is independent of _BSend.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this._BSendEx;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._BSendEx, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this._BSendEx;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._BSendEx, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncUSend notification.
        /// </summary>
        private AsyncEventHandler _USend; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncUSend method has succeeded or failed.
        /// </summary>
		public event AsyncEventHandler OnUsendCompleted {
            // OnUsendCompleted updates _USend.
            add {
                AsyncEventHandler original, interlocked;
                do { original = this._USend;
                     interlocked = (AsyncEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._USend, interlocked, original));
            }
            remove {
                AsyncEventHandler original, interlocked;
                do { original = this._USend;
                     interlocked = (AsyncEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncEventHandler>(ref this._USend, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncUReceive notification.
        /// </summary>
        private AsyncUSendReceiveEventHandler _UReceive; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncUReceive method has succeeded or failed.
        /// </summary>
		public event AsyncUSendReceiveEventHandler OnUReceiveCompleted {
            // _UReceive is the only AsyncUSendReceiveEventHandler list.
            add {
                AsyncUSendReceiveEventHandler original, interlocked;
                do { original = this._UReceive;
                     interlocked = (AsyncUSendReceiveEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUSendReceiveEventHandler>(ref this._UReceive, interlocked, original));
            }
            remove {
                AsyncUSendReceiveEventHandler original, interlocked;
                do { original = this._UReceive;
                     interlocked = (AsyncUSendReceiveEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncUSendReceiveEventHandler>(ref this._UReceive, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncInitOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler _InitOpStateMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncInitOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnInitOpStateMsgCompleted {
            // Five events use AsyncInt32EventHandler: the three OpStateMsg events plus InitDiagMsg
            // and ExitDiagMsg. This one owns _InitOpStateMsg.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._InitOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._InitOpStateMsg, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._InitOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._InitOpStateMsg, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncExitOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler _ExitOpStateMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncExitOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnExitOpStateMsgCompleted {
            // _ExitOpStateMsg is touched here and nowhere else in these accessors.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._ExitOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._ExitOpStateMsg, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._ExitOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._ExitOpStateMsg, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncGetOpStateMsg notification.
        /// </summary>
        private AsyncInt32EventHandler _GetOpStateMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncGetOpStateMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnGetOpStateMsgCompleted {
            // _GetOpStateMsg is the last of the OpStateMsg lists.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._GetOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._GetOpStateMsg, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._GetOpStateMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._GetOpStateMsg, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncInitDiagMsg notification.
        /// </summary>
        private AsyncInt32EventHandler _InitDiagMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncInitDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnInitDiagMsgCompleted {
            // _InitDiagMsg shares its delegate type with the OpStateMsg events, so a
            // wrong field name would still compile.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._InitDiagMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._InitDiagMsg, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._InitDiagMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._InitDiagMsg, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncExitDiagMsg notification.
        /// </summary>
        private AsyncInt32EventHandler _ExitDiagMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncExitDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncInt32EventHandler OnExitDiagMsgCompleted {
            // _ExitDiagMsg is the last AsyncInt32EventHandler list. The get variant
            // below uses a different delegate type.
            add {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._ExitDiagMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._ExitDiagMsg, interlocked, original));
            }
            remove {
                AsyncInt32EventHandler original, interlocked;
                do { original = this._ExitDiagMsg;
                     interlocked = (AsyncInt32EventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncInt32EventHandler>(ref this._ExitDiagMsg, interlocked, original));
			}
		}
        /// <summary>
        /// The delegate for AsyncGetDiagMsg notification.
        /// </summary>
        private AsyncDiagMsgEventHandler _GetDiagMsg; 
        /// <summary>
        /// Event delegate that is invoked when the supported
        /// AsyncGetDiagMsg method has succeeded or failed.
        /// </summary>
		public event AsyncDiagMsgEventHandler OnGetDiagMsgCompleted {
            // _GetDiagMsg is the only AsyncDiagMsgEventHandler list, and it uses the
            // same compare-and-swap retry as every event above.
            add {
                AsyncDiagMsgEventHandler original, interlocked;
                do { original = this._GetDiagMsg;
                     interlocked = (AsyncDiagMsgEventHandler)System.Delegate.Combine(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDiagMsgEventHandler>(ref this._GetDiagMsg, interlocked, original));
            }
            remove {
                AsyncDiagMsgEventHandler original, interlocked;
                do { original = this._GetDiagMsg;
                     interlocked = (AsyncDiagMsgEventHandler)System.Delegate.Remove(original, value);
                } while (original != System.Threading.Interlocked.CompareExchange<AsyncDiagMsgEventHandler>(ref this._GetDiagMsg, interlocked, original));
			}
		}
        #endregion
	}
}
