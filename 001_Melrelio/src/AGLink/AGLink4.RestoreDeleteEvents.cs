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
        /// lock-free compare-and-swap loop; the backing delegate _PLC_Restore is only ever replaced whole,
        /// never mutated.
        /// </summary>
        public event AsyncEventHandler OnPLCRestoreCompleted
        {
            add
            {
                var handler = _PLC_Restore;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Combine(comparedHandler, value);
                    // CompareExchange writes newHandler only if _PLC_Restore still equals the snapshot; if
                    // another thread changed it meanwhile, the fresh value is returned and the
                    // loop retries on top of it, so no concurrent subscription is lost.
                    handler = Interlocked.CompareExchange(ref _PLC_Restore, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
            remove
            {
                var handler = _PLC_Restore;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    // Removing a handler that was never added, or a null value, leaves the list
                    // unchanged and the exchange still succeeds.
                    var newHandler = (AsyncEventHandler)Delegate.Remove(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref _PLC_Restore, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
        }

        /// <summary>
        /// Same retry pattern as OnPLCRestoreCompleted, over the separate field _PLC_DeleteBlocks.
        /// </summary>
        public event AsyncEventHandler OnPLCDeleteBlocksCompleted
        {
            add
            {
                var handler = _PLC_DeleteBlocks;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Combine(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref _PLC_DeleteBlocks, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
            remove
            {
                var handler = _PLC_DeleteBlocks;
                AsyncEventHandler comparedHandler;
                do
                {
                    comparedHandler = handler;
                    var newHandler = (AsyncEventHandler)Delegate.Remove(comparedHandler, value);
                    handler = Interlocked.CompareExchange(ref _PLC_DeleteBlocks, newHandler, comparedHandler);
                } while (handler != comparedHandler);
            }
        }
#endregion
    }

}
