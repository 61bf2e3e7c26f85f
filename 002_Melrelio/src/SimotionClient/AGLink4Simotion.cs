/*
 * Wraps one native device connection and turns its asynchronous job results into .NET events. The
 * constructor builds a data receiver and a Connection, registers the connection with the
 * ConnectionManager and hooks its state events, which record the last error and forward to
 * subscribers. Synchronous calls go straight to the native AGL4 functions and pass their return
 * code to CheckFunctionResult. Completion messages enter through PLCMessageReceived, are matched
 * to a listed job in HandleJobResult, decoded from native memory and raised as typed events. A
 * result that arrives before its job is listed is requeued on the thread pool and retried by
 * RetryResult up to a fixed count.
 */
namespace Melrelio.AGLink {
    internal abstract class AGLink4Simotion : InternalBase, Melrelio.AGLink.IAGLink4Simotion, System.IDisposable, IDataConsumer {
        /// <summary>
        /// Handler fields are typed object and cast back to their delegate type when invoked. Each
        /// event's add and remove are MethodImplOptions.Synchronized, so they lock on this instance
        /// and a subscription cannot be lost when two threads subscribe at once.
        /// </summary>
        private object connectedHandler;
        private object connectAbortedHandler;
        private object disconnectedHandler;
        private object connectionErrorHandler;
        private object readMlfbCompletedHandler;
        private object readMlfbExCompletedHandler;
        private object readMixExCompletedHandler;
        private object writeMixExCompletedHandler;
        /// <summary>
        /// Called from the base constructor before a derived constructor body runs, so an override
        /// must not rely on fields that the derived constructor sets. It must leave
        /// _AGL_DataReceiver ready, because the Connection is built from it on the next lines.
        /// </summary>
        protected abstract void CreateDataReceiver();
        public event Melrelio.AGLink.SimotionConnectionEventHandler OnConnected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                connectedHandler = (Melrelio.AGLink.SimotionConnectionEventHandler)System.Delegate.Combine((System.Delegate)connectedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                connectedHandler = (Melrelio.AGLink.SimotionConnectionEventHandler)System.Delegate.Remove((System.Delegate)connectedHandler, value);
            }
        }
        public event Melrelio.AGLink.SimotionConnectionErrorEventHandler OnConnectAborted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                connectAbortedHandler = (Melrelio.AGLink.SimotionConnectionErrorEventHandler)System.Delegate.Combine((System.Delegate)connectAbortedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                connectAbortedHandler = (Melrelio.AGLink.SimotionConnectionErrorEventHandler)System.Delegate.Remove((System.Delegate)connectAbortedHandler, value);
            }
        }
        public event Melrelio.AGLink.SimotionConnectionEventHandler OnDisconnected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                disconnectedHandler = (Melrelio.AGLink.SimotionConnectionEventHandler)System.Delegate.Combine((System.Delegate)disconnectedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                disconnectedHandler = (Melrelio.AGLink.SimotionConnectionEventHandler)System.Delegate.Remove((System.Delegate)disconnectedHandler, value);
            }
        }
        public event Melrelio.AGLink.SimotionConnectionErrorEventHandler OnConnectionErrorOccured {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                connectionErrorHandler = (Melrelio.AGLink.SimotionConnectionErrorEventHandler)System.Delegate.Combine((System.Delegate)connectionErrorHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                connectionErrorHandler = (Melrelio.AGLink.SimotionConnectionErrorEventHandler)System.Delegate.Remove((System.Delegate)connectionErrorHandler, value);
            }
        }
        public event Melrelio.AGLink.AsyncSimotionStringEventHandler OnReadMLFBCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                readMlfbCompletedHandler = (Melrelio.AGLink.AsyncSimotionStringEventHandler)System.Delegate.Combine((System.Delegate)readMlfbCompletedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                readMlfbCompletedHandler = (Melrelio.AGLink.AsyncSimotionStringEventHandler)System.Delegate.Remove((System.Delegate)readMlfbCompletedHandler, value);
            }
        }
        public event Melrelio.AGLink.AsyncSimotionMLFBExDataEventHandler OnReadMLFBExCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                readMlfbExCompletedHandler = (Melrelio.AGLink.AsyncSimotionMLFBExDataEventHandler)System.Delegate.Combine((System.Delegate)readMlfbExCompletedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                readMlfbExCompletedHandler = (Melrelio.AGLink.AsyncSimotionMLFBExDataEventHandler)System.Delegate.Remove((System.Delegate)readMlfbExCompletedHandler, value);
            }
        }
        public event Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler OnSimotionReadMixExCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                readMixExCompletedHandler = (Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)System.Delegate.Combine((System.Delegate)readMixExCompletedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                readMixExCompletedHandler = (Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)System.Delegate.Remove((System.Delegate)readMixExCompletedHandler, value);
            }
        }
        public event Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler OnSimotionWriteMixExCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                writeMixExCompletedHandler = (Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)System.Delegate.Combine((System.Delegate)writeMixExCompletedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                writeMixExCompletedHandler = (Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)System.Delegate.Remove((System.Delegate)writeMixExCompletedHandler, value);
            }
        }
        /// <summary>
        /// The data receiver is created before the connection, and the connection is attached to the
        /// ConnectionManager before its event handlers are attached.
        /// </summary>
        protected AGLink4Simotion() {
            CreateDataReceiver();
            _Name = "MELRELIO-AGLink4 Simotion .NET";
            _Connection = new Connection(_AGL_DataReceiver);
            // OnJobsInvalidated is hooked before the connection is attached, so a job reset raised
            // during attachment already clears this instance's job lists.
            _Connection.OnJobsInvalidated += OnLinkReset;
            ConnectionManager.Instance().Attach(_Connection);
            _Connection.OnConnAborted += OnLinkConnectAborted;
            _Connection.OnConnError += OnLinkConnectionError;
            _Connection.OnConnected += OnLinkConnected;
            _Connection.OnDisconnected += OnLinkDisconnected;
        }
        /// <summary>
        /// Both state properties read from and write to the connection and keep no copy here.
        /// </summary>
        public Melrelio.AGLink.State Connectionstate {
            get { return _Connection.Connectionstate; }
        }
        public Melrelio.AGLink.State SuccessfullConnectstate {
            get { return _Connection.SuccessfullConnectstate; }
            set { _Connection.SuccessfullConnectstate = value; }
        }
        /// <summary>
        /// Drops every retry counter and releases this connection's pending one-shot and cyclic
        /// jobs through the MemoryManager, so stale results no longer find a listed job.
        /// </summary>
        private void OnLinkReset(object e, System.EventArgs l) {
            _JobRetries.Clear();
            MemoryManager.ClearJobs(ConnNr, _Jobs, _CyclicJobs);
        }
        public void NCKMessageReceived(Melrelio.AGLink.AGL4.PROGRESS e) {
        }
        /// <summary>
        /// Entry point for every native result. Error number and message always overwrite the last
        /// error fields, even on success. States 4, 5 and 6 go to job handling; for any other state
        /// the job memory is freed at once and no event is raised.
        /// </summary>
        public void PLCMessageReceived(Melrelio.AGLink.AGL4.RESULT40 e, int l) {
            ErrorDO m = new ErrorDO();
            m.ErrorNumber = e.ErrCode;
            m.SErrorNumber = e.SError;
            _ErrMessage = m.ErrorMessage;
            _ErrorCode = m.ErrorNumber;
            // The flag is set only for negative error codes and is cleared in this class only by
            // Connect, StopReconnecting and OnLinkConnected, so while it stays set each later
            // message also reaches HandleErrorCode.
            if (e.ErrCode < 0) {
                _ErrorOcurred = true;
            }
            if (e.State == 4 || e.State == 5 || e.State == 6) {
                HandleJobResult(e, ref m, l);
            } else {
                MemoryManager.FreeMemory(e.UserVal);
            }
            if (_ErrorOcurred) {
                HandleErrorCode(m);
            }
        }
        /// <summary>
        /// The third argument is the int that came with the result; it is kept unchanged so a
        /// requeued result can be replayed with the same value.
        /// </summary>
        private void HandleJobResult(Melrelio.AGLink.AGL4.RESULT40 e, ref ErrorDO l, int m) {
            MemoryObject ah = MemoryManager.GetJob(e.UserVal);
            // A result whose job is not registered yet, or is not in this connection's job lists,
            // is requeued instead of handled, since the native layer can report completion
            // before CheckFunctionResult lists the job after the call returns.
            if (ah == null || (!MemoryManager.ContainsJob(ah.JobNr, _Jobs) && !MemoryManager.ContainsJob(ah.JobNr, _CyclicJobs))) {
                CallbackState ac = new CallbackState();
                ac.owner = this;
                // The context is captured on the thread that delivered the result; if reading it
                // throws, the retry simply runs on the pool thread.
                ac.syncContext = null;
                ac.state = new object[] { e, m };
                try {
                    ac.syncContext = System.Threading.SynchronizationContext.Current;
                } catch {
                    ac.syncContext = null;
                }
                // The result and its int are boxed into state and replayed later by RetryResult;
                // this method returns without freeing memory, since the retry path owns it from
                // here.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ac.RunCallback));
                return;
            }
            // The job is taken out of this connection's job lists before the event is raised; the
            // retry counter for it is dropped because the job has now been found.
            MemoryManager.RemoveJobFromList(ah.JobNr, _Jobs);
            MemoryManager.RemoveJobFromList(ah.JobNr, _CyclicJobs);
            if (_JobRetries.ContainsKey(ah.JobNr)) {
                _JobRetries.Remove(ah.JobNr);
            }
            // The timestamp is taken once and shared by whichever event is raised below.
            System.DateTime o = GetTimestamp(e);
            Melrelio.AGLink.FunctionType ad = ah.Func;
            // Each branch frees the job memory after the event call whether or not a handler
            // exists or the link is connected, so unsubscribed or disconnected results do not
            // leak.
            if (ad == Melrelio.AGLink.FunctionType.ReadMLFB) {
                if (readMlfbCompletedHandler != null && Connected) {
                    // For module order number reads the job data is a pointer to a native
                    // structure filled by the native call, decoded as ASCII.
                    System.IntPtr p = (System.IntPtr)ah.Data;
                    Melrelio.AGLink.AGL4.MLFB q = (Melrelio.AGLink.AGL4.MLFB)System.Runtime.InteropServices.Marshal.PtrToStructure(p, typeof(Melrelio.AGLink.AGL4.MLFB));
                    string r = Melrelio.AGLink.Converter.ToString(q.sMLFB, System.Text.Encoding.ASCII);
                    ((Melrelio.AGLink.AsyncSimotionStringEventHandler)readMlfbCompletedHandler).Invoke(new Melrelio.AGLink.AGLinkSimotionDynamicEventArgs<string>(r, this, e.ErrCode, ah.JobNr, l.SErrorNumber, l.ErrorMessage, o));
                }
                MemoryManager.FreeMemory(e.UserVal);
            } else if (ad == Melrelio.AGLink.FunctionType.ReadMLFBEx) {
                // Same as the plain MLFB read, but the native structure also carries two version
                // words that are passed into MLFBExData next to the string.
                if (readMlfbExCompletedHandler != null && Connected) {
                    System.IntPtr af = (System.IntPtr)ah.Data;
                    Melrelio.AGLink.AGL4.MLFBEX t = (Melrelio.AGLink.AGL4.MLFBEX)System.Runtime.InteropServices.Marshal.PtrToStructure(af, typeof(Melrelio.AGLink.AGL4.MLFBEX));
                    string u = Melrelio.AGLink.Converter.ToString(t.sMLFB, System.Text.Encoding.ASCII);
                    Melrelio.AGLink.MLFBExData v = new Melrelio.AGLink.MLFBExData(u, t.PLCVer, t.PGASVer);
                    ((Melrelio.AGLink.AsyncSimotionMLFBExDataEventHandler)readMlfbExCompletedHandler).Invoke(new Melrelio.AGLink.AGLinkSimotionDynamicEventArgs<Melrelio.AGLink.MLFBExData>(v, this, e.ErrCode, ah.JobNr, l.SErrorNumber, l.ErrorMessage, o));
                }
                MemoryManager.FreeMemory(e.UserVal);
            } else if (ad == Melrelio.AGLink.FunctionType.Symbolic_ReadMixEx) {
                // For symbolic reads the job data is an object array holding a GCHandle at index 0
                // and an element count at index 1. A new managed array of that size is filled from
                // the pinned data, so the handler receives a copy rather than the caller's
                // original array.
                if (readMixExCompletedHandler != null && Connected) {
                    object[] w = (object[])ah.Data;
                    int x = (int)w[1];
                    Melrelio.AGLink.AGL4.SymbolicRW[] ag = new Melrelio.AGLink.AGL4.SymbolicRW[x];
                    Melrelio.AGLink.Converter.FromGcHandle((System.Runtime.InteropServices.GCHandle)w[0], ag, true);
                    ((Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)readMixExCompletedHandler).Invoke(new Melrelio.AGLink.AGLinkSimotionDynamicEventArgs<Melrelio.AGLink.AGL4.SymbolicRW[]>(ag, this, e.ErrCode, ah.JobNr, l.ErrorMessage, o));
                }
                MemoryManager.FreeMemory(e.UserVal);
            } else if (ad == Melrelio.AGLink.FunctionType.Symbolic_WriteMixEx) {
                // Writes are unpacked the same way as reads, so the handler sees the written
                // elements with whatever the native call left in them.
                if (writeMixExCompletedHandler != null && Connected) {
                    object[] z = (object[])ah.Data;
                    int aa = (int)z[1];
                    Melrelio.AGLink.AGL4.SymbolicRW[] ab = new Melrelio.AGLink.AGL4.SymbolicRW[aa];
                    Melrelio.AGLink.Converter.FromGcHandle((System.Runtime.InteropServices.GCHandle)z[0], ab, true);
                    ((Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler)writeMixExCompletedHandler).Invoke(new Melrelio.AGLink.AGLinkSimotionDynamicEventArgs<Melrelio.AGLink.AGL4.SymbolicRW[]>(ab, this, e.ErrCode, ah.JobNr, l.ErrorMessage, o));
                }
                MemoryManager.FreeMemory(e.UserVal);
            }
        }
        /// <summary>
        /// Builds the device time from the native system time fields. If a field is out of range,
        /// for example a month of 0, the DateTime constructor throws and the local current time is
        /// used instead.
        /// </summary>
        private System.DateTime GetTimestamp(Melrelio.AGLink.AGL4.RESULT40 e) {
            System.DateTime l;
            try {
                l = new System.DateTime(e.SysTime.wYear, e.SysTime.wMonth, e.SysTime.wDay, e.SysTime.wHour, e.SysTime.wMinute, e.SysTime.wSecond, e.SysTime.wMilliseconds);
            } catch {
                l = System.DateTime.Now;
            }
            return l;
        }
        /// <summary>
        /// Runs on the captured context or a pool thread. When the link is no longer connected it
        /// returns at once and does not replay the result.
        /// </summary>
        private void RetryResult(object e) {
            if (!Connected) {
                return;
            }
            bool l = false;
            Melrelio.AGLink.AGL4.RESULT40 m;
            int n;
            // The count update and the limit check happen under one lock, while PLCMessageReceived
            // runs outside it so a requeued result cannot hold the lock during handler calls.
            lock (_JobRetries) {
                m = (Melrelio.AGLink.AGL4.RESULT40)((object[])e)[0];
                n = (int)((object[])e)[1];
                // A result seen for the first time starts at 1, and each pass adds 1. Trace:
                // passes with counts 1 to 2999 replay the result; the pass that finds 3000 removes
                // the entry and frees the memory, so with the 10 ms pause per pass a job is given
                // at least about 30 seconds to appear.
                if (!_JobRetries.ContainsKey(n)) {
                    _JobRetries.Add(n, 1);
                }
                if (_JobRetries[n] >= 3000) {
                    _JobRetries.Remove(n);
                    MemoryManager.FreeMemory(m.UserVal);
                } else {
                    _JobRetries[n] = _JobRetries[n] + 1;
                    l = true;
                }
            }
            if (l) {
                // Replaying goes through the full entry point, so the error fields and error flag
                // are updated again on each pass.
                PLCMessageReceived(m, n);
            }
        }
        /// <summary>
        /// Records the abort details and passes the same message and both error numbers to
        /// subscribers.
        /// </summary>
        private void OnLinkConnectAborted(ManageableConnection e, ConnectionEventArguments l) {
            _ErrMessage = l.Errordetails.ErrorMessage;
            _ErrorCode = l.Errordetails.ErrorNumber;
            if (connectAbortedHandler != null) {
                ((Melrelio.AGLink.SimotionConnectionErrorEventHandler)connectAbortedHandler).Invoke(this, new Melrelio.AGLink.ConnectionEventArgs((string)_ErrMessage, l.Errordetails.ErrorNumber, l.Errordetails.SErrorNumber));
            }
        }
        private void OnLinkDisconnected(ManageableConnection e, ConnectionEventArguments l) {
            // The job lists are cleared before subscribers are told, so results that arrive after
            // the disconnect are treated as unlisted and go down the retry path.
            OnLinkReset(e, l);
            _ErrMessage = l.Errordetails.ErrorMessage;
            _ErrorCode = l.Errordetails.ErrorNumber;
            if (disconnectedHandler != null) {
                ((Melrelio.AGLink.SimotionConnectionEventHandler)disconnectedHandler).Invoke(this);
            }
        }
        private void OnLinkConnected(ManageableConnection e, ConnectionEventArguments l) {
            // A successful connect clears the error flag that PLCMessageReceived may have set, so
            // old errors stop reaching HandleErrorCode.
            _ErrorOcurred = false;
            _ErrMessage = l.Errordetails.ErrorMessage;
            _ErrorCode = l.Errordetails.ErrorNumber;
            if (connectedHandler != null) {
                ((Melrelio.AGLink.SimotionConnectionEventHandler)connectedHandler).Invoke(this);
            }
        }
        private void OnLinkConnectionError(ManageableConnection e, ConnectionEventArguments l) {
            _ErrMessage = l.Errordetails.ErrorMessage;
            _ErrorCode = l.Errordetails.ErrorNumber;
            // The event text is the whole error details object turned to a string, not only its
            // message, unlike the abort event.
            if (connectionErrorHandler != null) {
                ((Melrelio.AGLink.SimotionConnectionErrorEventHandler)connectionErrorHandler).Invoke(this, new Melrelio.AGLink.ConnectionEventArgs(l.Errordetails.ToString(), l.Errordetails.ErrorNumber, l.Errordetails.SErrorNumber));
            }
        }
        public bool Connect() {
            // The error flag is reset before connecting so an earlier failure does not affect
            // results of the new connection.
            _ErrorOcurred = false;
            return _Connection.Connect();
        }
        public bool Disconnect() {
            return _Connection.Disconnect();
        }
        public void StopReconnecting() {
            // The receiver is marked disconnected before reconnection is stopped, so results
            // arriving in between are not treated as coming from a live link.
            _AGL_DataReceiver.Connected = false;
            _Connection.StopReconnection();
            _ErrorOcurred = false;
        }
        public int Config() {
            // Config and ConfigEx use the device number of the connection, not its connection
            // number, and return the native result unchanged.
            return Melrelio.AGLink.AGL4.Config(_Connection.DevNr);
        }
        public int ConfigEx(string e) {
            return Melrelio.AGLink.AGL4.ConfigEx(_Connection.DevNr, e);
        }
        public string GetErrorMsg(int e) {
            string l;
            // When the native lookup returns 0 the message is replaced by the code as at least
            // four hex digits, for example 255 gives "00FF".
            if (Melrelio.AGLink.AGL4.GetErrorMsg(e, out l) == 0) {
                l = string.Format("{0:X4}", e).ToUpper();
            }
            return l;
        }
        public int ReadMLFBNr(out string e) {
            // Overloads without a timeout use the Timeout property.
            return ReadMLFBNr(out e, Timeout);
        }
        public int ReadMLFBNr(out string e, int l) {
            int m = Melrelio.AGLink.AGL4.ReadMLFBNr(_Connection.ConnNr, out e, l);
            // The native return code is wrapped in an ErrorDO with its function type and checked
            // together with the timeout before being returned unchanged to the caller.
            CheckFunctionResult(new ErrorDO(m, Melrelio.AGLink.FunctionType.ReadMLFB, true), l);
            return m;
        }
        public int ReadMLFBNrEx(out string e, out ushort l, out ushort m) {
            return ReadMLFBNrEx(out e, out l, out m, Timeout);
        }
        public int ReadMLFBNrEx(out string e, out ushort l, out ushort m, int n) {
            int o = Melrelio.AGLink.AGL4.ReadMLFBNrEx(_Connection.ConnNr, out e, out l, out m, n);
            CheckFunctionResult(new ErrorDO(o, Melrelio.AGLink.FunctionType.ReadMLFBEx, true), n);
            return o;
        }
        public int Simotion_ReadMixEx(Melrelio.AGLink.AGL4.SymbolicRW[] e) {
            return Simotion_ReadMixEx(e, Timeout);
        }
        public int Simotion_ReadMixEx(Melrelio.AGLink.AGL4.SymbolicRW[] e, int l) {
            // The caller's array is handed to the native call; the completion event later carries
            // a separate copy rebuilt from the job's handle.
            int m = Melrelio.AGLink.AGL4.Simotion_ReadMixEx(_Connection.ConnNr, e, l);
            CheckFunctionResult(new ErrorDO(m, Melrelio.AGLink.FunctionType.Symbolic_ReadMixEx, true), l);
            return m;
        }
        public int Simotion_WriteMixEx(Melrelio.AGLink.AGL4.SymbolicRW[] e) {
            return Simotion_WriteMixEx(e, Timeout);
        }
        public int Simotion_WriteMixEx(Melrelio.AGLink.AGL4.SymbolicRW[] e, int l) {
            int m = Melrelio.AGLink.AGL4.Simotion_WriteMixEx(_Connection.ConnNr, e, l);
            CheckFunctionResult(new ErrorDO(m, Melrelio.AGLink.FunctionType.Symbolic_WriteMixEx, true), l);
            return m;
        }
        public int GetActiveJobCount(Melrelio.AGLink.FunctionType e) {
            // Delegates to the base count for the given function type.
            return base.GetActiveJobCount(e);
        }
        protected override void Dispose(bool e) {
            // The guard makes repeated Dispose calls a no-op here; the handlers are removed before
            // base.Dispose so no connection event reaches this instance while it is being torn
            // down.
            if (!_Disposed) {
                _Connection.OnJobsInvalidated -= OnLinkReset;
                _Connection.OnConnAborted -= OnLinkConnectAborted;
                _Connection.OnConnError -= OnLinkConnectionError;
                _Connection.OnConnected -= OnLinkConnected;
                _Connection.OnDisconnected -= OnLinkDisconnected;
                base.Dispose(e);
            }
        }
        /// <summary>
        /// Carries a requeued result to the thread pool together with the owner and the context
        /// captured when the result arrived.
        /// </summary>
        private sealed class CallbackState {
            public System.Threading.SynchronizationContext syncContext;
            public object state;
            public AGLink4Simotion owner;
            public void RunCallback(object o) {
                // The short pause gives CheckFunctionResult time to list the job before the result
                // is tried again.
                System.Threading.Thread.Sleep(10);
                // With a context the retry is posted, not sent, so the pool thread does not wait
                // for it; without one RetryResult runs on the pool thread.
                if (syncContext != null) {
                    syncContext.Post(new System.Threading.SendOrPostCallback(owner.RetryResult), state);
                } else {
                    owner.RetryResult(state);
                }
            }
        }
    }
}
