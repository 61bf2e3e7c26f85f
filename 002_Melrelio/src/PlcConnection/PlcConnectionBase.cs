using System;
using System.Runtime.CompilerServices;
using AQeRirD9kDFloUMueqiV;
using b1a3SCDuiHnrXDbGw7Ht;
using m3w0yvD9vtg7tJk0Rjuv;
using QoZCFyDyZAtNUI8f0WgF;

namespace PlcConnection
{
    /// <summary>
    /// Base connection class
    /// </summary>
    internal abstract class PlcConnectionBase : IDisposable
    {
        //  Client Events
        /// <summary>
        /// Event fired when the connection state changes
        /// </summary>
        private PlcEventHandler stateChanged;

        /// <summary>
        /// Raised through OnConnectionLost. Subscribe with AddConnectionLost.
        /// </summary>
        private PlcEventHandler connectionLost;

        private PlcEventHandler dataReceived;

        private PlcEventHandler reconnectAttempted;

        /// <summary>
        /// Event fired when the connection ends normally
        /// </summary>
        private EventHandler disconnected;

        /// <summary>
        /// Assigned once in the constructor and handed out through GetDataBuffer.
        /// </summary>
        private DataBuffer dataBuffer;

        /// <summary>
        /// Flag: Has Dispose already been called?
        /// </summary>
        protected bool isDisposed;

        /// <summary>
        /// Gets a value indicating whether the connection is OPEN.<br />
        /// True = Connection is OPEN(Idle or Busy), False = Connection is CLOSED
        /// </summary>
        public abstract bool Connected { get; }
        /// <summary>
        /// Exclusively used internally!<br />
        /// Not visible via interface
        /// </summary>
        public abstract Melrelio.AGLink.State SuccessfullConnectstate { get; set; }

        /// <summary>
        /// Provides readonly access to connection state
        /// </summary>
        public abstract Melrelio.AGLink.State Connectionstate { get; }

        public abstract void UpdateConnectionState(Melrelio.AGLink.State state);

        /// <summary>
        /// A valid number from 0 to n. -1 = not initialized or not connected.<br />
        /// The method depends on the type of connection you have choosen --> see INIT_Connection()<br />
        /// ConnNr may also be used to create a custom destination string (e.g. build an URL)
        /// </summary>
        public abstract int ConnNr { get; }

        public abstract void UpdateConnNr(int connNr);

        /// <summary>
        /// Gets or sets the Device number
        /// </summary>
        public abstract int DevNr { get; set; }

        /// <summary>
        /// Gets or sets the PLC number
        /// </summary>
        public abstract int PlcNr { get; set; }

        /// <summary>
        /// Gets or sets the PLC rack number
        /// </summary>
        public abstract int RackNr { get; set; }

        /// <summary>
        /// Gets or sets the PLC slot number
        /// </summary>
        public abstract int SlotNr { get; set; }

        /// <summary>
        /// Timeout of function connect (milliseconds)
        /// </summary>
        public abstract int Timeout { get; set; }

        /// <summary>
        /// Timeout of reconnect (milliseconds)
        /// </summary>
        public abstract int ReconnectTimeout { get; set; }

        /// <summary>
        /// -1 = endless, 0 == no functions, >0 number of reconnect
        /// </summary>
        public abstract int ReconnectRetries { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to manually disconnect this client
        /// </summary>
        public abstract bool AutoDisconnect { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable a cyclic connection
        /// </summary>
        public abstract bool AutoReconnect { get; set; }

        /// <summary>
        /// Action: Connects this client to the server requested by <br />
        /// Methods: INIT_FSD_Connection oder INIT_ISOonTCP_Connection <br />
        /// Requirements: Server must be online
        /// </summary>
        /// <returns>True on successful function</returns>
        public abstract bool Connect();

        /// <summary>
        /// Action: Disconnects this client from the server<br />
        /// Requirements: Connection is established
        /// </summary>
        /// <returns>True on successful function</returns>
        public abstract bool Disconnect();

        public abstract void ResetSession();

        public abstract bool ConnectWithOptions(ConnectionOptions options);

        /// <summary>
        /// Actions...: Cyclic reconnect method -> called on autoreconnect<br />
        /// Requirements: AutoReconnect = True, Retries > 0
        /// </summary>
        /// <returns>True on successful function</returns>
        public abstract bool CheckConnection();

        /// <summary>
        /// Occurs when connection state changes
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddStateChanged(PlcEventHandler handler)
        {
            // Synchronized locks on this instance, so concurrent add and remove calls on one
            // connection run one at a time. Combine builds a new invocation list, and adding the
            // same handler twice makes it run twice.
            stateChanged = (PlcEventHandler)Delegate.Combine(stateChanged, handler);
        }

        /// <summary>
        /// Occurs when connection state changes
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveStateChanged(PlcEventHandler handler)
        {
            // Removing a handler that was never added leaves the list unchanged. Removing the last
            // one sets the field to null, which the On... methods check for.
            stateChanged = (PlcEventHandler)Delegate.Remove(stateChanged, handler);
        }

        /// <summary>
        /// Add and remove for the connection-lost event. They lock the same way as the
        /// state-changed pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddConnectionLost(PlcEventHandler handler)
        {
            connectionLost = (PlcEventHandler)Delegate.Combine(connectionLost, handler);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveConnectionLost(PlcEventHandler handler)
        {
            connectionLost = (PlcEventHandler)Delegate.Remove(connectionLost, handler);
        }

        /// <summary>
        /// Add and remove for the data-received event. They lock the same way as the state-changed
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddDataReceived(PlcEventHandler handler)
        {
            dataReceived = (PlcEventHandler)Delegate.Combine(dataReceived, handler);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveDataReceived(PlcEventHandler handler)
        {
            dataReceived = (PlcEventHandler)Delegate.Remove(dataReceived, handler);
        }

        /// <summary>
        /// Add and remove for the reconnect-attempted event. They lock the same way as the
        /// state-changed pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddReconnectAttempted(PlcEventHandler handler)
        {
            reconnectAttempted = (PlcEventHandler)Delegate.Combine(reconnectAttempted, handler);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveReconnectAttempted(PlcEventHandler handler)
        {
            reconnectAttempted = (PlcEventHandler)Delegate.Remove(reconnectAttempted, handler);
        }

        /// <summary>
        /// Occurs when connection terminates normally
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddDisconnected(EventHandler handler)
        {
            disconnected = (EventHandler)Delegate.Combine(disconnected, handler);
        }

        /// <summary>
        /// Occurs when connection terminates normally
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveDisconnected(EventHandler handler)
        {
            disconnected = (EventHandler)Delegate.Remove(disconnected, handler);
        }

        /// <summary>
        /// Raises an event which sets a value indicating whether the
        /// communication is BUSY or IDLE
        /// </summary>
        protected void OnStateChanged(ConnectionEventArgs e)
        {
            // With no subscribers, raising the event does nothing. Handlers run in subscription
            // order on the caller's thread.
            if (stateChanged != null)
            {
                stateChanged(this, e);
            }
        }

        /// <summary>
        /// Raises an event which sets a value indicating whether the
        /// communication is BUSY or IDLE
        /// </summary>
        protected void OnStateChangedAndRead(ConnectionEventArgs e, ref Melrelio.AGLink.AGL4.NOTIFICATION result)
        {
            if (stateChanged != null)
            {
                // Handlers run before the buffer call, so they cannot see what that call writes to
                // result.
                stateChanged(this, e);
            }
            // The data buffer is read whether or not a state-changed handler is subscribed.
            Melrelio.AGLink.AGL4.gdSVzSl99L(dataBuffer.HvhD9QPkgia(), ref result);
        }

        protected void OnConnectionLost(ConnectionEventArgs e)
        {
            if (connectionLost != null)
            {
                connectionLost(this, e);
            }
        }

        /// <summary>
        /// This raiser is public, unlike the others, so code outside derived classes can raise
        /// data-received.
        /// </summary>
        public void OnDataReceived(ConnectionEventArgs e)
        {
            if (dataReceived != null)
            {
                dataReceived(this, e);
            }
        }

        protected void OnReconnectAttempted(ConnectionEventArgs e)
        {
            if (reconnectAttempted != null)
            {
                reconnectAttempted(this, e);
            }
        }

        protected void OnDisconnected()
        {
            if (disconnected != null)
            {
                // The EventArgs argument is always null here, so disconnected handlers must not
                // dereference it.
                disconnected(this, null);
            }
        }

        /// <summary>
        /// Returns the same buffer instance the constructor created. Callers share it with this
        /// connection rather than getting a copy.
        /// </summary>
        internal DataBuffer GetDataBuffer()
        {
            return dataBuffer;
        }

        public PlcConnectionBase()
        {
            // The buffer is created before any derived constructor runs, so it is never null once
            // construction finishes.
            dataBuffer = new DataBuffer();
        }

        /// <summary>
        /// Dispose-function
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so the teardown below runs at most once per
            // instance. Overrides that release their own resources should check isDisposed and
            // call this base method.
            if (isDisposed)
            {
                return;
            }
            // The flag is set whether disposing is true or false. After this, isDisposed reads
            // true for the life of the object.
            isDisposed = true;
        }

        /// <summary>
        /// Dispose-function
        /// </summary>
        public void Dispose()
        {
            // Passing true marks the call as coming from user code rather than a finalizer.
            Dispose(disposing: true);
            // Tells the garbage collector that cleanup is done, so it skips any finalizer for this
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
