/*
 * Converts routing entries and connection-info records in both directions between the native
 * AgLink structs and the managed S7 classes. The To methods build new managed objects from the
 * native structs. The From methods take an object, cast it to the expected managed type and fill a
 * default struct field by field. Connection info is nested: the sixteen numbered Conn fields map
 * to Conn indices 0 to 15 through the endpoint converters, and the project goes through the
 * project converters. The From methods also allocate the array fields of the native structs,
 * because a default struct leaves them null.
 */
namespace AgLinkMessageConverters {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using AglLinkApi;
#pragma warning disable CS0436
#pragma warning disable CA1032
#pragma warning disable CS9113
#pragma warning disable CA2249

    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Scalars are copied by initializer, and then route.Address is copied into the Address
        /// array that S7Route1 already holds, starting at 0. CopyTo throws if that array is shorter
        /// than route.Address.
        /// </summary>
        public static S7Route1 ToS7Route(NativeRouteEntry route)
        {
            var k=new S7Route1 {
RackNr = route.bRackNr,
SlotNr = route.bSlotNr,
PlcNr = route.lPlcNr,
ProjectID = route.ProjectID,
SubnetID = route.SubnetID,
AddressLen = route.AddressLen,
ConnType = route.bConnType
};
            route.Address.CopyTo(k.Address, 0);
            return k;
        }

        public static NativeRouteEntry FromS7Route2(object route)
        {
            // Passing anything other than an S7Route1 throws InvalidCastException here.
            var source = (S7Route1)route;
            NativeRouteEntry k = default;
            k.bRackNr=source.RackNr;
            k.bSlotNr=source.SlotNr;
            k.lPlcNr=source.PlcNr;
            k.ProjectID=source.ProjectID;
            k.SubnetID=source.SubnetID;
            // The five-byte reserve block is allocated and left zeroed.
            k.bReserve = new byte[5];
            k.AddressLen=source.AddressLen;
            // The native address buffer is 16 bytes, so CopyTo throws if source.Address is longer.
            // AddressLen is copied as is and not checked against the buffer size.
            k.Address = new byte[16];
            source.Address.CopyTo(k.Address,0);
            k.bConnType=source.ConnType;
            return k;
        }

        public static S7ConnIE ToS7ConnectionInfo(DeviceInfo info)
        {
            // The indexed initializer writes into the Conn collection that S7ConnIE already holds,
            // shifting by one: Conn1 goes to [0] and Conn16 goes to [15].
            var k=new S7ConnIE {
  Conn = { [0] = ToConnectionEndpoint(info.Conn1), [1] = ToConnectionEndpoint(info.Conn2), [2] = ToConnectionEndpoint(info.Conn3), [3] = ToConnectionEndpoint(info.Conn4), [4] = ToConnectionEndpoint(info.Conn5),
  [5] = ToConnectionEndpoint(info.Conn6), [6] = ToConnectionEndpoint(info.Conn7), [7] = ToConnectionEndpoint(info.Conn8), [8] = ToConnectionEndpoint(info.Conn9), [9] = ToConnectionEndpoint(info.Conn10),
  [10] = ToConnectionEndpoint(info.Conn11), [11] = ToConnectionEndpoint(info.Conn12), [12] = ToConnectionEndpoint(info.Conn13), [13] = ToConnectionEndpoint(info.Conn14), [14] = ToConnectionEndpoint(info.Conn15),
  [15] = ToConnectionEndpoint(info.Conn16) },
  Proj = ToS7Project(info.Proj),
  ConnsUsed = info.iConnsUsed
};
            return k;
        }

        public static DeviceInfo FromS7ConnectionInfo(object info)
        {
            // Conn must have at least 16 entries, or the indexing below throws.
            var source = (S7ConnIE)info;
            DeviceInfo k = default;
            k.Conn1=FromConnectionEndpoint(source.Conn[0]);
            k.Conn2=FromConnectionEndpoint(source.Conn[1]);
            k.Conn3=FromConnectionEndpoint(source.Conn[2]);
            k.Conn4=FromConnectionEndpoint(source.Conn[3]);
            k.Conn5=FromConnectionEndpoint(source.Conn[4]);
            k.Conn6=FromConnectionEndpoint(source.Conn[5]);
            k.Conn7=FromConnectionEndpoint(source.Conn[6]);
            k.Conn8=FromConnectionEndpoint(source.Conn[7]);
            k.Conn9=FromConnectionEndpoint(source.Conn[8]);
            k.Conn10=FromConnectionEndpoint(source.Conn[9]);
            k.Conn11=FromConnectionEndpoint(source.Conn[10]);
            k.Conn12=FromConnectionEndpoint(source.Conn[11]);
            k.Conn13=FromConnectionEndpoint(source.Conn[12]);
            k.Conn14=FromConnectionEndpoint(source.Conn[13]);
            k.Conn15=FromConnectionEndpoint(source.Conn[14]);
            k.Conn16=FromConnectionEndpoint(source.Conn[15]);
            k.Proj=FromS7Project(source.Proj);
            // All sixteen slots are converted whatever ConnsUsed says, and ConnsUsed is copied
            // unchanged.
            k.iConnsUsed=source.ConnsUsed;
            return k;
        }

        public static S7ConnIE1 ToConnectionEndpoint(S7CONN_IE_1 endpoint)
        {
            // Every field is copied one to one under its managed name, except Address, which
            // becomes a string through BytesToString.
            var m=new S7ConnIE1 {
TimeOut = endpoint.lTimeOut,
Credits = endpoint.bCredits,
PortNr = endpoint.wPortNr,
Flags = endpoint.Flags,
LocalRackNr = endpoint.bLocRackNr,
LocalSlotNr = endpoint.bLocSlotNr,
LocalResource = endpoint.bLocResource,
RemoteRackNr = endpoint.bRemRackNr,
RemoteSlotNr = endpoint.bRemSlotNr,
RemoteResource = endpoint.bRemResource,
ConnID = endpoint.wConnID,
PlcNr = endpoint.wPlcNr,
Address = BytesToString(endpoint.Address)
};
            return m;
        }

        public static S7CONN_IE_1 FromConnectionEndpoint(object endpoint)
        {
            // Any argument that is not an S7ConnIE1 throws InvalidCastException.
            var source = (S7ConnIE1)endpoint;
            S7CONN_IE_1 m = default;
            m.lTimeOut=source.TimeOut;
            m.bCredits=source.Credits;
            m.wPortNr=source.PortNr;
            m.Flags=source.Flags;
            m.bLocRackNr=source.LocalRackNr;
            m.bLocSlotNr=source.LocalSlotNr;
            m.bLocResource=source.LocalResource;
            m.bRemRackNr=source.RemoteRackNr;
            m.bRemSlotNr=source.RemoteSlotNr;
            m.wConnID=source.ConnID;
            m.wPlcNr=source.PlcNr;
            // The string is written back into a buffer, with 64 passed to CopyStringToBytes as the
            // length.
            m.Address=CopyStringToBytes(64, source.Address);
            // These reserve arrays and the zeroed fields that follow have no counterpart on
            // S7ConnIE1, so they get fixed values.
            m.lReserveL4 = new int[2];
            m.ibn7YHZomy = 0;
            m.tPmfs23xlJ = 0;
            m.lReserve = new int[5];
            m.wPHflrEJpv = 0;
            m.epv7hfbZW4 = 0;
            m.WGd77ODDuA = 0;
            m.gHU7cox1sM = 0;
            m.ruYfAZ3gIU = 0;
            m.bRemResource = source.RemoteResource;
            return m;
        }
    }
#pragma warning restore CA2249
#pragma warning restore CS9113
#pragma warning restore CA1032
#pragma warning restore CS0436
}
