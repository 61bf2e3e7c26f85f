using System;

namespace Melrelio.AGLink
{
    /// <summary>
    /// IAGLink4Simotion Interface
    /// </summary>
    public interface IAGLink4Simotion : IDisposable
    {
        #region IConnection Schnittstelle
        /// <summary>
        /// Name der Verbindung
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Letzte Fehlermeldung der Verbindung
        /// </summary>
        string ConnErrorMessage { get; }

        /// <summary>
        /// Letzter Fehlercode für Verbindung
        /// </summary>
        int ConnErrorCode { get; }

        /// <summary>
        /// Verbindungsindex (Gibt den Index des IAGLink4Simotion zurück)
        /// </summary>
        int ConnNr { get; }

        /// <summary>
        /// Gerätenummer
        /// </summary>
        int DevNr { get; set; }

        /// <summary>
        /// SPS-Nummer
        /// </summary>
        int PlcNr { get; set; }

        /// <summary>
        /// Timeout (in ms) für diese Verbindung
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// Anzahl Versuche (bei Verbindungsabbruch)
        /// </summary>
        int ReconnectRetries { get; set; }

        /// <summary>
        /// Wiederholungszeitraum (In Sekunden)
        /// </summary>
        int ReconnectTimeout { get; set; }

        /// <summary>
        /// Reconnect false = Nach Verbindungsabbruch erfolgt kein Reconnect
        /// </summary>
        bool AutoReconnect { get; set; }

        /// <summary>
        /// Disconnect false = Zur Steigerung der Performanz wird nach der Verbindung kein DISCONNECT ausgeführt
        /// </summary>
        bool AutoDisconnect { get; set; }
        /// <summary>
        /// Verbindungsstatus
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// True wenn AGLINK11 bei Verbindungsabbruch versucht eine erneute Verbindung herzustellen
        /// </summary>
        bool IsReconnecting { get; }
        /// <summary>
        /// Slot and rack of the controller addressed by this connection.
        /// </summary>
        int SlotNr { get; set; }
        int RackNr { get; set; }
        #endregion

        #region IAGLink4 Schnittstelle


        /// <summary>
        /// Current stage of the connection.
        /// </summary>
        State Connectionstate { get; }
        /// <summary>
        /// Stage recorded for the last successful connect; unlike Connectionstate, it can also be
        /// set.
        /// </summary>
        State SuccessfullConnectstate { get; set; }


        /// <summary>
        /// Connection lifecycle events; the error events also carry ConnectionEventArgs describing
        /// the failure.
        /// </summary>
        event SimotionConnectionEventHandler OnConnected;
        event SimotionConnectionEventHandler OnDisconnected;
        event SimotionConnectionErrorEventHandler OnConnectionErrorOccured;
        event SimotionConnectionErrorEventHandler OnConnectAborted;
        /// <summary>
        /// Raised when an asynchronous read of the order number completes.
        /// </summary>
        event Melrelio.AGLink.AsyncSimotionStringEventHandler OnReadMLFBCompleted;
        event Melrelio.AGLink.AsyncSimotionMLFBExDataEventHandler OnReadMLFBExCompleted;



        /// <summary>
        /// Raised when asynchronous symbolic mixed reads and writes complete.
        /// </summary>
        event Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler OnSimotionReadMixExCompleted;
        event Melrelio.AGLink.AsyncSimotionSymbolicRWEventHandler OnSimotionWriteMixExCompleted; 


        /// <summary>
        /// Anzahl noch offener Jobs
        /// </summary>
        /// <param name="function">Funktions-ID</param>
        /// <returns>-1 = Verbindung nicht geöffnet Anzahl offener Jobs</returns>
        int GetActiveJobCount(FunctionType function);

        /// <summary>
        /// Verbindung aufbauen
        /// </summary>
        /// <returns>Verbindung hergestellt</returns>
        bool Connect();

        /// <summary>
        /// Verbindung beenden
        /// </summary>
        /// <returns>Verbindung erfolgreich beendet</returns>
        bool Disconnect();

        /// <summary>
        /// Neuaufbau der Verbindung beenden
        /// </summary>
        void StopReconnecting();

        /// <summary>
        /// Konfigurationsdialog anzeigen
        /// </summary>
        int Config();

        /// <summary>
        /// Konfigurationsdialog anzeigen
        /// </summary>
        /// <param name="commandLineArguments">Parameter</param>
        int ConfigEx(string commandLineArguments);

        /// <summary>
        /// Liefert Fehlermeldung zu Fehlercode
        /// </summary>
        /// <param name="errorCode">Fehlercode</param>
        /// <returns>Fehlermeldung zu Fehlercode</returns>
        string GetErrorMsg(int errorCode);
        /// <summary>
        /// Reads the controller's order number; the overload without a timeout takes no wait time
        /// from the caller.
        /// </summary>
        int ReadMLFBNr(out string mlfbNr, int timeout);
        int ReadMLFBNr(out string mlfbNr);
        /// <summary>
        /// Like ReadMLFBNr, but also returns two version words.
        /// </summary>
        int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer, int timeout);
        int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer);
        /// <summary>
        /// Reads all entries of buff in one job; results go back into the same array.
        /// </summary>
        int Simotion_ReadMixEx(AGL4.SymbolicRW[] buff, int timeout);
        int Simotion_ReadMixEx(AGL4.SymbolicRW[] buff);
        /// <summary>
        /// Writes all entries of buff in one job; the overload without a timeout takes no wait time
        /// from the caller.
        /// </summary>
        int Simotion_WriteMixEx(AGL4.SymbolicRW[] buff, int timeout);
        int Simotion_WriteMixEx(AGL4.SymbolicRW[] buff);
        #endregion
    }

    /// <summary>
    /// Same connection contract as IAGLink4Simotion, plus alarm, open-message and protection-level
    /// calls.
    /// </summary>
    public interface IAGLink4Tia : IDisposable
    {
        #region IConnection Schnittstelle
        /// <summary>
        /// Name der Verbindung
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Letzte Fehlermeldung der Verbindung
        /// </summary>
        string ConnErrorMessage { get; }

        /// <summary>
        /// Letzter Fehlercode für Verbindung
        /// </summary>
        int ConnErrorCode { get; }

        /// <summary>
        /// Verbindungsindex (Gibt den Index des IAGLink4Tia zurück)
        /// </summary>
        int ConnNr { get; }

        /// <summary>
        /// Gerätenummer
        /// </summary>
        int DevNr { get; set; }

        /// <summary>
        /// SPS-Nummer
        /// </summary>
        int PlcNr { get; set; }

        /// <summary>
        /// Timeout (in ms) für diese Verbindung
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// Anzahl Versuche (bei Verbindungsabbruch)
        /// </summary>
        int ReconnectRetries { get; set; }

        /// <summary>
        /// Wiederholungszeitraum (In Sekunden)
        /// </summary>
        int ReconnectTimeout { get; set; }

        /// <summary>
        /// Reconnect false = Nach Verbindungsabbruch erfolgt kein Reconnect
        /// </summary>
        bool AutoReconnect { get; set; }

        /// <summary>
        /// Disconnect false = Zur Steigerung der Performanz wird nach der Verbindung kein DISCONNECT ausgeführt
        /// </summary>
        bool AutoDisconnect { get; set; }

        /// <summary>
        /// Verbindungsstatus
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// True wenn AGLINK11 bei Verbindungsabbruch versucht eine erneute Verbindung herzustellen
        /// </summary>
        bool IsReconnecting { get; }
        /// <summary>
        /// Slot and rack of the controller addressed by this connection.
        /// </summary>
        int SlotNr { get; set; }
        int RackNr { get; set; }
        #endregion

        #region IAGLink4 Schnittstelle


        /// <summary>
        /// Current stage of the connection.
        /// </summary>
        State Connectionstate { get; }
        /// <summary>
        /// Stage recorded for the last successful connect; unlike Connectionstate, it can also be
        /// set.
        /// </summary>
        State SuccessfullConnectstate { get; set; }


        /// <summary>
        /// Connection lifecycle events typed to IAGLink4Tia, so they cannot be shared with the
        /// Simotion handlers.
        /// </summary>
        event TiaConnectionEventHandler OnConnected;
        event TiaConnectionEventHandler OnDisconnected;
        event TiaConnectionErrorEventHandler OnConnectionErrorOccured;
        event TiaConnectionErrorEventHandler OnConnectAborted;
        /// <summary>
        /// Raised when asynchronous reads of the order number complete.
        /// </summary>
        event Melrelio.AGLink.AsyncTiaStringEventHandler OnReadMLFBCompleted;
        event Melrelio.AGLink.AsyncTiaMLFBExDataEventHandler OnReadMLFBExCompleted;


        /// <summary>
        /// Symbolic read and write completions share one handler type.
        /// </summary>
        event Melrelio.AGLink.AsyncSymbolicRWEventHandler OnSymbolicReadMixExCompleted;
        event Melrelio.AGLink.AsyncSymbolicRWEventHandler OnSymbolicWriteMixExCompleted;
        /// <summary>
        /// Completion events for the asynchronous alarm, open-message and protection-level
        /// requests.
        /// </summary>
        event Melrelio.AGLink.AsyncTiaEventHandler OnSymbolicAckMsgCompleted;
        event Melrelio.AGLink.AsyncReadOpenMsgEventHandler OnSymbolicReadOpenMsgCompleted;
        event Melrelio.AGLink.AsyncReadOpenMsgExEventHandler OnSymbolicReadOpenMsgExCompleted;
        event Melrelio.AGLink.AsyncGetCurrentProtectionLevelEventHandler OnSymbolicGetCurrentProtectionLevelCompleted;

        /// <summary>
        /// Anzahl noch offener Jobs
        /// </summary>
        /// <param name="function">Funktions-ID</param>
        /// <returns>-1 = Verbindung nicht geöffnet Anzahl offener Jobs</returns>
        int GetActiveJobCount(FunctionType function);

        /// <summary>
        /// Verbindung aufbauen
        /// </summary>
        /// <returns>Verbindung hergestellt</returns>
        bool Connect();

        /// <summary>
        /// Verbindung beenden
        /// </summary>
        /// <returns>Verbindung erfolgreich beendet</returns>
        bool Disconnect();

        /// <summary>
        /// Neuaufbau der Verbindung beenden
        /// </summary>
        void StopReconnecting();

        /// <summary>
        /// Konfigurationsdialog anzeigen
        /// </summary>
        int Config();

        /// <summary>
        /// Konfigurationsdialog anzeigen
        /// </summary>
        /// <param name="commandLineArguments">Parameter</param>
        int ConfigEx(string commandLineArguments);

        /// <summary>
        /// Liefert Fehlermeldung zu Fehlercode
        /// </summary>
        /// <param name="errorCode">Fehlercode</param>
        /// <returns>Fehlermeldung zu Fehlercode</returns>
        string GetErrorMsg(int errorCode);
        /// <summary>
        /// Reads the controller's order number; overloads without a timeout take no wait time from
        /// the caller.
        /// </summary>
        int ReadMLFBNr(out string mlfbNr, int timeout);
        int ReadMLFBNr(out string mlfbNr);
        int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer, int timeout);
        int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer);
        /// <summary>
        /// sError is passed by ref and carries a second error value besides the return code.
        /// </summary>
        int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, ref int sError, int timeout);
        /// <summary>
        /// Overloads without sError give the caller no second error value.
        /// </summary>
        int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, int timeout);
        int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff, ref int sError);
        int Symbolic_ReadMixEx(AGL4.SymbolicRW[] buff);
        /// <summary>
        /// Write counterpart of Symbolic_ReadMixEx with the same four overload shapes.
        /// </summary>
        int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, ref int sError, int timeout);
        int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, int timeout);
        int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff, ref int sError);
        int Symbolic_WriteMixEx(AGL4.SymbolicRW[] buff);
        /// <summary>
        /// Acknowledges one alarm, identified by its 64-bit CPU alarm ID.
        /// </summary>
        int Symbolic_AckMsg(UInt64 CPUAlarmID, int timeout);
        /// <summary>
        /// initialAlarmCount is passed with the request for open messages.
        /// </summary>
        int Symbolic_ReadOpenMsg(int initialAlarmCount, int timeout);
        /// <summary>
        /// The Ex variant also takes an LCID locale identifier.
        /// </summary>
        int Symbolic_ReadOpenMsgEx(int initialAlarmCount, int LCID, int timeout);
        /// <summary>
        /// This overload has no out value; the level can only come back through
        /// OnSymbolicGetCurrentProtectionLevelCompleted.
        /// </summary>
        int Symbolic_GetCurrentProtectionLevel(int Timeout);
        /// <summary>
        /// Returns the protection level in currentProtectionLevel.
        /// </summary>
        int Symbolic_GetCurrentProtectionLevel(out int currentProtectionLevel, int Timeout);
        #endregion
    }
}
