/*
 * Converts TCP/IP connection settings between managed objects and native structs, and packs a
 * device's connection table into unmanaged memory. The two allocate methods size a block from the
 * maximum PLC count per device and convert each managed entry with the To helpers. They then write
 * the array at the block start and hand back the pointer, with the byte size returned through
 * blockSize. The To helpers give the native reserved arrays fresh zeroed arrays, and the From
 * helpers copy fields back and decode byte address buffers into strings. Nothing here frees the
 * block returned by AllocHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        public static IntPtr AllocateS5ConnectionBlock(object connections, ref int blockSize)
        {
            // The loop reads Conn[0] to Conn[count-1], so Conn needs at least count entries or
            // indexing throws.
            int count = AglLinkApi.GetMaxPLCPerDevice();
            // The size is the entry count times the marshalled struct size; for example, 4 entries
            // of 200 bytes give 800.
            int size = count * Marshal.SizeOf(typeof(AglLinkApi.S5NativeConnection));
            blockSize = size;
            IntPtr block = Marshal.AllocHGlobal(size);
            AglLinkApi.S5NativeConnection[] nativeConnections = new AglLinkApi.S5NativeConnection[count];
            for (int index = 0; index < count; index++)
            {
                // The cast throws InvalidCastException if connections is not an S5tcpip.
                nativeConnections[index] = ToS5NativeConnection(((AglLinkApi.S5tcpip)connections).Conn[index]);
            }

            // The array is written starting at offset 0, so the first entry sits at the block
            // base.
            IntPtr position = HandleAllocator.ArrayMarshal.Offset(block, 0L);
            position = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.S5NativeConnection>(nativeConnections, count, position);
            return block;
        }

        public static IntPtr AllocateS7ConnectionBlock(object redConnection, ref int blockSize)
        {
            int count = AglLinkApi.GetMaxPLCPerDevice();
            // The block holds the connection array plus one int for the Flags, then 28 further
            // bytes that this method does not write.
            int size = count * Marshal.SizeOf(typeof(AglLinkApi.S7NativeConnection)) + sizeof(int) + 28;
            blockSize = size;
            IntPtr block = Marshal.AllocHGlobal(size);
            AglLinkApi.S7NativeConnection[] nativeConnections = new AglLinkApi.S7NativeConnection[count];
            for (int index = 0; index < count; index++)
            {
                nativeConnections[index] = FromRedConn1(((AglLinkApi.S7RedConn)redConnection).Conn[index]);
            }

            IntPtr position = HandleAllocator.ArrayMarshal.Offset(block, 0L);
            // The position returned by WriteArray is where the Flags int is written next.
            position = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.S7NativeConnection>(nativeConnections, count, position);
            // Flags lands directly after the last connection entry, inside the sizeof(int) counted
            // in size.
            Marshal.WriteInt32(position, (int)((AglLinkApi.S7RedConn)redConnection).Flags);
            return block;
        }

        public static AglLinkApi.S7tcpip1 FromS7NativeConnection(AglLinkApi.S7NativeConnectionInfo native)
        {
            AglLinkApi.S7tcpip1 result = new AglLinkApi.S7tcpip1();
            // The native Address is a byte buffer, and BytesToString turns it back into a managed
            // string.
            result.Address = BytesToString(native.Address);
            result.ConnType = native.bConnType;
            result.Credits = native.bCredits;
            result.Flags = native.Flags;
            // The byte is cast straight to the enum with no range check, so unknown codes are kept
            // as their numeric values.
            result.PLCClass = (AglLinkApi.PLC_Class)native.PLCClass;
            result.PlcNr = native.wPlcNr;
            result.RemoteRackNr = native.bRemRackNr;
            result.RemoteSlotNr = native.bRemSlotNr;
            result.TimeOut = native.lTimeOut;
            result.PortNr = native.wPortNr;
            result.OwnPortNr = native.wOwnPortNr;
            result.OwnAddress = native.dwOwnAddress;
            return result;
        }

        public static AglLinkApi.S7NativeConnectionInfo ToS7NativeConnection(object connection)
        {
            AglLinkApi.S7tcpip1 source = (AglLinkApi.S7tcpip1)connection;
            AglLinkApi.S7NativeConnectionInfo result = default(AglLinkApi.S7NativeConnectionInfo);
            // The address is copied into a byte buffer with a length argument of 64, the reverse
            // of BytesToString in the From methods.
            result.Address = CopyStringToBytes(64, source.Address);
            result.bConnType = source.ConnType;
            result.bCredits = source.Credits;
            result.Flags = source.Flags;
            result.PLCClass = (byte)source.PLCClass;
            result.wPlcNr = source.PlcNr;
            result.bRemRackNr = source.RemoteRackNr;
            result.bRemSlotNr = source.RemoteSlotNr;
            result.lTimeOut = source.TimeOut;
            result.wPortNr = source.PortNr;
            result.wOwnPortNr = source.OwnPortNr;
            result.dwOwnAddress = source.OwnAddress;
            // Reserved fields get zeros, and their arrays are allocated with lengths 5 and 3, so
            // the struct carries arrays of those sizes.
            result.bReserveL5 = 0;
            result.lReserve = new int[5];
            result.lReserveL4 = new int[3];
            result.lReserveL5 = 0;
            result.wDummy = 0;
            result.wMaxPDUSize = 0;
            return result;
        }

        public static AglLinkApi.S5tcpip1 FromS5NativeConnection(AglLinkApi.S5NativeConnection native)
        {
            AglLinkApi.S5tcpip1 result = new AglLinkApi.S5tcpip1();
            result.Address = BytesToString(native.Address);
            result.Flags = native.Flags;
            // Only a stored value of exactly 1 reads as true; 0 or 2 both give false.
            result.NoRFC1006 = native.boNoRFC1006 == 1;
            result.PlcNr = native.lPlcNr;
            result.Recv = BuildIpConnection(native.Recv);
            result.Send = BuildIpConnection(native.Send);
            result.TimeOut = native.lTimeOut;
            return result;
        }

        public static AglLinkApi.S5NativeConnection ToS5NativeConnection(object connection)
        {
            AglLinkApi.S5tcpip1 source = (AglLinkApi.S5tcpip1)connection;
            AglLinkApi.S5NativeConnection result = default(AglLinkApi.S5NativeConnection);
            result.Address = CopyStringToBytes(64, source.Address);
            result.Flags = source.Flags;
            // This writes 1 for true and 0 for false, so FromS5NativeConnection reads it back as
            // the same bool.
            result.boNoRFC1006 = source.NoRFC1006 ? 1 : 0;
            result.lPlcNr = source.PlcNr;
            // BuildEndpoint converts the send and receive sub-settings, the reverse of
            // BuildIpConnection in FromS5NativeConnection.
            result.Recv = BuildEndpoint(source.Recv);
            result.Send = BuildEndpoint(source.Send);
            result.lTimeOut = source.TimeOut;
            result.lReserve = new int[5];
            result.lReserveL2 = new int[2];
            result.lReserveL4 = new int[3];
            result.lReserveL5 = new int[2];
            return result;
        }

        /// <summary>
        /// This maps one way only, from native TIA settings to the managed object, and casts the
        /// byte codes to ConnTypeEx and PLC_ClassEx without checking them.
        /// </summary>
        public static AglLinkApi.S7tcpipTia1 ToS7TcpIpTiaConnection(AglLinkApi.S7TcpIpTiaSettings settings)
        {
            AglLinkApi.S7tcpipTia1 result = new AglLinkApi.S7tcpipTia1();
            result.Flags = settings.Flags;
            result.Address = BytesToString(settings.Address);
            result.ConnTypeEx = (AglLinkApi.ConnTypeEx)settings.bConnTypeEx;
            result.PLCClassEx = (AglLinkApi.PLC_ClassEx)settings.bPLCClassEx;
            result.OwnAddress = settings.dwOwnAddress;
            result.PlcNr = settings.wPlcNr;
            result.PortNr = settings.wPortNr;
            result.TimeOut = settings.lTimeOut;
            result.OwnPortNr = settings.wOwnPortNr;
            return result;
        }
    }
}
