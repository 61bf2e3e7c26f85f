using Melrelio.AGLink.AGL4;

namespace LinkSessions
{
    /// <summary>
    /// A controller connection as used by the link layer.
    /// </summary>
    internal interface ILinkConnection
    {
        /// <summary>
        /// Method to get the connection number of this module
        /// </summary>
        int ConnNr { get; }

        string Name { get; }

        /// <summary>
        /// Receives an NCK message as a PROGRESS.
        /// </summary>
        void NCKMessageReceived( PROGRESS progress );

        /// <summary>
        /// Receives a PLC message as a RESULT40. jobNr lets the connection match a result to the job
        /// that issued it.
        /// </summary>
        void PLCMessageReceived( RESULT40 result
                               , int jobNr );
    }
}
