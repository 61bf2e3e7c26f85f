/*
 * Converts connection settings between the API's S7Cifx and S7Netlink objects and the
 * ChannelSettings, NetlinkHeader and NetlinkSettings structures, and reads Netlink configurations
 * from an unmanaged handle. Values are copied field by field, with booleans turned into 1 or 0
 * integers and the Netlink address string turned into a byte field. Each Read method first reads a
 * leading structure at the handle, then passes the pointer just past it to
 * UnmarshalProjectAndRoute, and finally attaches the project and route it returns to the converted
 * object.
 */
using System;

using AglLinkApi;
using HandleAllocator;

namespace AgLinkMessageConverters
{
	internal abstract partial class MessageConverters
	{
		public static ChannelSettings CifxToSettings(object source)
		{
			// The cast fails if source is not an S7Cifx.
			S7Cifx cifx = (S7Cifx)source;
			ChannelSettings settings = default(ChannelSettings);

			settings.Align = cifx.align;
			settings.BoardNr = cifx.BoardNr;
			settings.ChannelNr = cifx.ChannelNr;
			settings.ConnType = cifx.ConnTyp;
			settings.Credits = cifx.Credits;
			settings.Flags = cifx.Flags;
			settings.Hsa = cifx.HSA;
			settings.L3Flags = cifx.L3Flags;
			settings.MpiBaud = cifx.MPIBaud;
			settings.PgAddress = cifx.PGAdr;
			settings.Profile = cifx.Profil;
			settings.Retries = cifx.retries;
			settings.TGap = cifx.tgap;
			settings.Timeout = cifx.TimeOut;
			settings.TMax = cifx.tmax;
			settings.TMin = cifx.tmin;
			settings.TQuiet = cifx.tquiet;
			settings.TSet = cifx.tset;
			settings.TSlot = cifx.tslot;
			settings.Ttr = cifx.ttr;
			// True becomes 1 and false becomes 0.
			settings.UseFlashParams = cifx.UseFlashParas ? 1 : 0;
			// Reserved arrays get fixed lengths of 4, 5 and 2 rather than the null that
			// default(ChannelSettings) would leave.
			settings.Reserved1 = new int[4];
			settings.Reserved2 = new int[5];
			settings.Reserved3 = 0;
			settings.Reserved4 = new int[2];
			settings.Reserved5 = 0;
			settings.Reserved6 = 0;
			settings.Reserved7 = 0;
			settings.Reserved8 = 0;

			return settings;
		}

		public static S7Netlink SettingsToNetlink(NetlinkHeader header)
		{
			S7Netlink netlink = new S7Netlink();

			netlink.Address = BytesToString(header.Address);
			netlink.align = header.Align;
			netlink.ConnType = header.ConnType;
			netlink.Credits = header.Credits;
			netlink.Flags = header.Flags;
			netlink.HSA = header.Hsa;
			netlink.L3Flags = header.L3Flags;
			netlink.MPIBaud = header.MpiBaud;
			netlink.PGAdr = header.PgAddress;
			netlink.Profil = header.Profile;
			netlink.retries = header.Retries;
			// Only an exact 1 maps to true, so a stored 2 reads back as false.
			netlink.SingleMaster = header.SingleMaster == 1;
			netlink.tgap = header.TGap;
			netlink.TimeOut = header.Timeout;
			netlink.tmax = header.TMax;
			netlink.tmin = header.TMin;
			netlink.tquiet = header.TQuiet;
			netlink.tset = header.TSet;
			netlink.tslot = header.TSlot;
			netlink.ttr = header.Ttr;
			netlink.UseFlashParas = header.UseFlashParams == 1;
			netlink.OwnPortNr = header.OwnPortNr;
			netlink.OwnAddress = header.OwnAddress;

			return netlink;
		}

		public static NetlinkHeader NetlinkToSettings(object source)
		{
			S7Netlink netlink = (S7Netlink)source;
			NetlinkHeader header = default(NetlinkHeader);

			// The address string is written into a byte field of size 64 by CopyStringToBytes.
			header.Address = CopyStringToBytes(64, netlink.Address);
			header.Align = netlink.align;
			header.ConnType = netlink.ConnType;
			header.Credits = netlink.Credits;
			header.Flags = netlink.Flags;
			header.Hsa = netlink.HSA;
			header.L3Flags = netlink.L3Flags;
			header.MpiBaud = netlink.MPIBaud;
			header.PgAddress = netlink.PGAdr;
			header.Profile = netlink.Profil;
			header.Retries = netlink.retries;
			header.SingleMaster = netlink.SingleMaster ? 1 : 0;
			header.TGap = netlink.tgap;
			header.Timeout = netlink.TimeOut;
			header.TMax = netlink.tmax;
			header.TMin = netlink.tmin;
			header.TQuiet = netlink.tquiet;
			header.TSet = netlink.tset;
			header.TSlot = netlink.tslot;
			header.Ttr = netlink.ttr;
			header.UseFlashParams = netlink.UseFlashParas ? 1 : 0;
			header.OwnPortNr = netlink.OwnPortNr;
			header.OwnAddress = netlink.OwnAddress;
			header.Reserved1 = 0;
			// These reserved lengths, 7 and 2, differ from those used for ChannelSettings.
			header.Reserved2 = new int[7];
			header.Reserved3 = 0;
			header.Reserved4 = new int[2];
			header.Reserved5 = 0;
			header.Reserved6 = 0;
			header.Reserved7 = 0;

			return header;
		}

		public static S7NetlinkPRO ReadNetlinkProFromHandle(IntPtr handle)
		{
			IntPtr next = IntPtr.Zero;
			// ReadStructure reads the header at handle and, through the ref argument, sets next to
			// the position after it.
			NetlinkSettings settings = ArrayMarshal.ReadStructure<NetlinkSettings>(handle, ref next);
			S7Project project = null;
			S7Route route = null;

			// Project and route are read from the memory that follows the settings structure and
			// are returned through the ref arguments.
			UnmarshalProjectAndRoute(next, ref project, ref route);

			// Conversion happens after reading, so Proj and Route are set on the converted object
			// rather than taken from settings.
			S7NetlinkPRO netlink = ConvertNetlinkConfig(settings);
			netlink.Proj = project;
			netlink.Route = route;

			return netlink;
		}

		public static S7Netlink ReadNetlinkFromHandle(IntPtr handle)
		{
			IntPtr next = IntPtr.Zero;
			NetlinkHeader header = ArrayMarshal.ReadStructure<NetlinkHeader>(handle, ref next);
			S7Project project = null;
			S7Route route = null;

			UnmarshalProjectAndRoute(next, ref project, ref route);

			// Same sequence as the PRO variant, but with a NetlinkHeader mapped by
			// SettingsToNetlink.
			S7Netlink netlink = SettingsToNetlink(header);
			netlink.Proj = project;
			netlink.Route = route;

			return netlink;
		}
	}
}
