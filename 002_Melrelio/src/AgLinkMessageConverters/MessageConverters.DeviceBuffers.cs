/*
 * Builds unmanaged memory blocks that describe a device's connection setup for the native AGLink
 * layer. Each Allocate method works out a total size from the native per-device PLC maximum and
 * allocates it with AllocHGlobal. It then writes a device-specific header at the start and hands
 * the advanced cursor to MarshalProjectAndRoute, which fills the per-PLC project and route
 * entries. The byte count goes back through the ref length, and nothing here frees the buffer, so
 * the caller must release it with FreeHGlobal. ToNetlinkSettings flattens a netlink device object
 * into a fixed-layout settings struct.
 */
using System;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// The layout is a RouteHeader followed by maxPlc NativePlcEntry items and maxPlc
        /// PlcRouteEntry items; for example, with a maximum of 4 the buffer holds one header plus 4
        /// of each entry. The device must be an S7CifDevice, or the cast on the
        /// MarshalProjectAndRoute line throws InvalidCastException.
        /// </summary>
        public static IntPtr AllocateCifBuffer(object device, ref int length)
        {
            int maxPlc = Melrelio.AGLink.AglLinkApi.GetMaxPLCPerDevice();
            // This sum must match exactly what the header write and MarshalProjectAndRoute emit,
            // since the writes go through raw pointers and are not bounds-checked against it.
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.RouteHeader)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NativePlcEntry)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.PlcRouteEntry));
            length = size;
            // The header is built before the memory is allocated, so if BuildCifRequest throws,
            // nothing has been allocated.
            Melrelio.AGLink.AglLinkApi.RouteHeader request = BuildCifRequest(device);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // WriteStructure returns the address just past the struct it wrote, and the per-PLC
            // data continues from there.
            IntPtr cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.RouteHeader>(request, buffer);
            MarshalProjectAndRoute(((Melrelio.AGLink.AglLinkApi.S7CifDevice)device).Proj, ((Melrelio.AGLink.AglLinkApi.S7CifDevice)device).Route, cursor);
            return buffer;
        }

        /// <summary>
        /// The layout is ProjectInfo, then 2 × maxPlc AddressInfo entries, then a ProjectHeader,
        /// then the usual per-PLC entry and route blocks. The device must be an S7PccpDevice.
        /// </summary>
        public static IntPtr AllocateProjectBuffer(object device, ref int length)
        {
            int maxPlc = Melrelio.AGLink.AglLinkApi.GetMaxPLCPerDevice();
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.ProjectInfo)) + 2 * maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.AddressInfo)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.ProjectHeader)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NativePlcEntry)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.PlcRouteEntry));
            length = size;
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            Melrelio.AGLink.AglLinkApi.ProjectInfo info = ToConnectionParams(device);
            IntPtr cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.ProjectInfo>(info, buffer);

            // The address array holds all TCP/IP definitions first and then all ISO definitions;
            // with a maximum of 3, TCP/IP fills indices 0–2 and ISO fills indices 3–5.
            Melrelio.AGLink.AglLinkApi.AddressInfo[] addresses = new Melrelio.AGLink.AglLinkApi.AddressInfo[maxPlc * 2];
            int index = 0;
            // PlcTCPIP and PlcISO must each have at least maxPlc elements, or the indexing throws
            // IndexOutOfRangeException.
            for (int tcpIndex = 0; tcpIndex < maxPlc; tcpIndex++)
            {
                addresses[index++] = FromPlcDef(((Melrelio.AGLink.AglLinkApi.S7PccpDevice)device).PlcTCPIP[tcpIndex]);
            }
            for (int isoIndex = 0; isoIndex < maxPlc; isoIndex++)
            {
                addresses[index++] = FromPlcDef(((Melrelio.AGLink.AglLinkApi.S7PccpDevice)device).PlcISO[isoIndex]);
            }
            // The full 2 × maxPlc entries are written whether or not every slot is in use, which
            // keeps the offsets fixed.
            cursor = HandleAllocator.ArrayMarshal.WriteArray<Melrelio.AGLink.AglLinkApi.AddressInfo>(addresses, maxPlc * 2, cursor);

            // The ProjectHeader goes after the address array; changing this order would shift
            // every later offset away from what the size sum assumes.
            Melrelio.AGLink.AglLinkApi.ProjectHeader header = ToConnectionType(device);
            cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.ProjectHeader>(header, cursor);
            MarshalProjectAndRoute(((Melrelio.AGLink.AglLinkApi.S7PccpDevice)device).Proj, ((Melrelio.AGLink.AglLinkApi.S7PccpDevice)device).Route, cursor);
            return buffer;
        }

        /// <summary>
        /// The layout is a ChannelSettings header followed by the per-PLC blocks. The device must
        /// be an S7Cifx.
        /// </summary>
        public static IntPtr AllocateStationBuffer(object device, ref int length)
        {
            int maxPlc = Melrelio.AGLink.AglLinkApi.GetMaxPLCPerDevice();
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.ChannelSettings)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NativePlcEntry)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.PlcRouteEntry));
            length = size;
            Melrelio.AGLink.AglLinkApi.ChannelSettings settings = CifxToSettings(device);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            IntPtr cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.ChannelSettings>(settings, buffer);
            MarshalProjectAndRoute(((Melrelio.AGLink.AglLinkApi.S7Cifx)device).Proj, ((Melrelio.AGLink.AglLinkApi.S7Cifx)device).Route, cursor);
            return buffer;
        }

        /// <summary>
        /// The layout is a LinkHeader followed by the per-PLC blocks. The device must be an
        /// S7PcaDevice.
        /// </summary>
        public static IntPtr AllocateLinkBuffer(object device, ref int length)
        {
            int maxPlc = Melrelio.AGLink.AglLinkApi.GetMaxPLCPerDevice();
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.LinkHeader)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NativePlcEntry)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.PlcRouteEntry));
            length = size;
            Melrelio.AGLink.AglLinkApi.LinkHeader header = ToPcaSettings(device);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            IntPtr cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.LinkHeader>(header, buffer);
            MarshalProjectAndRoute(((Melrelio.AGLink.AglLinkApi.S7PcaDevice)device).Proj, ((Melrelio.AGLink.AglLinkApi.S7PcaDevice)device).Route, cursor);
            return buffer;
        }

        /// <summary>
        /// The layout is a NetlinkHeader followed by the per-PLC blocks. The device must be an
        /// S7Netlink.
        /// </summary>
        public static IntPtr AllocateNetlinkBuffer(object device, ref int length)
        {
            int maxPlc = Melrelio.AGLink.AglLinkApi.GetMaxPLCPerDevice();
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NetlinkHeader)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.NativePlcEntry)) + maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Melrelio.AGLink.AglLinkApi.PlcRouteEntry));
            length = size;
            Melrelio.AGLink.AglLinkApi.NetlinkHeader header = NetlinkToSettings(device);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            IntPtr cursor = HandleAllocator.ArrayMarshal.WriteStructure<Melrelio.AGLink.AglLinkApi.NetlinkHeader>(header, buffer);
            MarshalProjectAndRoute(((Melrelio.AGLink.AglLinkApi.S7Netlink)device).Proj, ((Melrelio.AGLink.AglLinkApi.S7Netlink)device).Route, cursor);
            return buffer;
        }

        /// <summary>
        /// Copies each netlink device setting field by field into the fixed-layout struct. The
        /// device must be an S7NetlinkPRO, or the cast throws.
        /// </summary>
        private static Melrelio.AGLink.AglLinkApi.NetlinkSettings ToNetlinkSettings(object device)
        {
            Melrelio.AGLink.AglLinkApi.S7NetlinkPRO netlink = (Melrelio.AGLink.AglLinkApi.S7NetlinkPRO)device;
            Melrelio.AGLink.AglLinkApi.NetlinkSettings settings = default(Melrelio.AGLink.AglLinkApi.NetlinkSettings);
            // The address string is copied into a fixed 64-byte field by CopyStringToBytes.
            settings.Address = CopyStringToBytes(64, netlink.Address);
            settings.Align = netlink.align;
            // The struct stores flags as integers, so true becomes 1 and false becomes 0;
            // SingleMaster below is converted the same way.
            settings.AutoDetect = netlink.AutoDetect ? 1 : 0;
            settings.ConnType = netlink.ConnType;
            settings.Credits = netlink.Credits;
            settings.Flags = netlink.Flags;
            settings.Hsa = netlink.HSA;
            settings.L3Flags = netlink.L3Flags;
            settings.MpiBaud = netlink.MPIBaud;
            settings.PgAddress = netlink.PGAdr;
            settings.Profile = netlink.Profil;
            settings.Retries = netlink.retries;
            settings.SingleMaster = netlink.SingleMaster ? 1 : 0;
            settings.TGap = netlink.tgap;
            settings.TimeOut = netlink.TimeOut;
            settings.TMax = netlink.tmax;
            settings.TMin = netlink.tmin;
            settings.TQuiet = netlink.tquiet;
            settings.TSet = netlink.tset;
            settings.TSlot = netlink.tslot;
            settings.Ttr = netlink.ttr;
            settings.OwnPortNr = netlink.OwnPortNr;
            settings.OwnAddress = netlink.OwnAddress;
            // The reserved fields are set explicitly. The arrays get fixed lengths of 7 and 2 so
            // they are not null, which they would be from default(), when the struct is marshaled.
            settings.Reserved1 = 0;
            settings.Reserved2 = new int[7];
            settings.Reserved3 = 0;
            settings.Reserved4 = new int[2];
            settings.Reserved5 = 0;
            settings.Reserved6 = 0;
            settings.Reserved7 = 0;
            return settings;
        }
    }
}
