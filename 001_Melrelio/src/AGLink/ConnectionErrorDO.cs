/*
 * Carries the state of one connection change from a worker task to the callback posted through an
 * AsyncOperation: the connection's device and PLC information, the ErrorDO result, and the states
 * to disconnect to and reconnect to. The receiving callback reads Errordetails to choose the event
 * it raises.
 */
namespace Melrelio.AGLink
{
    /// <summary>
    /// verwaltet die Informationen, ueber einen Zustand von Verbindungen,
    /// der ein "Reconnect" oder ein verbinden, trennen, aufbauen oder schlieben
    /// Anfordert.
    /// </summary>
    internal class ConnectionErrorDO
    {
        private ErrorDO _Errordetails;
        private ConnectionInfoDO _Connectioninformation;
        private FunctionType _ErrorFunction;
        private State _Disconnectto;
        private State _Reconnectoto;
        /// <summary>
        /// Not set by the constructor, so it stays false unless assigned; EmergencyDisconnect and
        /// AsyncConnectionFailedCaller read it to decide whether to raise the connection error
        /// event.
        /// </summary>
        private bool _FireConnectionErrorEvent;

        public ErrorDO Errordetails { get { return _Errordetails; } set { _Errordetails = value; } }
        public ConnectionInfoDO Connectioninformation { get { return _Connectioninformation; } set { _Connectioninformation = value; } }
        public FunctionType ErrorFunction { get { return _ErrorFunction; } set { _ErrorFunction = value; } }
        public State Disconnectto { get { return _Disconnectto; } set { _Disconnectto = value; } }
        public State Reconnectoto { get { return _Reconnectoto; } set { _Reconnectoto = value; } }
        public bool FireConnectionErrorEvent { get { return _FireConnectionErrorEvent; } set { _FireConnectionErrorEvent = value; } }
        public ConnectionErrorDO(ConnectionInfoDO conninfo, ErrorDO errordetails, State disconnectto, State connectto)
        {
            _Connectioninformation = conninfo;
            _Errordetails = errordetails;
            _Disconnectto = disconnectto;
            _Reconnectoto = connectto;
        }
    }
}
