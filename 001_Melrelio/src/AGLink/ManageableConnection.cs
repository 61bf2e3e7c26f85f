/*
 * Abstract base for the connections that the ConnectionManager watches. Subclasses supply every
 * setting and state member and the connect, disconnect and reconnect operations. The base keeps a
 * ConnectionInfoDO and five events, and internal Fire methods raise them for the owner and the
 * manager. InternalBase reports lost connections through FireConnErrorEvent. Dispose here only
 * sets a flag; subclasses release their own resources in overrides.
 */
using System;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Base of the connections (Connection, Rfc1006Connection) that the ConnectionManager watches:
    /// their settings and state, connect, disconnect and reconnect, and the events by which they
    /// tell their owner and the ConnectionManager.
    /// </summary>
    internal abstract class ManageableConnection : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool); subclasses can read it to reject work after disposal.
        /// </summary>
        protected bool _Disposed;
        /// <summary>
        /// Created with the object and never replaced, so ConnectionInformation is never null; its
        /// fields stay settable.
        /// </summary>
        private ConnectionInfoDO _ConnectionInformation = new ConnectionInfoDO();

        public ConnectionInfoDO ConnectionInformation { get { return _ConnectionInformation; } }

        public abstract State SuccessfullConnectstate { get; set; }
        public abstract State SuccessfullDisconnectstate { get; set; }
        public abstract State Connectionstate { get; set; }
        public abstract bool Connected { get; }
        /// <summary>
        /// InternalBase.IsReconnecting reads IsBusy together with !Connected, so a busy but
        /// connected state does not count as reconnecting.
        /// </summary>
        public abstract bool IsBusy { get; }
        public abstract int ConnNr { get; set; }
        public abstract int DevNr { get; set; }
        public abstract int PlcNr { get; set; }
        public abstract int RackNr { get; set; }
        public abstract int SlotNr { get; set; }
        public abstract int Timeout { get; set; }
        public abstract int ReconnectTimeout { get; set; }
        public abstract int ReconnectRetries { get; set; }
        public abstract bool AutoDisconnect { get; set; }
        public abstract bool AutoReconnect { get; set; }

        public abstract bool Connect();
        public abstract bool Disconnect();
        public abstract void StopReconnection();
        /// <summary>
        /// Unlike Disconnect, this takes ConnectionErrorDO error details.
        /// </summary>
        public abstract bool EmergencyDisconnect(ConnectionErrorDO connerrordetails);
        public abstract bool StartReconnect();

        public event ConnEventHandler OnConnError;
        public event ConnEventHandler OnConnAborted;
        public event ConnEventHandler OnConnected;
        public event ConnEventHandler OnDisconnected;
        /// <summary>
        /// Raised when the jobs posted on this connection can no longer complete.
        /// </summary>
        public event EventHandler OnJobsInvalidated;

        internal void FireConnectedEvent(ConnectionEventArguments e)
        {
            // Copying the delegate to a local before the null check keeps the call from failing if
            // the last handler unsubscribes in between; the same pattern is used in each Fire
            // method.
            ConnEventHandler handler = OnConnected;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// For a connection made synchronously, which has registered its notification already
        /// (ConnectSynchron); the event is the same.
        /// </summary>
        internal void FireConnectedEvent(ConnectionEventArguments e, ref AGL4.NOTIFICATION notification)
        {
            FireConnectedEvent(e);
        }

        internal void FireConnErrorEvent(ConnectionEventArguments e)
        {
            ConnEventHandler handler = OnConnError;
            if (handler != null)
                handler(this, e);
        }

        internal void FireDisconnectedEvent(ConnectionEventArguments e)
        {
            ConnEventHandler handler = OnDisconnected;
            if (handler != null)
                handler(this, e);
        }

        internal void FireConnectAbortedEvent(ConnectionEventArguments e)
        {
            ConnEventHandler handler = OnConnAborted;
            if (handler != null)
                handler(this, e);
        }

        internal void FireJobsInvalidatedEvent()
        {
            EventHandler handler = OnJobsInvalidated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs for both disposing values; overrides that call base get the flag set.
            _Disposed = true;
        }
        #endregion
    }
}
