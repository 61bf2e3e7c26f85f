/*
 * Receiver bound to an IDataConsumer through Initialize that builds NOTIFICATION structures for
 * PLC and NCK messages.
 */
using System;
using static Melrelio.AGLink.AGL4;

namespace Melrelio.AGLink
{
    internal interface IDataReceiver : IDisposable 
    {

        bool Connected { get; set; }

        void Initialize(IDataConsumer aglink);
        NOTIFICATION CreatePLCNotification();
        NOTIFICATION CreateNCKNotification();
    }
}
