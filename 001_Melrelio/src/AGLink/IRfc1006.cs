/*
 * RFC 1006 connection adding connect, disconnect, send and receive to the IConnection settings,
 * with events for connection changes and completed asynchronous transfers. Receive takes the
 * buffer and length by ref, so the implementation may fill or replace the array and reports the
 * byte count through receivedLen.
 */
using System;

namespace Melrelio.AGLink
{
    public interface IRfc1006 : IConnection, IDisposable 
    {
        //Rfc1006

        event RfcConnectionEventHandler OnConnected;
        event RfcConnectionEventHandler OnDisconnected;
        event RfcConnectionErrorEventHandler OnConnectionErrorOccured;
        event RfcConnectionErrorEventHandler OnConnectAborted;
        event Rfc1006AsyncByteFieldEventHandler OnReceiveCompleted;
        event Rfc1006AsyncByteFieldEventHandler OnSendCompleted;
        

        AGL4.Rfc1006Server Serverinfo { get; }

        bool Connect();

        bool Disconnect();

        /// <returns>ok -1</returns>
        int Receive(ref byte[] buff, ref int receivedLen );

        /// <returns>ok -1</returns>
        int Receive(ref byte[] buff, ref int receivedLen, int timeout);

        /// <returns>>=0:length of sent data, -1:error</returns>
        int Send(byte[] buff);


        /// <returns>>=0:length of sent data, -1:error</returns>
        int Send(byte[] buff, int timeout);

    }

}
