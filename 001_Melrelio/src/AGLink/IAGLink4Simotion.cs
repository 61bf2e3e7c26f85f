/*
 * Shared types for the connection interfaces: delegates for asynchronous RFC 1006 byte and
 * byte-array events, option flags, the connection state enum, and connect/error delegates typed to
 * the IRfc1006, IAGLink4Simotion and IAGLink4Tia senders.
 */
namespace Melrelio.AGLink
{
    using System;

    public delegate void Rfc1006AsyncByteEventHandler(Rfc1006DynamicEventArgs<byte> e);
    public delegate void Rfc1006AsyncByteFieldEventHandler(Rfc1006DynamicEventArgs<byte[]> e);
    
    /// <summary>
    /// Values combine by bitwise OR; ConnectActive is zero, so active mode means the ConnectPassive
    /// bit is absent, e.g. ConnectPassive | PortSpecial = 5.
    /// </summary>
    [Flags]
    public enum Rfc1006Flags
    {
        ConnectActive = 0,
        ConnectPassive = 1,
        PortSpecial = 4,
        OwnAddrSpecial = 8,
        OwnPortSpecial = 16,
        RFC1006OnlyOne = 64,
        RFC1006RejectNew = 128
    }

    /// <summary>
    /// Both Connectionstate and SuccessfullConnectstate on the AGLink4 interfaces use this type.
    /// </summary>
    public enum State
    {
        eNotInit,
        eDevOpened,
        eDialedUp,
        eInitAdapter,
        eConnected
    }

    public delegate void RfcConnectionEventHandler(IRfc1006 sender);
    public delegate void RfcConnectionErrorEventHandler(IRfc1006 sender, ConnectionEventArgs e);
    public delegate void SimotionConnectionEventHandler(IAGLink4Simotion sender);
    public delegate void SimotionConnectionErrorEventHandler(IAGLink4Simotion sender, ConnectionEventArgs e);
    public delegate void TiaConnectionEventHandler(IAGLink4Tia sender);
    public delegate void TiaConnectionErrorEventHandler(IAGLink4Tia sender, ConnectionEventArgs e);
}
