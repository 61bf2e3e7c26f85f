namespace Melrelio.AGLink
{
    /// <summary>
    /// haelt die Angaben, mit denen eine Verbindung aufgebaut wird
    /// (Geraet, SPS, Rack, Steckplatz, Timeout).
    /// </summary>
    internal class ConnectionInfoDO
    {
        private int _DevNr;
        private int _PlcNr;
        private int _RackNr;
        private int _SlotNr;
        private int _Timeout;

        public int DevNr { get { return _DevNr; } set { _DevNr = value; } }
        public int PlcNr { get { return _PlcNr; } set { _PlcNr = value; } }
        public int RackNr { get { return _RackNr; } set { _RackNr = value; } }
        public int SlotNr { get { return _SlotNr; } set { _SlotNr = value; } }
        public int Timeout { get { return _Timeout; } set { _Timeout = value; } }
    }
}
