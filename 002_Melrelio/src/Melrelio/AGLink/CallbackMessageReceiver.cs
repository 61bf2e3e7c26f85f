using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace Melrelio.AGLink
{
    // ConsumerData and CallbackConsumer repeat 001's (AGL4DataClasses.cs, CallbackConsumer.cs),
    // which are the ones built; this copy stays out of the build.
#if CALLBACKCONSUMER_COPY
    /// <summary>
    /// Holds exactly one of Result (PLC job) or Progress (NCK); ProcessRetries counts how often the
    /// item was requeued.
    /// </summary>
    class ConsumerData
    {
        public AGL4.RESULT40? Result { get; set; }

        public AGL4.PROGRESS? Progress { get; set; }

        public Int32 JobNr { get; set; }

        public Int32 ProcessRetries { get; set; }

        public Int32 ConnNr { get; set; }
    }

    /// <summary>
    /// Queues native callback data on a worker thread and posts it to the synchronization context
    /// captured when this object is constructed, so construct it on the caller's UI thread.
    /// </summary>
    class CallbackConsumer : IDisposable
    {
        AsyncOperation _Consumer;
        ManualResetEvent _ResetEvent = new ManualResetEvent(false);
        Semaphore _Semaphore = new Semaphore(0, int.MaxValue);
        Queue<ConsumerData> _DataToConsume = new Queue<ConsumerData>();
        Int32 _MaxProcessRetries = 3000;

        volatile Boolean _Disposed;

        SendOrPostCallback _CallbackToMainThread;

        IDataConsumer _Owner;

        Boolean _IsRunning;

        Thread m_runThread;
        public CallbackConsumer(IDataConsumer owner)
        {
            _CallbackToMainThread = new SendOrPostCallback(DataReceived);
            // Captures the current SynchronizationContext; Post later runs DataReceived there.
            _Consumer = AsyncOperationManager.CreateOperation(null);
            _Owner = owner;
        }

        void DataReceived(object state)
        {
            if (_Disposed == false)
            {
                ConsumerData cd = (ConsumerData)state;
                if (_Owner != null)
                {
                    if (cd.Result != null)
                    {
                        _Owner.PLCMessageReceived((AGL4.RESULT40)cd.Result, cd.JobNr);
                    }
                    else if (cd.Progress != null)
                    {
                        _Owner.NCKMessageReceived((AGL4.PROGRESS)cd.Progress);
                    }
                }
            }
        }

        public void AddData(ConsumerData data)
        {
            // Data for other connections is dropped.
            if (data.ConnNr == _Owner.ConnNr && _Disposed == false)
            {
                lock (_DataToConsume)
                {
                    _DataToConsume.Enqueue(data);
                }

                Wakeup();
            }
        }

        public void Wakeup()
        {
            lock (_Semaphore)
            {
                if (_IsRunning == false && _Disposed == false)
                {
                    _IsRunning = true;

                    m_runThread = new Thread(() => { Run(_Consumer); });
                    m_runThread.Start();
                }
            }
            // Releasing the semaphore wakes the worker early instead of waiting out its 10 ms
            // poll.
            _Semaphore.Release();

        }

        private delegate void InternalCallHandler(AsyncOperation asyncOperation);

        void Run(AsyncOperation async)
        {

            while (_Disposed == false)
            {
                try
                {
                    int count = 0;
                    lock (_DataToConsume)
                    {
                        count = _DataToConsume.Count;
                    }
                    if (count > 0)
                    {
                        ConsumerData message = null;
                        lock (_DataToConsume)
                        {
                            message = _DataToConsume.Dequeue();
                        }

                        if (message != null)
                        {
                            // A result is delivered only once MemoryManager knows its UserVal;
                            // otherwise it goes back to the end of the queue.
                            if (message.Progress != null || (message.Result != null && MemoryManager.HasJob(message.Result.Value.UserVal)))
                            {
                                async.Post(_CallbackToMainThread, message);
                            }
                            else
                            {
                                // Put the message at the end of the queue if we have to wait for the processing of the JobNr
                                message.ProcessRetries += 1;
                                // After 3000 requeues the message is silently dropped; at about 10
                                // ms per pass that is roughly 30 s.
                                if (message.ProcessRetries <= _MaxProcessRetries)
                                {
                                    lock (_DataToConsume)
                                    {
                                        _DataToConsume.Enqueue(message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception) //Wil memoryleak in Endlosschleife vermeiden
                {
                    if (_Disposed == false)
                    {
                        // Exceptions are rethrown while running, ending the worker thread; after
                        // disposal they are swallowed.
                        throw;
                    }
                }

                _Semaphore.WaitOne(10);
            }

            async.OperationCompleted();
            _IsRunning = false;
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (_Disposed == false)
            {
                _Disposed = true;
                if (m_runThread != null)
                {
                    // Waits at most 5 s for the worker; it may still be running afterwards.
                    m_runThread.Join(5000);
                }
                if (disposing)
                {
                    lock (_DataToConsume)
                    {
                        _DataToConsume.Clear();
                        _DataToConsume = null;
                    }
                    _Consumer = null;
                    _CallbackToMainThread = null;
                    _Owner = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

#endif

    class CallbackMessageReceiver : IDataReceiver, IDisposable
    {
        CallbackConsumer _Consumer;

        public Boolean Connected { get; set; }

        /// <summary>
        /// The delegates are kept in fields so the GC does not collect them while native code holds
        /// their function pointers.
        /// </summary>
        DataCallback _PLCCallback;
        DataCallback _NCKCallback;

        private delegate void DataCallback(
            [In]Int32 ConnNr,
            [In]Int32 JobNr,
            [In]IntPtr result);

        public void Initialize(IDataConsumer aglink)
        {
            _Consumer = new CallbackConsumer(aglink);
            _PLCCallback = new DataCallback(ManagedPLCCallback);
            _NCKCallback = new DataCallback(ManagedNCKCallback);
        }

        public AGL4.NOTIFICATION CreatePLCNotification()
        {
            AGL4.NOTIFICATION notify = new AGL4.NOTIFICATION();
            notify.CB = Marshal.GetFunctionPointerForDelegate(_PLCCallback);
            return notify;
        }

        public AGL4.NOTIFICATION CreateNCKNotification()
        {
            AGL4.NOTIFICATION notify = new AGL4.NOTIFICATION();
            notify.CB = Marshal.GetFunctionPointerForDelegate(_NCKCallback);
            return notify;
        }

        protected void ManagedPLCCallback(Int32 connNr, Int32 jobNr, IntPtr result40)
        {
            if (_Disposed == false)
            {
                ConsumerData cd = new ConsumerData();
                cd.JobNr = jobNr;
                cd.ConnNr = connNr;
                // On platforms with a 64-bit native long, the wide struct is read and its fields
                // narrowed to Int32.
                if (Converter.NativePlattformNeedsA64BitLong())
                {
                    AGL4.RESULT4064BitLong_ res = (AGL4.RESULT4064BitLong_)Marshal.PtrToStructure(result40, typeof(AGL4.RESULT4064BitLong_));

                    AGL4.RESULT40 res2 = new AGL4.RESULT40();
                    res2.State = (Int32)res.State;              // State,
                    res2.ErrCode = (Int32)res.ErrCode;             // ErrCode,
                    res2.SysTime = res.SysTime;            // SysTime,
                    res2.SError = (Int32)res.SError;             // OpNr,
                    res2.UserVal = res.UserVal;            // UserVal
                    cd.Result = res2;
                }
                else
                {
                    cd.Result = (AGL4.RESULT40)Marshal.PtrToStructure(result40, typeof(AGL4.RESULT40));
                }
                _Consumer.AddData(cd);
            }
        }

        /// <summary>
        /// Unlike the PLC callback, this one does not check _Disposed before using _Consumer.
        /// </summary>
        protected void ManagedNCKCallback(Int32 connNr, Int32 jobNr, IntPtr progress)
        {
            ConsumerData cd = new ConsumerData();
            cd.JobNr = jobNr;
            cd.ConnNr = connNr;

            if (Converter.NativePlattformNeedsA64BitLong())
            {
                AGL4.PROGRESS64BitLong_ res = (AGL4.PROGRESS64BitLong_)Marshal.PtrToStructure(progress, typeof(AGL4.PROGRESS64BitLong_));

                AGL4.PROGRESS res2 = new AGL4.PROGRESS();
                res2.AktVal = (Int32)res.AktVal;          // AktVal
                res2.MaxVal = (Int32)res.MaxVal;          // MaxVal
                res2.UserVal = res.UserVal;         // UserVal 

                cd.Progress = res2;
            }
            else
            {
                cd.Progress = (AGL4.PROGRESS)Marshal.PtrToStructure(progress, typeof(AGL4.PROGRESS));
            }
            _Consumer.AddData(cd);
        }

        protected Boolean _Disposed = false;

        protected virtual void Dispose(Boolean disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (disposing)
                {
                    _Consumer.Dispose();
                    _Consumer = null;
                    _PLCCallback = null;
                    _NCKCallback = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
