/*
 * Converts TCP/IP-family connection configurations between managed objects and unmanaged memory,
 * with one slot per PLC the device supports. The ToNative methods get that count from
 * GetMaxPLCPerDevice, multiply it by the marshalled struct size, allocate the block with
 * AllocHGlobal and report its byte count through memSize. They then convert each managed Conn
 * entry and write the array at the block's start. The Build methods read that many structs back
 * from a pointer and convert each one into the new object's Conn array. Some of them keep reading
 * past the array through the cursor that ReadArray hands back. The returned HGlobal blocks are not
 * freed here.
 */
using System;
using System.Runtime.InteropServices;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Casts config to S7tcpipTia, so any other type throws InvalidCastException, and Conn must
        /// hold at least maxPlc entries. With maxPlc 4 and a 100-byte struct, 400 bytes are
        /// allocated and memSize becomes 400.
        /// </summary>
        public static IntPtr ToNativeS7TcpipTia(object config, ref int memSize)
        {
            int maxPlc = AglLinkApi.GetMaxPLCPerDevice();
            int size = maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(AglLinkApi.S7TcpIpTiaSettings));
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            memSize = size;
            AglLinkApi.S7TcpIpTiaSettings[] entries = new AglLinkApi.S7TcpIpTiaSettings[maxPlc];
            for (int i = 0; i < maxPlc; i++)
            {
                entries[i] = BuildTcpSettings(((AglLinkApi.S7tcpipTia)config).Conn[i]);
            }
            // An offset of 0 puts the cursor at the block's start. The cursor that WriteArray
            // returns is not used further because nothing follows the array in this layout.
            IntPtr cursor = HandleAllocator.ArrayMarshal.Offset(buffer, 0L);
            cursor = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.S7TcpIpTiaSettings>(entries, maxPlc, cursor);
            return buffer;
        }

        /// <summary>
        /// Same flow as the TIA variant, but casts config to Rfc1006 and converts each entry
        /// through ConvertConnectionInfo.
        /// </summary>
        public static IntPtr ToNativeRfc1006(object config, ref int memSize)
        {
            int maxPlc = AglLinkApi.GetMaxPLCPerDevice();
            int size = maxPlc * System.Runtime.InteropServices.Marshal.SizeOf(typeof(AglLinkApi.Rfc1006NativeConnection));
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            memSize = size;
            AglLinkApi.Rfc1006NativeConnection[] entries = new AglLinkApi.Rfc1006NativeConnection[maxPlc];
            for (int i = 0; i < maxPlc; i++)
            {
                entries[i] = ConvertConnectionInfo(((AglLinkApi.Rfc1006)config).Conn[i]);
            }
            IntPtr cursor = HandleAllocator.ArrayMarshal.Offset(buffer, 0L);
            cursor = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.Rfc1006NativeConnection>(entries, maxPlc, cursor);
            return buffer;
        }

        public static AglLinkApi.S7tcpip BuildS7Tcpip(IntPtr ptrMem)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.S7NativeConnectionInfo[] _Conn;
            IntPtr data1 = System.IntPtr.Zero;
            // data1 receives the address just past the m structs, which is where ToNativeS7Tcpip
            // wrote the project and route data.
            _Conn = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.S7NativeConnectionInfo>(ptrMem, m, ref data1);
            AglLinkApi.S7tcpip _Node = new AglLinkApi.S7tcpip();
            for (int i = 0; i < m; i++)
            {
                _Node.Conn[i] = FromS7NativeConnection(_Conn[i]);
            }
            AglLinkApi.S7Project outObj1 = null;
            AglLinkApi.S7Route outRout1 = null;
            // Rebuilds Proj and Route from the bytes after the connection array, so this read
            // order must match the write order in ToNativeS7Tcpip.
            UnmarshalProjectAndRoute(data1, ref outObj1, ref outRout1);
            _Node.Proj = outObj1;
            _Node.Route = outRout1;
            return _Node;
        }

        public static AglLinkApi.S7tcpipTia BuildS7TcpipTia(IntPtr ptrMem)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.S7TcpIpTiaSettings[] _Conn;
            IntPtr data1 = System.IntPtr.Zero;
            _Conn = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.S7TcpIpTiaSettings>(ptrMem, m, ref data1);
            AglLinkApi.S7tcpipTia _Node = new AglLinkApi.S7tcpipTia();
            for (int i = 0; i < m; i++)
            {
                _Node.Conn[i] = ToS7TcpIpTiaConnection(_Conn[i]);
            }
            return _Node;
        }

        public static AglLinkApi.Rfc1006 BuildRfc1006(IntPtr ptrMem)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.Rfc1006NativeConnection[] _Conn;
            IntPtr data = System.IntPtr.Zero;
            _Conn = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.Rfc1006NativeConnection>(ptrMem, m, ref data);
            AglLinkApi.Rfc1006 _Node = new AglLinkApi.Rfc1006();
            for (int i = 0; i < m; i++)
            {
                _Node.Conn[i] = ToRfc1006Config(_Conn[i]);
            }
            return _Node;
        }

        public static AglLinkApi.S5tcpip BuildS5Tcpip(IntPtr ptrMem)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.S5NativeConnection[] _Conn;
            IntPtr data = System.IntPtr.Zero;
            _Conn = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.S5NativeConnection>(ptrMem, m, ref data);
            AglLinkApi.S5tcpip _Node = new AglLinkApi.S5tcpip();
            for (int i = 0; i < m; i++)
            {
                _Node.Conn[i] = FromS5NativeConnection(_Conn[i]);
            }
            return _Node;
        }

        public static AglLinkApi.S7RedConn BuildS7RedConn(IntPtr ptrMem)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            AglLinkApi.S7NativeConnection[] _Conn;
            IntPtr data = System.IntPtr.Zero;
            _Conn = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.S7NativeConnection>(ptrMem, m, ref data);
            AglLinkApi.S7RedConn _Node = new AglLinkApi.S7RedConn();
            for (int i = 0; i < m; i++)
            {
                _Node.Conn[i] = ToRedConn1(_Conn[i]);
            }
            // The flags are a 32-bit value stored directly after the connection array. The cast to
            // uint keeps the bit pattern even when the signed value read is negative.
            int iFlags = System.Runtime.InteropServices.Marshal.ReadInt32(data);
            _Node.Flags = (uint)iFlags;
            return _Node;
        }

        public static IntPtr ToNativeS7Tcpip(object config, ref int memSize)
        {
            int m = AglLinkApi.GetMaxPLCPerDevice();
            // Reserves room for m connection structs, then m PLC entries and m route entries for
            // the project and route data. For example, with m 2 and sizes 50, 20 and 30, this
            // gives 100 + 40 + 60 = 200 bytes.
            int n = m * System.Runtime.InteropServices.Marshal.SizeOf(typeof(AglLinkApi.S7NativeConnectionInfo)) + m * System.Runtime.InteropServices.Marshal.SizeOf(typeof(AglLinkApi.NativePlcEntry)) + m * System.Runtime.InteropServices.Marshal.SizeOf(typeof(AglLinkApi.NativeRouteEntry));
            memSize = n;
            IntPtr _Data = System.Runtime.InteropServices.Marshal.AllocHGlobal(n);
            AglLinkApi.S7NativeConnectionInfo[] ss = new AglLinkApi.S7NativeConnectionInfo[m];
            for (int i = 0; i < m; i++)
            {
                ss[i] = ToS7NativeConnection(((AglLinkApi.S7tcpip)config).Conn[i]);
            }
            IntPtr data = HandleAllocator.ArrayMarshal.Offset(_Data, 0L);
            data = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.S7NativeConnectionInfo>(ss, m, data);
            // Writes the project and route at the cursor that WriteArray returned, right after the
            // connection array. BuildS7Tcpip reads them from that same position.
            MarshalProjectAndRoute(((AglLinkApi.S7tcpip)config).Proj, ((AglLinkApi.S7tcpip)config).Route, data);
            return _Data;
        }
    }
}
