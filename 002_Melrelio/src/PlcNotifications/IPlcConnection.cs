namespace PlcNotifications
{

    /// <summary>
    /// Connection to a controller; it is disposable, so the owner must dispose it when finished.
    /// </summary>
    internal interface IPlcConnection : System.IDisposable
    {
        #region Properties

        bool Connected
        {
            get;
            // The setter is public, so callers can change the reported connection state directly.
            set;
        }

        #endregion

        #region Methods



        /// <summary>
        /// Binds the connection to the given session.
        /// </summary>
        void Initialize(Contracts.IPlcSession session);

        /// <summary>
        /// Creates the PLC notification.
        /// </summary>
        Melrelio.AGLink.AGL4.AlarmNotification CreatePLCNotification();

        /// <summary>
        /// Creates the NCK notification.
        /// </summary>
        Melrelio.AGLink.AGL4.AlarmNotification CreateNCKNotification();

        #endregion
    }
}
