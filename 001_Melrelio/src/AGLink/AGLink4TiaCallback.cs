/*
 * Replaces the inherited data receiver with a callback message receiver that is tied to this
 * instance.
 */
using System.Net.Sockets;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO.Ports;

namespace Melrelio.AGLink
{
    class AGLink4TiaCallback : AGLink4Tia
    {        
        protected override void CreateDataReceiver()
        {
            _AGL_DataReceiver = new CallbackMessageReceiver();
            // The receiver is given this instance, so it stays linked to the object that created
            // it.
            _AGL_DataReceiver.Initialize(this);
        }
    }
}
