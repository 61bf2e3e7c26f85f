/*
 * Converts adapter device settings between managed configuration objects and native memory blocks.
 * Each Read method reads a leading device-specific struct from a native pointer. ReadStruct also
 * moves a cursor past that struct, and the cursor goes to UnmarshalProjectAndRoute, which fills
 * the project and route objects attached to the result. The Alloc methods work in the reverse
 * direction: they size one unmanaged buffer, write the settings struct at its start and let
 * MarshalProjectAndRoute fill the bytes after it. Project and route data must sit directly behind
 * the leading struct in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace AgLinkMessageConverters
{
	internal abstract partial class MessageConverters
	{
		public static AglLinkApi.S7PcaDevice ReadPcaConfig(IntPtr e)
		{
			IntPtr intPtr = IntPtr.Zero;
			// ReadStruct sets intPtr to the address just past the header, so project and route are
			// read from the trailing region rather than from e.
			AglLinkApi.LinkHeader linkHeader = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.LinkHeader>(e, ref intPtr);
			AglLinkApi.S7Project proj = null;
			AglLinkApi.S7Route route = null;
			UnmarshalProjectAndRoute(intPtr, ref proj, ref route);
			AglLinkApi.S7PcaDevice result = ToPcaConfig(linkHeader);
			result.Proj = proj;
			result.Route = route;
			return result;
		}

		public static AglLinkApi.S7NetlinkPRO ConvertNetlinkConfig(AglLinkApi.NetlinkSettings e)
		{
			AglLinkApi.S7NetlinkPRO result = new AglLinkApi.S7NetlinkPRO
			{
				Address = BytesToString(e.Address),
				MPIBaud = e.MPIBaud,
				PGAdr = e.PGAdr,
				SingleMaster = ((e.SingleMaster == 1) ? true : false),
				AutoDetect = ((e.AutoDetect == 1) ? true : false),
				Profil = e.Profil,
				retries = e.Retries,
				TimeOut = e.TimeOut,
				HSA = e.HSA,
				OwnAddress = e.OwnAddress,
				OwnPortNr = e.OwnPortNr,
				align = e.Align,
				tgap = e.TGap,
				tmax = e.TMax,
				tmin = e.TMin,
				tquiet = e.TQuiet,
				tset = e.TSet,
				ttr = e.Ttr,
				tslot = e.TSlot,
				Flags = e.Flags,
				Credits = e.Credits,
				L3Flags = e.L3Flags,
				ConnType = e.ConnType
			};
			return result;
		}

		public static AglLinkApi.S7PccpDevice ReadPccpConfig(IntPtr e)
		{
			int num = AglLinkApi.GetMaxPLCPerDevice();
			IntPtr intPtr = IntPtr.Zero;
			AglLinkApi.S7PccpDevice s7PCCP = new AglLinkApi.S7PccpDevice();
			AglLinkApi.ProjectInfo projectInfo = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.ProjectInfo>(e, ref intPtr);
			s7PCCP.ConnName = BytesToString(projectInfo.ConnName);
			s7PCCP.TimeOut = projectInfo.TimeOut;
			s7PCCP.Credits = projectInfo.Credits;
			s7PCCP.CPProto = projectInfo.CPProto;
			s7PCCP.MaxPDUSize = projectInfo.MaxPDUSize;
			// One block holds num * 2 address records. With num = 4, records 0 to 3 fill PlcTCPIP
			// and records 4 to 7 fill PlcISO. The cursor then sits past the whole block.
			AglLinkApi.AddressInfo[] array = HandleAllocator.ArrayMarshal.ReadArray<AglLinkApi.AddressInfo>(intPtr, num * 2, ref intPtr);
			int num2 = 0;
			for (int i = 0; i < num; i++)
			{
				s7PCCP.PlcTCPIP[i] = ToPlcDef(array[num2++]);
			}
			for (int i = 0; i < num; i++)
			{
				s7PCCP.PlcISO[i] = ToPlcDef(array[num2++]);
			}
			// The project header follows the two address tables, and project and route data follow
			// the header, so this read order must match the native layout.
			AglLinkApi.ProjectHeader projectHeader = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.ProjectHeader>(intPtr, ref intPtr);
			s7PCCP.ConnTyp = projectHeader.ConnTyp;
			AglLinkApi.S7Project proj = null;
			AglLinkApi.S7Route route = null;
			UnmarshalProjectAndRoute(intPtr, ref proj, ref route);
			s7PCCP.Proj = proj;
			s7PCCP.Route = route;
			return s7PCCP;
		}

		public static AglLinkApi.S7Cifx ReadCifxConfig(IntPtr e)
		{
			IntPtr intPtr = IntPtr.Zero;
			AglLinkApi.ChannelSettings channelSettings = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.ChannelSettings>(e, ref intPtr);
			AglLinkApi.S7Project proj = null;
			AglLinkApi.S7Route route = null;
			UnmarshalProjectAndRoute(intPtr, ref proj, ref route);
			AglLinkApi.S7Cifx result = BuildCifxSettings(channelSettings);
			result.Proj = proj;
			result.Route = route;
			return result;
		}

		public static IntPtr AllocNetlinkBuffer(object e, ref int l)
		{
			int maxPLCPerDevice = AglLinkApi.GetMaxPLCPerDevice();
			// The size is the settings struct plus one entry and one extension entry per PLC. For
			// example, 8 PLCs give the struct size plus 8 times each entry size.
			int num = Marshal.SizeOf(typeof(AglLinkApi.NetlinkSettings)) + maxPLCPerDevice * Marshal.SizeOf(typeof(AglLinkApi.NativePlcEntry)) + maxPLCPerDevice * Marshal.SizeOf(typeof(AglLinkApi.NativePlcExtEntry));
			// l reports the buffer length so the caller can pass it along with the pointer.
			l = num;
			AglLinkApi.NetlinkSettings val = ToNetlinkSettings(e);
			// This block is not freed here, so the caller owns the returned pointer and must
			// release it with Marshal.FreeHGlobal.
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			// intPtr2 is used as the end of the written struct, and project and route are
			// marshalled from there.
			IntPtr intPtr2 = HandleAllocator.ArrayMarshal.WriteStruct<AglLinkApi.NetlinkSettings>(val, intPtr);
			// The cast requires e to be an S7NetlinkPRO, because any other type throws
			// InvalidCastException.
			MarshalProjectAndRoute(((AglLinkApi.S7NetlinkPRO)e).Proj, ((AglLinkApi.S7NetlinkPRO)e).Route, intPtr2);
			return intPtr;
		}

		public static AglLinkApi.S7CifDevice ReadCifConfig(IntPtr e)
		{
			IntPtr intPtr = IntPtr.Zero;
			AglLinkApi.RouteHeader routeHeader = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.RouteHeader>(e, ref intPtr);
			AglLinkApi.S7Project proj = null;
			AglLinkApi.S7Route route = null;
			UnmarshalProjectAndRoute(intPtr, ref proj, ref route);
			AglLinkApi.S7CifDevice result = BuildCifSettings(routeHeader);
			result.Proj = proj;
			result.Route = route;
			return result;
		}

		public static IntPtr AllocSoftingBuffer(object e, ref int l)
		{
			int maxPLCPerDevice = AglLinkApi.GetMaxPLCPerDevice();
			int num = Marshal.SizeOf(typeof(AglLinkApi.NativeSoftingConfig)) + maxPLCPerDevice * Marshal.SizeOf(typeof(AglLinkApi.NativePlcEntry)) + maxPLCPerDevice * Marshal.SizeOf(typeof(AglLinkApi.NativePlcExtEntry));
			l = num;
			AglLinkApi.NativeSoftingConfig softingConfig = ToSoftingSettings(e);
			IntPtr result = Marshal.AllocHGlobal(num);
			IntPtr intPtr = HandleAllocator.ArrayMarshal.WriteStruct<AglLinkApi.NativeSoftingConfig>(softingConfig, result);
			// e must be an S7Softing for this cast to succeed.
			MarshalProjectAndRoute(((AglLinkApi.S7Softing)e).Proj, ((AglLinkApi.S7Softing)e).Route, intPtr);
			return result;
		}

		public static AglLinkApi.S7Softing ReadSoftingConfig(IntPtr e)
		{
			IntPtr intPtr = IntPtr.Zero;
			AglLinkApi.NativeSoftingConfig softingConfig = HandleAllocator.ArrayMarshal.ReadStruct<AglLinkApi.NativeSoftingConfig>(e, ref intPtr);
			AglLinkApi.S7Project proj = null;
			AglLinkApi.S7Route route = null;
			UnmarshalProjectAndRoute(intPtr, ref proj, ref route);
			// Proj and Route from the trailing data replace whatever the conversion set on the
			// result.
			AglLinkApi.S7Softing result = ToSoftingConfig(softingConfig);
			result.Proj = proj;
			result.Route = route;
			return result;
		}
	}
}
