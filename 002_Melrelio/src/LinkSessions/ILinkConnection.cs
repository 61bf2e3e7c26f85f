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
        /// Binds the connection to the given target object. Callers pass the object this connection
        /// should work with.
        /// </summary>
        void Attach( PROGRESS target );

        /// <summary>
        /// Reports the outcome of an operation as a RESULT40 together with an integer code.
        /// </summary>
        void ReportResult( RESULT40 result
                         , int code );
    }
}
