/*
 * Event data holding the ConnectionOperation given to the constructor, stored as object and cast
 * back on each read.
 */
using System;
using Abstractions;

namespace EventData
{
    internal class ConnectionEventArgs : EventArgs
    {
        public ConnectionOperation Connection { get { return (ConnectionOperation)this.connection; } }
        private object connection;

        public ConnectionEventArgs(ConnectionOperation e)
        {
            connection = e;
        }
    }
}
