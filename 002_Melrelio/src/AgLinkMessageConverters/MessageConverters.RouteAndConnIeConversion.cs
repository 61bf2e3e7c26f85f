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
        public static S7Route1 ToS7Route(qxqhxa7Trox20WXIN5l route)
        {
            var k=new S7Route1 {
RackNr = route.tF375JjjK1,
SlotNr = route.stu7QOELjD,
PlcNr = route.o3m7Zf8noC,
ProjectID = route.cB17etHaoD,
SubnetID = route.yUD7sB6LgM,
AddressLen = route.Hm07ljO2tv,
ConnType = route.TEt7pehZ26
};
            // Copies into the array the new S7Route1 already holds, so Address must exist and be
            // at least as long as the native array, or CopyTo throws.
            route.vGM7d2CirD.CopyTo(k.Address, 0);
            return k;
        }

        public static qxqhxa7Trox20WXIN5l FromS7Route2(object route)
        {
            // Takes object so callers can pass a boxed value. Anything other than S7Route1 throws
            // InvalidCastException.
            var source = (S7Route1)route;
            qxqhxa7Trox20WXIN5l k = default;
            k.tF375JjjK1=source.RackNr;
            k.stu7QOELjD=source.SlotNr;
            k.o3m7Zf8noC=source.PlcNr;
            k.cB17etHaoD=source.ProjectID;
            k.yUD7sB6LgM=source.SubnetID;
            // The native layout expects a fixed-size buffer here. It has no public counterpart and
            // stays zero-filled.
            k.dZD7qUcA8I = new byte[5];
            k.Hm07ljO2tv=source.AddressLen;
            // This is a fixed 16-byte address buffer. A public Address longer than 16 makes CopyTo
            // throw, and a shorter one leaves the tail zero.
            k.vGM7d2CirD = new byte[16];
            source.Address.CopyTo(k.vGM7d2CirD,0);
            k.TEt7pehZ26=source.ConnType;
            return k;
        }

        public static S7ConnIE ToS7ConnectionInfo(DeviceInfo info)
        {
            // Index n of Conn pairs with the same field in FromS7ConnectionInfo. The initializer
            // writes into an existing Conn, which must already hold at least 16 entries.
            var k=new S7ConnIE {
  Conn = { [0] = ToConnectionEndpoint(info.Hkm7M45nbU), [1] = ToConnectionEndpoint(info.G6a7mrkF8H), [2] = ToConnectionEndpoint(info.O2B76BGUZk), [3] = ToConnectionEndpoint(info.BiE7SN4bgK), [4] = ToConnectionEndpoint(info.MGO7LoFwa5),
  [5] = ToConnectionEndpoint(info.HAA7Kd8usT), [6] = ToConnectionEndpoint(info.mT67Pl7v0u), [7] = ToConnectionEndpoint(info.Seo7jSZUsC), [8] = ToConnectionEndpoint(info.RKo7a23dKs), [9] = ToConnectionEndpoint(info.KbG7iJRmqQ),
  [10] = ToConnectionEndpoint(info.ELV7GpCVPw), [11] = ToConnectionEndpoint(info.AHj7wJJMqi), [12] = ToConnectionEndpoint(info.hsb7WKBQvt), [13] = ToConnectionEndpoint(info.Qo070r4AcZ), [14] = ToConnectionEndpoint(info.HMZ7Cg4TUB),
  [15] = ToConnectionEndpoint(info.nMG7bihX5h) },
  Proj = ToS7Project(info.Kvo7Hvc4Lu),
  ConnsUsed = info.V5772sr597
};
            return k;
        }

        public static DeviceInfo FromS7ConnectionInfo(object info)
        {
            var source = (S7ConnIE)info;
            DeviceInfo k = default;
            k.Hkm7M45nbU=FromConnectionEndpoint(source.Conn[0]);
            k.G6a7mrkF8H=FromConnectionEndpoint(source.Conn[1]);
            k.O2B76BGUZk=FromConnectionEndpoint(source.Conn[2]);
            k.BiE7SN4bgK=FromConnectionEndpoint(source.Conn[3]);
            k.MGO7LoFwa5=FromConnectionEndpoint(source.Conn[4]);
            k.HAA7Kd8usT=FromConnectionEndpoint(source.Conn[5]);
            k.mT67Pl7v0u=FromConnectionEndpoint(source.Conn[6]);
            k.Seo7jSZUsC=FromConnectionEndpoint(source.Conn[7]);
            k.RKo7a23dKs=FromConnectionEndpoint(source.Conn[8]);
            k.KbG7iJRmqQ=FromConnectionEndpoint(source.Conn[9]);
            k.ELV7GpCVPw=FromConnectionEndpoint(source.Conn[10]);
            k.AHj7wJJMqi=FromConnectionEndpoint(source.Conn[11]);
            k.hsb7WKBQvt=FromConnectionEndpoint(source.Conn[12]);
            k.Qo070r4AcZ=FromConnectionEndpoint(source.Conn[13]);
            k.HMZ7Cg4TUB=FromConnectionEndpoint(source.Conn[14]);
            k.nMG7bihX5h=FromConnectionEndpoint(source.Conn[15]);
            k.Kvo7Hvc4Lu=FromS7Project(source.Proj);
            // Copied as given, not recounted from the sixteen endpoints.
            k.V5772sr597=source.ConnsUsed;
            return k;
        }

        public static S7ConnIE1 ToConnectionEndpoint(xbGniD7BB1GybVCpPAR endpoint)
        {
            var m=new S7ConnIE1 {
TimeOut = endpoint.X6M7nDVT4G,
Credits = endpoint.vJJ7VKpV9K,
PortNr = endpoint.mP3fekoo39,
Flags = endpoint.fTFfZfIrTx,
LocalRackNr = endpoint.PCd7OYyJuF,
LocalSlotNr = endpoint.I8a7zpAwju,
LocalResource = endpoint.GsL7fsLvYe,
RemoteRackNr = endpoint.kAy79eUh1x,
RemoteSlotNr = endpoint.lmr7rOv0QR,
RemoteResource = endpoint.WrC74agrKX,
ConnID = endpoint.lKe7UQi4Fv,
PlcNr = endpoint.ByM7or5Hlo,
Address = BytesToString(endpoint.aFDfTSb6pQ)
};
            return m;
        }

        public static xbGniD7BB1GybVCpPAR FromConnectionEndpoint(object endpoint)
        {
            var source = (S7ConnIE1)endpoint;
            xbGniD7BB1GybVCpPAR m = default;
            m.X6M7nDVT4G=source.TimeOut;
            m.vJJ7VKpV9K=source.Credits;
            m.mP3fekoo39=source.PortNr;
            m.fTFfZfIrTx=source.Flags;
            m.PCd7OYyJuF=source.LocalRackNr;
            m.I8a7zpAwju=source.LocalSlotNr;
            m.GsL7fsLvYe=source.LocalResource;
            m.kAy79eUh1x=source.RemoteRackNr;
            m.lmr7rOv0QR=source.RemoteSlotNr;
            m.lKe7UQi4Fv=source.ConnID;
            m.ByM7or5Hlo=source.PlcNr;
            // Address goes into a fixed 64-byte field, the reverse of BytesToString in
            // ToConnectionEndpoint.
            m.aFDfTSb6pQ=CopyStringToBytes(64, source.Address);
            // Native-only fields have no public counterpart, so they are reset to zero here. Any
            // values read earlier are lost on a round trip.
            m.kFDfNOuGTw = new int[2];
            m.ibn7YHZomy = 0;
            m.tPmfs23xlJ = 0;
            m.xhVfdSrDFy = new int[5];
            m.wPHflrEJpv = 0;
            m.epv7hfbZW4 = 0;
            m.WGd77ODDuA = 0;
            m.gHU7cox1sM = 0;
            m.ruYfAZ3gIU = 0;
            m.WrC74agrKX = source.RemoteResource;
            return m;
        }
    }
#pragma warning restore CA2249
#pragma warning restore CS9113
#pragma warning restore CA1032
#pragma warning restore CS0436
}
