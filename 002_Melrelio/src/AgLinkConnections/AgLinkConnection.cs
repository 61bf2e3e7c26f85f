/*
 * Manages a PLC connection through the AGL4 API in four stages: open the device, dial up,
 * initialise the adapter and connect to the PLC. Teardown runs those stages in reverse. When
 * Timeout is positive, Connect and Disconnect run on the caller's thread. Otherwise a worker
 * started through delegate BeginInvoke does the work, and an AsyncOperation posts the result back
 * to the caller's synchronization context, where callbacks raise the base-class events.
 * m_connectionState and m_cancelpending are shared by the caller, the workers and the posted
 * callbacks. An optional auto-reconnect loop retries until it succeeds, hits the retry limit or is
 * reset.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Abstractions;
using Melrelio.AGLink;
using Core;
using EventData;
using Hosting;
using Parameters;
using StateEvents;
using State = Melrelio.AGLink.State;

namespace AgLinkConnections
{
    internal class AgLinkConnection : ConnectionBase
    {
        /// <summary>
        /// Created once in the constructor and handed to Post or PostOperationCompleted, so the
        /// handlers run on the context captured when each AsyncOperation was created.
        /// </summary>
        private SendOrPostCallback m_connectFailedCallback;
        private SendOrPostCallback m_connectCompletedCallback;
        private SendOrPostCallback m_disconnectCompletedCallback;
        private SendOrPostCallback m_reconnectAbortedCallback;
        /// <summary>
        /// Its Connected flag is set and cleared alongside the stage changes. Dispose sets this to
        /// null, and Disconnect treats null as nothing left to disconnect.
        /// </summary>
        private ComponentInitializer m_aGLink;
        /// <summary>
        /// Set by Disconnect, ResetConnection and OnReconnectAborted, and cleared by Connect. While
        /// it is set, BeginReconnect starts nothing.
        /// </summary>
        private bool m_disconnectRequested;
        /// <summary>
        /// The furthest stage reached. ConnectInternal moves it up one stage per successful AGL4
        /// call, and DisconnectInternal moves it down one stage per call.
        /// </summary>
        private State m_connectionState;
        /// <summary>
        /// The stage at which UpdateConnectedFlag sets m_bisConnected. It defaults to eConnected,
        /// and HandleStateChange can replace it.
        /// </summary>
        private State m_successfullySstate;
        /// <summary>
        /// The stage at which UpdateDisconnectedFlag clears m_bisConnected. GetInitState also
        /// returns it.
        /// </summary>
        private State m_failedtate;
        /// <summary>
        /// True while a background connect, disconnect or reconnect is outstanding.
        /// BeginInvokeConnect, BeginInvokeDisconnect and BeginReconnect return early while it is
        /// set, and the reconnect loop keeps running only while it stays set.
        /// </summary>
        private bool m_cancelpending;
        /// <summary>
        /// Holds -1 while no PLC connection exists. PLCConnect or PLCConnectEx fills it through its
        /// out parameter, and DisconnectInternal sets it back to -1.
        /// </summary>
        private int m_connNr;
        /// <summary>
        /// Set by ResetConnection and checked by the reconnect loop after its current attempt
        /// finishes.
        /// </summary>
        private bool m_resetRequested;
        private int m_ReconnectTimeout;
        private bool m_AutoReconnect;
        private bool m_AutoDisconnect;
        private bool m_bisConnected;
        /// <summary>
        /// Both notification structures come from the host component and are registered with AGL4
        /// only after a successful PLC connect. ConnectionsProperty is also passed by reference to
        /// SetPending.
        /// </summary>
        private AGL4.Notification ConnectionsProperty;
        private AGL4.Notification m_NCKUse;
        /// <summary>
        /// A value of -1 means retry without limit; any value of 0 or more is the number of
        /// attempts allowed before the loop aborts.
        /// </summary>
        private int m_ReconnectRetries;

        public override State SuccessfullConnectstate
        {
            get { return this.m_successfullySstate; }
            set { this.m_successfullySstate = value; }
        }

        public override State GetInitState()
        {
            return this.m_failedtate;
        }

        public override void SetInitState(State value)
        {
            m_failedtate = value;
        }

        public override State Connectionstate { get { return this.m_connectionState; } }

        public override void SetConnectionState(State value)
        {
            this.m_connectionState = value;
        }

        public override bool Connected { get { return m_bisConnected; } }

        /// <summary>
        /// Returns m_cancelpending, which is set for any background operation, so it is also true
        /// during a background connect or disconnect.
        /// </summary>
        public override bool IsReconnectPending()
        {
            return m_cancelpending;
        }

        public override int ConnNr
        {
            get { return m_connNr; }
        }

        public override void SetConnectionNumber(int value)
        {
            this.m_connNr = value;
        }

        /// <summary>
        /// These values are read from and written to GetParameters() on every access; this class
        /// keeps no copy of them.
        /// </summary>
        public override int DevNr
        {
            get { return GetParameters().GetDevnr(); }
            set { GetParameters().SetDevnr(value); }
        }

        public override int PlcNr
        {
            get { return GetParameters().GetPlcnr(); }
            set { GetParameters().SetPlcnr(value); }
        }
        public override int RackNr
        {
            get { return GetParameters().GetRacknr(); }
            set { GetParameters().SetRacknr(value); }
        }
        public override int SlotNr
        {
            get { return GetParameters().GetSlotnr(); }
            set { GetParameters().SetSlotnr(value); }
        }
        /// <summary>
        /// The sign chooses the mode: a positive value runs Connect and Disconnect synchronously,
        /// while zero or a negative value runs them in the background. The absolute value, with 0
        /// raised to 1, is the timeout passed to AGL4.
        /// </summary>
        public override int Timeout
        {
            get { return GetParameters().GetTimeout(); }
            set { GetParameters().SetTimeout(value); }
        }

        /// <summary>
        /// Passed to Thread.Sleep before every reconnect attempt, so it is in milliseconds; the
        /// default is 2000.
        /// </summary>
        public override int ReconnectTimeout
        {
            get { return m_ReconnectTimeout; }
            set { m_ReconnectTimeout = value; }
        }

        public override int ReconnectRetries
        {
            get { return m_ReconnectRetries; }
            set { m_ReconnectRetries = value; }
        }

        public override bool AutoDisconnect
        {
            get { return m_AutoDisconnect; }
            set { m_AutoDisconnect = value; }
        }

        public override bool AutoReconnect
        {
            get { return m_AutoReconnect; }
            set { m_AutoReconnect = value; }
        }


        /// <summary>
        /// The signature shared by the connect, disconnect and reconnect workers. BeginInvoke on it
        /// runs the worker on another thread.
        /// </summary>
        private delegate void AsyncOperationDelegate(AsyncOperation asyncOperation);

        public AgLinkConnection(ComponentInitializer aGLink)
        {
            m_connNr = -1;
            m_ReconnectTimeout = 2000;
            m_ReconnectRetries = -1;
            this.m_aGLink = aGLink;
            ConnectionsProperty = aGLink.CreatePLCNotification();
            m_NCKUse = aGLink.CreateNCKNotification();
            m_AutoDisconnect = false;
            m_AutoReconnect = false;
            this.m_connectFailedCallback =
                new SendOrPostCallback(this.OnConnectFailed);
            this.m_connectCompletedCallback =
                new SendOrPostCallback(this.OnConnectCompleted);
            this.m_disconnectCompletedCallback =
                new SendOrPostCallback(this.OnDisconnectCompleted);
            this.m_reconnectAbortedCallback =
                new SendOrPostCallback(this.OnReconnectAborted);
            m_successfullySstate = State.eConnected;
            m_failedtate = State.eNotInit;
        }

        /// <summary>
        /// A synchronous failure does not tear down the stages already reached. The next call to
        /// ConnectInternal resumes from m_connectionState.
        /// </summary>
        public override bool Connect()
        {
            ConnectionOperation ret;
            m_disconnectRequested = false;
            // For example, a Timeout of 0 or of -500 takes the background path; the result then
            // arrives later through the Connected or ConnectionError event.
            if (Timeout <= 0)
            {
                return BeginInvokeConnect();
            }
            ret = ConnectInternal();
            if (ret.Succeeded())
            {
                SetPending(new ConnectionEventArgs(ret), ref ConnectionsProperty);
            }
            else
            {
                RaiseConnectionError(new ConnectionEventArgs(ret));
            }
            return ret.Succeeded();
        }
        /// <summary>Disconnects an existing connection.</summary>
        public override bool Disconnect()
        {
            bool flag;
            if (this.IsDisposed)
            {
                return true;
            }
            if (this.m_aGLink == null)
            {
                return true;
            }
            this.m_aGLink.Connected = false;
            this.m_disconnectRequested = true;
            flag = false;
            if (this.Timeout > 0)
            {
                // DisconnectInternal(true) raises the error and disconnected events itself on this
                // thread, and the pending state is cleared afterwards.
                flag = this.DisconnectInternal(true).Succeeded();
                this.ClearPending();
            }
            else
            {
                flag = this.BeginInvokeDisconnect();
            }
            return flag;
        }

        /// <summary>
        /// Acts only while a background operation is pending. Clearing m_cancelpending ends the
        /// reconnect loop at its next check, and m_resetRequested makes it tear down and report the
        /// abort after the attempt that is running.
        /// </summary>
        public override void ResetConnection()
        {
            if (!this.m_cancelpending)
            {
                return;
            }
            this.m_disconnectRequested = true;
            this.m_resetRequested = true;
            this.m_cancelpending = false;
            this.m_aGLink.Connected = false;
        }

        /// <summary>
        /// A state change from elsewhere is ignored unless AutoDisconnect is on and its device and
        /// PLC numbers match this connection's. Otherwise the method returns that operation's
        /// success. On a match, it drops pending state, optionally reports the error, adopts the
        /// new failed state, tears down without events and adopts the new success state. The return
        /// value then reflects this connection's own teardown.
        /// </summary>
        public override bool HandleStateChange(StateChange stateChange)
        {
            ConnectionParams cn;
            ConnectionOperation ret;

            cn = stateChange.GetParameters();
            ret = stateChange.GetOperation();
            if (!m_AutoDisconnect)
            {
                return ret.Succeeded();
            }
            if (cn.GetDevnr() != DevNr)
            {
                return ret.Succeeded();
            }
            if (PlcNr != cn.GetPlcnr())
            {
                return ret.Succeeded();
            }
            m_aGLink.Connected = false;
            ClearPending();
            if (stateChange.ShouldNotify())
            {
                RaiseConnectionError(new ConnectionEventArgs(ret));
            }
            // The failed state is replaced before DisconnectInternal runs, so
            // UpdateDisconnectedFlag compares against the new value during this teardown.
            m_failedtate = stateChange.GetFailedState();
            if (cn.GetDevnr() != DevNr)
            {
                return ret.Succeeded();
            }
            if (PlcNr != cn.GetPlcnr())
            {
                return ret.Succeeded();
            }
            ret = DisconnectInternal(false);
            // The new success state takes effect at the next ConnectInternal, where it decides
            // which stage counts as connected.
            m_successfullySstate = stateChange.GetSuccessState();
            return ret.Succeeded();
        }

        /// <summary>
        /// Returns true in every case. A reconnect worker starts only if nothing is pending,
        /// AutoReconnect is on and no disconnect was requested.
        /// </summary>
        public override bool BeginReconnect()
        {
            if (m_cancelpending)
                return true;
            if (!m_AutoReconnect)
                return true;
            if (m_disconnectRequested)
                return true;

            this.m_cancelpending = true;
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(null);
            AsyncOperationDelegate reconnectDelegate =
                new AsyncOperationDelegate(ReconnectWorker);
            reconnectDelegate.BeginInvoke(asyncOperation, null, null);
            return true;
        }

        /// <summary>
        /// Each stage runs only if m_connectionState is exactly the previous stage and
        /// m_bisConnected is still false. A failure records the AGL4 result and leaves the state at
        /// the last stage reached, so the later stages are skipped. For example, with the state at
        /// eDialedUp, only InitAdapter and the PLC connect are called. The timeout is the absolute
        /// value of Timeout, so -3000 becomes 3000 and 0 becomes 1.
        /// </summary>
        private ConnectionOperation ConnectInternal()
        {
            ConnectionOperation operation = new ConnectionOperation();
            int result;
            int timeout;
            if (Timeout >= 0)
            {
                timeout = Timeout;
            }
            else
            {
                timeout = Timeout * -1;
            }
            if (timeout == 0)
            {
                timeout = 1;
            }

            if (m_connectionState == State.eNotInit && !m_bisConnected)
            {
                result = AGL4.OpenDevice(DevNr);
                operation.SetFunction(FunctionType.OpenDevice);
                if (result == 0)
                {
                    m_aGLink.Connected = true;
                    m_connectionState = State.eDevOpened;
                }
                else
                {
                    operation.SetResult(result);
                    operation.SetSuccess(false);
                }
            }
            // Checked after each stage. If the success state is an intermediate stage, reaching it
            // sets m_bisConnected and the remaining stages are skipped.
            UpdateConnectedFlag();

            if (m_connectionState == State.eDevOpened && !m_bisConnected)
            {
                result = AGL4.DialUp(DevNr, timeout);
                operation.SetFunction(FunctionType.DialUp);
                if (result == 0)
                {
                    m_connectionState = State.eDialedUp;
                }
                else
                {
                    operation.SetResult(result);
                    operation.SetSuccess(false);
                }
            }
            UpdateConnectedFlag();

            if (m_connectionState == State.eDialedUp && !m_bisConnected)
            {
                result = AGL4.InitAdapter(DevNr, timeout);
                operation.SetFunction(FunctionType.InitAdapter);
                if (result == 0)
                {
                    m_connectionState = State.eInitAdapter;
                }
                else
                {
                    operation.SetResult(result);
                    operation.SetSuccess(false);
                }
            }
            UpdateConnectedFlag();

            if (m_connectionState == State.eInitAdapter && !m_bisConnected)
            {
                // When rack and slot are both 0, PLCConnect is used without them; any other
                // combination goes through PLCConnectEx.
                if (RackNr == 0 && SlotNr == 0)
                {
                    result = AGL4.PLCConnect(DevNr, PlcNr, out m_connNr, timeout);
                    operation.SetFunction(FunctionType.PLCConnect);
                }
                else
                {
                    result = AGL4.PLCConnectEx(DevNr, PlcNr, RackNr, SlotNr, out m_connNr, timeout);
                    operation.SetFunction(FunctionType.PLCConnectEx);
                }
                if (result == 0)
                {
                    m_connectionState = State.eConnected;
                    // Notifications are registered only once the PLC connection exists, using the
                    // connection number just returned.
                    AGL4.SetPLCNotification(m_connNr, ref ConnectionsProperty);
                    AGL4.SetNCKNotification(m_connNr, ref m_NCKUse);
                }
                else
                {
                    operation.SetResult(result);
                    operation.SetSuccess(false);
                }
            }
            UpdateConnectedFlag();

            return operation;
        }

        /// <summary>
        /// AsyncOperationManager.CreateOperation captures the current SynchronizationContext, so
        /// ConnectWorker's results are delivered back on the calling thread's context.
        /// </summary>
        internal bool BeginInvokeConnect()
        {
            if (this.m_cancelpending)
            {
                return true;
            }
            this.m_cancelpending = true;
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(null);
            AsyncOperationDelegate connectDelegate =
                new AsyncOperationDelegate(ConnectWorker);
            connectDelegate.BeginInvoke(asyncOperation, null, null);
            return true;
        }

        /// <summary>
        /// Walks down from the current stage to eNotInit. Each stage steps down even when its AGL4
        /// call fails, so teardown completes from any stage. Only the first failure is recorded,
        /// because of the operation.Succeeded() guard. For example, if PLCDisconnect and
        /// ExitAdapter both fail, the result reports PLCDisconnect.
        /// </summary>
        private ConnectionOperation DisconnectInternal(bool raiseEvents)
        {
            ConnectionOperation operation = new ConnectionOperation();
            int result;
            int timeout = Math.Abs(Timeout);
            if (timeout == 0)
            {
                timeout = 1;
            }

            if (this.m_connectionState == State.eConnected)
            {
                result = AGL4.PLCDisconnect(m_connNr, timeout);
                if (result != 0 && operation.Succeeded())
                {
                    operation.SetResult(result);
                    operation.SetFunction(FunctionType.PLCDisconnect);
                    operation.SetSuccess(false);
                }
                this.m_connectionState = State.eInitAdapter;
            }
            this.UpdateDisconnectedFlag();

            if (this.m_connectionState == State.eInitAdapter)
            {
                result = AGL4.ExitAdapter(DevNr, timeout);
                if (result != 0 && operation.Succeeded())
                {
                    operation.SetResult(result);
                    operation.SetFunction(FunctionType.ExitAdapter);
                    operation.SetSuccess(false);
                }
                this.m_connectionState = State.eDialedUp;
            }
            this.UpdateDisconnectedFlag();

            if (this.m_connectionState == State.eDialedUp)
            {
                result = AGL4.HangUp(DevNr, timeout);
                if (result != 0 && operation.Succeeded())
                {
                    operation.SetResult(result);
                    operation.SetFunction(FunctionType.HangUp);
                    operation.SetSuccess(false);
                }
                this.m_connectionState = State.eDevOpened;
            }
            this.UpdateDisconnectedFlag();

            if (this.m_connectionState == State.eDevOpened)
            {
                result = AGL4.CloseDevice(DevNr);
                if (result != 0 && operation.Succeeded())
                {
                    operation.SetResult(result);
                    operation.SetFunction(FunctionType.CloseDevice);
                    operation.SetSuccess(false);
                }
                this.m_connectionState = State.eNotInit;
            }

            // With raiseEvents set, ConnectionError is raised before Disconnected. Callers that
            // pass false raise these events themselves or skip them.
            if (!operation.Succeeded() && raiseEvents)
            {
                RaiseConnectionError(new ConnectionEventArgs(operation));
            }
            if (raiseEvents)
            {
                RaiseDisconnected(new ConnectionEventArgs(operation));
            }
            // Whatever the outcome, the connection number and the connected flag are reset. This
            // covers the final step, after which UpdateDisconnectedFlag is not called.
            this.m_connNr = -1;
            this.m_bisConnected = false;
            return operation;
        }

        private bool BeginInvokeDisconnect()
        {
            if (this.m_cancelpending)
            {
                return true;
            }
            this.m_cancelpending = true;
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(null);
            AsyncOperationDelegate disconnectDelegate =
                new AsyncOperationDelegate(DisconnectWorker);
            disconnectDelegate.BeginInvoke(asyncOperation, null, null);
            return true;
        }

        /// <summary>
        /// Only ever sets the flag. It is cleared by UpdateDisconnectedFlag or at the end of
        /// DisconnectInternal.
        /// </summary>
        private void UpdateConnectedFlag()
        {
            if (this.m_connectionState == this.m_successfullySstate)
            {
                this.m_bisConnected = true;
            }
        }

        private void UpdateDisconnectedFlag()
        {
            if (this.m_connectionState == this.m_failedtate)
            {
                this.m_bisConnected = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread and clears m_cancelpending before posting, so a handler can
        /// start another operation. Success ends the AsyncOperation with PostOperationCompleted.
        /// Failure uses Post, and OnConnectFailed then tears down the stages that were reached.
        /// </summary>
        private void ConnectWorker(
          AsyncOperation value)
        {
            ConnectionOperation result;
            result = this.ConnectInternal();
            this.m_cancelpending = false;
            if (result.Succeeded())
            {
                value.PostOperationCompleted(this.m_connectCompletedCallback,
                    new StateChange(
                    GetParameters(), result, State.eConnected, State.eConnected));
            }
            else
            {
                value.Post(
                  this.m_connectFailedCallback, new StateChange(
                      GetParameters(), result, State.eNotInit,
                      State.eConnected));
            }
        }

        /// <summary>
        /// Tears down without events on the worker thread. OnDisconnectCompleted raises them on the
        /// captured context.
        /// </summary>
        private void DisconnectWorker(
          AsyncOperation value)
        {
            ConnectionOperation result;
            result = this.DisconnectInternal(false);
            this.m_cancelpending = false;
            value.PostOperationCompleted(
              this.m_disconnectCompletedCallback, new StateChange(GetParameters(), result,
                  State.eConnected, State.eConnected));
        }

        /// <summary>
        /// Exits at once when AutoReconnect is off or the state is already eConnected. For example,
        /// with ReconnectRetries set to 3, attempts run at retry 0, 1 and 2. At retry 3 the limit
        /// is met, so the loop waits one second and posts the abort.
        /// </summary>
        private void ReconnectWorker(
          AsyncOperation value)
        {
            ConnectionOperation result = new ConnectionOperation();
            int retry = 0;

            if (!this.m_AutoReconnect || this.m_connectionState == State.eConnected)
            {
                this.m_cancelpending = false;
                value.OperationCompleted();
                return;
            }

            while (this.m_cancelpending)
            {
                if (this.m_ReconnectRetries >= 0 && retry >= this.m_ReconnectRetries)
                {
                    // Reached only if the retry count has passed the limit, which happens when
                    // ReconnectRetries is lowered while the loop runs. The method then returns
                    // without posting.
                    if (retry != this.m_ReconnectRetries)
                    {
                        return;
                    }
                    Thread.Sleep(1000);
                    this.m_cancelpending = false;
                    // The message carries the number of attempts made.
                    result.SetMessage("Reconnect nach "
                        + retry
                        + " Versuchen automatisch abgebrochen");
                    value.PostOperationCompleted(this.m_reconnectAbortedCallback,
                        new StateChange(
                        GetParameters(), result, State.eNotInit, State.eNotInit));
                    return;
                }

                // The wait comes before each attempt, including the first, so the first try
                // happens ReconnectTimeout after the loop starts.
                Thread.Sleep(this.m_ReconnectTimeout);
                result = this.ConnectInternal();
                // The reset is checked after the attempt, so a connection just made is torn down
                // again before the abort is reported.
                if (this.m_resetRequested)
                {
                    this.m_cancelpending = false;
                    this.m_aGLink.Connected = false;
                    this.DisconnectInternal(false);
                    this.m_resetRequested = false;
                    result.SetMessage("Reconnect durch Benutzer nach "
                        + retry
                        + " von "
                        + (this.m_ReconnectRetries == -1 ? "unendlich" : this.m_ReconnectRetries.ToString())
                        + " Versuchen abgebrochen");
                    // The loop keeps going after this post, and AsyncOperation throws
                    // InvalidOperationException when it is used after completion. That exception
                    // is swallowed here.
                    try
                    {
                        value.PostOperationCompleted(this.m_reconnectAbortedCallback,
                            new StateChange(
                            GetParameters(), result, State.eNotInit, State.eNotInit));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                else if (result.Succeeded())
                {
                    this.m_cancelpending = false;
                    this.m_aGLink.Connected = true;
                    value.PostOperationCompleted(this.m_connectCompletedCallback,
                        new StateChange(
                        GetParameters(), result, State.eConnected, State.eConnected));
                }
                else
                {
                    // A failed attempt uses Post and not PostOperationCompleted, so the
                    // AsyncOperation stays usable for the next attempt.
                    // Stages reached by this attempt are torn down here on the worker thread, so
                    // the next attempt does not overlap with the teardown.
                    this.m_aGLink.Connected = false;
                    this.DisconnectInternal(false);
                    value.Post(new SendOrPostCallback(this.OnReconnectAttemptFailed),
                        new StateChange(
                        GetParameters(), result, State.eNotInit, State.eConnected));
                }
                // Counts every attempt, whether it failed or was reset.
                retry++;
            }
        }

        /// <summary>
        /// Runs on the captured context. It tears down the stages a failed background connect
        /// reached, with events only if the state change asks for notification, and then raises
        /// ConnectionError.
        /// </summary>
        private void OnConnectFailed(
          object state)
        {
            StateChange stateChange;

            stateChange = (StateChange)state;
            this.DisconnectInternal(stateChange.ShouldNotify());
            this.RaiseConnectionError(
              new ConnectionEventArgs(
                  stateChange.GetOperation()));
        }

        /// <summary>
        /// Only reports the error. The worker has already torn down the attempt's stages before
        /// posting.
        /// </summary>
        private void OnReconnectAttemptFailed(
          object state)
        {
            StateChange stateChange = (StateChange)state;
            this.RaiseConnectionError(
              new ConnectionEventArgs(stateChange.GetOperation()));
        }

        /// <summary>
        /// Raised on the captured context after a background or reconnect connect succeeds.
        /// </summary>
        private void OnConnectCompleted(
          object state)
        {
            StateChange stateChange;

            stateChange = (StateChange)state;
            this.RaiseConnected(
              new ConnectionEventArgs(stateChange.GetOperation()));
        }

        /// <summary>
        /// A failed teardown raises ConnectionError first, and Disconnected is raised in every
        /// case.
        /// </summary>
        private void OnDisconnectCompleted(
          object state)
        {
            StateChange stateChange;

            stateChange = (StateChange)state;
            if (!stateChange.GetOperation().Succeeded())
            {
                this.RaiseConnectionError(
                  new ConnectionEventArgs(stateChange.GetOperation()));
            }
            this.RaiseDisconnected(
              new ConnectionEventArgs(stateChange.GetOperation()));
        }

        /// <summary>
        /// Setting m_disconnectRequested keeps BeginReconnect from starting again until Connect
        /// clears it.
        /// </summary>
        private void OnReconnectAborted(
          object state)
        {
            StateChange stateChange;

            this.m_disconnectRequested = true;
            stateChange = (StateChange)state;
            this.RaiseReconnectAborted(
              new ConnectionEventArgs(stateChange.GetOperation()));
        }

        /// <summary>
        /// Clears the host's Connected flag and drops the host reference without calling AGL4. A
        /// later Disconnect sees IsDisposed or the null host and returns true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                this.m_aGLink.Connected = false;
                this.m_aGLink = null;
            }
            base.Dispose(disposing);
        }
    }
}
