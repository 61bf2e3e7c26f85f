/*
 * Wraps an RFC1006 connection object and turns its indications and asynchronous job results into
 * this class's public events, storing the last error message and code on each of them. Indications
 * from the connection, such as connected, disconnected, error and aborted, arrive through the
 * Handle methods. Finished asynchronous results arrive through PLCMessageReceived and go on to
 * ProcessResult, which finds the request record by UserVal. If the job is not yet registered in
 * _Jobs or _CyclicJobs, the result is deferred on the thread pool and replayed by RetryResult, up
 * to a retry limit. Send and Receive are synchronous calls whose return codes are checked and then
 * returned unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Subclasses supply the transport through InitializeTransport. This base owns _Connection and
    /// the pending-job bookkeeping shared by the handlers below.
    /// </summary>
    internal abstract class Rfc1006ConnectionBase : InternalBase, IRfc1006, IConnection, IDisposable, IDataConsumer
    {
        /// <summary>
        /// Raised from two paths: the connection's connected indication and a completed
        /// RFC1006_Connect result in ProcessResult.
        /// </summary>
        public event RfcConnectionEventHandler OnConnected;
        
        /// <summary>
        /// Also raised from two paths: the disconnected indication and a completed
        /// RFC1006_Disconnect result.
        /// </summary>
        public event RfcConnectionEventHandler OnDisconnected;
        
        /// <summary>
        /// The message passed here is Errordetails.ToString(), while OnConnectAborted passes the
        /// plain error message text.
        /// </summary>
        public event RfcConnectionErrorEventHandler OnConnectionErrorOccured;
        
        public event RfcConnectionErrorEventHandler OnConnectAborted;
        
        /// <summary>
        /// Listeners get a fresh copy of the received bytes, cut to the reported length.
        /// </summary>
        public event Rfc1006AsyncByteFieldEventHandler OnReceiveCompleted;
        
        public event Rfc1006AsyncByteFieldEventHandler OnSendCompleted;

        /// <summary>Retrieves information about the remote site.</summary>
        public AGL4.Rfc1006Server Serverinfo => ((Rfc1006Connection)_Connection).Serverinfo;

        /// <summary>
        /// Runs from the base constructor before any derived constructor body, so fields set in the
        /// derived constructor body are not yet assigned when it runs.
        /// </summary>
        protected abstract void InitializeTransport();

        /// <summary>
        /// InitializeTransport runs before anything else. It is expected to set up the data receiver
        /// handed to Rfc1006Connection below.
        /// </summary>
        protected Rfc1006ConnectionBase()
        {
            InitializeTransport();
            _Name = "MELRELIO-AGLink4 RFC1006 .NET";
            _Connection = new Rfc1006Connection(_AGL_DataReceiver);
            // When the connection's jobs are invalidated, the retry counters and the pending job
            // lists for this connection are cleared.
            _Connection.OnJobsInvalidated += HandleConnectionOk;
            ConnectionManager.Instance().Attach(_Connection);
            _Connection.OnConnAborted += HandleConnectAborted;
            _Connection.OnConnError += HandleConnectionError;
            _Connection.OnConnected += HandleConnected;
            _Connection.OnDisconnected += HandleDisconnected;
        }

        /// <summary>
        /// Clears the retry counters and asks MemoryManager to drop both the one-shot and the
        /// cyclic pending jobs for ConnNr. Results that arrive later for those jobs no longer match
        /// a listed job, so they take the deferral path.
        /// </summary>
        private void HandleConnectionOk(object sender, EventArgs args)
        {
            _JobRetries.Clear();
            MemoryManager.ClearJobs(ConnNr, _Jobs, _CyclicJobs);
        }

        private void HandleConnectAborted(ManageableConnection sender, ConnectionEventArguments args)
        {
            // The last message and error code are kept for later queries, before the event is
            // raised.
            _ErrMessage = args.Errordetails.ErrorMessage;
            _ErrorCode = args.Errordetails.ErrorNumber;
            if (OnConnectAborted != null)
            {
                // The message is cast back from _ErrMessage, which was just set from the same
                // details.
                OnConnectAborted(this, new ConnectionEventArgs((string)_ErrMessage, args.Errordetails.ErrorNumber, args.Errordetails.SErrorNumber));
            }
        }

        private void HandleDisconnected(ManageableConnection sender, ConnectionEventArguments args)
        {
            // On disconnect, outstanding requests and retry counts are discarded first, the same
            // way as when the connection's jobs are invalidated, before listeners are told.
            HandleConnectionOk(sender, args);
            _ErrMessage = args.Errordetails.ErrorMessage;
            _ErrorCode = args.Errordetails.ErrorNumber;
            if (OnDisconnected != null)
            {
                OnDisconnected(this);
            }
        }

        private void HandleConnected(ManageableConnection sender, ConnectionEventArguments args)
        {
            // Clears the sticky error flag, just as Connect and ResetConnectionState do.
            _ErrorOcurred = false;
            _ErrMessage = args.Errordetails.ErrorMessage;
            _ErrorCode = args.Errordetails.ErrorNumber;
            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }

        private void HandleConnectionError(ManageableConnection sender, ConnectionEventArguments args)
        {
            _ErrMessage = args.Errordetails.ErrorMessage;
            _ErrorCode = args.Errordetails.ErrorNumber;
            if (OnConnectionErrorOccured != null)
            {
                OnConnectionErrorOccured(this, new ConnectionEventArgs(args.Errordetails.ToString(), args.Errordetails.ErrorNumber, args.Errordetails.SErrorNumber));
            }
        }

        public void NCKMessageReceived(AGL4.PROGRESS notification)
        {

        }

        /// <summary>
        /// Entry point for asynchronous results. callbackId is the key used for retry counting in
        /// RetryResult.
        /// </summary>
        public void PLCMessageReceived(AGL4.RESULT40 result, int callbackId)
        {
            // The message text comes from ErrCode and SError. The same ErrorDO is passed by ref to
            // ProcessResult and later to HandleErrorCode.
            ErrorDO operation = new ErrorDO();
            operation.ErrorNumber = result.ErrCode;
            operation.SErrorNumber = result.SError;
            _ErrMessage = operation.ErrorMessage;
            _ErrorCode = operation.ErrorNumber;
            // _ErrorOcurred stays set until a connect or a connected indication clears it. A later
            // successful result therefore still reports the earlier error.
            if (result.ErrCode < 0)
            {
                _ErrorOcurred = true;
            }
            // Only results in states 4, 5 or 6 are dispatched. Any other state only frees the
            // memory tied to UserVal and raises no completion event.
            if (result.State == 4 || result.State == 5 || result.State == 6)
            {
                ProcessResult(result, ref operation, callbackId);
            }
            else
            {
                MemoryManager.FreeMemory(result.UserVal);
            }
            // Runs after dispatch, so completion events fire before error handling. Because the
            // flag is sticky, this also runs for later results whose ErrCode is not negative.
            if (_ErrorOcurred)
            {
                HandleErrorCode(operation);
            }
        }

        private void ProcessResult(AGL4.RESULT40 result, ref ErrorDO operation, int callbackId)
        {
            // UserVal is the key MemoryManager uses to find the request record.
            MemoryObject entry = MemoryManager.GetJob(result.UserVal);
            // An unknown job, or one missing from both lists, is not dropped. The result is
            // deferred and replayed, so it can still match once its request is registered.
            if (entry == null || !(MemoryManager.ContainsJob(entry.JobNr, _Jobs) || MemoryManager.ContainsJob(entry.JobNr, _CyclicJobs)))
            {
                object[] state = new object[2] { result, callbackId };
                SynchronizationContext context = null;
                try
                {
                    // The caller's context is captured so the replay can be posted back to it.
                    // Without one, the replay runs on the pool thread.
                    context = SynchronizationContext.Current;
                }
                catch
                {
                    context = null;
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    // Each deferral waits about 10 ms. With the limit of 3000 in RetryResult, an
                    // unmatched result is replayed for roughly 30 seconds before its memory is
                    // freed.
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
            // The job is removed from both lists, which does no harm when it is only in one. Its
            // retry counter is dropped as well.
            MemoryManager.RemoveJobFromList(entry.JobNr, _Jobs);
            MemoryManager.RemoveJobFromList(entry.JobNr, _CyclicJobs);
            if (_JobRetries.ContainsKey(entry.JobNr))
            {
                _JobRetries.Remove(entry.JobNr);
            }
            // The completion time reported to listeners comes from the result's system time.
            DateTime completionTime = GetResultTime(result);
            FunctionType functionType = entry.Func;
            switch (functionType)
            {
                case FunctionType.RFC1006_Connect:
                    if (OnConnected != null)
                    {
                        OnConnected(this);
                    }
                    MemoryManager.FreeMemory(result.UserVal);
                    break;
                case FunctionType.RFC1006_Disconnect:
                    if (OnDisconnected != null)
                    {
                        OnDisconnected(this);
                    }
                    MemoryManager.FreeMemory(result.UserVal);
                    break;
                case FunctionType.RFC1006_Receive:
                    if (OnReceiveCompleted != null)
                    {
                        // Data holds GCHandles: element 0 is the receive buffer and element 1 is
                        // the boxed length. With a 256-byte buffer and a length of 10, listeners
                        // get a 10-byte array.
                        object[] receiveState = (object[])entry.Data;
                        GCHandle bufferHandle = (GCHandle)receiveState[0];
                        byte[] buffer = (byte[])bufferHandle.Target;
                        GCHandle lengthHandle = (GCHandle)receiveState[1];
                        int length = (int)lengthHandle.Target;
                        byte[] receivedData = new byte[length];
                        Array.Copy(buffer, 0, receivedData, 0, length);
                        OnReceiveCompleted(new Rfc1006DynamicEventArgs<byte[]>(receivedData, this, result.ErrCode, entry.JobNr, operation.SErrorNumber, operation.ErrorMessage, completionTime));
                    }
                    // Memory is freed in each handled case, even when no listener is attached.
                    MemoryManager.FreeMemory(result.UserVal);
                    break;
                case FunctionType.RFC1006_Send:
                    if (OnSendCompleted != null)
                    {
                        object[] sendState = (object[])entry.Data;
                        GCHandle dataHandle = (GCHandle)sendState[0];
                        byte[] sentData = (byte[])dataHandle.Target;
                        OnSendCompleted(new Rfc1006DynamicEventArgs<byte[]>(sentData, this, result.ErrCode, entry.JobNr, operation.SErrorNumber, operation.ErrorMessage, completionTime));
                    }
                    MemoryManager.FreeMemory(result.UserVal);
                    break;
            }
        }

        /// <summary>
        /// Falls back to the local current time when the system-time fields do not form a valid
        /// date, for example a month of 0.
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
        /// Re-runs PLCMessageReceived for a result that arrived before its request was known. When not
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
            // The lock keeps the counter table consistent when replays from several pool threads
            // run at once.
            lock (_JobRetries)
            {
                result = (AGL4.RESULT40)((object[])state)[0];
                callbackId = (int)((object[])state)[1];
                if (!_JobRetries.ContainsKey(callbackId))
                {
                    _JobRetries.Add(callbackId, 1);
                }
                // The first replay stores 1 and raises it to 2, and each later replay adds one.
                // When the stored count reaches 3000, the counter is removed and the memory freed,
                // which allows 2999 replays in all.
                if (_JobRetries[callbackId] >= 3000)
                {
                    _JobRetries.Remove(callbackId);
                    MemoryManager.FreeMemory(result.UserVal);
                }
                else
                {
                    _JobRetries[callbackId] = _JobRetries[callbackId] + 1;
                    retry = true;
                }
            }
            if (retry)
            {
                // Re-entering PLCMessageReceived recomputes the error state and the ErrorDO, so a
                // job that is still unknown is deferred again.
                PLCMessageReceived(result, callbackId);
            }
        }

        /// <summary>Tries to connect to the connection strings given.</summary>
        public bool Connect()
        {
            // The sticky error flag is cleared before each attempt. The connection's result is
            // returned as is.
            _ErrorOcurred = false;
            return _Connection.Connect();
        }

        /// <summary>Closes the socket connection.</summary>
        ///<returns>True if a disconnection could be established or the socket was closed before.</returns>
        public bool Disconnect()
        {
            // While reconnecting, a disconnect only stops the reconnection and reports success,
            // without calling _Connection.Disconnect.
            if (IsReconnecting)
            {
                ResetConnectionState();
                return true;
            }
            return _Connection.Disconnect();
        }

        /// <summary>Stops reconnecting and resets the connection state.</summary>
        public void ResetConnectionState()
        {
            // Marks the data receiver as disconnected before reconnecting is stopped. Any code that
            // checks Connected during the teardown then already sees false.
            _AGL_DataReceiver.Connected = false;
            _Connection.StopReconnection();
            _ErrorOcurred = false;
        }

        /// <summary>Receives a message from the remote site</summary>
        public int Receive(ref byte[] receivedData, ref int dataLength)
        {
            // Uses the inherited Timeout as the default wait.
            return Receive(ref receivedData, ref dataLength, Timeout);
        }

        /// <summary>Receives a message from the remote site</summary>
        public int Receive(ref byte[] receivedData, ref int dataLength, int timeOutInMilliseconds)
        {
            // The receive is synchronous. The returned code is passed to CheckFunctionResult together
            // with the timeout, and returned unchanged to the caller.
            int returnValue = AGL4.RFC1006_Receive(_Connection.ConnNr, ref receivedData, ref dataLength, timeOutInMilliseconds);
            CheckFunctionResult(new ErrorDO(returnValue, FunctionType.RFC1006_Receive, true), timeOutInMilliseconds);
            return returnValue;
        }

        /// <summary>Transmits a message to the remote site</summary>
        public int Send(byte[] data)
        {
            // Uses the inherited Timeout as the default wait.
            return Send(data, Timeout);
        }

        /// <summary>Transmits a message to the remote site</summary>
        public int Send(byte[] data, int timeOutInMilliseconds)
        {
            // Synchronous like Receive: the return code is checked together with the timeout and
            // then handed back unchanged.
            int returnValue = AGL4.RFC1006_Send(_Connection.ConnNr, data, timeOutInMilliseconds);
            CheckFunctionResult(new ErrorDO(returnValue, FunctionType.RFC1006_Send, true), timeOutInMilliseconds);
            return returnValue;
        }
    }
}
