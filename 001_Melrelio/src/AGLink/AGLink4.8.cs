using System;
using System.Net.Sockets;
using System.Threading;
using System.Security.Cryptography;
using System.Runtime;
using System.Collections.Generic;

namespace Melrelio.AGLink
{
    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {

#region OnPLCRestoreCompleted/OnPLCDeleteBlocksCompleted Event

        /// <summary>
        /// Custom add/remove replace the field-like event so subscribers are swapped with a
        /// lock-free compare-and-swap loop; the backing delegate gj is only ever replaced whole,
        /// never mutated.
        /// </summary>
        public event AsyncEventHandler OnPLCRestoreCompleted
        {
            add
            {
                var handler = gj;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Combine(comparedHandler, value);
                    // CompareExchange writes newHandler only if gj still equals the snapshot; if
                    // another thread changed it meanwhile, the fresh value is returned and the
                    // loop retries on top of it, so no concurrent subscription is lost.
                    handler = Interlocked.CompareExchange(ref gj, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
            remove
            {
                var handler = gj;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    // Removing a handler that was never added, or a null value, leaves the list
                    // unchanged and the exchange still succeeds.
                    var newHandler = (AsyncEventHandler)Delegate.Remove(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref gj, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
        }

        /// <summary>
        /// Same retry pattern as OnPLCRestoreCompleted, over the separate field gk.
        /// </summary>
        public event AsyncEventHandler OnPLCDeleteBlocksCompleted
        {
            add
            {
                var handler = gk;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Combine(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref gk, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
            remove
            {
                var handler = gk;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Remove(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref gk, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
        }
#endregion
    }

}
