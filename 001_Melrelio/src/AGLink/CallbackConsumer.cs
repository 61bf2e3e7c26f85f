using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;

namespace Melrelio.AGLink
{
    /// <summary>
    /// This class consumes all messages in a thread different to the AsyncOperation. <br/>
    /// The AsyncOperation makes a AccessViolation if db memory changes while deep nested callbacks. <br/>
    /// This class is also an AsyncOperation but consumes the messages in a thread different to the callbacks. <br/>
    /// This approach avoids situation of long hanging records and deep nested callbacks
    /// </summary>
    class CallbackConsumer : IDisposable
    {
        AsyncOperation _Consumer;
        volatile bool _Disposed = false;
        /// <summary>
        /// this delegate is calling the AsyncOperation in the main thread
        /// </summary>
        SendOrPostCallback _CallbackToMainThread;

        IDataConsumer _Owner;

        private delegate void InternalCallHandler(AsyncOperation asyncOperation);

        public CallbackConsumer(IDataConsumer owner)
        {
            _CallbackToMainThread = new SendOrPostCallback(DataReceived);
            // Captures the creating thread's SynchronizationContext, so Post runs DataReceived on
            // that thread; without a context, posts go to the thread pool.
            _Consumer = AsyncOperationManager.CreateOperation(null);
            _Owner = owner;
        }

        /// <summary>
        /// AsyncOperation callback<br/>
        /// Call the IDataConsumer callback.
        /// </summary>
        /// <param name="state"></param>
        private void DataReceived(object state)
        {
            // Posts can still arrive after Dispose and are ignored.
            if (_Disposed)
                return;

            ConsumerData rec = (ConsumerData)state;
            if (_Owner != null)
            {
                // When both are set, only the result is delivered.
                if (rec.Result != null)
                { 
                    _Owner.PLCMessageReceived(rec.Result.Value, rec.JobNr);
                }
                else if (rec.Progress != null)
                {
                    _Owner.NCKMessageReceived(rec.Progress.Value);
                }
            }
        }

        /// <summary>
        /// Add a new message to the queue.
        /// </summary>
        public void AddData(ConsumerData data)
        {
            // Messages for other connections are ignored.
            if (data.ConnNr == _Owner.ConnNr && !_Disposed)
            {
                lock (_DataToConsume)
                {
                    _DataToConsume.Enqueue(data);
                }
                Wakeup();
            }
        }

        System.Threading.ManualResetEvent _ResetEvent = new ManualResetEvent(false);
        System.Threading.Semaphore _Semaphore = new Semaphore(0, int.MaxValue);

        /// <summary>
        /// The queue of messages to consume
        /// </summary>
        Queue<ConsumerData> _DataToConsume = new Queue<ConsumerData>();
        bool _IsRunning;
        /// <summary>
        /// With nothing else arriving, one retry per 10 ms wait makes 3000 retries about 30 s.
        /// </summary>
        int _MaxProcessRetries = 3000;

        /// <summary>
        /// Wakeup the message consumer thread. <br/>
        /// and release semaphore so it looks if a new message is in the list.
        /// </summary>
        public void Wakeup()
        {
            lock (_Semaphore)
            {
                if (!_IsRunning && !_Disposed)
                {
                    _IsRunning = true;
                    m_runThread = new Thread(delegate()
                    {
                        Run(_Consumer);
                    });
                    m_runThread.Start();
                }
            }
            _Semaphore.Release();
        }

        Thread m_runThread;

        /// <summary>
        /// Message consumer thread.<br/>
        /// This thread calls the AsyncOperation, that will call the IDataConsumer callback.
        /// </summary>
        /// <param name="async"></param>
        private void Run(AsyncOperation async)
        {
            while (!_Disposed)
            {
                try
                {
                    int count = 0;
                    lock (_DataToConsume)
                        count = _DataToConsume.Count;

                    // Only this thread dequeues, so the count read here stays valid for the
                    // Dequeue.
                    if (count > 0)
                    {
                        ConsumerData data = null;
                        lock (_DataToConsume) { data = _DataToConsume.Dequeue(); }

                        if (data != null)
                        {
                            // Progress is always posted, but a result waits until MemoryManager
                            // knows its job. Otherwise it goes back to the end of the queue and is
                            // dropped after _MaxProcessRetries tries.
                            if (data.Progress != null || (data.Result != null && MemoryManager.HasJob(data.Result.Value.UserVal)))
                                async.Post(_CallbackToMainThread, data);
                            else
                            {
                                data.ProcessRetries++;

                                //this approach avoids situation of long hanging records on server. 
                                //we set flush immediatly (user_val = 0) and the server put the record in a "history" (no hanging record so far)
                                //but there will be still some jobs / callback in our local list with lost connection object.
                                if (data.ProcessRetries <= _MaxProcessRetries)
                                    lock (_DataToConsume) { _DataToConsume.Enqueue(data); }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // During shutdown the queue may already be null, so errors are ignored then;
                    // otherwise they are rethrown on this thread.
                    if (!_Disposed)
                        throw;
                }
                
                // AddData releases once per message, so queued messages are handled without
                // waiting. Requeued results add no release, so they are retried only as the 10 ms
                // timeout passes, and the timeout also lets the loop notice _Disposed.
                _Semaphore.WaitOne(10);
            }
            _IsRunning = false;
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                // Set before Join so the loop exits; the join waits at most 5 s.
                _Disposed = true;
                //wait until run loop ends normally, otherwise dummy disposed object is used
                if (m_runThread != null)
                    m_runThread.Join(5000);

                if (disposing)
                {
                    lock (_DataToConsume)
                    {
                        _DataToConsume.Clear();
                        _DataToConsume = null;
                    }
                    // Runs after the join so the loop does not Post to a completed operation.
                    _Consumer.OperationCompleted();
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
}
