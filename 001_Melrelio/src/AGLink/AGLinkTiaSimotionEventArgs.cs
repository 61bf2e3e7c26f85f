/*
 * Defines the event data for connection errors and for the job completions of IAGLink4Tia and
 * IAGLink4Simotion connections, plus the delegates that deliver them. ConnectionEventArgs is a
 * read-only record of error text, code and detail. AGLinkTiaEventArgs and AGLinkSimotionEventArgs
 * have the same shape and differ only in the interface type of Sender. Each has a generic subclass
 * that adds an EventData payload. The delegates at the end bind each payload type to a handler
 * that gets the sender through the arguments.
 */
using System;

namespace Melrelio.AGLink
{
    #region ConnectionEventArgs

    /// <summary>
    /// Daten fuer die Ereignisse OnConnectionErrorOccured und OnConnectAborted:
    /// Fehlertext, Fehlercode und Fehlerdetail der Verbindung.
    /// </summary>
    public class ConnectionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed only through getters, so the values cannot
        /// change after creation.
        /// </summary>
        private string _ErrorText;
        private int _ErrorCode;
        private int _ErrorDetail;

        public string ErrorText { get { return _ErrorText; } }
        public int ErrorCode { get { return _ErrorCode; } }
        public int ErrorDetail { get { return _ErrorDetail; } }

        public ConnectionEventArgs(string errorText, int errorCode, int errorDetail)
        {
            _ErrorText = errorText;
            _ErrorCode = errorCode;
            _ErrorDetail = errorDetail;
        }
    }

    #endregion ConnectionEventArgs

    #region AGLinkTiaEventArgs / AGLinkSimotionEventArgs

    /// <summary>
    /// Daten fuer die Ereignisbehandlung einer IAGLink4Tia-Verbindung, wie AGLinkEventArgs.
    /// </summary>
    public class AGLinkTiaEventArgs : System.EventArgs
    {
        /// <summary>
        /// The only field that can change after construction, and only through the write-once
        /// setter of Sender.
        /// </summary>
        private IAGLink4Tia _Sender;
        private int _Result;
        private int _SError;
        private int _JobNr;
        private DateTime _Time;
        private string _ErrorMsg;

        /// <summary>
        /// Write-once setter: an assignment takes effect only while _Sender is null. Example:
        /// constructed with null and then set to connection A gives A; a later set to B leaves A.
        /// </summary>
        public IAGLink4Tia Sender { get { return _Sender; } set { if (_Sender == null) { _Sender = value; } } }
        public int SError { get { return _SError; } }
        public int Result { get { return _Result; } }
        public int JobNr { get { return _JobNr; } }
        public string ErrorMsg { get { return _ErrorMsg; } }
        public DateTime Time { get { return _Time; } }

        /// <summary>
        /// This overload leaves SError at its default of 0.
        /// </summary>
        public AGLinkTiaEventArgs(IAGLink4Tia sender, int result, int jobNr, string errormsg, DateTime time)
        {
            _Sender = sender;
            _Result = result;
            _JobNr = jobNr;
            _ErrorMsg = errormsg;
            _Time = time;
        }
        /// <summary>
        /// Chains to the five-argument constructor, which fills the common fields first, then sets
        /// SError.
        /// </summary>
        public AGLinkTiaEventArgs(IAGLink4Tia sender, int result, int jobNr, int serror, string errormsg, DateTime time)
            : this(sender, result, jobNr, errormsg, time)
        {
            _SError = serror;
        }
    }

    /// <summary>
    /// Adds the typed result of the job to the common completion data.
    /// </summary>
    public class AGLinkTiaDynamicEventArgs<T> : AGLinkTiaEventArgs
    {
        private T _EventData;

        public T EventData { get { return _EventData; } }

        /// <summary>
        /// The funcresult parameter becomes Result in the base class; eventdata is stored as given.
        /// </summary>
        public AGLinkTiaDynamicEventArgs(T eventdata, IAGLink4Tia sender, int funcresult, int jobNr, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, errormsg, time)
        {
            _EventData = eventdata;
        }
        /// <summary>
        /// Same as above, with the extra serror passed on to the base class.
        /// </summary>
        public AGLinkTiaDynamicEventArgs(T eventdata, IAGLink4Tia sender, int funcresult, int jobNr, int serror, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, serror, errormsg, time)
        {
            _EventData = eventdata;
        }
    }

    /// <summary>
    /// Daten fuer die Ereignisbehandlung einer IAGLink4Simotion-Verbindung, wie AGLinkEventArgs.
    /// </summary>
    public class AGLinkSimotionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Same layout as AGLinkTiaEventArgs, with the sender typed as IAGLink4Simotion.
        /// </summary>
        private IAGLink4Simotion _Sender;
        private int _Result;
        private int _SError;
        private int _JobNr;
        private DateTime _Time;
        private string _ErrorMsg;

        /// <summary>
        /// Write-once as in the Tia class: only a null Sender can be replaced.
        /// </summary>
        public IAGLink4Simotion Sender { get { return _Sender; } set { if (_Sender == null) { _Sender = value; } } }
        public int SError { get { return _SError; } }
        public int Result { get { return _Result; } }
        public int JobNr { get { return _JobNr; } }
        public string ErrorMsg { get { return _ErrorMsg; } }
        public DateTime Time { get { return _Time; } }

        /// <summary>
        /// SError stays 0 unless the six-argument overload is used.
        /// </summary>
        public AGLinkSimotionEventArgs(IAGLink4Simotion sender, int result, int jobNr, string errormsg, DateTime time)
        {
            _Sender = sender;
            _Result = result;
            _JobNr = jobNr;
            _ErrorMsg = errormsg;
            _Time = time;
        }
        public AGLinkSimotionEventArgs(IAGLink4Simotion sender, int result, int jobNr, int serror, string errormsg, DateTime time)
            : this(sender, result, jobNr, errormsg, time)
        {
            _SError = serror;
        }
    }

    public class AGLinkSimotionDynamicEventArgs<T> : AGLinkSimotionEventArgs
    {
        private T _EventData;

        public T EventData { get { return _EventData; } }

        /// <summary>
        /// funcresult maps to Result; the payload is kept unchanged in EventData.
        /// </summary>
        public AGLinkSimotionDynamicEventArgs(T eventdata, IAGLink4Simotion sender, int funcresult, int jobNr, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, errormsg, time)
        {
            _EventData = eventdata;
        }
        public AGLinkSimotionDynamicEventArgs(T eventdata, IAGLink4Simotion sender, int funcresult, int jobNr, int serror, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, serror, errormsg, time)
        {
            _EventData = eventdata;
        }
    }

    #endregion AGLinkTiaEventArgs / AGLinkSimotionEventArgs

    /// <summary>
    /// Delegates of the asynchronous completions of IAGLink4Tia and IAGLink4Simotion; as for
    /// IAGLink4, the sender travels inside the event data.
    /// </summary>
    public delegate void AsyncTiaEventHandler(AGLinkTiaEventArgs e);
    /// <summary>
    /// The Tia handlers get AGLinkTiaDynamicEventArgs&lt;T&gt;, whose Sender is IAGLink4Tia.
    /// </summary>
    public delegate void AsyncTiaStringEventHandler(AGLinkTiaDynamicEventArgs<string> e);
    public delegate void AsyncTiaMLFBExDataEventHandler(AGLinkTiaDynamicEventArgs<MLFBExData> e);
    /// <summary>
    /// An array of AGL4.SymbolicRW structures; Simotion has a matching delegate further down.
    /// </summary>
    public delegate void AsyncSymbolicRWEventHandler(AGLinkTiaDynamicEventArgs<AGL4.SymbolicRW[]> e);
    public delegate void AsyncReadOpenMsgEventHandler(AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIA[]> e);
    public delegate void AsyncReadOpenMsgExEventHandler(AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIAEX[]> e);
    /// <summary>
    /// The payload is a plain int.
    /// </summary>
    public delegate void AsyncGetCurrentProtectionLevelEventHandler(AGLinkTiaDynamicEventArgs<int> e);
    /// <summary>
    /// The Simotion handlers use AGLinkSimotionDynamicEventArgs&lt;T&gt;, so Sender is
    /// IAGLink4Simotion.
    /// </summary>
    public delegate void AsyncSimotionStringEventHandler(AGLinkSimotionDynamicEventArgs<string> e);
    public delegate void AsyncSimotionMLFBExDataEventHandler(AGLinkSimotionDynamicEventArgs<MLFBExData> e);
    public delegate void AsyncSimotionSymbolicRWEventHandler(AGLinkSimotionDynamicEventArgs<AGL4.SymbolicRW[]> e);
}
