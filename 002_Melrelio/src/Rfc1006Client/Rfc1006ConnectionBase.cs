using System;
using System.Runtime.InteropServices;
using System.Threading;
using Abstractions;
using Melrelio.AGLink;
using Connection.Notifications;
using Core;
using Da6H2qth8UKxOLeVgtNc;
using FaGoc7tXywAtDQ6NaKPK;
using gm3PhutYgxEUGfdDtXLj;
using NJYMBTtJqk6ydXxPXJs8;
using r9wNIZtJIABJyIGM2KTg;

namespace Rfc1006Client
{
    internal abstract class Rfc1006ConnectionBase : IRfcTransport, IRfc1006, IConnection, IDisposable, IConnectionManager
    {
        public event RfcConnectionEventHandler OnConnected;
        
        public event RfcConnectionEventHandler OnDisconnected;
        
        public event RfcConnectionErrorEventHandler OnConnectionErrorOccured;
        
        public event RfcConnectionErrorEventHandler OnConnectAborted;
        
        public event Rfc1006AsyncByteFieldEventHandler OnReceiveCompleted;
        
        public event Rfc1006AsyncByteFieldEventHandler OnSendCompleted;

        /// <summary>Retrieves information about the remote site.</summary>
        public AGL4.Rfc1006Server Serverinfo => connection.GetServerInfo();

        protected abstract void InitializeTransport();

        /// <summary>
        /// InitializeTransport runs before anything else. It is expected to set up the component
        /// handed to NetworkConnection below.
        /// </summary>
        protected Rfc1006ConnectionBase()
        {
            InitializeTransport();
            connectionName = "MELRELIO-AGLink4 RFC1006 .NET";
            connection = new NetworkConnection(component);
            connection.ConnectionOkEvent(HandleConnectionOk);
            ConnectionNotifier.GetInstance().Subscribe(connection);
            connection.RejectEvent(HandleConnectAborted);
            // The transmit indication is routed to the error handler and the receive indication to
            // the connected handler. Renaming these on either side changes which event listeners
            // get.
            connection.TransmitIndEvent(HandleConnectionError);
            connection.ReceiveIndEvent(HandleConnected);
            connection.ConnectionAbortedEvent(HandleDisconnected);
        }

        /// <summary>
        /// Drops all retry counts and releases the requests of this connection number that were
        /// still pending or active.
        /// </summary>
        private void HandleConnectionOk(object sender, EventArgs args)
        {
            retryCounters.Clear();
            Util.ReleaseMatching(ConnNr, pendingRequests, activeRequests);
        }

        private void HandleConnectAborted(ConnectionBase sender, EventData.ConnectionEventArgs args)
        {
            // The last message and IP address are kept for later queries, before the event is
            // raised.
            lastMessage = args.Connection().GetMessage();
            lastIpAddress = args.Connection().GetIpAddress();
            if (OnConnectAborted != null)
            {
                OnConnectAborted(this, new ConnectionEventArgs((string)lastMessage, args.Connection().GetIpAddress(), args.Connection().GetPort()));
            }
        }

        private void HandleDisconnected(ConnectionBase sender, EventData.ConnectionEventArgs args)
        {
            // On disconnect, outstanding requests and retry counts are discarded first, the same
            // way as for ConnectionOk, before listeners are told.
            HandleConnectionOk(sender, args);
            lastMessage = args.Connection().GetMessage();
            lastIpAddress = args.Connection().GetIpAddress();
            if (OnDisconnected != null)
            {
                OnDisconnected(this);
            }
        }

        private void HandleConnected(ConnectionBase sender, EventData.ConnectionEventArgs args)
        {
            hasError = false;
            lastMessage = args.Connection().GetMessage();
            lastIpAddress = args.Connection().GetIpAddress();
            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }

        private void HandleConnectionError(ConnectionBase sender, EventData.ConnectionEventArgs args)
        {
            lastMessage = args.Connection().GetMessage();
            lastIpAddress = args.Connection().GetIpAddress();
            if (OnConnectionErrorOccured != null)
            {
                OnConnectionErrorOccured(this, new ConnectionEventArgs(args.Connection().ToString(), args.Connection().GetIpAddress(), args.Connection().GetPort()));
            }
        }

        public void HandleStatusNotification(AGL4.StatusNotification notification)
        {

        }

        /// <summary>
        /// Entry point for asynchronous results. Only states 4, 5 and 6 go through request
        /// matching. Any other state just releases the callback handle.
        /// </summary>
        public void HandleResult(AGL4.RESULT40 result, int callbackId)
        {
            ConnectionOperation operation = new ConnectionOperation();
            operation.SetErrorCode(result.ErrCode);
            operation.SetErrorText(result.SError);
            lastMessage = operation.GetMessage();
            lastIpAddress = operation.GetIpAddress();
            // hasError stays set until a connect or a connected indication clears it. A later
            // successful result therefore still reports the earlier error.
            if (result.ErrCode < 0)
            {
                hasError = true;
            }
            if (result.State == 4 || result.State == 5 || result.State == 6)
            {
                ProcessResult(result, ref operation, callbackId);
            }
            else
            {
                Util.Release(result.UserVal);
            }
            if (hasError)
            {
                ReportError(operation);
            }
        }

        /// <summary>
        /// Completes a result whose request was registered, or defers it. A result whose handle is
        /// not yet in the pending or active lists is re-queued rather than dropped.
        /// </summary>
        private void ProcessResult(AGL4.RESULT40 result, ref ConnectionOperation operation, int callbackId)
        {
            CallbackEntry entry = Util.FindHandle(result.UserVal);
            if (entry == null || !(Util.ContainsInList(entry.GetHandle(), pendingRequests) || Util.ContainsInList(entry.GetHandle(), activeRequests)))
            {
                object[] state = new object[2] { result, callbackId };
                SynchronizationContext context = null;
                // If no context can be captured, the retry runs directly on the pool thread
                // instead of being posted.
                try
                {
                    context = SynchronizationContext.Current;
                }
                catch
                {
                    context = null;
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Thread.Sleep(10);
                    if (context != null)
                    {
                        context.Post(RetryResult, state);
                    }
                    else
                    {
                        RetryResult(state);
                    }
                });
                return;
            }
            // The handle is taken out of both lists and its retry count is cleared before any
            // event is raised. A handler that starts a new request then finds no stale entry.
            Util.RemoveFromList(entry.GetHandle(), pendingRequests);
            Util.RemoveFromList(entry.GetHandle(), activeRequests);
            if (retryCounters.ContainsKey(entry.GetHandle()))
            {
                retryCounters.Remove(entry.GetHandle());
            }
            DateTime completionTime = GetResultTime(result);
            FunctionType functionType = entry.GetFunctionType();
            switch (functionType)
            {
                case FunctionType.RFC1006_Connect:
                    if (OnConnected != null)
                    {
                        OnConnected(this);
                    }
                    Util.Release(result.UserVal);
                    break;
                case FunctionType.RFC1006_Disconnect:
                    if (OnDisconnected != null)
                    {
                        OnDisconnected(this);
                    }
                    Util.Release(result.UserVal);
                    break;
                // The state is expected to hold a pinned buffer handle at index 0 and a length
                // handle at index 1. Only the first length bytes are copied, so handlers get an
                // array they own.
                case FunctionType.RFC1006_Receive:
                    if (OnReceiveCompleted != null)
                    {
                        object[] receiveState = (object[])entry.GetState();
                        GCHandle bufferHandle = (GCHandle)receiveState[0];
                        byte[] buffer = (byte[])bufferHandle.Target;
                        GCHandle lengthHandle = (GCHandle)receiveState[1];
                        int length = (int)lengthHandle.Target;
                        byte[] receivedData = new byte[length];
                        Array.Copy(buffer, 0, receivedData, 0, length);
                        OnReceiveCompleted(new Rfc1006DynamicEventArgs<byte[]>(receivedData, this, result.ErrCode, entry.GetHandle(), operation.GetPort(), operation.GetMessage(), completionTime));
                    }
                    // The callback handle is released whether or not a handler is attached. The
                    // buffer handles in the state must not be used after this.
                    Util.Release(result.UserVal);
                    break;
                case FunctionType.RFC1006_Send:
                    if (OnSendCompleted != null)
                    {
                        object[] sendState = (object[])entry.GetState();
                        GCHandle dataHandle = (GCHandle)sendState[0];
                        byte[] sentData = (byte[])dataHandle.Target;
                        OnSendCompleted(new Rfc1006DynamicEventArgs<byte[]>(sentData, this, result.ErrCode, entry.GetHandle(), operation.GetPort(), operation.GetMessage(), completionTime));
                    }
                    Util.Release(result.UserVal);
                    break;
            }
        }

        /// <summary>
        /// Builds the completion time from the result's system time. If the fields form an invalid
        /// date, for example a zero month, the local time of this call is used.
        /// </summary>
        private DateTime GetResultTime(AGL4.RESULT40 result)
        {
            DateTime time = default(DateTime);
            try
            {
                time = new DateTime(result.SysTime.wYear, result.SysTime.wMonth, result.SysTime.wDay, result.SysTime.wHour, result.SysTime.wMinute, result.SysTime.wSecond, result.SysTime.wMilliseconds);
            }
            catch
            {
                time = DateTime.Now;
            }
            return time;
        }

        /// <summary>
        /// Re-runs HandleResult for a result that arrived before its request was known. When not
        /// connected it returns at once and neither counts nor releases.
        /// </summary>
        private void RetryResult(object state)
        {
            if (!Connected)
            {
                return;
            }
            bool retry = false;
            AGL4.RESULT40 result = default(AGL4.RESULT40);
            int callbackId = 0;
            // Counting is keyed by callbackId. The first retry stores 1 and then raises it to 2.
            // At a 10 ms pause per try, the limit of 3000 allows roughly 30 s before the handle is
            // released without raising an event.
            lock (retryCounters)
            {
                result = (AGL4.RESULT40)((object[])state)[0];
                callbackId = (int)((object[])state)[1];
                if (!retryCounters.ContainsKey(callbackId))
                {
                    retryCounters.Add(callbackId, 1);
                }
                if (retryCounters[callbackId] >= 3000)
                {
                    retryCounters.Remove(callbackId);
                    Util.Release(result.UserVal);
                }
                else
                {
                    retryCounters[callbackId] = retryCounters[callbackId] + 1;
                    retry = true;
                }
            }
            if (retry)
            {
                HandleResult(result, callbackId);
            }
        }

        /// <summary>Tries to connect to the connection strings given.</summary>
        public bool Connect()
        {
            hasError = false;
            return connection.Connect();
        }

        /// <summary>Closes the socket connection.</summary>
        ///<returns>True if a disconnection could be established or the socket was closed before.</returns>
        public bool Disconnect()
        {
            if (IsReconnecting)
            {
                ResetConnectionState();
                return true;
            }
            return connection.Disconnect();
        }

        /// <summary>Disconnects from the remote site and resets the connection state.</summary>
        public void ResetConnectionState()
        {
            // Marks the component as disconnected before forcing the disconnect. Any code that
            // checks Connected during the teardown then already sees false.
            component.Connected = false;
            connection.EnforceDisconnect();
            hasError = false;
        }

        /// <summary>Receives a message from the remote site</summary>
        public int Receive(ref byte[] receivedData, ref int dataLength)
        {
            return Receive(ref receivedData, ref dataLength, Timeout);
        }

        /// <summary>Receives a message from the remote site</summary>
        public int Receive(ref byte[] receivedData, ref int dataLength, int timeOutInMilliseconds)
        {
            // The receive is synchronous. The returned code is passed to TrackOperation together
            // with the timeout, and returned unchanged to the caller.
            int returnValue = AGL4.RFC1006_Receive(connection.ConnNr, ref receivedData, ref dataLength, timeOutInMilliseconds);
            TrackOperation(new ConnectionOperation(returnValue, FunctionType.RFC1006_Receive, true), timeOutInMilliseconds);
            return returnValue;
        }

        /// <summary>Transmits a message to the remote site</summary>
        public int Send(byte[] data)
        {
            return Send(data, Timeout);
        }

        /// <summary>Transmits a message to the remote site</summary>
        public int Send(byte[] data, int timeOutInMilliseconds)
        {
            int returnValue = AGL4.RFC1006_Send(connection.ConnNr, data, timeOutInMilliseconds);
            TrackOperation(new ConnectionOperation(returnValue, FunctionType.RFC1006_Send, true), timeOutInMilliseconds);
            return returnValue;
        }
    }
}
