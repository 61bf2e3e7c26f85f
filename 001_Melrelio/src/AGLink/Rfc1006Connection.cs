using AGL4 = Melrelio.AGLink.AGLink4;
using System;
using System.Threading;
using System.ComponentModel;

using System.Threading.Tasks;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Verwaltung der Connection zu einem bestimmten PLC.
    /// </summary>
    internal class Rfc1006Connection : ManageableConnection
    {
        /// <summary>
        /// Filled in by RFC1006_Connect through an out parameter; it is not read anywhere else in
        /// this class.
        /// </summary>
        private AGL4.Rfc1006Server _Serverinfo;
        /// <summary>
        /// -1 means no open connection; DisconnectSynchron always puts it back to -1, even when
        /// closing fails.
        /// </summary>
        private int _ConnNr = -1;
        private int _ReconnectTimeout = 2000;
        /// <summary>
        /// A negative value means unlimited retries. Reconnect loops while tries is below this
        /// value only when it is zero or more, so 0 makes no attempts at all.
        /// </summary>
        private int _ReconnectRetries = -1;
        
        private SendOrPostCallback _AsyncConnectionErrorHandler;
        private SendOrPostCallback _AsyncConnectedHandler;
        private SendOrPostCallback _AsyncDisconnectedHandler;
        private SendOrPostCallback _AsyncConnectAbortedHandler;

        private IDataReceiver _AGL_DataReceiver;
        /// <summary>
        /// Set by Disconnect, StopReconnection and an aborted reconnect. While it is true,
        /// StartReconnect does nothing, and only Connect clears it again.
        /// </summary>
        private bool _DisconnectCalled;
        private State _Connectionstate;
        private bool _IsBusy;
        /// <summary>
        /// Read and cleared by the reconnect loop after its current connect attempt. The cancel
        /// therefore takes effect only after that attempt has finished.
        /// </summary>
        private bool _CancelingRecon;
        private bool _AutoReconnect;
        private bool _AutoDisconnect;
        private bool _Connected;
        /// <summary>
        /// Created once in the constructor and passed by ref to the library after every successful
        /// connect.
        /// </summary>
        private AGL4.NOTIFICATION _Notification;

        private delegate void InternalCallHandler(AsyncOperation asyncOperation);

        public override State SuccessfullConnectstate { get; set; }
        public override State SuccessfullDisconnectstate { get; set; }
        public AGL4.Rfc1006Server Serverinfo { get => _Serverinfo; set => _Serverinfo = value; }
        public override State Connectionstate { get => _Connectionstate; set => _Connectionstate = value; }
        public override bool Connected => _Connected;
        public override bool IsBusy => _IsBusy;
        public override int ConnNr
        {
            get { return _ConnNr; }
            set { _ConnNr = value; }
        }
        public override int DevNr
        {
            get { return ConnectionInformation.DevNr; }
            set { ConnectionInformation.DevNr = value; }
        }
        public override int PlcNr
        {
            get { return ConnectionInformation.PlcNr; }
            set { ConnectionInformation.PlcNr = value; }
        }
        public override int RackNr
        {
            get { return ConnectionInformation.RackNr; }
            set { ConnectionInformation.RackNr = value; }
        }
        public override int SlotNr
        {
            get { return ConnectionInformation.SlotNr; }
            set { ConnectionInformation.SlotNr = value; }
        }
        public override int Timeout
        {
            get { return ConnectionInformation.Timeout; }
            set { ConnectionInformation.Timeout = value; }
        }
        public override int ReconnectTimeout
        {
            get { return _ReconnectTimeout; }
            set { _ReconnectTimeout = value; }
        }
        public override int ReconnectRetries
        {
            get { return _ReconnectRetries; }
            set { _ReconnectRetries = value; }
        }
        public override bool AutoDisconnect
        {
            get { return _AutoDisconnect; }
            set { _AutoDisconnect = value; }
        }
        public override bool AutoReconnect
        {
            get { return _AutoReconnect; }
            set { _AutoReconnect = value; }
        }
        
        /// <summary>
        /// Handler delegates are built here so each background operation can post its result back
        /// through the AsyncOperation captured when it was started.
        /// </summary>
        public Rfc1006Connection(IDataReceiver datareceiver)
        {
            _AGL_DataReceiver = datareceiver;
            // The notification comes from the receiver before any connect, so a reconnect reuses
            // the same one.
            _Notification = datareceiver.CreatePLCNotification();
            _AutoDisconnect = false;
            _AutoReconnect = false;
            _AsyncConnectionErrorHandler = new SendOrPostCallback(AsyncConnectionFailedCaller);
            _AsyncConnectedHandler = new SendOrPostCallback(AsyncConnectedCaller);
            _AsyncDisconnectedHandler = new SendOrPostCallback(AsyncDisconnectedCaller);
            _AsyncConnectAbortedHandler = new SendOrPostCallback(AsyncConnectAbortedCaller);
        }

        /// <summary>
        /// vorhandene Connection wird aufgebaut.
        /// Timeout ist relevant. Bei Timeout > 0 blockierend, sonst Asynchron
        /// </summary>
        /// <returns>Alles OK?</returns>
        public override bool Connect()
        {
            // Clears an earlier user disconnect so that automatic reconnects are allowed again.
            _DisconnectCalled = false;
            // Negative and zero timeouts both run in the background; in that case the events are
            // raised later by the posted callbacks.
            if (Timeout > 0)
            {
                ErrorDO errdetails = ConnectSynchron();
                if (errdetails.FunctionSucceeded)
                {
                    FireConnectedEvent(new ConnectionEventArguments(errdetails), ref _Notification);
                }
                else
                {
                    FireConnErrorEvent(new ConnectionEventArguments(errdetails));
                }
                return errdetails.FunctionSucceeded;
            }
            return ConnectAsynchron();
        }

        /// <summary>
        /// Connection wird geschlossen.
        /// Timeout ist relevant. Bei Timeout > 0 blockierend, sonst Asynchron
        /// </summary>
        /// <returns>Alles OK?</returns>
        public override bool Disconnect()
        {
            // The receiver is marked disconnected before closing, so it stops treating the link as
            // live while teardown runs.
            _AGL_DataReceiver.Connected = false;
            _DisconnectCalled = true;
            bool result = false;
            // The blocking path calls DisconnectSynchron(true), which raises the disconnected
            // event itself. The background path raises it from AsyncDisconnectedCaller instead.
            if (Timeout > 0)
            {
                // blockierend
                result = DisconnectSynchron(true).FunctionSucceeded;
                // Only the blocking path invalidates jobs here; the background path does not.
                FireJobsInvalidatedEvent();
            }
            else
            {
                // asynchron
                result = DisconnectAsynchron();
            } // if (timeout > 0)

            return result;
        }

        /// <summary>
        /// bricht die Reconnectversuche ab.
        /// </summary>
        public override void StopReconnection()
        {
            // Has an effect only while a background operation is running. Otherwise the call is
            // ignored and _DisconnectCalled stays unchanged.
            if (_IsBusy)
            {
                _DisconnectCalled = true;
                _CancelingRecon = true;
                // Clearing _IsBusy ends the reconnect loop's condition. _CancelingRecon lets the
                // loop see that the user caused the stop and post an abort instead of a plain
                // exit.
                _IsBusy = false;
                _AGL_DataReceiver.Connected = false;
            }
        }

        /// <summary>
        /// regelt, falls wegen eines Fehlers die Verbindung zum PLC unterbrochen werden muss
        /// und AutoDisconnect gesetzt ist.
        /// </summary>
        /// <param name="connerrordetails">Der Fehler, der zu dem Abbruch gefuehrt hat, und zu welchem PLC er gehoert</param>
        /// <returns>alles OK?</returns>
        public override bool EmergencyDisconnect(ConnectionErrorDO connerrordetails)
        {
            ConnectionInfoDO connectioninformation = connerrordetails.Connectioninformation;
            ErrorDO errordetails = connerrordetails.Errordetails;
            _AGL_DataReceiver.Connected = false;
            // soll der Fehler bestaetigt werden?
            if (_AutoDisconnect && connectioninformation.DevNr == DevNr && PlcNr == connectioninformation.PlcNr)
            {
                // wenn der Fehler zu dieser Connection gehoert
                // dann wird die Ereignisliste bzw. die Job-Memory freigegeben!
                FireJobsInvalidatedEvent();

                if (connerrordetails.FireConnectionErrorEvent == true)
                {
                    FireConnErrorEvent(new ConnectionEventArguments(errordetails));
                }
                // This repeats the outer match and so is always true here.
                if (connectioninformation.DevNr == DevNr && PlcNr == connectioninformation.PlcNr)
                {
                    // Passes false so that no second error or disconnected event follows the one
                    // that may have been raised just above.
                    errordetails = DisconnectSynchron(false);
                }
            }

            // When the error is for another connection, this returns the success flag of the
            // foreign error and not a result for this connection.
            return errordetails.FunctionSucceeded;

        }

        /// <summary>
        /// Always returns true, even when no reconnect is started because one is already running,
        /// auto reconnect is off, or the user disconnected.
        /// </summary>
        public override bool StartReconnect()
        {
            if (!_IsBusy && _AutoReconnect && !_DisconnectCalled)
            {
                _IsBusy = true;
                _CancelingRecon = false;
                // Captures the caller's synchronization context so the worker's results are posted
                // back to it.
                AsyncOperation new_async = AsyncOperationManager.CreateOperation(null);
                InternalCallHandler workerEventHandler = new InternalCallHandler(Reconnect);

                Task.Factory.StartNew(() => {
                   

                    workerEventHandler(new_async);
                });

            } // if (!_IsBusy && _AutoReconnect)
            return true;
        }

        /// <summary>
        /// Blockierendes Verbinden mit der Connection
        /// </summary>
        /// <returns></returns>
        private ErrorDO ConnectSynchron()
        {
            ErrorDO errordetails = new ErrorDO();
            errordetails.Functiontype = FunctionType.RFC1006_Connect;
            int err;
            // Uses the magnitude, so a negative Timeout (background mode) is still a valid wait. 0
            // becomes 1; for example -500 gives 500.
            int locTimeout = (Timeout < 0 ? ( Timeout * -1) : Timeout);
            locTimeout = (locTimeout == 0 ? 1 : locTimeout);
            // soll der Device geoeffnet werden?
            
            if (_Connectionstate == State.eNotInit && !_Connected)
            {
                // Device oeffnen ...
                err = AGL4.OpenDevice(DevNr);
                errordetails.Functiontype = FunctionType.OpenDevice;
				if (err == 0)
                {
                    // der Device wurde ordnungsgemaess geoeffnet
                    _AGL_DataReceiver.Connected = true;
                    _Connectionstate = State.eDevOpened;
                }
                else
                {
                    // Fehler!
                    errordetails.ErrorNumber = err;
                    errordetails.FunctionSucceeded = false;
                }
            } // if connectionstate == eNotInit

            // soll die Connection aufgebaut werden?
            if (_Connectionstate == State.eDevOpened && !_Connected)
            {
                // Connection aufbauen
                err = AGL4.RFC1006_Connect(DevNr, PlcNr, out _ConnNr, out _Serverinfo, locTimeout);
                errordetails.Functiontype = FunctionType.RFC1006_Connect;

                if (err == 0)
                {
                    // Connection wurde ordnungsgemaess eroeffnet!
                    _Connectionstate = State.eConnected;
                    _Connected = true;
                    // unbedingt setzen (es gibt ein AGLink-Bug, der sonst zur falschen Arbeitsweise fuehrt)
                    AGL4.SetConnNotification(_ConnNr, ref _Notification);
                }
                else
                {
                    errordetails.ErrorNumber = err;
                    errordetails.FunctionSucceeded = false;
                }
            } // if (_ConnectionState == State.eDevOpened)
            return errordetails;
        }
        
        /// <summary>
        /// Nichtblockierendes Verbinden mit der Connection
        /// </summary>
        /// <returns></returns>
        internal bool ConnectAsynchron()
        {
            // A second call while busy starts nothing and still returns true, so callers cannot
            // tell it was ignored.
            if (!_IsBusy)
            {
                _IsBusy = true;
                AsyncOperation new_async = AsyncOperationManager.CreateOperation(null);
                InternalCallHandler workerEventHandler = new InternalCallHandler(Connect);
                Task.Factory.StartNew(() =>
                {
                    workerEventHandler(new_async);
                });

            }
            return true;
        }

        /// <summary>
        /// Blockierendes Schlieben der Connection zum PLC
        /// </summary>
        /// <param name="fireEvent">gibt an, off der ConnErrorEvent bzw. DiconnectedEvent generiert werden soll</param>
        /// <returns></returns>
        private ErrorDO DisconnectSynchron(bool fireEvent)
        {
            ErrorDO errordetails = new ErrorDO();
            int err;
            // Same timeout rule as connecting: the magnitude is used and 0 becomes 1.
            int locTimeout = Math.Abs(Timeout);
            locTimeout = (locTimeout == 0 ? 1 : locTimeout);

            // soll die Connection geschlossen werden?
            if (_Connectionstate == State.eConnected)
            {
                // Connection schlieben
                err = AGL4.RFC1006_Disconnect(_ConnNr, locTimeout);
                // Only the first failure is recorded; a later close error does not overwrite it.
                if (err != 0 && errordetails.FunctionSucceeded)
                {
                    // Fehler beim Schlieben der Connection!
                    errordetails.ErrorNumber = err;
                    errordetails.Functiontype = FunctionType.RFC1006_Disconnect;
                    errordetails.FunctionSucceeded = false;
                } // if (err != 0)
                // The state moves on even when the library reports an error, so the device is
                // always closed afterwards.
                _Connectionstate = State.eDevOpened;
            } // if (connectionstate == eConnected)

            // soll der Device geschlossen werden?
            if (_Connectionstate == State.eDevOpened)
            {
                // Device schlieben
                err = AGL4.CloseDevice(DevNr);
                if (err != 0 && errordetails.FunctionSucceeded)
                {
                    // Fehler beim Schlieben des Device!
                    errordetails.ErrorNumber = err;
                    errordetails.Functiontype = FunctionType.CloseDevice;
                    errordetails.FunctionSucceeded = false;
                } // if (err != 0)
                _Connectionstate = State.eNotInit;
            } // if (connectionstate == eDevOpened
            // With fireEvent set, a failed close raises the error event and then the disconnected
            // event as well.
            if (!errordetails.FunctionSucceeded)
            {
                // falls ein Fehler beim Schlieben aufgetreten ist, wird dieser jetzt mit
                // dem ErrorEvent angezeigt.
                if (fireEvent)
                {
                    FireConnErrorEvent(new ConnectionEventArguments(errordetails));
                }
            }
            // hat alles geklappt, dann wird die Jobliste und die Verbindung jetzt freigegeben!
            if (fireEvent)
            {
                FireDisconnectedEvent(new ConnectionEventArguments(errordetails));
            }
            // Reset on every path, including a failed close, so the connection is always treated
            // as gone afterwards.
            _ConnNr = -1;
            _Connected = false;
            return errordetails;
        }

        /// <summary>
        /// Nichtblockierendes schlieben der Connection zum PLC
        /// </summary>
        /// <returns></returns>
        private bool DisconnectAsynchron()
        {
            if (!_IsBusy)
            {
                _IsBusy = true;
                AsyncOperation new_async = AsyncOperationManager.CreateOperation(null);
                InternalCallHandler workerEventHandler = new InternalCallHandler(Disconnect);

                Task.Factory.StartNew(() =>
                {
                    workerEventHandler(new_async);
                });
   
            }
            return true;
        }

        /// <summary>
        /// helper des asynchronen Verbindungsaufbau
        /// </summary>
        /// <param name="async">AsyncOperartion, die eingehalten werden soll</param>
        private void Connect(AsyncOperation async)
        {
            // _IsBusy is cleared before the result is posted, so a handler may start a new
            // operation straight away.
            ErrorDO errordetails = ConnectSynchron();
            if (_DisconnectCalled)
            {
                errordetails = DisconnectSynchron(false);
                _IsBusy = false;
                async.PostOperationCompleted(_AsyncDisconnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
                return;
            }
            _IsBusy = false;
            if (errordetails.FunctionSucceeded)
            {
                async.PostOperationCompleted(_AsyncConnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
            }
            else
            {
                // Post, not PostOperationCompleted, so the operation stays open.
                async.Post(_AsyncConnectionErrorHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eConnected));
            }
        }

        /// <summary>
        /// helper des asynchronen schlieben von Verbindungen
        /// </summary>
        /// <param name="async">AsyncOperartion, die eingehalten werden soll</param>
        private void Disconnect(AsyncOperation async)
        {
            ErrorDO errordetails = DisconnectSynchron(false);
            _IsBusy = false;
            // Posts completion even when closing failed; AsyncDisconnectedCaller reports the
            // error.
            async.PostOperationCompleted(_AsyncDisconnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
        }

        /// <summary>
        /// Helfer der asynchronen Reconnectversuche
        /// </summary>
        /// <param name="async">AsyncOperartion, die eingehalten werden soll</param>
        private void Reconnect(AsyncOperation async)
        {
            ErrorDO errordetails = new ErrorDO();
            int tries = 0;
            // Ends at once when the link is already up or auto reconnect was turned off in the
            // meantime.
            if (_AutoReconnect && _Connectionstate != State.eConnected)
            {
                // wenn eine der Verbindungen zwischen Device und PLC nich vorhanden ist
                // dann kann mit dem Automatischen Reconnect angefangen werden.
                while (_IsBusy && (_ReconnectRetries < 0 || tries < _ReconnectRetries))
                {
                    // Waits before every attempt, including the first, so the first retry comes
                    // ReconnectTimeout ms (2000 by default) after the drop.
                    Thread.Sleep(_ReconnectTimeout);
                    errordetails = ConnectSynchron();
                    // Checked after the attempt, so a connection made by that attempt is closed
                    // again straight away.
                    if (_CancelingRecon || _DisconnectCalled)
                    {
                        _IsBusy = false;
                        _AGL_DataReceiver.Connected = false;
                        DisconnectSynchron(false);
                        _CancelingRecon = false;
                        errordetails.ErrorMessage = "Reconnect durch Benutzer nach " + tries + " von " + (_ReconnectRetries == -1 ? "unendlich" : _ReconnectRetries.ToString()) + " Versuchen abgebrochen";
                        try
                        {
                            async.PostOperationCompleted(_AsyncConnectAbortedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eNotInit));
                        }
                        catch (InvalidOperationException) { }
                    } // if (_CancelingRecon)
                    else if (!errordetails.FunctionSucceeded)
                    {
                        _AGL_DataReceiver.Connected = false;
                        // Reconnect nicht erfolgreich!
                        async.Post(_AsyncConnectionErrorHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eConnected));
                    } // else if (!errordetails.FunctionSucceeded)
                    else
                    {
                        // Clearing _IsBusy here ends the loop after a success.
                        _IsBusy = false;
                        _AGL_DataReceiver.Connected = true;
                        // Reconnect erfolgreich!
                        async.PostOperationCompleted(_AsyncConnectedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eConnected, State.eConnected));
                    } // else -> if (errordetails.FunctionSucceeded)
                    tries++;
                } // while

                // Reached only when the retry limit ran out. With unlimited retries, the loop ends
                // only through cancel or success.
                if (_IsBusy && tries == _ReconnectRetries)
                {
                    // Abbruch, falls zu viele Reconnectversuche unternommen wurden
                    Thread.Sleep(1000);
                    _IsBusy = false;
                    errordetails.ErrorMessage = "Reconnect nach " + tries + " Versuchen automatisch abgebrochen";
                    async.PostOperationCompleted(_AsyncConnectAbortedHandler, new ConnectionErrorDO(ConnectionInformation, errordetails, State.eNotInit, State.eNotInit));
                }
            }
            else
            {
                // Die Connection ist ja offenbar wieder vorhanden,
                // oder es darf keine Reconnectversuche unternommen werden
                _IsBusy = false;
                async.OperationCompleted();
            }
        }
        
        /// <summary>
        /// Wird aufgerufen, falls ein Fehler bei einem asynchronem
        /// Versuch des Verbindungsaufbaus auftritt
        /// </summary>
        /// <param name="state">Zustandsinformationen ueber den Fehler</param>
        private void AsyncConnectionFailedCaller(object state)
        {
            // FireConnectionErrorEvent is never set in the shown paths, so this close normally
            // raises no events of its own.
            ConnectionErrorDO errordo = (ConnectionErrorDO)state;
            // falls ein Teil der Connection besteht, dann wird Disconnect gerufen,
            // um den Rest zu schlieben
            DisconnectSynchron(errordo.FireConnectionErrorEvent);
            FireConnErrorEvent(new ConnectionEventArguments(errordo.Errordetails));
        }

        /// <summary>
        /// wird bei einem erfolgreichen asynchronen Verbindungsaufbau aufgerufen
        /// </summary>
        /// <param name="state">Zustandsinformationen ueber den Verbindungsaufbau</param>
        private void AsyncConnectedCaller(object state)
        {
            ConnectionErrorDO errordo = (ConnectionErrorDO)state;
            FireConnectedEvent(new ConnectionEventArguments(errordo.Errordetails));
        }

        /// <summary>
        /// wird bei einer asynchronen Trennung der Verbindung aufgerufen
        /// </summary>
        /// <param name="state">Zustandsinformationen ueber die Trennung der Verbindung</param>
        private void AsyncDisconnectedCaller(object state)
        {
            ConnectionErrorDO errordo = (ConnectionErrorDO)state;
            if (!errordo.Errordetails.FunctionSucceeded)
            {
                FireConnErrorEvent(new ConnectionEventArguments(errordo.Errordetails));
            }
            FireDisconnectedEvent(new ConnectionEventArguments(errordo.Errordetails));
        }

        /// <summary>
        /// wird bei einem atuomatischen abbruch der Verbindungsversuche aufgerufen
        /// </summary>
        /// <param name="state">Zustandsinformationen ueber den Abbruch der Verbindungsversuche</param>
        private void AsyncConnectAbortedCaller(object state)
        {
            // Blocks further StartReconnect calls until Connect is called again.
            _DisconnectCalled = true;
            ConnectionErrorDO errordo = (ConnectionErrorDO)state;
            FireConnectAbortedEvent(new ConnectionEventArguments(errordo.Errordetails));
        }

    }
}
