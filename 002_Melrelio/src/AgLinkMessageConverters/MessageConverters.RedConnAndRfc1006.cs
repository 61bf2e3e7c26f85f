/*
 * Converts connection settings between the managed AglLinkApi types and their native-layout
 * counterparts, covering the S7 modem interface, the redundant connection system and the RFC1006
 * connection system. Each method builds a new target object and copies the source fields across
 * one by one. Booleans become 1 or 0, strings go into fixed-size byte buffers, and reserved or
 * unused slots get zeroes or fresh zeroed arrays. The redundant-connection converters nest, so the
 * outer method calls the inner one once for the primary connection and once for the secondary.
 */
using System;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        // Interface modem S7
        public static AglLinkApi.NodeInfo MapModemSettings(object e)
        {
           // The untyped argument is cast to S7ModemTapi at each access, so any other object type
           // throws InvalidCastException on the first field read.
           AglLinkApi.NodeInfo m = new AglLinkApi.NodeInfo();

           // The native structure stores these flags as integers, so true becomes 1 and false
           // becomes 0.
           m.RemCallParasValid = (((AglLinkApi.S7ModemTapi)e).RemCallParasValid ? 1 : 0);
           m.LocCallParasValid = (((AglLinkApi.S7ModemTapi)e).LocCallParasValid ? 1 : 0);
           m.LocInterfaceValid = (((AglLinkApi.S7ModemTapi)e).LocInterfaceValid ? 1 : 0);
           m.TimeOut = ((AglLinkApi.S7ModemTapi)e).TimeOut;
           m.MinDialUpTimeOut = ((AglLinkApi.S7ModemTapi)e).MinDialUpTimeOut;
           m.UseCallBackNo = (((AglLinkApi.S7ModemTapi)e).UseCallBackNo ? 1 : 0);
           // Reserved and index fields are set to zero rather than copied, because the source type
           // has no counterpart for them.
           m.ReservedChar = (char)0;
           m.DisplayFieldIndex = 0;
           m.Reserved2 = 0;
           m.Flags = ((AglLinkApi.S7ModemTapi)e).Flags;
           // Each phone number and credential field goes into a 32-byte buffer, while ModemName
           // below gets 128 bytes.
           m.CallNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).CallNoLocal);
           m.CallNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).CallNoCity);
           m.CallNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).CallNoCountry);
           m.PreNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).PreNoCountry);
           m.PreNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).PreNoCity);
           m.OwnNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).OwnNoLocal);
           m.OwnNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).OwnNoCity);
           m.OwnNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).OwnNoCountry);
           m.CallBackNo = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).CallBackNo);
           m.User = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).User);
           m.Password = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).Password);
           m.PreNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemTapi)e).PreNoLocal);
           m.ModemName = CopyStringToBytes(128, ((AglLinkApi.S7ModemTapi)e).ModemName);
           // The nested project and route settings are converted by their own From converters.
           m.Proj = FromS7Project(((AglLinkApi.S7ModemTapi)e).Proj);
           m.Route = FromS7Route(((AglLinkApi.S7ModemTapi)e).Route);
           m.ConnTyp = ((AglLinkApi.S7ModemTapi)e).ConnTyp;
           m.TeleNumberIndex = 0;
           // TeleNumber and CallBackTeleNumber become empty 64-byte buffers and take no data from
           // the source.
           m.TeleNumber = new byte[64];
           m.CallBackTeleNumber = new byte[64];
           m.AutoAnswer = ((AglLinkApi.S7ModemTapi)e).AutoAnswer;
           m.Credits = ((AglLinkApi.S7ModemTapi)e).Credits;
           m.DialRetries = ((AglLinkApi.S7ModemTapi)e).DialRetries;
           m.RetryDelay = ((AglLinkApi.S7ModemTapi)e).RetryDelay;
           m.ParamIndex = 0;
           // The parameter tables become zero-filled arrays of fixed length: four entries each for
           // serial, dial and misc, three for the others.
           m.SerialParam = new int[4];
           m.DialParam = new int[4];
           m.MiscParam = new int[4];
           m.ReservedParam = new int[3];
           m.DisplayFields = new int[3];
           m.Reserved3 = 0;
           return m;
        }
        // Interface redundantes Verbindungssystem
        public static AglLinkApi.S7RedConn2 ToRedConn2(AglLinkApi.S7NativeRedConn2 e)
        {
           // Only the six addressing and timing fields are copied, in the same set that
           // FromRedConn2 writes back.
           AglLinkApi.S7RedConn2 m = new AglLinkApi.S7RedConn2();

           m.SlotNr = e.SlotNr;
           m.DevNr = e.DevNr;
           m.PlcNr = e.PlcNr;
           m.RackNr = e.RackNr;
           m.KeepAliveTime = e.KeepAliveTime;
           m.RetryTime = e.RetryTime;
           
           return m;
        }
        // Interface redundantes Verbindungssystem
        public static AglLinkApi.S7NativeRedConn2 FromRedConn2(object e)
        {
           AglLinkApi.S7NativeRedConn2 m = new AglLinkApi.S7NativeRedConn2();

           m.SlotNr = ((AglLinkApi.S7RedConn2)e).SlotNr;
           m.DevNr = ((AglLinkApi.S7RedConn2)e).DevNr;
           m.PlcNr = ((AglLinkApi.S7RedConn2)e).PlcNr;
           m.RackNr = ((AglLinkApi.S7RedConn2)e).RackNr;
           m.KeepAliveTime = ((AglLinkApi.S7RedConn2)e).KeepAliveTime;
           m.RetryTime = ((AglLinkApi.S7RedConn2)e).RetryTime;
           // The reserved words are filled with two zero entries instead of being carried over.
           m.Reserved = new uint[2];
           
           return m;
        }
        // Interface redundantes Verbindungssystem
        public static AglLinkApi.S7RedConn1 ToRedConn1(AglLinkApi.S7NativeConnection e)
        {
           AglLinkApi.S7RedConn1 m = new AglLinkApi.S7RedConn1();

           m.Flags = e.Flags;
           // Index 0 holds the primary connection and index 1 the secondary, the same order that
           // FromRedConn1 reads, so a round trip keeps each side in place.
           m.Conn[0] = ToRedConn2(e.PrimaryConn);
           m.Conn[1] = ToRedConn2(e.SecondaryConn);
           return m;
        }
        // Interface redundantes Verbindungssystem
        public static AglLinkApi.S7NativeConnection FromRedConn1(object e)
        {
           AglLinkApi.S7NativeConnection m = new AglLinkApi.S7NativeConnection();

           m.Flags = ((AglLinkApi.S7RedConn1)e).Flags;
           m.PrimaryConn = FromRedConn2(((AglLinkApi.S7RedConn1)e).Conn[0]);
           m.SecondaryConn = FromRedConn2(((AglLinkApi.S7RedConn1)e).Conn[1]);
           // The three reserved words start as zeroes, matching the two zeroed in each nested
           // FromRedConn2 result.
           m.Reserved = new uint[3];
           return m;
        }
        // Interface RFC1006 Verbindungssystem
        public static AglLinkApi.Rfc1006_1 ToRfc1006Config(AglLinkApi.Rfc1006Native e)
        {
           AglLinkApi.Rfc1006_1 m = new AglLinkApi.Rfc1006_1();

           m.PortNr = e.PortNr;
           // The native flag value is cast numerically to Rfc1006Flags, so its bits carry over
           // unchanged.
           m.Flags = (Melrelio.AGLink.Rfc1006Flags)e.Flags;
           m.LocalTsapLength = e.LocalTsapLength;
           // Only the first LocalTsapLength bytes are copied. With a length of 2, bytes 0 and 1
           // are copied and the rest of m.LocalTsap stays as it was. A length longer than either
           // array makes Array.Copy throw.
           Array.Copy(e.LocalTsap, 0, m.LocalTsap, 0, e.LocalTsapLength);
           m.RemoteTsapLength = e.RemoteTsapLength;
           Array.Copy(e.RemoteTsap, 0, m.RemoteTsap, 0, e.RemoteTsapLength);
           m.PlcNr = e.PlcNr;
           // The native byte form of the IP address is turned into a string by BytesToString.
           m.IpAddress = BytesToString(e.IpAddress);
           m.OwnAddress = e.OwnAddress;
           m.OwnPortNr = e.OwnPortNr;
           m.TimeOut = e.TimeOut;
           return m;
        }
    }
}
