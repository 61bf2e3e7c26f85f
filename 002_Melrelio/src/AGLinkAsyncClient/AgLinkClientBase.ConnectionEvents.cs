/*
 * Turns connection notifications into public events and sends asynchronous job results on to
 * HandleResult. Each connection notification records the status's error text and code, then
 * invokes the delegate that the matching event accessor stored; the disconnect path runs
 * OnClientStateChanged first. ProcessResult unpacks a result and a job id, counts calls per job id
 * under a lock on resultCounters, and hands the result to HandleResult until that job reaches its
 * limit, when the job is completed in JobScheduler instead. Dispose unhooks the connection
 * handlers before the base dispose runs.
 */
namespace AGLinkAsyncClient
{
  using Melrelio.AGLink;
  using Melrelio.AGLink.AGL4;
  using Melrelio.AGLink.Extensions;
  using ClientCore;
  using Contracts;
  using ewbj10A4QYT8A8SNFRMB;
  using NotificationEvents;
  using oQaDAGAO0AybLTWWUC2U;
  using pplvXNAV6GYbPxv42xWa;
  using System;
  using System.Collections.Generic;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using WyTHryA2K0wk0r1CqUC5;
  using XAlnuWAOPCoCkUqgwReH;

  internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
  {
    /// <summary>
    /// SysTime fields go straight into the DateTime constructor. Any value that constructor
    /// rejects, such as a month of 0, throws, and the local current time is returned instead.
    /// </summary>
    private DateTime ConvertSysTime(RESULT40 result)
    {
      DateTime now;
      try
      {
        now = new DateTime((int) result.SysTime.wYear, (int) result.SysTime.wMonth, (int) result.SysTime.wDay, (int) result.SysTime.wHour, (int) result.SysTime.wMinute, (int) result.SysTime.wSecond, (int) result.SysTime.wMilliseconds);
      }
      catch
      {
        now = DateTime.Now;
      }
      return now;
    }

    /// <summary>
    /// state must be an object[] with a RESULT40 at index 0 and an int job id at index 1, or the
    /// casts throw. Results that arrive while not connected are dropped without touching the
    /// counters.
    /// </summary>
    private void ProcessResult(object state)
    {
      if (!this.Connected)
      {
        return;
      }
      bool shouldHandle = false;
      RESULT40 result = default(RESULT40);
      int jobId = 0;
      Dictionary<int, int> dictionary;
      // The lock covers only the counter bookkeeping. HandleResult runs after the lock is
      // released, so slow handling does not hold up other results.
      Monitor.Enter(dictionary = this.resultCounters);
      try
      {
        result = (RESULT40) ((object[]) state)[0];
        jobId = (int) ((object[]) state)[1];
        // Call k for a job sees count k before the check: the first call adds 1 and bumps it to 2.
        // Calls 1 to 2999 are handled, and call 3000 completes the job instead.
        if (!this.resultCounters.ContainsKey(jobId))
        {
          this.resultCounters.Add(jobId, 1);
        }
        if (this.resultCounters[jobId] < 3000)
        {
          this.resultCounters[jobId]++;
          shouldHandle = true;
        }
        else
        {
          // Dropping the entry means a later result with the same job id starts counting again at
          // 1. The job is completed by result.UserVal, not by jobId.
          this.resultCounters.Remove(jobId);
          JobScheduler.CompleteJob(result.UserVal);
        }
      }
      finally
      {
        Monitor.Exit(dictionary);
      }
      if (!shouldHandle)
      {
        return;
      }
      this.HandleResult(result, jobId);
    }

    private void NotifyConnectAborted(ConnectionHandle handle, IncomingMessage message)
    {
      // The last-error fields are set before subscribers run, so a handler that reads them sees
      // this notification's status.
      this.lastErrorText = message.GetStatus().GetErrorText();
      this.lastErrorCode = message.GetStatus().GetErrorCode();
      if (this.connectAbortedHandler != null)
      {
        ((ConnectionErrorEventHandler) this.connectAbortedHandler)(this, new ConnectionEventArgs((string) this.lastErrorText, message.GetStatus().GetErrorCode(), message.GetStatus().GetErrorDetail()));
      }
    }

    private void NotifyDisconnected(ConnectionHandle handle, IncomingMessage message)
    {
      // The client-state change is applied before the error fields are updated and before
      // disconnect subscribers are told.
      this.OnClientStateChanged(handle, message);
      this.lastErrorText = message.GetStatus().GetErrorText();
      this.lastErrorCode = message.GetStatus().GetErrorCode();
      if (this.disconnectedHandler != null)
      {
        ((ConnectionEventHandler) this.disconnectedHandler)(this);
      }
    }

    /// <summary>
    /// Each call returns a new reader bound to this client.
    /// </summary>
    public ICyclicReader CreateCyclicReader()
    {
      return new CyclicReader(this);
    }

    public INCKCyclicReader CreateCyclicNCKReader()
    {
      return new CyclicNckReader(this);
    }

    private void NotifyConnected(ConnectionHandle handle, IncomingMessage message)
    {
      // Clearing connectPending here marks the pending connect attempt as finished.
      this.connectPending = false;
      this.lastErrorText = message.GetStatus().GetErrorText();
      this.lastErrorCode = message.GetStatus().GetErrorCode();
      if (this.connectedHandler != null)
      {
        ((ConnectionEventHandler) this.connectedHandler)(this);
      }
    }

    private void NotifyConnectionError(ConnectionHandle handle, IncomingMessage message)
    {
      this.lastErrorText = message.GetStatus().GetErrorText();
      this.lastErrorCode = message.GetStatus().GetErrorCode();
      // Unlike the connect-aborted path, the event args carry the status's ToString() text, not
      // its error text.
      if (this.connectionErrorOccuredHandler != null)
      {
        ((ConnectionErrorEventHandler) this.connectionErrorOccuredHandler)(this, new ConnectionEventArgs(message.GetStatus().ToString(), message.GetStatus().GetErrorCode(), message.GetStatus().GetErrorDetail()));
      }
    }

    /// <summary>
    /// The count comes from the shared JobScheduler for the given function type.
    /// </summary>
    public int GetActiveJobCount(FunctionType function)
    {
      return JobScheduler.GetActiveJobCount(function);
    }

    protected override void Dispose(bool disposing)
    {
      // The guard makes later calls skip both the unhooking and base.Dispose. Each removal builds
      // a new delegate over the same method and this instance, and delegate equality (target plus
      // method) matches it to the registered handler.
      if (!this.disposed)
      {
        ((ConnectionHandle) this.connection).RemoveStateChangedHandler(new EventHandler(this.OnClientStateChanged));
        ((ConnectionHandle) this.connection).RemoveConnectAbortedHandler(new NotificationHandler(this.NotifyConnectAborted));
        ((ConnectionHandle) this.connection).RemoveConnectionErrorHandler(new NotificationHandler(this.NotifyConnectionError));
        ((ConnectionHandle) this.connection).RemoveConnectedHandler(new NotificationHandler(this.NotifyConnected));
        ((ConnectionHandle) this.connection).RemoveDisconnectedHandler(new NotificationHandler(this.NotifyDisconnected));
        base.Dispose(disposing);
      }
    }

    public event ConnectionEventHandler OnConnected
    {
      // Synchronized locks this instance, so concurrent subscribe and unsubscribe calls cannot
      // lose one another's combined delegate.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.connectedHandler = (ConnectionEventHandler) Delegate.Combine((Delegate) this.connectedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        // Removing a handler that is not subscribed leaves the delegate unchanged. Removing the
        // last one yields null, which NotifyConnected checks before invoking.
        this.connectedHandler = (ConnectionEventHandler) Delegate.Remove((Delegate) this.connectedHandler, value);
      }
    }

    public event ConnectionErrorEventHandler OnConnectAborted
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.connectAbortedHandler = (ConnectionErrorEventHandler) Delegate.Combine((Delegate) this.connectAbortedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        // Subscribers receive ConnectionEventArgs built from lastErrorText plus the status's error
        // code and detail.
        this.connectAbortedHandler = (ConnectionErrorEventHandler) Delegate.Remove((Delegate) this.connectAbortedHandler, value);
      }
    }

    public event ConnectionEventHandler OnDisconnected
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.disconnectedHandler = (ConnectionEventHandler) Delegate.Combine((Delegate) this.disconnectedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        // Disconnect subscribers get only the sender; the status details are left in lastErrorText
        // and lastErrorCode.
        this.disconnectedHandler = (ConnectionEventHandler) Delegate.Remove((Delegate) this.disconnectedHandler, value);
      }
    }

    public event ConnectionErrorEventHandler OnConnectionErrorOccured
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.connectionErrorOccuredHandler = (ConnectionErrorEventHandler) Delegate.Combine((Delegate) this.connectionErrorOccuredHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.connectionErrorOccuredHandler = (ConnectionErrorEventHandler) Delegate.Remove((Delegate) this.connectionErrorOccuredHandler, value);
      }
    }

    public event AsyncByteFieldEventHandler OnGetLifeListCompleted
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // Same synchronized combine and remove pattern as the connection events, here for
        // life-list completion subscribers.
        this.getLifeListCompletedHandler = (AsyncByteFieldEventHandler) Delegate.Combine((Delegate) this.getLifeListCompletedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.getLifeListCompletedHandler = (AsyncByteFieldEventHandler) Delegate.Remove((Delegate) this.getLifeListCompletedHandler, value);
      }
    }

    public event AsyncByteEventHandler OnGetDirectPLCCompleted
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.getDirectPLCCompletedHandler = (AsyncByteEventHandler) Delegate.Combine((Delegate) this.getDirectPLCCompletedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.getDirectPLCCompletedHandler = (AsyncByteEventHandler) Delegate.Remove((Delegate) this.getDirectPLCCompletedHandler, value);
      }
    }
  }
}
