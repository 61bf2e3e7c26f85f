/*
 * Defines the callback signature for handling a message arriving on a connection.
 */
using System.Windows.Forms;

namespace NotificationEvents
{
    /// <summary>
    /// Handlers receive the originating connection handle first, then the message.
    /// </summary>
    internal delegate void NotificationHandler(ConnectionHandle sender, IncomingMessage e);
}
