/*
 * Manages one connection to a PLC through the AGL4 calls: opening the device, dialing up,
 * initializing the adapter and connecting, then tearing these down in reverse order. A positive
 * Timeout makes Connect and Disconnect run the chain on the calling thread and raise events
 * directly. Otherwise the same chain runs on a BeginInvoke thread, and results are posted through
 * an AsyncOperation to the caller-side callbacks, which raise the events. _Connectionstate records
 * how far the chain got, and _Connected changes only when that state meets the configured success
 * state. A reconnect loop retries the connect chain until it succeeds, runs out of retries or sees
 * the flags set by StopReconnection, Disconnect or Dispose.
 */
using System;
using System.ComponentModel;
using System.Threading;


namespace Melrelio.AGLink
{
    ///<summary>
    /// Implementierung einer Verbindung zu einer S7
    ///</summary>
    internal class Connection : ManageableConnection
    {

        ///<summary>
        /// Connect- und DisconnectCallbacks
        ///</summary>
        private SendOrPostCallback _AsyncConnectionErrorHandler;
        private SendOrPostCallback _AsyncConnectedHandler;
        private SendOrPostCallback _AsyncDisconnectedHandler;
        /// <summary>
        /// Posted by Reconnect when the loop is cancelled or runs out of retries. Its caller sets
        /// _DisconnectCalled, so StartReconnect then does nothing until Connect clears the flag.
        /// </summary>
        private SendOrPostCallback _AsyncConnectAbortedHandler;


        ///<summary>
        /// AGLink4 Objekt
        ///</summary>
        private IDataReceiver _AGL_DataReceiver;

        ///<summary>
        /// bei Disconnect durch den User auf true setzen
        ///</summary>
        private bool _DisconnectCalled = false;

        ///<summary>
        /// aktuelles Connectionstate
        ///</summary>
        private State _Connectionstate;

        ///<summary>
        /// Start- und Endstate welche die erfolgsmeldung von Verbindungsaufbau und Abbau ermöglichen.
        /// Werden benutzt um die Fehlererkennung wärend der Aufbau und Abbauphase besser zu erkennen.
        ///</summary>
        private State _SuccessfullConnectstate;
        /// <summary>
        /// The connect chain treats reaching this state as connected. It defaults to eConnected,
        /// and EmergencyDisconnect can replace it with the Reconnectoto value of the error details.
        /// </summary>
        public override State SuccessfullConnectstate { get { return _SuccessfullConnectstate; } set { _SuccessfullConnectstate = value; } }
        private State _SuccessfullDisconnectstate;
        /// <summary>
        /// Defaults to eNotInit. CheckDisconnectState clears _Connected when the teardown reaches
        /// this state, so an intermediate value marks the link down before the device is closed.
        /// </summary>
        public override State SuccessfullDisconnectstate { get { return _SuccessfullDisconnectstate; } set { _SuccessfullDisconnectstate = value; } }

        ///<summary>
        /// aktueller Verbindungszustand
        ///</summary>
        public override State Connectionstate { get { return _Connectionstate; } set { _Connectionstate = value; } }

        ///<summary>
        /// Verbindung aktuell: true/false
        ///</summary>
        private bool _Connected = false;
        /// <summary>
        /// Set only by CheckConnectState, and cleared by CheckDisconnectState or at the end of
        /// DisconnectSynchron.
        /// </summary>
        public override bool Connected { get { return _Connected; } }

        ///<summary>
        /// ist eine Verbindung in Aufbau bzw. Abbau
        ///</summary>
        private bool _IsBusy = false;
        /// <summary>
        /// True while an asynchronous connect, disconnect or reconnect runs. It blocks a second one
        /// from starting, and the reconnect loop keeps going only while it stays true.
        /// </summary>
        public override bool IsBusy { get { return _IsBusy; } }

        ///<summary>
        /// Liest die Verbindungsnummer der Verbindung
        ///</summary>
        private int _ConnNr = -1;
        /// <summary>
        /// -1 means no PLC connection. PLCConnect or PLCConnectEx fill it through an out parameter,
        /// and DisconnectSynchron resets it to -1.
        /// </summary>
        public override int ConnNr { get { return _ConnNr; } set { _ConnNr = value; } }

        ///<summary>
        /// Die Device Nummer für einen Verbindungsaufbau
        ///</summary>
        public override int DevNr { get { return ConnectionInformation.DevNr; } set { ConnectionInformation.DevNr = value; } }

        ///<summary>
        /// Die PLC Nummer für einen Verbindungsaufbau
        ///</summary>
        public override int PlcNr { get { return ConnectionInformation.PlcNr; } set { ConnectionInformation.PlcNr = value; } }

        ///<summary>
        /// Die Racknummer (für PPI, MPI...)
        /// *Optionaler Wert
        ///</summary>
        public override int RackNr { get { return ConnectionInformation.RackNr; } set { ConnectionInformation.RackNr = value; } }

        ///<summary>
        /// Die Slotnummer (für PPI, MPI...)
        /// *Optionaler Wert
        ///</summary>
        public override int SlotNr { get { return ConnectionInformation.SlotNr; } set { ConnectionInformation.SlotNr = value; } }

        ///<summary>
        /// Timeout für den Verbindungsaufbau
        ///</summary>
        public override int Timeout { get { return ConnectionInformation.Timeout; } set { ConnectionInformation.Timeout = value; } }

        ///<summary>
        /// Timeoutzeit zwischen den einzelnen Retries in millisec.
        ///</summary>
        private int _ReconnectTimeout = 2000;
        /// <summary>
        /// Milliseconds the reconnect loop sleeps before every attempt, including the first one.
        /// </summary>
        public override int ReconnectTimeout { get { return _ReconnectTimeout; } set { _ReconnectTimeout = value; } }

        ///<summary>
        /// Anzahl der Reconnectversuche
        ///</summary>
        private int _ReconnectRetries = -1;
        /// <summary>
        /// Any negative value retries without limit. For example, 3 allows at most three attempts
        /// before the abort notice is posted.
        /// </summary>
        public override int ReconnectRetries { get { return _ReconnectRetries; } set { _ReconnectRetries = value; } }

        ///<summary>
        /// flag ob im Fehlerfall automatisch die Kommunikation geschlossen werden soll oder nicht.
        /// true = AutoDisconnect
        /// false = AutoDisconnect disabled 
        ///</summary>
        private bool _AutoDisconnect;
        /// <summary>
        /// Checked by EmergencyDisconnect. When false, an emergency only marks the receiver
        /// disconnected and leaves the AGL4 chain open.
        /// </summary>
        public override bool AutoDisconnect
        {
            get { return _AutoDisconnect; }
            set { _AutoDisconnect = value; }
        }

        ///<summary>
        /// flag ob im Fehlerfall automatisch die Kommunikation wieder aufgebaut werden soll.
        /// true = AutoReconnect
        /// false = AutoReconnect disabled 
        ///</summary>
        private bool _AutoReconnect;
        /// <summary>
        /// Required by StartReconnect to start the loop, and checked again by Reconnect before it
        /// retries.
        /// </summary>
        public override bool AutoReconnect
        {
            get { return _AutoReconnect; }
            set { _AutoReconnect = value; }
        }

        /// <summary>
        /// Set by StopReconnection and read by the reconnect loop after each attempt. The loop
        /// resets it once it has handled the cancel.
        /// </summary>
        private bool _CancelingRecon = false;

        /// <summary>
        /// Obtained from the receiver and registered with AGL4 for the connection number after a
        /// successful PLC connect. Passing them by ref hands AGL4 the fields themselves.
        /// </summary>
        private AGL4.NOTIFICATION _Notification;
        private AGL4.NOTIFICATION _NCKNotification;

        ///<summary>
        /// Konstruktor mit dem gewünschten ReceiverObjekt.
        ///</summary>
        ///<param name="datareceiver">Das gewünschte ReceiverObjekt welches die Nachrichten der S7 empfangen soll</param>
        public Connection(IDataReceiver datareceiver)
        {
            // datareceiver must not be null, because it is used on the next lines.
            _AGL_DataReceiver = datareceiver;
            _Notification = datareceiver.CreatePLCNotification();
            _NCKNotification = datareceiver.CreateNCKNotification();

            _AutoDisconnect = false;
            _AutoReconnect = false;

            _AsyncConnectionErrorHandler = new SendOrPostCallback(AsyncConnectionFailedCaller);
            _AsyncConnectedHandler = new SendOrPostCallback(AsyncConnectedCaller);
            _AsyncDisconnectedHandler = new SendOrPostCallback(AsyncDisconnectedCaller);
            _AsyncConnectAbortedHandler = new SendOrPostCallback(AsyncConnectAbortedCaller);

            // With these defaults the link counts as connected only after the full chain, and as
            // disconnected only once the device is closed again.
            _SuccessfullConnectstate = State.eConnected;
            _SuccessfullDisconnectstate = State.eNotInit;

        }

        ///<summary>
        ///Verbindung zur gewünschten PLC herstellen
        ///<returns>
        /// true = Verbindungsaufbau ausgelöst
        /// false = keiner Möglichkeit dazu
        ///</returns>
        ///</summary>
        public override bool Connect()
        {
            // Clearing the flag lets StartReconnect work again after a user disconnect, and lets
            // an async connect finish instead of tearing down what it built.
            _DisconnectCalled = false;

            // A positive Timeout selects the synchronous path, which raises its events before
            // returning. Zero or negative runs the chain in the background, and the return value
            // only says it was started.
            if (Timeout > 0)
            {
                ErrorDO errorobj = ConnectSynchron();
                if (errorobj.FunctionSucceeded)
                    FireConnectedEvent(new ConnectionEventArguments(errorobj), ref _Notification);
                else
                    FireConnErrorEvent(new ConnectionEventArguments(errorobj));

                return errorobj.FunctionSucceeded;
            }
            else
            {
                // Returns true even when another operation is busy and nothing new was started.
                return ConnectAsynchron();
            }
        }

        ///<summary>
        ///Verbindung mit der S7 beenden
        ///<returns>
        /// true = Verbindungsabbau erfolgreich
        /// false = keiner Möglichkeit dazu
        ///</returns>
        ///</summary>
        public override bool Disconnect()
        {
            // After disposal, or once the receiver is gone, reports success without touching AGL4.
            if (_Disposed || _AGL_DataReceiver == null)
                return true;
            else
            {
                _AGL_DataReceiver.Connected = false;
                // Set before the teardown so that a running async Connect or reconnect loop sees
                // it after its current attempt and unwinds its own connection.
                _DisconnectCalled = true;
                bool status = false;

                // DisconnectSynchron(true) raises the error and disconnected events, and the
                // jobs-invalidated event follows them.
                if (Timeout > 0)
                {
                    status = DisconnectSynchron(true).FunctionSucceeded;
                    FireJobsInvalidatedEvent();
                }
                else
                {
                    // If an async operation is already busy, nothing new is queued. The running
                    // Connect or reconnect loop notices _DisconnectCalled instead.
                    status = DisconnectAsynchron();
                }

                return status;
            }
        }

        ///<summary>
        ///eine laufende Reconnectbehandlung abbrechen
        ///</summary>
        public override void StopReconnection()
        {
            // Acts only while busy, and does no teardown itself. The loop tears down after its
            // current attempt, once it sees _CancelingRecon.
            if (_IsBusy)
            {
                _DisconnectCalled = true;
                _CancelingRecon = true;
                // Clearing _IsBusy fails the loop condition after the current pass and skips the
                // retries-exhausted notice.
                _IsBusy = false;
                _AGL_DataReceiver.Connected = false;
            }
        }

        ///<summary>
        ///Notfall Trennung der Verbindung wenn es einen Fehler gab
        ///</summary>
        public override bool EmergencyDisconnect(ConnectionErrorDO connerrordetails)
        {
            // Acts only with AutoDisconnect set and when the error carries this connection's DevNr
            // and PlcNr. Otherwise it returns the success flag of the incoming error unchanged.
            ConnectionInfoDO connectioninfo = connerrordetails.Connectioninformation;
            ErrorDO errordetails = connerrordetails.Errordetails;

            _AGL_DataReceiver.Connected = false;

            if (_AutoDisconnect && connectioninfo.DevNr == DevNr && PlcNr == connectioninfo.PlcNr)
            {
                FireJobsInvalidatedEvent();
                if (connerrordetails.FireConnectionErrorEvent)
                    FireConnErrorEvent(new ConnectionEventArguments(errordetails));

                // Disconnectto becomes the teardown target, so _Connected clears when the chain
                // reaches it. Reconnectoto then becomes the target for later connects.
                _SuccessfullDisconnectstate = connerrordetails.Disconnectto;

                
                if (connectioninfo.DevNr == DevNr && PlcNr == connectioninfo.PlcNr)
                {
                    // With false, no disconnected event is raised. The error event, if wanted, was
                    // already raised above with the incoming details, and the return value
                    // reflects this teardown.
                    errordetails = DisconnectSynchron(false);
                    _SuccessfullConnectstate = connerrordetails.Reconnectoto;
                }

            }
            return errordetails.FunctionSucceeded;
        }

        ///<summary>
        /// Startet eine neue Reconnectbehandlung
        ///<returns>
        /// immer true
        ///</returns>
        ///</summary>
        public override bool StartReconnect()
        {
            // Refused while another async operation runs, when AutoReconnect is off, or after a
            // user disconnect. It returns true in every case.
            if (!_IsBusy && _AutoReconnect && !_DisconnectCalled)
            {
                _IsBusy = true;
                _CancelingRecon = false;
                // CreateOperation captures the current SynchronizationContext, so the loop's posts
                // run on the starter's context, such as a UI thread.
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                InternalCallHandler caller = new InternalCallHandler(Reconnect);
                caller.BeginInvoke(async, null, null);
            }
            return true;
        }

        #region private

        ///<summary>
        /// Verbindung zur gewünschten PLC herstellen (synchroner Verbindungsaufbau)
        ///</summary>
        private ErrorDO ConnectSynchron()
        {
            ErrorDO errordetails = new ErrorDO();
            int dwError;
            // Uses the absolute value of Timeout and turns 0 into 1. For example, -5000 gives 5000
            // and 0 gives 1.
            int timeout = Timeout < 0 ? Timeout * (-1) : Timeout;
            timeout = timeout == 0 ? 1 : timeout;

            // Each step runs only if state sits at its predecessor and _Connected is false, so a
            // later call resumes where an earlier one stopped. A failing step leaves state
            // unchanged, which skips every later step and keeps that step's error.
            if (_Connectionstate == State.eNotInit && !_Connected)
            {
                dwError = AGL4.OpenDevice(DevNr);
                errordetails.Functiontype = FunctionType.OpenDevice;
                if (dwError == 0)
                {
                    _AGL_DataReceiver.Connected = true;
                    _Connectionstate = State.eDevOpened;
                }
                else
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.FunctionSucceeded = false;
                }
            }

            // Checked after each step so that an intermediate success state sets _Connected, which
            // makes !_Connected skip the remaining steps.
            this.CheckConnectState();

            if (_Connectionstate == State.eDevOpened && !_Connected)
            {
                dwError = AGL4.DialUp(DevNr, timeout);
                errordetails.Functiontype = FunctionType.DialUp;
                if (dwError == 0)
                    _Connectionstate = State.eDialedUp;
                else
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.FunctionSucceeded = false;
                }
            }

            this.CheckConnectState();

            if (_Connectionstate == State.eDialedUp && !_Connected)
            {
                dwError = AGL4.InitAdapter(DevNr, timeout);
                errordetails.Functiontype = FunctionType.InitAdapter;
                if (dwError == 0)
                    _Connectionstate = State.eInitAdapter;
                else
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.FunctionSucceeded = false;
                }
            }

            this.CheckConnectState();

            if (_Connectionstate == State.eInitAdapter && !_Connected)
            {
                // When rack and slot are both zero, PLCConnect is used without them. Any nonzero
                // value selects PLCConnectEx.
                if (RackNr != 0 || SlotNr != 0)
                {
                    dwError = AGL4.PLCConnectEx(DevNr, PlcNr, RackNr, SlotNr, out _ConnNr, timeout);
                    errordetails.Functiontype = FunctionType.PLCConnectEx;
                }
                else
                {
                    dwError = AGL4.PLCConnect(DevNr, PlcNr, out _ConnNr, timeout);
                    errordetails.Functiontype = FunctionType.PLCConnect;
                }

                if (dwError == 0)
                {
                    _Connectionstate = State.eConnected;
                    // Notifications are registered only after a successful connect, with the new
                    // _ConnNr.
                    AGL4.SetConnNotification(_ConnNr, ref _Notification);
                    AGL4.SetConnProgressNotification(_ConnNr, ref _NCKNotification);
                }
                else
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.FunctionSucceeded = false;
                }
            }
            this.CheckConnectState();

            return errordetails;
        }

        ///<summary>
        /// Verbindung zur gewünschten PLC herstellen (asynchroner Verbindungsaufbau)
        ///<returns>
        /// true = Verbindungsaufbau ausgelöst
        /// false = keiner Möglichkeit dazu
        ///</returns>
        ///</summary>
        internal bool ConnectAsynchron()
        {
            // Returns true even when busy and nothing was queued.
            if (!_IsBusy)
            {
                _IsBusy = true;
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                // Binds the private Connect(AsyncOperation) overload, not the public Connect.
                InternalCallHandler caller = new InternalCallHandler(Connect);
                caller.BeginInvoke(async, null, null);
            }
            return true;
        }

        ///<summary>
        /// Verbindung mit der S7 beenden
        ///<returns>
        /// true = Verbindungsabbau erfolgreich
        /// false = keiner Möglichkeit dazu
        ///</returns>
        ///</summary>
        private ErrorDO DisconnectSynchron(bool fireEvent)
        {
            ErrorDO errordetails = new ErrorDO();
            int dwError;
            // Same normalization as in ConnectSynchron: absolute value, with 0 becoming 1.
            int timeout = Math.Abs(Timeout);
            timeout = timeout == 0 ? 1 : timeout;

            // Teardown walks down from the current state. Each step runs and lowers the state
            // whatever the earlier steps returned, so any state in the chain ends at eNotInit.
            // Once an error is recorded, later failures do not overwrite it.
            if (_Connectionstate == State.eConnected)
            {
                dwError = AGL4.PLCDisconnect(_ConnNr, timeout);
                if (dwError != 0 && errordetails.FunctionSucceeded)
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.Functiontype = FunctionType.PLCDisconnect;
                    errordetails.FunctionSucceeded = false;
                }
                _Connectionstate = State.eInitAdapter;
            }

            // Unlike connecting, reaching the disconnect target only clears _Connected and does
            // not stop the remaining steps.
            this.CheckDisconnectState();

            if (_Connectionstate == State.eInitAdapter)
            {
                dwError = AGL4.ExitAdapter(DevNr, timeout);
                if (dwError != 0 && errordetails.FunctionSucceeded)
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.Functiontype = FunctionType.ExitAdapter;
                    errordetails.FunctionSucceeded = false;
                }
                _Connectionstate = State.eDialedUp;
            }

            this.CheckDisconnectState();

            if (_Connectionstate == State.eDialedUp)
            {
                dwError = AGL4.HangUp(DevNr, timeout);
                if (dwError != 0 && errordetails.FunctionSucceeded)
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.Functiontype = FunctionType.HangUp;
                    errordetails.FunctionSucceeded = false;
                }
                _Connectionstate = State.eDevOpened;
            }

            this.CheckDisconnectState();

            if (_Connectionstate == State.eDevOpened)
            {
                dwError = AGL4.CloseDevice(DevNr);
                if (dwError != 0 && errordetails.FunctionSucceeded)
                {
                    errordetails.ErrorNumber = dwError;
                    errordetails.Functiontype = FunctionType.CloseDevice;
                    errordetails.FunctionSucceeded = false;
                }
                _Connectionstate = State.eNotInit;
            }

            // With fireEvent, the error event comes before the disconnected event.
            if (!errordetails.FunctionSucceeded)
                if (fireEvent)
                    FireConnErrorEvent(new ConnectionEventArguments(errordetails));


            if (fireEvent)
                FireDisconnectedEvent(new ConnectionEventArguments(errordetails));

            // Reset regardless of the result or of the state the teardown started from.
            _ConnNr = -1;
            _Connected = false;
            return errordetails;
        }

        ///<summary>
        /// Verbindung mit der S7 beenden (aynchron)
        ///<returns>
        /// true = Verbindungsabbau erfolgreich
        /// false = keiner Möglichkeit dazu
        ///</returns>
        ///</summary>
        private bool DisconnectAsynchron()
        {
            // Returns true even when busy and nothing was queued.
            if (!_IsBusy)
            {
                _IsBusy = true;
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                // Binds the private Disconnect(AsyncOperation) overload.
                InternalCallHandler caller = new InternalCallHandler(Disconnect);
                caller.BeginInvoke(async, null, null);
            }
                return true;
        }


        #endregion

        #region Helpers

        private void CheckConnectState()
        {
            // Compared with the configurable target, not with a fixed state.
            if (_Connectionstate == _SuccessfullConnectstate)
                _Connected = true;
        }

        private void CheckDisconnectState()
        {
            if (_Connectionstate == _SuccessfullDisconnectstate)
                _Connected = false;
        }
        #endregion

        #region Async Methodes

        // Delegate to our callback function
        private delegate void InternalCallHandler(AsyncOperation asyncOperation);

        /// <summary>
        /// Runs on a background thread. If Disconnect was called meanwhile, the new connection is
        /// torn down and reported as disconnected instead of connected.
        /// </summary>
        private void Connect(AsyncOperation async)
        {

            ErrorDO errordetails = ConnectSynchron();
            if (_DisconnectCalled)
            {
                errordetails = DisconnectSynchron(false);
                _IsBusy = false;
                async.PostOperationCompleted(_AsyncDisconnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
                return;
            }

            // Cleared before posting, so the handlers can start a new operation.
            _IsBusy = false;


            // Success completes the operation. Failure uses Post, which leaves it open, and its
            // caller resets the chain on the context thread.
            if (errordetails.FunctionSucceeded)
                async.PostOperationCompleted(_AsyncConnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
            else
                async.Post(_AsyncConnectionErrorHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eConnected));
        }

        private void Disconnect(AsyncOperation async)
        {
            // Runs on a background thread, and _IsBusy is cleared before the result is posted.
            ErrorDO errordetails = DisconnectSynchron(false);

            _IsBusy = false;

            async.PostOperationCompleted(_AsyncDisconnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
        }

        private void Reconnect(AsyncOperation async)
        {
            ErrorDO errordetails = new ErrorDO();

            int i = 0;

            // If AutoReconnect was switched off or the link is already connected, the operation
            // just completes and no event is raised.
            if (_AutoReconnect && _Connectionstate != State.eConnected)
            {
                // Only success, a cancel or StopReconnection clear _IsBusy. A failure leaves it
                // set, so the loop tries again until the limit.
                while (_IsBusy && (_ReconnectRetries < 0 || i < _ReconnectRetries))
                {
                    System.Threading.Thread.Sleep(_ReconnectTimeout);

                    errordetails = ConnectSynchron();

                    // Checked only after an attempt, so a cancel during the sleep still costs one
                    // attempt, which is then torn down.
                    if (_CancelingRecon || _DisconnectCalled)
                    {
                        _IsBusy = false;
                        _AGL_DataReceiver.Connected = false;
                        DisconnectSynchron(false);
                        _CancelingRecon = false;
                        // For example, a cancel on the second pass with retries -1 reports 1 of
                        // unlimited attempts. Only exactly -1 is spelled out, and other negative
                        // limits print their number.
                        errordetails.ErrorMessage = "Reconnect durch Benutzer nach " + i + " von " + ((_ReconnectRetries == -1) ? "unendlich" : _ReconnectRetries.ToString()) + " Versuchen abgebrochen";
                        // AsyncOperation throws InvalidOperationException when used after
                        // completion. It is swallowed so the cancel path ends quietly.
                        try
                        {
                            async.PostOperationCompleted(_AsyncConnectAbortedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eNotInit));
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                    else if (!errordetails.FunctionSucceeded)
                    {
                        // Post keeps the operation open for further attempts. The failure caller
                        // runs DisconnectSynchron, so the next attempt starts the chain from
                        // eNotInit.
                        _AGL_DataReceiver.Connected = false;
                        async.Post(_AsyncConnectionErrorHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eConnected));
                    }
                    else
                    {
                        _IsBusy = false;
                        _AGL_DataReceiver.Connected = true;
                        async.PostOperationCompleted(_AsyncConnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
                    }

                    i += 1;
                }
                // For example, with retries 3, three failures leave i at 3 with _IsBusy still set,
                // so the abort notice is posted. A negative limit never reaches this branch.
                if (_IsBusy && i == _ReconnectRetries)
                {
                    System.Threading.Thread.Sleep(1000);
                    _IsBusy = false;
                    errordetails.ErrorMessage = "Reconnect nach " + i + " Versuchen automatisch abgebrochen";
                    async.PostOperationCompleted(_AsyncConnectAbortedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eNotInit));
                }
            }
            else
            {
                // Completes the operation so the AsyncOperation is released even though no event
                // is raised.
                _IsBusy = false;
                async.OperationCompleted();
            }

        }
        #endregion


        #region Callers auf dem UI inside thread
        /// <summary>
        /// Runs on the captured context. The teardown raises its own events only if
        /// FireConnectionErrorEvent is set, and the original error event is raised in every case.
        /// </summary>
        private void AsyncConnectionFailedCaller(object state)
        {
            ConnectionErrorDO error_connection = (ConnectionErrorDO)state;

            this.DisconnectSynchron(error_connection.FireConnectionErrorEvent);

            FireConnErrorEvent(new ConnectionEventArguments(error_connection.Errordetails));

        }

        /// <summary>
        /// Unlike the synchronous path, no notification structure is passed with this connected
        /// event.
        /// </summary>
        private void AsyncConnectedCaller(object state)
        {
            ConnectionErrorDO error_connection = (ConnectionErrorDO)state;

            FireConnectedEvent(new ConnectionEventArguments(error_connection.Errordetails));

        }

        private void AsyncDisconnectedCaller(object state)
        {
            ConnectionErrorDO error_connection = (ConnectionErrorDO)state;

            // As in the synchronous path, an error event precedes the disconnected event.
            if (!error_connection.Errordetails.FunctionSucceeded)
                FireConnErrorEvent(new ConnectionEventArguments(error_connection.Errordetails));

            FireDisconnectedEvent(new ConnectionEventArguments(error_connection.Errordetails));

        }

        private void AsyncConnectAbortedCaller(object state)
        {
            // Makes StartReconnect refuse new loops until Connect is called again.
            _DisconnectCalled = true;
            ConnectionErrorDO error_connection = (ConnectionErrorDO)state;
            FireConnectAbortedEvent(new ConnectionEventArguments(error_connection.Errordetails));

        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Tears down without events, then drops the receiver, so a later Disconnect returns true
        /// at once. The _Disposed check makes a second call do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing)
                {
                    _AGL_DataReceiver.Connected = false;
                    _DisconnectCalled = true;
                    DisconnectSynchron(false);
                    _AGL_DataReceiver = null;
                }
                // Call base disposal
                base.Dispose(disposing);
            }
        }
        #endregion
    }

}
