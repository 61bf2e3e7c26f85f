using System;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Hilfsklasse zur Verwaltung der Objekte in der Ereignisliste.
    /// </summary>
    internal class MemoryObject
    {
    	private FunctionType _Func;
        private int _JobNr;
        private object _Data;
        private int _ConnNr;

        /// <summary>
        /// Eine Funktion aus "enum FunctionType"
        /// </summary>
        public FunctionType Func
        {
            get { return _Func; }
        }
        /// <summary>
        /// Eine Nummer zur eindeutigen Identifizierung des Auftrags
        /// </summary>
        public int JobNr
        {
            get { return _JobNr; }
        }
        /// <summary>
        /// ein Objekt zum Speichern zusaetzlicher Daten
        /// </summary>
        public object Data
        {
            get { return _Data; }
        }

        /// <summary>
        /// The only mutable field, so an entry can be moved to a new connection number after a
        /// reconnect.
        /// </summary>
        public int ConnNr
        {
            get { return _ConnNr; }
            set { _ConnNr = value; }
        }

        /// <summary>
        /// erstellt ein neues MemoryObject
        /// </summary>
        /// <param name="func">Eine Funktion aus "enum FunctionType"</param>
        /// <param name="job">Eine Nummer zur eindeutigen Identifizierung des Auftrags</param>
        /// <param name="data">ein Objekt zum Speichern zusaetzlicher Daten</param>
        /// <param name="connNr">Connectionnummer</param>
        public MemoryObject(FunctionType func, int job, object data, int connNr)
        {
            _Func = func;
            _JobNr = job;
            _Data = data;
            _ConnNr = connNr;
        }
    }
}
