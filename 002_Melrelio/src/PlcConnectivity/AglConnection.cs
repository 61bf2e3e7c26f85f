/*
 * Manages one PLC link over an RFC1006 connection, with blocking or background connect and
 * disconnect and an optional auto-reconnect loop. When Timeout is positive, Connect and Disconnect
 * call OpenSession or CloseSession on the caller's thread and raise events directly. Otherwise a
 * worker is started with BeginInvoke, and its result is posted through an AsyncOperation to one of
 * four callbacks, which raise events in the caller's synchronization context. The linkActive flag
 * marks a running worker and stops a second one from starting; the reconnect loop polls it and
 * closeRequested to know when to stop.
 */
using System;
using System.ComponentModel;
using System.Threading;
using gpDDZesx95jnCHDI7lj5;
using k7WbbLsPXjujQC87TYZV;
using lixpFhsWhtPtvsgW5Z6f;
using Msk43rsnHwSrLj83V7VF;
using n6yPnrskGUXmXEcQfiru;
using zKtMujsPu1Lap52M8Ceh;

namespace PlcConnectivity;

internal partial class AglConnection : AglLinkBase
{
    /// <summary>
    /// Worker signature; the AsyncOperation is created on the calling thread so that posted results
    /// come back to that thread's context.
    /// </summary>
    private delegate void AsyncWorker(AsyncOperation asyncOperation);

    /// <summary>
    /// The four callbacks are created once in the constructor and reused for every post from the
    /// workers.
    /// </summary>
    private SendOrPostCallback connectFailedCallback;

    private SendOrPostCallback connectCompletedCallback;

    private SendOrPostCallback disconnectCompletedCallback;

    private SendOrPostCallback reconnectAbortedCallback;

    private IConnectionOwner owner;

    /// <summary>
    /// Set by Disconnect, CloseConnection and OnReconnectAborted and cleared only by Connect; while
    /// true, StartConnectAsync will not start a reconnect loop.
    /// </summary>
    private bool disconnectRequested;

    /// <summary>
    /// CloseSession reads this to pick which teardown steps to run, and ReconnectWorker skips its
    /// loop when it is eConnected.
    /// </summary>
    private Melrelio.AGLink.State connectionState;

    /// <summary>
    /// True while a background worker runs; ReconnectWorker keeps looping while it stays true, so
    /// clearing it elsewhere ends the loop after the current attempt.
    /// </summary>
    private bool linkActive;

    private int connectionNumber;

    /// <summary>
    /// Checked by ReconnectWorker after each attempt and reset by it once the close is handled.
    /// </summary>
    private bool closeRequested;

    /// <summary>
    /// Milliseconds slept before each reconnect attempt, 2000 by default.
    /// </summary>
    private int reconnectTimeout;

    private bool autoReconnect;

    private bool autoDisconnect;

    private bool connected;

    private Melrelio.AGLink.AGL4.NOTIFICATION plcNotification;

    /// <summary>
    /// A negative value means no retry limit; the constructor starts it at -1.
    /// </summary>
    private int reconnectRetries;

    private Melrelio.AGLink.AGL4.Rfc1006Server rfcServer;

    private Melrelio.AGLink.State successfulConnectState;

    private Melrelio.AGLink.State requestedState;

    public override Melrelio.AGLink.State SuccessfullConnectstate
    {
        get
        {
            return successfulConnectState;
        }
        set
        {
            successfulConnectState = value;
        }
    }

    public override Melrelio.AGLink.State ReadRequestedState()
    {
        return requestedState;
    }

    public override void WriteRequestedState(Melrelio.AGLink.State state)
    {
        requestedState = state;
    }

    public Melrelio.AGLink.AGL4.Rfc1006Server GetRfcServer()
    {
        return rfcServer;
    }

    public void SetRfcServer(Melrelio.AGLink.AGL4.Rfc1006Server server)
    {
        rfcServer = server;
    }

    public override Melrelio.AGLink.State Connectionstate
    {
        get
        {
            return connectionState;
        }
    }

    public override void SetConnectionState(Melrelio.AGLink.State state)
    {
        connectionState = state;
    }

    public override bool Connected
    {
        get
        {
            return connected;
        }
    }

    public override bool IsLinkActive()
    {
        return linkActive;
    }

    public override int ConnNr
    {
        get
        {
            return connectionNumber;
        }
    }

    public override void SetConnectionNumber(int number)
    {
        connectionNumber = number;
    }

    /// <summary>
    /// DevNr, PlcNr, RackNr, SlotNr and Timeout all read and write the object returned by
    /// GetConnectionInformation, which the workers also pass on in StateChangedArgs.
    /// </summary>
    public override int DevNr
    {
        get
        {
            return GetConnectionInformation().GetDevNr();
        }
        set
        {
            GetConnectionInformation().SetDevNr(value);
        }
    }

    public override int PlcNr
    {
        get
        {
            return GetConnectionInformation().GetPlcNr();
        }
        set
        {
            GetConnectionInformation().SetPlcNr(value);
        }
    }

    public override int RackNr
    {
        get
        {
            return GetConnectionInformation().GetRackNr();
        }
        set
        {
            GetConnectionInformation().SetRackNr(value);
        }
    }

    public override int SlotNr
    {
        get
        {
            return GetConnectionInformation().GetSlotNr();
        }
        set
        {
            GetConnectionInformation().SetSlotNr(value);
        }
    }

    /// <summary>
    /// The sign selects the mode: Connect blocks only when it is above zero, and Disconnect goes to
    /// the background when it is zero or less.
    /// </summary>
    public override int Timeout
    {
        get
        {
            return GetConnectionInformation().GetTimeout();
        }
        set
        {
            GetConnectionInformation().SetTimeout(value);
        }
    }

    public override int ReconnectTimeout
    {
        get
        {
            return reconnectTimeout;
        }
        set
        {
            reconnectTimeout = value;
        }
    }

    public override int ReconnectRetries
    {
        get
        {
            return reconnectRetries;
        }
        set
        {
            reconnectRetries = value;
        }
    }

    public override bool AutoDisconnect
    {
        get
        {
            return autoDisconnect;
        }
        set
        {
            autoDisconnect = value;
        }
    }

    public override bool AutoReconnect
    {
        get
        {
            return autoReconnect;
        }
        set
        {
            autoReconnect = value;
        }
    }

    public AglConnection(IConnectionOwner connectionOwner)
    {
        connectionNumber = -1;
        reconnectTimeout = 2000;
        reconnectRetries = -1;
        owner = connectionOwner;
        // The notification object comes from the owner and is passed by reference only on the
        // blocking connect path.
        plcNotification = connectionOwner.CreatePLCNotification();
        autoDisconnect = false;
        autoReconnect = false;
        connectFailedCallback = new SendOrPostCallback(OnConnectFailed);
        connectCompletedCallback = new SendOrPostCallback(OnConnectCompleted);
        disconnectCompletedCallback = new SendOrPostCallback(OnDisconnectCompleted);
        reconnectAbortedCallback = new SendOrPostCallback(OnReconnectAborted);
    }

    /// <summary>
    /// Clearing disconnectRequested here is what lets StartConnectAsync start reconnects again.
    /// </summary>
    public override bool Connect()
    {
        disconnectRequested = false;
        if (Timeout > 0)
        {
            PlcSession session = OpenSession();
            if (session.FunctionSucceeded())
            {
                FireConnectedEvent(new OperationArgs(session), ref plcNotification);
            }
            else
            {
                FireConnErrorEvent(new OperationArgs(session));
            }
            return session.FunctionSucceeded();
        }
        // Background path: returns true at once, even when a worker is already running; the real
        // outcome arrives later as a connected or error event.
        return ConnectAsyncCore();
    }

    public override bool Disconnect()
    {
        // The owner is marked disconnected before either path runs, so it reads false even if the
        // close later fails.
        owner.Connected = false;
        disconnectRequested = true;
        bool result = false;
        if (Timeout <= 0)
        {
            result = DisconnectAsyncCore();
            return result;
        }
        // Blocking close with notify set, so error and disconnected events fire before jobs are
        // invalidated.
        result = CloseSession(true).FunctionSucceeded();
        FireJobsInvalidatedEvent();
        return result;
    }

    /// <summary>
    /// Closes nothing itself and does nothing unless a worker is active; a running ReconnectWorker
    /// sees closeRequested after its current attempt and closes the session there.
    /// </summary>
    public override void CloseConnection()
    {
        if (!linkActive)
        {
            return;
        }
        disconnectRequested = true;
        closeRequested = true;
        linkActive = false;
        owner.Connected = false;
    }

    /// <summary>
    /// Acts only when autoDisconnect is on and both DevNr and PlcNr match the args, e.g. device 2,
    /// PLC 1 against this link's 2 and 1; otherwise it just returns the success of the session
    /// carried in the args.
    /// </summary>
    public override bool ApplyStateChange(StateChangedArgs args)
    {
        DeviceInfo device = args.GetConnectionInformation();
        PlcSession session = args.GetErrorDetails();
        owner.Connected = false;
        if (autoDisconnect && device.GetDevNr() == DevNr && PlcNr == device.GetPlcNr())
        {
            FireJobsInvalidatedEvent();
            if (args.GetFireConnectionErrorEvent())
            {
                FireConnErrorEvent(new OperationArgs(session));
            }
            // Closes without notify, and the close result replaces the session whose success is
            // returned.
            session = CloseSession(false);
        }
        return session.FunctionSucceeded();
    }

    /// <summary>
    /// Returns true without doing anything when a worker is running, auto-reconnect is off or a
    /// disconnect was requested.
    /// </summary>
    public override bool StartConnectAsync()
    {
        if (linkActive || !autoReconnect || disconnectRequested)
        {
            return true;
        }
        linkActive = true;
        AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
        AsyncWorker worker = new AsyncWorker(ReconnectWorker);
        worker.BeginInvoke(operation, null, null);
        return true;
    }

    internal bool ConnectAsyncCore()
    {
        if (linkActive)
        {
            return true;
        }
        linkActive = true;
        AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
        AsyncWorker worker = new AsyncWorker(ConnectWorker);
        worker.BeginInvoke(operation, null, null);
        return true;
    }

    private PlcSession CloseSession(bool notify)
    {
        PlcSession session = new PlcSession();
        // A negative Timeout such as -500 gives 500, and 0 becomes 1.
        int timeout = Math.Abs(Timeout);
        if (timeout == 0)
        {
            timeout = 1;
        }
        if (connectionState == Melrelio.AGLink.State.eConnected)
        {
            int result = Melrelio.AGLink.AGL4.RFC1006_Disconnect(connectionNumber, timeout);
            // Records the error only while the session still reports success; a failed disconnect
            // sets eNotInit, so the CloseDevice step below is skipped.
            if (result != 0 && session.FunctionSucceeded())
            {
                session.SetErrorNumber(result);
                session.SetFunctionType(Melrelio.AGLink.FunctionType.RFC1006_Disconnect);
                session.SetFunctionSucceeded(false);
                connectionState = Melrelio.AGLink.State.eNotInit;
            }
            else
            {
                connectionState = Melrelio.AGLink.State.eDevOpened;
            }
        }
        if (connectionState == Melrelio.AGLink.State.eDevOpened)
        {
            int result = Melrelio.AGLink.AGL4.CloseDevice(DevNr);
            if (result != 0 && session.FunctionSucceeded())
            {
                session.SetErrorNumber(result);
                session.SetFunctionType(Melrelio.AGLink.FunctionType.CloseDevice);
                session.SetFunctionSucceeded(false);
            }
            // The state ends at eNotInit whether CloseDevice failed or not.
            connectionState = Melrelio.AGLink.State.eNotInit;
        }
        if (notify)
        {
            if (!session.FunctionSucceeded())
            {
                FireConnErrorEvent(new OperationArgs(session));
            }
            FireDisconnectedEvent(new OperationArgs(session));
        }
        // Reset whatever the outcome and whether or not events were raised.
        connectionNumber = -1;
        connected = false;
        return session;
    }

    private bool DisconnectAsyncCore()
    {
        if (linkActive)
        {
            return true;
        }
        linkActive = true;
        AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
        AsyncWorker worker = new AsyncWorker(DisconnectWorker);
        worker.BeginInvoke(operation, null, null);
        return true;
    }

    /// <summary>
    /// linkActive is cleared before posting so a handler can start a new worker. Success uses
    /// PostOperationCompleted, which ends the operation, while failure uses Post.
    /// </summary>
    private void ConnectWorker(AsyncOperation operation)
    {
        PlcSession session = OpenSession();
        linkActive = false;
        if (session.FunctionSucceeded())
        {
            operation.PostOperationCompleted(connectCompletedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eConnected, Melrelio.AGLink.State.eConnected));
        }
        else
        {
            operation.Post(connectFailedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eNotInit, Melrelio.AGLink.State.eConnected));
        }
    }

    private void DisconnectWorker(AsyncOperation operation)
    {
        PlcSession session = CloseSession(false);
        linkActive = false;
        // The posted args carry the close result; OnDisconnectCompleted raises the error event
        // only if that result failed.
        operation.PostOperationCompleted(disconnectCompletedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eConnected, Melrelio.AGLink.State.eConnected));
    }

    private void ReconnectWorker(AsyncOperation operation)
    {
        PlcSession session = new PlcSession();
        int attempts = 0;
        // Already connected or auto-reconnect off: the flag is cleared and the operation ends
        // without an attempt.
        if (!autoReconnect || connectionState == Melrelio.AGLink.State.eConnected)
        {
            linkActive = false;
            operation.OperationCompleted();
            return;
        }
        while (linkActive)
        {
            // With reconnectRetries 3, attempts 0, 1 and 2 are tried; when attempts reaches 3 the
            // loop waits one second, posts the abort with an error message naming the count and
            // returns. With -1 it never stops here.
            if (reconnectRetries >= 0 && attempts >= reconnectRetries)
            {
                if (attempts == reconnectRetries)
                {
                    Thread.Sleep(1000);
                    linkActive = false;
                    session.SetErrorMessage("Reconnect nach " + attempts + " Versuchen automatisch abgebrochen");
                    operation.PostOperationCompleted(reconnectAbortedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eNotInit, Melrelio.AGLink.State.eNotInit));
                }
                return;
            }
            // The sleep comes before every attempt, so the first one also happens only after
            // reconnectTimeout.
            Thread.Sleep(reconnectTimeout);
            session = OpenSession();
            // A close request during the attempt wins: the session just opened is closed again,
            // whatever its result.
            if (closeRequested)
            {
                linkActive = false;
                owner.Connected = false;
                CloseSession(false);
                closeRequested = false;
                session.SetErrorMessage("Reconnect durch Benutzer nach " + attempts + " von " + (reconnectRetries == -1 ? "unendlich" : reconnectRetries.ToString()) + " Versuchen abgebrochen");
                // An InvalidOperationException from this post is ignored so the worker can still
                // leave the loop.
                try
                {
                    operation.PostOperationCompleted(reconnectAbortedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eNotInit, Melrelio.AGLink.State.eNotInit));
                }
                catch (InvalidOperationException)
                {
                }
            }
            else if (session.FunctionSucceeded())
            {
                // Clearing linkActive ends the loop after attempts is increased.
                linkActive = false;
                owner.Connected = true;
                operation.PostOperationCompleted(connectCompletedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eConnected, Melrelio.AGLink.State.eConnected));
            }
            else
            {
                // On failure the operation stays open with Post, so the loop tries again after the
                // next sleep.
                owner.Connected = false;
                operation.Post(connectFailedCallback, new StateChangedArgs(GetConnectionInformation(), session, Melrelio.AGLink.State.eNotInit, Melrelio.AGLink.State.eConnected));
            }
            attempts++;
        }
    }

    /// <summary>
    /// Closes the session, raising its events only if the args ask for it, and then always raises
    /// the connection error.
    /// </summary>
    private void OnConnectFailed(object state)
    {
        StateChangedArgs args = (StateChangedArgs)state;
        CloseSession(args.GetFireConnectionErrorEvent());
        FireConnErrorEvent(new OperationArgs(args.GetErrorDetails()));
    }

    private void OnConnectCompleted(object state)
    {
        StateChangedArgs args = (StateChangedArgs)state;
        // Raised on the thread that started the operation, unlike the blocking path in Connect.
        FireConnectedEvent(new OperationArgs(args.GetErrorDetails()));
    }

    /// <summary>
    /// Raises an error event for a failed close first, then the disconnected event in every case.
    /// </summary>
    private void OnDisconnectCompleted(object state)
    {
        StateChangedArgs args = (StateChangedArgs)state;
        if (!args.GetErrorDetails().FunctionSucceeded())
        {
            FireConnErrorEvent(new OperationArgs(args.GetErrorDetails()));
        }
        FireDisconnectedEvent(new OperationArgs(args.GetErrorDetails()));
    }

    private void OnReconnectAborted(object state)
    {
        // Marking a disconnect request stops StartConnectAsync from restarting the loop until
        // Connect is called again.
        disconnectRequested = true;
        StateChangedArgs args = (StateChangedArgs)state;
        FireConnectAbortedEvent(new OperationArgs(args.GetErrorDetails()));
    }
}
