/*
 * Keeps one shared list of connections and turns a connection's error event into an emergency
 * disconnect and then a reconnect of that same connection. Attach subscribes to the error event
 * and adds the connection to the list, and Detach undoes both. Every change to the list happens
 * under a lock on the list, and Notify walks a copy of it.
 */
using System.Collections.Generic;

namespace Melrelio.AGLink
{
    internal class ConnectionManager
    {
        /// <summary>
        /// Created on the first call to Instance; the constructor is private, so Instance is the
        /// only way to get the object.
        /// </summary>
        private static ConnectionManager _Instance;
        /// <summary>
        /// Locked on itself for every add and remove and for the snapshot in Notify.
        /// </summary>
        internal List<ManageableConnection> _Connections;


        private ConnectionManager()
        {
            _Connections = new List<ManageableConnection>();
        }

        internal static ConnectionManager Instance()
        {
            if( _Instance == null)
            {
                _Instance = new ConnectionManager();
            }
            return _Instance;
        }

        /// <summary>
        /// Copies the list under the lock, then selects only the sender, and only when error
        /// details are given. The sender is selected whether or not it reports Connected. The
        /// disconnect and reconnect calls run after the lock is released.
        /// </summary>
        void Notify(ManageableConnection sender, ConnectionErrorDO connerrordetails)
        {
            List<ManageableConnection> toErrorEvent = new List<ManageableConnection>();

            if (_Connections != null)
            {

                ManageableConnection[] _sendertemp;
                lock (_Connections)
                {
                    _sendertemp = _Connections.ToArray();
                }
                foreach (ManageableConnection _connectiontemp in _sendertemp)
                {

                    if (_connectiontemp != null)
                    {
                        if (_connectiontemp.Connected || _connectiontemp == sender)
                        {
                            if ((_connectiontemp == sender) && connerrordetails != null)
                            {
                                connerrordetails.FireConnectionErrorEvent = false;
                                toErrorEvent.Add(_connectiontemp);
                            }
                        }
                    }
                }
                foreach (ManageableConnection _reconnecttemp in toErrorEvent)
                {
                    if (_reconnecttemp != null)
                    {
                        _reconnecttemp.EmergencyDisconnect(connerrordetails);
                        _reconnecttemp.StartReconnect();
                    }
                }
                toErrorEvent.Clear();
                toErrorEvent = null;
            }
        }


        public void Attach(ManageableConnection connection)
        {
            connection.OnConnError += new ConnEventHandler(connection_OnConnError);
            lock (_Connections)
            {
                _Connections.Add(connection);
            }
        }


        public void Detach(ManageableConnection connection)
        {
            // Removing a newly built delegate works because delegates with the same target and
            // method compare equal, so this takes off the handler that Attach added.
            connection.OnConnError -= new ConnEventHandler(connection_OnConnError);
            lock (_Connections)
            {
                _Connections.Remove(connection);
            }
        }

        void connection_OnConnError(ManageableConnection sender, ConnectionEventArguments e)
        {
            // These details are never null, so every error event makes Notify disconnect and
            // reconnect the sender.
            ConnectionErrorDO _errordetails = new ConnectionErrorDO(sender.ConnectionInformation, e.Errordetails,
                State.eNotInit, State.eConnected);
            Notify(sender, _errordetails);
        }
    }
}
