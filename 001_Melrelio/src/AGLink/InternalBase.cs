using System;
using System.Collections.Generic;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Common base of the connection objects (AGLink4, AGLink4Tia, AGLink4Simotion and the RFC1006
    /// object): the connection settings of IConnection, taken from the ManageableConnection, the
    /// lists of the jobs posted on it and the handling of their results and errors.
    /// </summary>
    internal abstract class InternalBase : IDisposable
    {
        /// <summary>
        /// A result whose job is not listed yet is looked for again this many times (about 10 ms
        /// apart) before its memory is released.
        /// </summary>
        private const int MaxJobRetries = 3000;

        internal ManageableConnection _Connection;
        internal IDataReceiver _AGL_DataReceiver;

        protected bool _ErrorOcurred;
        protected string _ErrMessage = string.Empty;
        protected int _ErrorCode;
        protected string _Name;
        protected bool _Disposed;

        /// <summary>
        /// Job numbers of the posted jobs (one-shot and cyclic) whose result is still awaited.
        /// </summary>
        internal List<int> _Jobs = new List<int>();
        internal List<int> _CyclicJobs = new List<int>();
        /// <summary>
        /// Retries per job number for results that came in before their job was listed.
        /// </summary>
        internal Dictionary<int, int> _JobRetries = new Dictionary<int, int>();

        #region IConnection
        public string Name { get { return _Name; } set { _Name = value; } }
        public string ConnErrorMessage { get { return _ErrMessage; } }
        public int ConnErrorCode { get { return _ErrorCode; } }
        public int ConnNr { get { return _Connection.ConnNr; } }
        public int DevNr { get { return _Connection.DevNr; } set { _Connection.DevNr = value; } }
        public int PlcNr { get { return _Connection.PlcNr; } set { _Connection.PlcNr = value; } }
        public int RackNr { get { return _Connection.RackNr; } set { _Connection.RackNr = value; } }
        public int SlotNr { get { return _Connection.SlotNr; } set { _Connection.SlotNr = value; } }
        public int Timeout { get { return _Connection.Timeout; } set { _Connection.Timeout = value; } }
        public int ReconnectRetries { get { return _Connection.ReconnectRetries; } set { _Connection.ReconnectRetries = value; } }
        public int ReconnectTimeout { get { return _Connection.ReconnectTimeout; } set { _Connection.ReconnectTimeout = value; } }
        public bool AutoReconnect { get { return _Connection.AutoReconnect; } set { _Connection.AutoReconnect = value; } }
        public bool AutoDisconnect { get { return _Connection.AutoDisconnect; } set { _Connection.AutoDisconnect = value; } }
        public bool Connected { get { return _Connection.Connected; } }
        public bool IsReconnecting { get { return _Connection.IsBusy && !_Connection.Connected; } }
        #endregion

        /// <summary>
        /// Number of posted jobs of the given function whose result is still awaited (on all
        /// connections); -1 while this connection is not open.
        /// </summary>
        public int GetActiveJobCount(FunctionType function)
        {
            if (!Connected)
                return -1;
            return MemoryManager.CountFunctionEntries(function);
        }

        /// <summary>
        /// Result of a job call: a negative code is an error; otherwise a call without timeout
        /// (timeout &lt;= 0) has posted a job and returned its number, which is listed so that its
        /// result raises the job's event.
        /// </summary>
        protected void CheckFunctionResult(ErrorDO errordetails, int timeout)
        {
            CheckFunctionResult(errordetails, timeout, _Jobs);
        }

        /// <summary>
        /// As CheckFunctionResult, for the jobs of the cyclic reads.
        /// </summary>
        protected void CheckCyclicFunctionResult(ErrorDO errordetails, int timeout)
        {
            CheckFunctionResult(errordetails, timeout, _CyclicJobs);
        }

        private void CheckFunctionResult(ErrorDO errordetails, int timeout, List<int> jobs)
        {
            if (errordetails.ErrorNumber < 0)
            {
                errordetails.FunctionSucceeded = false;
                HandleErrorCode(errordetails);
            }
            else if (timeout <= 0)
            {
                MemoryManager.AddToList(errordetails.ErrorNumber, jobs);
            }
        }

        /// <summary>
        /// Keeps the error as the connection's last error. An error that tells the connection is
        /// lost is reported to the connection, so that the ConnectionManager disconnects it and,
        /// with AutoReconnect, connects it again.
        /// </summary>
        protected void HandleErrorCode(ErrorDO errordetails)
        {
            _ErrorOcurred = true;
            _ErrMessage = errordetails.ErrorMessage;
            _ErrorCode = errordetails.ErrorNumber;

            switch (errordetails.ErrorNumber)
            {
                case AGL4.AGL40_NOT_CONNECTED:
                case AGL4.AGL40_CONNECTION_CLOSED:
                case AGL4.AGL40_DISCONNECT_REQUEST:
                    if (_Connection != null && _Connection.Connected)
                        _Connection.FireConnErrorEvent(new ConnectionEventArguments(errordetails));
                    break;
            }
        }

        /// <summary>
        /// The time the driver stamped on the result; the local time if the stamp is not a valid
        /// date.
        /// </summary>
        protected DateTime GetExecutionTime(AGL4.RESULT40 result)
        {
            DateTime time;
            try
            {
                time = new DateTime(result.SysTime.wYear, result.SysTime.wMonth, result.SysTime.wDay, result.SysTime.wHour,
                    result.SysTime.wMinute, result.SysTime.wSecond, result.SysTime.wMilliseconds);
            }
            catch
            {
                time = DateTime.Now;
            }
            return time;
        }

        /// <summary>
        /// Hands a result whose job was not listed yet (state: object[] { RESULT40, jobNr }) to
        /// the consumer again, up to MaxJobRetries times; then its memory is released.
        /// </summary>
        protected void JobReSearch(object state)
        {
            if (!Connected)
                return;
            object[] data = (object[])state;
            AGL4.RESULT40 result = (AGL4.RESULT40)data[0];
            int jobNr = (int)data[1];
            bool retry = false;
            lock (_JobRetries)
            {
                if (!_JobRetries.ContainsKey(jobNr))
                    _JobRetries.Add(jobNr, 1);
                if (_JobRetries[jobNr] >= MaxJobRetries)
                {
                    _JobRetries.Remove(jobNr);
                    MemoryManager.FreeMemory(result.UserVal);
                }
                else
                {
                    _JobRetries[jobNr] = _JobRetries[jobNr] + 1;
                    retry = true;
                }
            }
            if (retry)
                ((IDataConsumer)this).PLCMessageReceived(result, jobNr);
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing)
                {
                    if (_Connection != null)
                    {
                        ConnectionManager.Instance().Detach(_Connection);
                        _Connection.Dispose();
                    }
                    if (_AGL_DataReceiver != null)
                        _AGL_DataReceiver.Dispose();
                }
                _Disposed = true;
            }
        }
        #endregion
    }
}
