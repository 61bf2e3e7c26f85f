/*
 * Converts AGLink connection settings and S7 project and route tables between managed objects and
 * native layouts. ConvertConnectionInfo copies an RFC 1006 description field by field into a
 * native config struct. MarshalProjectAndRoute and UnmarshalProjectAndRoute mirror each other.
 * Both size their tables by the per-device PLC limit. Both treat the block at the pointer stored
 * at the start of nativeData as the PLC entry array followed directly by the route entry array.
 */
using System;
using Melrelio.AGLink;

namespace AgLinkMessageConverters
{
	internal abstract partial class MessageConverters
	{
		public static AglLinkApi.NativeRfc1006Config ConvertConnectionInfo(object connectionInfo)
		{
			AglLinkApi.NativeRfc1006Config result = default(AglLinkApi.NativeRfc1006Config);
			// connectionInfo must be an Rfc1006_1, or each cast throws InvalidCastException; the
			// IP string goes into a 64-byte field.
			result.IpAddress = CopyStringToBytes(64, ((AglLinkApi.Rfc1006_1)connectionInfo).IpAddress);
			result.LocalTsap = new byte[16];
			// Only the first LocalTsapLength bytes are copied and the rest stay zero, so a length
			// of 2 fills bytes 0 and 1; Array.Copy throws if the length exceeds 16 or the source
			// array.
			Array.Copy(((AglLinkApi.Rfc1006_1)connectionInfo).LocalTsap, 0, result.LocalTsap, 0, ((AglLinkApi.Rfc1006_1)connectionInfo).LocalTsapLength);
			result.LocalTsapLength = ((AglLinkApi.Rfc1006_1)connectionInfo).LocalTsapLength;
			result.RemoteTsap = new byte[16];
			Array.Copy(((AglLinkApi.Rfc1006_1)connectionInfo).RemoteTsap, 0, result.RemoteTsap, 0, ((AglLinkApi.Rfc1006_1)connectionInfo).RemoteTsapLength);
			result.RemoteTsapLength = ((AglLinkApi.Rfc1006_1)connectionInfo).RemoteTsapLength;
			result.PortNr = ((AglLinkApi.Rfc1006_1)connectionInfo).PortNr;
			result.Flags = (int)((AglLinkApi.Rfc1006_1)connectionInfo).Flags;
			result.PlcNr = ((AglLinkApi.Rfc1006_1)connectionInfo).PlcNr;
			result.OwnAddress = ((AglLinkApi.Rfc1006_1)connectionInfo).OwnAddress;
			result.OwnPortNr = ((AglLinkApi.Rfc1006_1)connectionInfo).OwnPortNr;
			result.TimeOut = ((AglLinkApi.Rfc1006_1)connectionInfo).TimeOut;
			// Reserved arrays get fixed lengths and stay all zero.
			result.Reserved1 = new int[4];
			result.Reserved2 = new int[3];
			result.Reserved3 = new int[4];
			result.Reserved4 = new int[2];
			return result;
		}

		public static void MarshalProjectAndRoute(object project, object route, IntPtr nativeData)
		{
			// The same limit sizes both arrays and the loop, so Conn and Route need at least that
			// many elements.
			int maxPlcs = AglLinkApi.GetMaxPLCPerDevice();
			AglLinkApi.NativePlcEntry[] plcEntries = new AglLinkApi.NativePlcEntry[maxPlcs];
			AglLinkApi.NativeRouteEntry[] routeEntries = new AglLinkApi.NativeRouteEntry[maxPlcs];
			for (int index = 0; index < maxPlcs; index++)
			{
				plcEntries[index] = FromS7Endpoint(((AglLinkApi.S7Project)project).Conn[index]);
				routeEntries[index] = FromS7Route2(((AglLinkApi.S7Route)route).Route[index]);
			}
			IntPtr target = HandleAllocator.ArrayMarshal.ReadPointer(nativeData, 0L);
			// WriteArray returns the address past the PLC entries, so route entries are written
			// right after them, in the order Unmarshal reads them.
			target = HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.NativePlcEntry>(plcEntries, maxPlcs, target);
			HandleAllocator.ArrayMarshal.WriteArray<AglLinkApi.NativeRouteEntry>(routeEntries, maxPlcs, target);
		}

		public static void UnmarshalProjectAndRoute(IntPtr nativeData, ref AglLinkApi.S7Project project, ref AglLinkApi.S7Route route)
		{
			int maxPlcs = AglLinkApi.GetMaxPLCPerDevice();
			// The caller's objects are replaced, not merged.
			project = new AglLinkApi.S7Project();
			route = new AglLinkApi.S7Route();
			IntPtr source = HandleAllocator.ArrayMarshal.ReadPointer(nativeData, 0L);
			// The ref argument moves source past the PLC array, so the next read starts at the
			// route entries.
			AglLinkApi.NativePlcEntry[] plcEntries = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.NativePlcEntry>(source, maxPlcs, ref source);
			AglLinkApi.NativeRouteEntry[] routeEntries = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.NativeRouteEntry>(source, maxPlcs, ref source);
			for (int index = 0; index < maxPlcs; index++)
			{
				project.Conn[index] = ToS7Endpoint(plcEntries[index]);
				route.Route[index] = ToS7Route(routeEntries[index]);
			}
		}
	}
}
