/*
 * Wraps one TIA PLC connection. The constructor builds the data receiver and a Connection around
 * it, then registers that Connection with the ConnectionManager singleton. Its connect,
 * disconnect, error and abort events are relayed as this object's own events, after their error
 * code and message are stored. Each job method calls the matching AGL4 function on the
 * connection's number and hands the return code and timeout to CheckFunctionResult. Posted
 * completions return through PLCMessageReceived: for result states 4 to 6, InvokeFunctionEvent
 * matches the result's user value to a stored MemoryObject, raises the event for its function type
 * and frees the job memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Connection object for TIA (S7-1200/1500) PLCs with symbolic access: connects like AGLink4
    /// and offers the AGL4.Symbolic_* jobs with their completion events.
    /// </summary>
    internal abstract class AGLink4Tia : InternalBase, IAGLink4Tia, IDisposable, IDataConsumer
    {
        public event TiaConnectionEventHandler OnConnected;
        public event TiaConnectionEventHandler OnDisconnected;
        public event TiaConnectionErrorEventHandler OnConnectionErrorOccured;
        public event TiaConnectionErrorEventHandler OnConnectAborted;
        public event AsyncTiaStringEventHandler OnReadMLFBCompleted;
        public event AsyncTiaMLFBExDataEventHandler OnReadMLFBExCompleted;
        public event AsyncSymbolicRWEventHandler OnSymbolicReadMixExCompleted;
        public event AsyncSymbolicRWEventHandler OnSymbolicWriteMixExCompleted;
        public event AsyncTiaEventHandler OnSymbolicAckMsgCompleted;
        public event AsyncReadOpenMsgEventHandler OnSymbolicReadOpenMsgCompleted;
        public event AsyncReadOpenMsgExEventHandler OnSymbolicReadOpenMsgExCompleted;
        public event AsyncGetCurrentProtectionLevelEventHandler OnSymbolicGetCurrentProtectionLevelCompleted;

        // <summary>
        // This function creates and instance of the internal used AGDataReceiver class.
        // </summary>
        protected abstract void CreateDataReceiver();

        protected AGLink4Tia()
        {
            // Must come first: the Connection built next takes _AGL_DataReceiver, which only
            // exists once CreateDataReceiver has run.
            CreateDataReceiver();
            _Name = "MELRELIO-AGLink4 Tia .NET";
            _Connection = new Connection(_AGL_DataReceiver);
            _Connection.OnJobsInvalidated += _Connection_OnJobsInvalidated;
            ConnectionManager.Instance().Attach(_Connection);
            _Connection.OnConnAborted += _Conn_OnConnAborted;
            _Connection.OnConnError += _Conn_OnConnError;
            _Connection.OnConnected += _Conn_OnConnected;
            _Connection.OnDisconnected += _Conn_OnDisconnected;
        }

        public State Connectionstate { get { return _Connection.Connectionstate; } }

        /// <summary>
        /// Passes straight through to the Connection; this object keeps no copy of the state.
        /// </summary>
        public State SuccessfullConnectstate
        {
            get { return _Connection.SuccessfullConnectstate; }
            set { _Connection.SuccessfullConnectstate = value; }
        }

        #region connection
        public bool Connect()
        {
            // PLCMessageReceived only ever sets the error flag, so until it is reset here every
            // later result would still be sent to HandleErrorCode.
            _ErrorOcurred = false;
            return _Connection.Connect();
        }

        public bool Disconnect()
        {
            return _Connection.Disconnect();
        }

        public void StopReconnecting()
        {
            // The receiver is marked disconnected before reconnection stops, and the error flag is
            // reset as in Connect.
            _AGL_DataReceiver.Connected = false;
            _Connection.StopReconnection();
            _ErrorOcurred = false;
        }

        public int Config()
        {
            return AGL4.Config(_Connection.DevNr);
        }

        public int ConfigEx(string commandLineArguments)
        {
            return AGL4.ConfigEx(_Connection.DevNr, commandLineArguments);
        }

        public string GetErrorMsg(int errorCode)
        {
            string msg;
            // When AGL4.GetErrorMsg returns 0 the code itself becomes the message, as at least
            // four uppercase hex digits, e.g. 255 gives "00FF".
            if (AGL4.GetErrorMsg(errorCode, out msg) == 0)
                msg = String.Format("{0:X4}", errorCode).ToUpper();
            return msg;
        }

        private void _Connection_OnJobsInvalidated(object sender, EventArgs e)
        {
            // When the Connection invalidates its jobs, the retry entries and the records in both
            // job lists for this connection are dropped together.
            _JobRetries.Clear();
            MemoryManager.ClearJobs(ConnNr, _Jobs, _CyclicJobs);
        }

        private void _Conn_OnConnected(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrorOcurred = false;
            // Even on success the Connection's error details are copied, so the stored code and
            // message describe the connect result.
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            if (OnConnected != null)
                OnConnected(this);
        }

        private void _Conn_OnDisconnected(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            if (OnDisconnected != null)
                OnDisconnected(this);
        }

        private void _Conn_OnConnError(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            // Unlike connect and disconnect, error and abort pass listeners the full error text
            // plus both error numbers.
            if (OnConnectionErrorOccured != null)
                OnConnectionErrorOccured(this, new ConnectionEventArgs(e.Errordetails.ToString(), e.Errordetails.ErrorNumber, e.Errordetails.SErrorNumber));
        }

        private void _Conn_OnConnAborted(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            if (OnConnectAborted != null)
                OnConnectAborted(this, new ConnectionEventArgs(e.Errordetails.ToString(), e.Errordetails.ErrorNumber, e.Errordetails.SErrorNumber));
        }
        #endregion

        #region jobs
        public int ReadMLFBNr(out string mlfbNr)
        {
            // Here and below, overloads without a timeout pass the Timeout property on to the
            // overload that takes one, so each AGL4 call and its CheckFunctionResult happen in a
            // single place.
            return ReadMLFBNr(out mlfbNr, Timeout);
        }

        public int ReadMLFBNr(out string mlfbNr, int timeout)
        {
            int errCode = AGL4.ReadMLFBNr(_Connection.ConnNr, out mlfbNr, timeout);
            // The function type, the true flag and the timeout go to CheckFunctionResult; the raw
            // AGL4 code is returned unchanged either way.
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMLFB, true), timeout);
            return errCode;
        }

        public int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer)
        {
            return ReadMLFBNrEx(out mlfbNr, out plcVer, out pGasVer, Timeout);
        }

        public int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer, int timeout)
        {
            int errCode = AGL4.ReadMLFBNrEx(_Connection.ConnNr, out mlfbNr, out plcVer, out pGasVer, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMLFBEx, true), timeout);
            return errCode;
        }

        public int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff)
        {
            return Symbolic_ReadMixEx(buff, Timeout);
        }

        public int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, int timeout)
        {
            // A local sError for callers that do not want the second error number; its value is
            // discarded.
            int sError = 0;
            return Symbolic_ReadMixEx(buff, ref sError, timeout);
        }

        public int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, ref int sError)
        {
            return Symbolic_ReadMixEx(buff, ref sError, Timeout);
        }

        public int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, ref int sError, int timeout)
        {
            // When the call is posted rather than blocking, the filled buffer is reported later by
            // InvokeFunctionEvent through OnSymbolicReadMixExCompleted.
            int errCode = AGL4.Symbolic_ReadMixEx(_Connection.ConnNr, buff, ref sError, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_ReadMixEx, true), timeout);
            return errCode;
        }

        public int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff)
        {
            return Symbolic_WriteMixEx(buff, Timeout);
        }

        public int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, int timeout)
        {
            int sError = 0;
            return Symbolic_WriteMixEx(buff, ref sError, timeout);
        }

        public int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, ref int sError)
        {
            return Symbolic_WriteMixEx(buff, ref sError, Timeout);
        }

        public int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, ref int sError, int timeout)
        {
            int errCode = AGL4.Symbolic_WriteMixEx(_Connection.ConnNr, buff, ref sError, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_WriteMixEx, true), timeout);
            return errCode;
        }

        public int Symbolic_AckMsg(UInt64 CPUAlarmID, int timeout)
        {
            int errCode = AGL4.Symbolic_AckMsg(_Connection.ConnNr, CPUAlarmID, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_AckMsg, true), timeout);
            return errCode;
        }

        /// <summary>
        /// The open messages come with OnSymbolicReadOpenMsgCompleted (a blocking call raises it
        /// too, as there is no out parameter for them).
        /// </summary>
        public int Symbolic_ReadOpenMsg(int initialAlarmCount, int timeout)
        {
            AGL4.S7_ALARM_TIA[] alarms;
            int neededAlarmCount;
            int errCode = AGL4.Symbolic_ReadOpenMsg(_Connection.ConnNr, initialAlarmCount, out alarms, out neededAlarmCount, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_ReadOpenMsg, true), timeout);
            // With a timeout of zero or less the event is left to InvokeFunctionEvent, so each
            // call raises it once; here it carries job number -1 and second error number 0.
            if (timeout > 0 && OnSymbolicReadOpenMsgCompleted != null)
                OnSymbolicReadOpenMsgCompleted(new AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIA[]>(alarms, this, errCode, -1, 0, GetErrorMsg(errCode), DateTime.Now));
            return errCode;
        }

        public int Symbolic_ReadOpenMsgEx(int initialAlarmCount, int LCID, int timeout)
        {
            AGL4.S7_ALARM_TIAEX[] alarms;
            int neededAlarmCount;
            int errCode = AGL4.Symbolic_ReadOpenMsgEx(_Connection.ConnNr, LCID, initialAlarmCount, out alarms, out neededAlarmCount, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_ReadOpenMsgEx, true), timeout);
            if (timeout > 0 && OnSymbolicReadOpenMsgExCompleted != null)
                OnSymbolicReadOpenMsgExCompleted(new AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIAEX[]>(alarms, this, errCode, -1, 0, GetErrorMsg(errCode), DateTime.Now));
            return errCode;
        }

        public int Symbolic_GetCurrentProtectionLevel(int timeout)
        {
            int currentProtectionLevel;
            // Discards the level; for a posted call it arrives through
            // OnSymbolicGetCurrentProtectionLevelCompleted instead.
            return Symbolic_GetCurrentProtectionLevel(out currentProtectionLevel, timeout);
        }

        public int Symbolic_GetCurrentProtectionLevel(out int currentProtectionLevel, int timeout)
        {
            int errCode = AGL4.Symbolic_GetCurrentProtectionLevel(_Connection.ConnNr, out currentProtectionLevel, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.Symbolic_GetCurrentProtectionLevel, true), timeout);
            return errCode;
        }
        #endregion

        #region IDataConsumer
        /// <summary>
        /// TIA jobs report no progress.
        /// </summary>
        public void NCKMessageReceived(AGL4.PROGRESS progress)
        {
        }

        public void PLCMessageReceived(AGL4.RESULT40 result, int jobNr)
        {
            // Every result, whatever its state, overwrites the stored error code and message.
            ErrorDO errorDO = new ErrorDO();
            errorDO.ErrorNumber = result.ErrCode;
            errorDO.SErrorNumber = result.SError;
            _ErrMessage = errorDO.ErrorMessage;
            _ErrorCode = errorDO.ErrorNumber;
            // Only negative codes set the flag, and it stays set until Connect, StopReconnecting
            // or a successful connect clears it.
            if (result.ErrCode < 0)
                _ErrorOcurred = true;

            // States 4, 5 and 6 lead to the completion event, which frees the job memory itself;
            // for any other state the memory is freed at once and no event is raised.
            if ((result.State == 4) || (result.State == 5) || (result.State == 6))
                InvokeFunctionEvent(result, errorDO, jobNr);
            else
                MemoryManager.FreeMemory(result.UserVal);

            // Runs after the event, so handlers see the result before HandleErrorCode acts on it.
            if (_ErrorOcurred)
                HandleErrorCode(errorDO);
        }

        private void InvokeFunctionEvent(AGL4.RESULT40 result, ErrorDO errordetails, int jobNr)
        {
            MemoryObject mo = MemoryManager.GetJob(result.UserVal);
            // If no MemoryObject matches the user value, or its job is in neither list, { result,
            // jobNr } is handed to JobReSearch after a 10 ms pause on a pool thread. It is posted
            // to the SynchronizationContext captured here when there is one. The job memory is not
            // freed on this path.
            if (mo == null || !(MemoryManager.ContainsJob(mo.JobNr, _Jobs) || MemoryManager.ContainsJob(mo.JobNr, _CyclicJobs)))
            {
                SynchronizationContext syncContext = SynchronizationContext.Current;
                object data = new object[2] { result, jobNr };
                ThreadPool.QueueUserWorkItem(o =>
                {
                    Thread.Sleep(10);
                    if (syncContext != null)
                        syncContext.Post(JobReSearch, data);
                    else
                        JobReSearch(data);
                });
                return;
            }
            // The job is removed from both lists, since it may sit in either, and its retry entry
            // is removed under the lock that guards _JobRetries.
            MemoryManager.RemoveJobFromList(mo.JobNr, _Jobs);
            MemoryManager.RemoveJobFromList(mo.JobNr, _CyclicJobs);
            lock (_JobRetries)
                _JobRetries.Remove(mo.JobNr);

            DateTime exectime = GetExecutionTime(result);
            int serror = errordetails.SErrorNumber;
            string msg = errordetails.ErrorMessage;
            // Handlers run synchronously on the thread that delivered the result; an event with no
            // subscribers skips decoding entirely.
            switch (mo.Func)
            {
                case FunctionType.ReadMLFB:
                    if (OnReadMLFBCompleted != null)
                    {
                        // mo.Data holds a pointer to the native MLFB structure; it is copied into
                        // a managed struct and its byte field is decoded as ASCII.
                        AGL4.MLFB managedMLFB = (AGL4.MLFB)Marshal.PtrToStructure((IntPtr)mo.Data, typeof(AGL4.MLFB));
                        string mlfb = Converter.ToString(managedMLFB.sMLFB, Encoding.ASCII);
                        OnReadMLFBCompleted(new AGLinkTiaDynamicEventArgs<string>(mlfb, this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    }
                    break;
                case FunctionType.ReadMLFBEx:
                    if (OnReadMLFBExCompleted != null)
                    {
                        AGL4.MLFBEX managedMLFB = (AGL4.MLFBEX)Marshal.PtrToStructure((IntPtr)mo.Data, typeof(AGL4.MLFBEX));
                        string mlfb = Converter.ToString(managedMLFB.sMLFB, Encoding.ASCII);
                        MLFBExData md = new MLFBExData(mlfb, managedMLFB.PLCVer, managedMLFB.PGASVer);
                        OnReadMLFBExCompleted(new AGLinkTiaDynamicEventArgs<MLFBExData>(md, this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    }
                    break;
                case FunctionType.Symbolic_ReadMixEx:
                case FunctionType.Symbolic_WriteMixEx:
                    {
                        // { pinned data, pinned sError, element count }
                        object[] arr = (object[])mo.Data;
                        // The stored element count sizes the managed array, and the pinned buffer
                        // is copied into it before FreeMemory releases the job memory at the end
                        // of this method.
                        AGL4.SymbolicRW[] rw = new AGL4.SymbolicRW[(int)arr[2]];
                        Converter.FromGcHandle((GCHandle)arr[0], rw, true);
                        // One branch serves both directions and only the event differs; the second
                        // error number passed on is read from the pinned sError rather than from
                        // errordetails.
                        AsyncSymbolicRWEventHandler handler = mo.Func == FunctionType.Symbolic_ReadMixEx ? OnSymbolicReadMixExCompleted : OnSymbolicWriteMixExCompleted;
                        if (handler != null)
                            handler(new AGLinkTiaDynamicEventArgs<AGL4.SymbolicRW[]>(rw, this, result.ErrCode, mo.JobNr, (int)((GCHandle)arr[1]).Target, msg, exectime));
                    }
                    break;
                case FunctionType.Symbolic_AckMsg:
                    if (OnSymbolicAckMsgCompleted != null)
                        OnSymbolicAckMsgCompleted(new AGLinkTiaEventArgs(this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    break;
                case FunctionType.Symbolic_ReadOpenMsg:
                    if (OnSymbolicReadOpenMsgCompleted != null)
                        OnSymbolicReadOpenMsgCompleted(new AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIA[]>(ReadAlarms<AGL4.S7_ALARM_TIA>(mo.Data), this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    break;
                case FunctionType.Symbolic_ReadOpenMsgEx:
                    if (OnSymbolicReadOpenMsgExCompleted != null)
                        OnSymbolicReadOpenMsgExCompleted(new AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIAEX[]>(ReadAlarms<AGL4.S7_ALARM_TIAEX>(mo.Data), this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    break;
                case FunctionType.Symbolic_GetCurrentProtectionLevel:
                    if (OnSymbolicGetCurrentProtectionLevelCompleted != null)
                    {
                        // mo.Data[0] is a pinned handle whose target holds the protection level as
                        // an int.
                        int level = (int)((GCHandle)((object[])mo.Data)[0]).Target;
                        OnSymbolicGetCurrentProtectionLevelCompleted(new AGLinkTiaDynamicEventArgs<int>(level, this, result.ErrCode, mo.JobNr, serror, msg, exectime));
                    }
                    break;
            }
            // Freed only after the handler returns, so event arguments must not point into job
            // memory; those built above hold managed copies.
            MemoryManager.FreeMemory(result.UserVal);
        }

        /// <summary>
        /// The alarms of a posted Symbolic_ReadOpenMsg(Ex): { pinned needed count, native alarm
        /// buffer, initial count }; at most the initial count are read.
        /// </summary>
        private static T[] ReadAlarms<T>(object data)
        {
            object[] arr = (object[])data;
            // Reads the smaller of the needed and initial counts, e.g. needed 12 with initial 10
            // gives 10 and needed 3 gives 3; a negative result gives an empty array.
            int count = Math.Min((int)((GCHandle)arr[0]).Target, (int)arr[2]);
            T[] alarms = new T[Math.Max(count, 0)];
            int size = Marshal.SizeOf(typeof(T));
            // The loop treats the native buffer as structures placed back to back, so each step
            // advances the pointer by Marshal.SizeOf(T).
            IntPtr offset = (IntPtr)arr[1];
            for (int i = 0; i < alarms.Length; i++)
            {
                alarms[i] = (T)Marshal.PtrToStructure(offset, typeof(T));
                offset = NativeMemoryFunctions.IntPtrAdd(offset, size);
            }
            return alarms;
        }
        #endregion
    }
}
