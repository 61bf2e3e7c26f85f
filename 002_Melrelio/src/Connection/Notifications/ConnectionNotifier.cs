/*
 * Keeps one lazily created, shared registry of ConnectionBase objects and sends each object's
 * connect-state change back to that same object. Subscribe hooks OnConnectStateChanged to the
 * object's ConnectStateChanged event and adds it to Subscribers, and Unsubscribe undoes both. When
 * the event fires, a StateChange is built and NotifySubscribers applies it through setState and
 * then Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrelio.AGLink;
using Core;
using EventData;
using StateEvents;

namespace Connection.Notifications
{
    internal class ConnectionNotifier
    {
        internal static ConnectionNotifier GetInstance()
        {
            if (this_ == null)
                this_ = new ConnectionNotifier();
            return this_;
        }

        private ConnectionNotifier()
        {
            Subscribers = new List<ConnectionBase>();
        }

        public void Subscribe(ConnectionBase e)
        {
            e.ConnectStateChanged += new uTtnOFtuNfFamm1FE33E.ChangeEventHandler(OnConnectStateChanged);
            lock (Subscribers)
            {
                Subscribers.Add(e);
            }
        }

        public void Unsubscribe(ConnectionBase e)
        {
            e.ConnectStateChanged -= new uTtnOFtuNfFamm1FE33E.ChangeEventHandler(OnConnectStateChanged);
            lock (Subscribers)
            {
                Subscribers.Remove(e);
            }
        }

        private void OnConnectStateChanged(ConnectionBase e, ConnectionEventArgs e1)
        {
            // The last two arguments are always State.eNotInit and State.eConnected, whatever e's
            // current state is.
            StateChange l = new StateChange(e.State(), e1.Connection, State.eNotInit, State.eConnected);
            NotifySubscribers(e, l);
        }

        private void NotifySubscribers(ConnectionBase e, StateChange l)
        {
            List<ConnectionBase> lstDel = new List<ConnectionBase>();
            if (Subscribers == null)
                return;
            ConnectionBase[] ws;
            lock (Subscribers)
            {
                // Because the list is copied under the lock, setState and Refresh run without
                // holding it, so a Subscribe or Unsubscribe during a notification does not change
                // this loop.
                ws = Subscribers.ToArray();
            }
            for (int i = 0; i < ws.Count(); i++)
            {
                ConnectionBase w = ws[i];
                if (w == null)
                    continue;

                // Only entries equal to the sender are updated, so an object subscribed twice
                // appears twice and is updated twice.
                if (w != e)
                    continue;

                if (l != null)
                {
                    l.SetHandled(false);
                    lstDel.Add(w);
                }
            }
            foreach (ConnectionBase each in lstDel)
            {
                if (each != null)
                {
                    each.setState(l);
                    each.Refresh();
                }
            }
            lstDel.Clear();
        }

        private static ConnectionNotifier this_;
        internal List<ConnectionBase> Subscribers;
    }
}
