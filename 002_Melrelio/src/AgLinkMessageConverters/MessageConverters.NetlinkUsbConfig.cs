/*
 * Converts a NetLink USB connection config between its managed S7NetlinkUSB form and a native
 * buffer, in both directions. Writing packs a NativeNetlinkConfig header into unmanaged memory,
 * followed by the project and route data. Reading takes the same layout in the same order: header
 * first, then project and route from the pointer that follows it. ToSoftingConfig does the same
 * field copy for a Softing config.
 */
using System; using System.Runtime.InteropServices;

using Melrelio.AGLink;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Returns an AllocHGlobal buffer holding the header followed by the project and route
        /// data, and sets size to its byte length; release it with Marshal.FreeHGlobal.
        /// </summary>
        public static IntPtr CreateNativeConfigBuffer(object config, ref int size)
        {
            int maxPlcCount = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.NativeNetlinkConfig nativeConfig = ToNativeNetlinkConfig(config);
            // Space is kept for the device's full PLC count of both entry kinds. For example, a
            // 200-byte header, 4 PLCs, 50-byte PLC entries and 30-byte route entries give 200 +
            // 200 + 120 = 520 bytes.
            size = Marshal.SizeOf(typeof(AglLinkApi.NativeNetlinkConfig)) + (maxPlcCount * Marshal.SizeOf(typeof(AglLinkApi.NativePlcEntry))) + (maxPlcCount * Marshal.SizeOf(typeof(AglLinkApi.NativeRouteEntry)));
            IntPtr intPtr = Marshal.AllocHGlobal(size);
            // The returned pointer, not intPtr, is where the project and route data are written,
            // so they follow the header.
            IntPtr dataPtr = HandleAllocator.ArrayMarshal.WriteStructure<AglLinkApi.NativeNetlinkConfig>(nativeConfig, intPtr);
            // A config that is not an S7NetlinkUSB throws InvalidCastException here or earlier in
            // ToNativeNetlinkConfig.
            MarshalProjectAndRoute(((AglLinkApi.S7NetlinkUSB)config).Proj, ((AglLinkApi.S7NetlinkUSB)config).Route, dataPtr);
            return intPtr;
        }

        public static AglLinkApi.S7NetlinkUSB ReadNetlinkUsbConfig(IntPtr pointer)
        {
            IntPtr intPtr = IntPtr.Zero;
            // ReadStructure sets intPtr through ref, so it must run before
            // UnmarshalProjectAndRoute, which reads from that position.
            AglLinkApi.NativeNetlinkConfig nativeConfig = HandleAllocator.ArrayMarshal.ReadStructure<AglLinkApi.NativeNetlinkConfig>(pointer, ref intPtr);
            AglLinkApi.S7Project project = null;
            AglLinkApi.S7Route route = null;
            UnmarshalProjectAndRoute(intPtr, ref project, ref route);
            // The field conversion leaves Proj and Route unset, so the values read above are
            // attached afterwards.
            AglLinkApi.S7NetlinkUSB result = ToNetlinkUsbConfig(nativeConfig);
            result.Proj = project;
            result.Route = route;
            return result;
        }

        /// <summary>
        /// Only a stored value of exactly 1 reads back as true, so any other nonzero flag value
        /// comes back false.
        /// </summary>
        public static AglLinkApi.S7NetlinkUSB ToNetlinkUsbConfig(AglLinkApi.NativeNetlinkConfig config)
        {
            return new AglLinkApi.S7NetlinkUSB
            {
                USBName = BytesToString(config.UsbName),
                SingleMaster = config.SingleMaster == 1,
                AutoDetect = config.AutoDetect == 1,
                MPIBaud = config.MpiBaud,
                ConnType = config.ConnType,
                tgap = config.Tgap,
                Profil = config.Profile,
                Credits = config.Credits,
                tmax = config.Tmax,
                TimeOut = config.TimeOut,
                HSA = config.Hsa,
                retries = config.Retries,
                Flags = config.Flags,
                tquiet = config.Tquiet,
                tmin = config.Tmin,
                tset = config.Tset,
                tslot = config.Tslot,
                align = config.Align,
                ttr = config.Ttr,
                L3Flags = config.L3Flags,
                PGAdr = config.PgAddress
            };
        }

        /// <summary>
        /// Writes each boolean as 1 or 0, matching the test in ToNetlinkUsbConfig. The reserved
        /// fields are zeroed, and their arrays are created with fixed lengths so none is null when
        /// marshalled.
        /// </summary>
        public static AglLinkApi.NativeNetlinkConfig ToNativeNetlinkConfig(object config)
        {
            return new AglLinkApi.NativeNetlinkConfig
            {
                UsbName = CopyStringToBytes(64, ((AglLinkApi.S7NetlinkUSB)config).USBName),
                SingleMaster = (((AglLinkApi.S7NetlinkUSB)config).SingleMaster ? 1 : 0),
                AutoDetect = (((AglLinkApi.S7NetlinkUSB)config).AutoDetect ? 1 : 0),
                MpiBaud = ((AglLinkApi.S7NetlinkUSB)config).MPIBaud,
                ConnType = ((AglLinkApi.S7NetlinkUSB)config).ConnType,
                Tgap = ((AglLinkApi.S7NetlinkUSB)config).tgap,
                Profile = ((AglLinkApi.S7NetlinkUSB)config).Profil,
                Credits = ((AglLinkApi.S7NetlinkUSB)config).Credits,
                Tmax = ((AglLinkApi.S7NetlinkUSB)config).tmax,
                TimeOut = ((AglLinkApi.S7NetlinkUSB)config).TimeOut,
                Hsa = ((AglLinkApi.S7NetlinkUSB)config).HSA,
                Retries = ((AglLinkApi.S7NetlinkUSB)config).retries,
                Flags = ((AglLinkApi.S7NetlinkUSB)config).Flags,
                Tquiet = ((AglLinkApi.S7NetlinkUSB)config).tquiet,
                Tmin = ((AglLinkApi.S7NetlinkUSB)config).tmin,
                Tset = ((AglLinkApi.S7NetlinkUSB)config).tset,
                Tslot = ((AglLinkApi.S7NetlinkUSB)config).tslot,
                Align = ((AglLinkApi.S7NetlinkUSB)config).align,
                Ttr = ((AglLinkApi.S7NetlinkUSB)config).ttr,
                L3Flags = ((AglLinkApi.S7NetlinkUSB)config).L3Flags,
                Reserved0 = 0,
                ReservedInts = new int[2],
                ReservedBlock = new int[7],
                ReservedWords = new ushort[2],
                Reserved1 = 0,
                Reserved2 = 0,
                Reserved3 = 0,
                Reserved4 = 0,
                PgAddress = ((AglLinkApi.S7NetlinkUSB)config).PGAdr
            };
        }

        /// <summary>
        /// Copies a native Softing config field by field. Unlike the NetLink conversion, it has no
        /// name or boolean fields and carries a board number.
        /// </summary>
        public static AglLinkApi.S7Softing ToSoftingConfig(AglLinkApi.NativeSoftingConfig config)
        {
            return new AglLinkApi.S7Softing
            {
                Flags = config.Flags,
                ConnType = config.ConnType,
                HSA = config.Hsa,
                retries = config.Retries,
                BoardNr = config.BoardNumber,
                tgap = config.Tgap,
                Profil = config.Profile,
                Credits = config.Credits,
                tmax = config.Tmax,
                TimeOut = config.TimeOut,
                tquiet = config.Tquiet,
                tmin = config.Tmin,
                tset = config.Tset,
                tslot = config.Tslot,
                align = config.Align,
                ttr = config.Ttr,
                L3Flags = config.L3Flags,
                MPIBaud = config.MpiBaud,
                PGAdr = config.PgAddress
            };
        }
    }
}
