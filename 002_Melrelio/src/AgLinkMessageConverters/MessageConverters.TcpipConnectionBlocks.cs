using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Allocates unmanaged memory for every connection slot of a device and fills it with the
        /// S5 connections. The caller owns the block and must release it with Marshal.FreeHGlobal.
        /// blockSize returns its byte length.
        /// </summary>
        public static IntPtr AllocateS5ConnectionBlock(object connections, ref int blockSize)
        {
            int count = AglLinkApi.GetMaxPLCPerDevice();
            int size = count * Marshal.SizeOf(typeof(AglLinkApi.S5NativeConnection));
            blockSize = size;
            IntPtr block = Marshal.AllocHGlobal(size);
            AglLinkApi.S5NativeConnection[] nativeConnections = new AglLinkApi.S5NativeConnection[count];
            // Conn must hold at least as many entries as GetMaxPLCPerDevice returns. Fewer entries
            // throw IndexOutOfRangeException, and a different argument type throws
            // InvalidCastException.
            for (int index = 0; index < count; index++)
            {
                nativeConnections[index] = ToS5NativeConnection(((AglLinkApi.S5tcpip)connections).Conn[index]);
            }

            IntPtr position = HandleAllocator.ArrayMarshal.NyqNI8qjI1a(block, 0L);
            position = HandleAllocator.ArrayMarshal.utoNI0r4k5t<AglLinkApi.S5NativeConnection>(nativeConnections, count, position);
            return block;
        }

        /// <summary>
        /// Builds the same kind of block as the S5 version, but for S7 redundant connections, with
        /// their flags stored after the array.
        /// </summary>
        public static IntPtr AllocateS7ConnectionBlock(object redConnection, ref int blockSize)
        {
            int count = AglLinkApi.GetMaxPLCPerDevice();
            // The block holds the connection array, then a four-byte flags value, then 28 more
            // bytes. With 2 connections of 100 bytes each, the size is 200 + 4 + 28 = 232.
            int size = count * Marshal.SizeOf(typeof(AglLinkApi.S7NativeConnection)) + sizeof(int) + 28;
            blockSize = size;
            IntPtr block = Marshal.AllocHGlobal(size);
            AglLinkApi.S7NativeConnection[] nativeConnections = new AglLinkApi.S7NativeConnection[count];
            for (int index = 0; index < count; index++)
            {
                nativeConnections[index] = FromRedConn1(((AglLinkApi.S7RedConn)redConnection).Conn[index]);
            }

            IntPtr position = HandleAllocator.ArrayMarshal.NyqNI8qjI1a(block, 0L);
            position = HandleAllocator.ArrayMarshal.utoNI0r4k5t<AglLinkApi.S7NativeConnection>(nativeConnections, count, position);
            // The flags go where the array copy left off, so they must land inside the extra bytes
            // added to the size above.
            Marshal.WriteInt32(position, (int)((AglLinkApi.S7RedConn)redConnection).Flags);
            return block;
        }

        public static AglLinkApi.S7tcpip1 FromS7NativeConnection(AglLinkApi.S7NativeConnectionInfo native)
        {
            AglLinkApi.S7tcpip1 result = new AglLinkApi.S7tcpip1();
            result.Address = BytesToString(native.Midf4Ak2ml);
            result.ConnType = native.yF7foWDJgm;
            result.Credits = native.EBvfvrOx3v;
            result.Flags = native.dKyf9ef68H;
            result.PLCClass = (AglLinkApi.PLC_Class)native.xM6fh7vSD4;
            result.PlcNr = native.UnFfyNKgXZ;
            result.RemoteRackNr = native.IVCfVnOHim;
            result.RemoteSlotNr = native.gVifcD4utl;
            result.TimeOut = native.gXUf1UN83j;
            result.PortNr = native.xySfrba1Nf;
            result.OwnPortNr = native.w3Af7LErjF;
            result.OwnAddress = native.JCCffo2VQo;
            return result;
        }

        public static AglLinkApi.S7NativeConnectionInfo ToS7NativeConnection(object connection)
        {
            AglLinkApi.S7tcpip1 source = (AglLinkApi.S7tcpip1)connection;
            AglLinkApi.S7NativeConnectionInfo result = default(AglLinkApi.S7NativeConnectionInfo);
            result.Midf4Ak2ml = CopyStringToBytes(64, source.Address);
            result.yF7foWDJgm = source.ConnType;
            result.EBvfvrOx3v = source.Credits;
            result.dKyf9ef68H = source.Flags;
            // The cast is unchecked, so an enum value above 255 would wrap.
            result.xM6fh7vSD4 = (byte)source.PLCClass;
            result.UnFfyNKgXZ = source.PlcNr;
            result.IVCfVnOHim = source.RemoteRackNr;
            result.gVifcD4utl = source.RemoteSlotNr;
            result.gXUf1UN83j = source.TimeOut;
            result.xySfrba1Nf = source.PortNr;
            result.w3Af7LErjF = source.OwnPortNr;
            result.JCCffo2VQo = source.OwnAddress;
            // These fields have no managed counterpart and are always written as zero.
            result.cP1fBHSG2X = 0;
            result.Oo8fO6xmka = new int[5];
            result.HPXfY1SarV = new int[3];
            result.HRnfUqs2uU = 0;
            result.k6YfRTCXJi = 0;
            result.GrLfnDFa2x = 0;
            return result;
        }

        public static AglLinkApi.S5tcpip1 FromS5NativeConnection(AglLinkApi.S5NativeConnection native)
        {
            AglLinkApi.S5tcpip1 result = new AglLinkApi.S5tcpip1();
            result.Address = BytesToString(native.n0AOgxxjVR);
            result.Flags = native.afYO2qqQxX;
            // Only the value 1 reads as true, and any other value reads as false.
            result.NoRFC1006 = native.SISOqjmp3E == 1;
            result.PlcNr = native.zHCO53qE5N;
            result.Recv = BuildIpConnection(native.S2kO3QRki9);
            result.Send = BuildIpConnection(native.MhjOkrjQIK);
            result.TimeOut = native.JivOpZMLS5;
            return result;
        }

        public static AglLinkApi.S5NativeConnection ToS5NativeConnection(object connection)
        {
            AglLinkApi.S5tcpip1 source = (AglLinkApi.S5tcpip1)connection;
            AglLinkApi.S5NativeConnection result = default(AglLinkApi.S5NativeConnection);
            // The native address field has a fixed width of 64 bytes.
            result.n0AOgxxjVR = CopyStringToBytes(64, source.Address);
            result.afYO2qqQxX = source.Flags;
            // The flag is always written as 1 or 0, which the read side above expects.
            result.SISOqjmp3E = source.NoRFC1006 ? 1 : 0;
            result.zHCO53qE5N = source.PlcNr;
            result.S2kO3QRki9 = BuildEndpoint(source.Recv);
            result.MhjOkrjQIK = BuildEndpoint(source.Send);
            result.JivOpZMLS5 = source.TimeOut;
            // These fields are filled with zeroed arrays whose lengths are fixed, so they must
            // stay as given.
            result.RZpOm8q1iU = new int[5];
            result.UejOM2MXeV = new int[2];
            result.VVsOJtBxH8 = new int[3];
            result.illOQ60Q8F = new int[2];
            return result;
        }

        public static AglLinkApi.S7tcpipTia1 ToS7TcpIpTiaConnection(AglLinkApi.S7TcpIpTiaSettings settings)
        {
            AglLinkApi.S7tcpipTia1 result = new AglLinkApi.S7tcpipTia1();
            result.Flags = settings.fREOuwKeKo;
            result.Address = BytesToString(settings.lwhOxkNTCv);
            result.ConnTypeEx = (AglLinkApi.ConnTypeEx)settings.axxOFNjVEO;
            result.PLCClassEx = (AglLinkApi.PLC_ClassEx)settings.Wd2OHvyXwL;
            result.OwnAddress = settings.rbaORlI9L8;
            result.PlcNr = settings.UiKObDma2L;
            result.PortNr = settings.IWvOtDUyix;
            result.TimeOut = settings.ASnO0lpU8w;
            result.OwnPortNr = settings.MQuO1GEwxg;
            return result;
        }
    }
}
