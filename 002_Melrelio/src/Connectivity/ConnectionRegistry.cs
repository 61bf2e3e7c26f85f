using System.Collections.Generic;
using exnHvYNMcMXp3G2c9ai0;
using nDuu3bNFGXQvkIYyPZL1;
using onaiGwNEHptMImp3efhA;
using rKKPdLN3SeB2O29nTaNU;

namespace Connectivity
{
    internal class ConnectionRegistry
    {
        /// <summary>
        /// The single shared registry.
        /// </summary>
        private static object instance;

        /// <summary>
        /// All sessions that are currently registered.
        /// </summary>
        internal List<ClientSession> Sessions;

        private ConnectionRegistry()
        {
            Sessions = new List<ClientSession>();
        }

        /// <summary>
        /// Returns the shared registry, creating it on first use.
        /// </summary>
        internal static ConnectionRegistry GetInstance()
        {
            if (instance == null)
            {
                instance = new ConnectionRegistry();
            }

            return (ConnectionRegistry)instance;
        }

        /// <summary>
        /// Passes the state change on to the registered sessions that match the
        /// session it came from.
        /// </summary>
        private void NotifySessionChanged(ClientSession session, StateChangedArgs args)
        {
            List<ClientSession> affected = new List<ClientSession>();

            if (Sessions == null)
            {
                return;
            }

            ClientSession[] snapshot;
            // Copy under the lock so dispatch runs unlocked; Subscribe or Unsubscribe during a
            // notice neither blocks nor breaks the loop.
            lock (Sessions)
            {
                snapshot = Sessions.ToArray();
            }

            for (int i = 0; i < snapshot.Length; i++)
            {
                ClientSession entry = snapshot[i];

                // Only the very source instance passes, so a session added twice is notified
                // twice.
                if (entry == null || !object.ReferenceEquals(entry, session))
                {
                    continue;
                }

                if (args != null)
                {
                    args.SetFireConnectionErrorEvent(false);
                    affected.Add(entry);
                }
            }

            // SetFireConnectionErrorEvent(false) has run for every match before the first target is called; null
            // args collect nothing, so nobody is called.
            foreach (ClientSession target in affected)
            {
                if (target != null)
                {
                    target.EmergencyDisconnect(args);
                    target.StartReconnect();
                }
            }

            affected.Clear();
            affected = null;
        }

        /// <summary>
        /// Registers the session and listens for its state changes.
        /// </summary>
        public void Subscribe(ClientSession session)
        {
            // The handler is hooked before the session joins the list; a change raised in between
            // matches no entry and is dropped.
            session.AddConnError(new SessionChangedHandler(OnSessionChanged));

            lock (Sessions)
            {
                Sessions.Add(session);
            }
        }

        /// <summary>
        /// Stops listening to the session and removes it from the registry.
        /// </summary>
        public void Unsubscribe(ClientSession session)
        {
            session.RemoveConnError(new SessionChangedHandler(OnSessionChanged));

            lock (Sessions)
            {
                Sessions.Remove(session);
            }
        }

        private void OnSessionChanged(ClientSession session, ConnectionContext context)
        {
            // Both state values are fixed here, not read from the session or context.
            StateChangedArgs args = new StateChangedArgs(session.GetConnectionInformation(), context.GetErrorDetails(), Melrelio.AGLink.State.eNotInit, Melrelio.AGLink.State.eConnected);

            NotifySessionChanged(session, args);
        }
    }
}
