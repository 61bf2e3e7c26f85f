/*
 * Converts between .NET strings and byte arrays or unmanaged memory using Encoding.Default and
 * zero-byte terminators, packs two 32-bit ints into one long, and routes configuration objects to
 * per-type converters. ConvertToNative takes either an unmanaged pointer, whose reader is chosen
 * by an integer code, or a managed info object, whose converter is chosen by its runtime type.
 * ConvertToNativeWithLength routes the other family of config objects and passes its length
 * argument by reference to only some of its converters. Each dispatch returns null when nothing
 * matches.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using AglLinkApi;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Returns null if either argument is null. Otherwise l must be an Encoding or the cast
        /// throws. e is turned to text by string concatenation, so any object works, and the
        /// appended "\0" makes the bytes end in a zero terminator.
        /// </summary>
        public static byte[] GetNullTerminatedBytes(object e, object l)
        {
            if (e == null)
            {
                return null;
            }
            if (l == null)
            {
                return null;
            }
            return ((Encoding)l).GetBytes(e + "\0");
        }

        /// <summary>
        /// Null or empty text returns false and leaves l unchanged. e must be a string or null,
        /// because the cast runs before the try. Encoding errors are caught and reported as false
        /// rather than thrown.
        /// </summary>
        public static bool TryEncodeString(object e, ref byte[] l)
        {
            if (string.IsNullOrEmpty((string)e))
            {
                return false;
            }
            try
            {
                l = Encoding.Default.GetBytes(e + "\0");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static byte[] CopyStringToBytes(int e, object l)
        {
            byte[] array = new byte[e];
            // Text longer than e characters is cut to e, and further until its encoded bytes fit in
            // e. The unused tail of the array stays zero, so short text is zero-padded. Text that
            // fills all e bytes gets no terminator.
            string text = ((((string)l).Length > e) ? ((string)l).Substring(0, e) : ((string)l));
            // This loop handles characters that encode to more than one byte. For example, with e
            // = 4 and four characters whose last one takes two bytes (five bytes in total), one
            // pass drops that character, leaving three bytes.
            while (Encoding.Default.GetByteCount(text) > e)
            {
                text = text.Substring(0, text.Length - 1);
            }
            // Writing starts at index 0, and the loop above guarantees that the encoded text fits
            // in the e-byte array.
            Encoding.Default.GetBytes(text.ToCharArray(), 0, text.Length, array, 0);
            return array;
        }

        public static string BytesToString(object e)
        {
            if (e == null)
            {
                return string.Empty;
            }
            // Every zero character is removed, not only trailing ones, so text after an embedded
            // zero is kept and joined on. BytesToStringUntilNull instead stops at the first zero.
            return Encoding.Default.GetString((byte[])e, 0, ((Array)e).Length).Replace("\0", "");
        }

        public static string BytesToStringUntilNull(object e)
        {
            if (e == null)
            {
                return string.Empty;
            }
            if (((Array)e).Length == 0)
            {
                return string.Empty;
            }
            // Finds the first zero byte. For {0x41, 0x42, 0, 0x43}, num is 2 and only the first
            // two bytes are decoded. A negative num means there is no terminator, so the whole
            // array is decoded.
            int num = Array.IndexOf<byte>((byte[])e, 0, 0, ((Array)e).Length);
            if (num < 0)
            {
                return Encoding.Default.GetString((byte[])e, 0, ((Array)e).Length);
            }
            return Encoding.Default.GetString((byte[])e, 0, num);
        }

        public static string BytesToStringWithLength(object e, int l)
        {
            if (e == null)
            {
                return string.Empty;
            }
            // l counts bytes from index 0 and must not exceed the array length, or GetString
            // throws. Zeros inside that range are stripped, as in BytesToString.
            return Encoding.Default.GetString((byte[])e, 0, l).Replace("\0", "");
        }

        public static string ReadStringFromPointer(IntPtr e, int l)
        {
            // Reads at most l bytes from e and stops at the first zero byte, so memory past the
            // terminator is never read. The terminator and the untouched tail stay zero in the
            // array.
            byte[] array = new byte[l];
            int num = 0;
            while (num < array.Length)
            {
                array[num] = Marshal.ReadByte(e, num);
                if (array[num] == 0)
                {
                    break;
                }
                num++;
            }
            return DecodeBytes(array, Encoding.Default);
        }

        public static long PackInts(int e, int l)
        {
            // e fills the high 32 bits and l the low 32 bits. The uint cast stops a negative l
            // from sign-extending over the high half. For example, e = 1 and l = -1 give
            // 0x00000001FFFFFFFF.
            return (long)e << 32 | (uint)l;
        }

        public static int UnpackHigh(long e)
        {
            // The arithmetic shift followed by truncation returns the signed high value, which is
            // 1 in the PackInts example.
            return (int)(e >> 32);
        }

        public static int UnpackLow(long e)
        {
            // The mask keeps the low 32 bits, and the int cast reinterprets 0xFFFFFFFF as -1,
            // which recovers l from the PackInts example.
            return (int)(e & 0xFFFFFFFFL);
        }

        public static object ConvertToNative(object e, int l)
        {
            // For a pointer, l selects the reader. The tests are not in numeric order, and any
            // code not listed, such as 8 or 12, returns null.
            if (e is IntPtr)
            {
                if (l == 1)
                {
                    return BuildS7Tcpip((IntPtr)e);
                }
                if (l == 3)
                {
                    return ReadNetlinkProFromHandle((IntPtr)e);
                }
                if (l == 2)
                {
                    return ReadNetlinkConfig((IntPtr)e);
                }
                if (l == 4)
                {
                    return ReadNetlinkUsbConfig((IntPtr)e);
                }
                if (l == 5)
                {
                    return ReadSoftingConfig((IntPtr)e);
                }
                if (l == 6)
                {
                    return ReadCifConfig((IntPtr)e);
                }
                if (l == 18)
                {
                    return ReadCifxConfig((IntPtr)e);
                }
                if (l == 7)
                {
                    return ReadPcaConfig((IntPtr)e);
                }
                if (l == 11)
                {
                    return ReadPccpConfig((IntPtr)e);
                }
                if (l == 21)
                {
                    return BuildS7TcpipTia((IntPtr)e);
                }
                if (l == 20)
                {
                    return BuildRfc1006((IntPtr)e);
                }
                if (l == 19)
                {
                    return BuildS7RedConn((IntPtr)e);
                }
                if (l == 13)
                {
                    return BuildS5Tcpip((IntPtr)e);
                }
                return null;
            }
            else
            {
                // For managed objects l is ignored and the runtime type alone picks the converter.
                // Null or an unlisted type returns null.
                if (e is ConnectionInfo)
                {
                    return ToS7Project((ConnectionInfo)e);
                }
                if (e is StationInfo)
                {
                    return ToS7Route((StationInfo)e);
                }
                if (e is DeviceInfo)
                {
                    return ToS7ConnectionInfo((DeviceInfo)e);
                }
                if (e is ChannelInfo)
                {
                    return BuildIpConnection((ChannelInfo)e);
                }
                if (e is KmLinkSettings)
                {
                    return ToKmLinkConfig((KmLinkSettings)e);
                }
                if (e is AddressInfo)
                {
                    return ToPlcDef((AddressInfo)e);
                }
                if (e is SessionInfo)
                {
                    return ToPortSettings((SessionInfo)e);
                }
                if (e is RouteInfo)
                {
                    return ToPpiSettings((RouteInfo)e);
                }
                if (e is TransportInfo)
                {
                    return ToModemSettings((TransportInfo)e);
                }
                if (e is NodeInfo)
                {
                    return ToTapiModem((NodeInfo)e);
                }
                return null;
            }
        }

        public static object ConvertToNativeWithLength(object e, ref int l)
        {
            // Types are tested in order and the first match wins. l is passed only to converters
            // that take it by reference. For every other case, including a null or unmatched
            // object, l comes back unchanged.
            if (e is S7Project)
            {
                return FromS7Project((S7Project)e);
            }
            if (e is S7Route)
            {
                return FromS7Route((S7Route)e);
            }
            if (e is S7ConnIE)
            {
                return FromS7ConnectionInfo((S7ConnIE)e);
            }
            if (e is S7tcpip)
            {
                return ToNativeS7Tcpip((S7tcpip)e, ref l);
            }
            if (e is S7tcpipTia)
            {
                return ToNativeS7TcpipTia((S7tcpipTia)e, ref l);
            }
            if (e is S5tcpip)
            {
                return AllocateS5ConnectionBlock((S5tcpip)e, ref l);
            }
            if (e is IP_Conn)
            {
                return BuildEndpoint((IP_Conn)e);
            }
            if (e is S7CifDevice)
            {
                return AllocateCifBuffer((S7CifDevice)e, ref l);
            }
            if (e is S7Cifx)
            {
                return AllocateStationBuffer((S7Cifx)e, ref l);
            }
            if (e is S7Netlink)
            {
                return AllocateNetlinkBuffer((S7Netlink)e, ref l);
            }
            if (e is S7NetlinkPRO)
            {
                return AllocNetlinkBuffer((S7NetlinkPRO)e, ref l);
            }
            if (e is S7NetlinkUSB)
            {
                return CreateNativeConfigBuffer((S7NetlinkUSB)e, ref l);
            }
            if (e is S7Softing)
            {
                return AllocSoftingBuffer((S7Softing)e, ref l);
            }
            if (e is S7PcaDevice)
            {
                return AllocateLinkBuffer((S7PcaDevice)e, ref l);
            }
            if (e is KmLinkConfig)
            {
                return ToKmLinkSettings((KmLinkConfig)e);
            }
            if (e is S7PlcDef)
            {
                return FromPlcDef((S7PlcDef)e);
            }
            if (e is S5AS511)
            {
                return FromPortSettings((S5AS511)e);
            }
            if (e is S7PccpDevice)
            {
                return AllocateProjectBuffer((S7PccpDevice)e, ref l);
            }
            if (e is S7PPI)
            {
                return FromPpiSettings((S7PPI)e);
            }
            if (e is S7ModemAt)
            {
                // The same method name is called for TransportInfo in ConvertToNative. The
                // compiler picks the overload from the argument type, here S7ModemAt.
                return ToModemSettings((S7ModemAt)e);
            }
            if (e is S7ModemTapi)
            {
                return MapModemSettings((S7ModemTapi)e);
            }
            if (e is S7RedConn)
            {
                return AllocateS7ConnectionBlock((S7RedConn)e, ref l);
            }
            if (e is Rfc1006)
            {
                return ToNativeRfc1006((Rfc1006)e, ref l);
            }
            return null;
        }
    }
}
