using System;

namespace Melrelio.AGLink
{
    #region Rfc1006EventArgs

    /// <summary>
    /// Daten fuer die Eregnisbehandlung
    /// </summary>
    public class Rfc1006EventArgs : System.EventArgs
    {
        private IRfc1006 _Sender;
        private int _Result;
        private int _SError;
        private int _JobNr;
        private DateTime _Time;
        private string _ErrorMsg;

        /// <summary>
        /// Gibt das Ereignis liefernde Object an.
        /// </summary>
        public IRfc1006 Sender
        {
            get { return _Sender; }
            // Ignores the new value once a sender is present, so a handler cannot replace the
            // origin.
            set
            {
                if (_Sender == null)
                {
                    _Sender = value;
                }
            }
        }

        /// <summary>
        /// Gibt den Fehlercode bei nicht erfolgreicher Rueckgabe der Funktion an
        /// </summary>

        public int SError
        {
            get { return _SError; }
        }

        /// <summary>
        /// Gibt den Fehlercode bei nicht erfolgreicher Rueckgabe der Funktion an
        /// </summary>
        public int Result
        {
            get { return _Result; }
        }

        /// <summary>
        /// Die dem Ereignis zugehoerige Auftragsnummer, die bei dem Aufruf der
        ///.. Funktion vom Benutzer vergeben wurde und wird zur eindeutigen
        /// Identifikation des Auftrages genutzt
        /// </summary>
        public int JobNr
        {
            get { return _JobNr; }
        }

        /// <summary>
        /// eine lesbare Ausgabe der Fehlermeldung des Codes im LastError-Parameter
        /// </summary>
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
        }

        /// <summary>
        /// Zeitpunkt des Eintretens des Ereignisses
        /// </summary>
        public DateTime Time
        {
            get { return _Time; }
        }
        /// <summary>
        /// Erzeugt ein Datenobjekt fuer die Ereignisbehandlung
        /// </summary>
        /// <param name="sender">ausloesendes Objekt</param>
        /// <param name="result">Rueckgabe</param>
        /// <param name="jobNr">Auftragsnummer</param>
        /// <param name="errormsg">Fehlermeldung</param>
        /// <param name="time">Zeitstempel</param>
        public Rfc1006EventArgs(IRfc1006 sender, int result, int jobNr, string errormsg, DateTime time)
        {
            _Sender = sender;
            _Result = result;
            _JobNr = jobNr;
            _ErrorMsg = errormsg;
            _Time = time;
        }
        /// <summary>
        /// Erzeugt ein Datenobjekt fuer die Ereignisbehandlung
        /// </summary>
        /// <param name="result">Rueckgabe</param>
        /// <param name="jobNr">Auftragsnummer</param>
        /// <param name="errormsg">Fehlermeldung</param>
        /// <param name="time">Zeitstempel</param>
        public Rfc1006EventArgs(int result, int jobNr, string errormsg, DateTime time)
            : this(null, result, jobNr, errormsg, time)
        { }
        /// <summary>
        /// Erzeugt ein Datenobjekt fuer die Ereignisbehandlung
        /// </summary>
        /// <param name="sender">ausloesendes Objekt</param>
        /// <param name="jobNr">Auftragsnummer</param>
        /// <param name="result">Rueckgabe</param>
        /// <param name="serror">SERROR_CODE</param>
        /// <param name="errormsg">Fehlermeldung</param>
        /// <param name="time">Zeitstempel</param>
        public Rfc1006EventArgs(IRfc1006 sender, int result, int jobNr, int serror, string errormsg, DateTime time)
            : this(sender, result, jobNr, errormsg, time)
        {
            _SError = serror;
        }

    }
    #endregion Rfc1006EventArgs

    #region Rfc1006DynamicEventArgs

    /// <summary>
    /// Datenobjekt zur Ereignisbehandlung
    /// enthaelt Generisches Datenobjekt
    /// </summary>
    public class Rfc1006DynamicEventArgs<T> : Rfc1006EventArgs
    {
        private T _EventData;

        public T EventData
        {
            get { return _EventData; }
        }

        public Rfc1006DynamicEventArgs(T eventdata, IRfc1006 sender, int funcresult, int jobNr, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, errormsg, time)
        {
            _EventData = eventdata;

        }

        public Rfc1006DynamicEventArgs(T eventdata, int funcresult, int jobNr, string errormsg, DateTime time)
            : base(null, funcresult, jobNr, errormsg, time)
        {
            _EventData = eventdata;
        }
        public Rfc1006DynamicEventArgs(T eventdata, IRfc1006 sender, int funcresult, int jobNr, int serror, string errormsg, DateTime time)
            : base(sender, funcresult, jobNr, serror, errormsg, time)
        {
            _EventData = eventdata;
        }

    }

    #endregion Rfc1006DynamicEventArgs
}
